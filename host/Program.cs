/*
 * Builds the host from the module tree, runs module initialization on the built services, then
 * serves static files and Razor Pages.
 */
using Zalvotia.Ics.SteamCuring.BeamManagement.Web;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<SteamCuringBeamManagementWebAppModule>();
var app = builder.Build();
application.Initialize(app.Services);
app.UseStaticFiles();
app.MapRazorPages();
app.Run();
