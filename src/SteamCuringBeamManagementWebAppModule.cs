/*
 * Plugs the steam-curing beam management web UI into an ABP application. The DependsOn attributes
 * make the shared web, theme and beam management modules load first. PreConfigureServices
 * registers localization and the MVC application part. ConfigureServices then adds the menu,
 * embedded files and object mapping.
 */
using Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme.WebApp;
using Zalvotia.Ics.BeamManagement.Web;
using Zalvotia.Ics.SteamCuring.BeamManagement.Web.Menus;
using Zalvotia.Ics.SteamCuring.Localization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.SteamCuring.BeamManagement.Web
{
    [DependsOn(typeof(SteamCuringBeamManagementWebSharedModule))]
    [DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiThemeWebAppModule))]
    [DependsOn(typeof(BeamManagementWebAppModule))]
    public class SteamCuringBeamManagementWebAppModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            // Data annotation attributes in this assembly take their display and validation texts
            // from SteamCuringResource.
            context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
            {
                options.AddAssemblyResource(
                    typeof(SteamCuringResource),
                    typeof(SteamCuringBeamManagementWebAppModule).Assembly
                );
            });

            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                // Controllers and pages in this assembly become discoverable, and the assembly is
                // never added as a part twice.
                mvcBuilder.AddApplicationPartIfNotExists(typeof(SteamCuringBeamManagementWebAppModule).Assembly);
            });
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpNavigationOptions>(options =>
            {
                // One contributor instance is shared by all menus; it does its own filtering by
                // menu name.
                options.MenuContributors.Add(new SteamCuringBeamManagementMenuContributor());
            });

            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                // Embedded resources of this assembly become readable through the virtual file
                // system.
                options.FileSets.AddEmbedded<SteamCuringBeamManagementWebAppModule>();
            });

            context.Services.AddAutoMapperObjectMapper<SteamCuringBeamManagementWebAppModule>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                // Scans this assembly for AutoMapper profiles; validate: true makes an invalid
                // mapping configuration fail at startup.
                options.AddMaps<SteamCuringBeamManagementWebAppModule>(validate: true);
            });

            Configure<RazorPagesOptions>(options =>
            {
            });
        }
    }
}
