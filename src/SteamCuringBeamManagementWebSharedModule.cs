/*
 * An ABP module whose only service setup registers ASP.NET Core's localization services.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SteamCuring.BeamManagement.Web
{
    public class SteamCuringBeamManagementWebSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddLocalization();
        }
    }
}
