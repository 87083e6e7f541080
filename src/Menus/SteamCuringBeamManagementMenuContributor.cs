/*
 * Adds a localized steam-curing submenu holding one Home link to the application's main menu.
 * ConfigureMenuAsync is called for every menu being built, filters for the main menu, and hands
 * off to ConfigureMainMenuAsync, which builds the submenu and attaches it only when it has items.
 */
using Zalvotia.Ics.SteamCuring.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.SteamCuring.BeamManagement.Web.Menus
{
    public class SteamCuringBeamManagementMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // Any other menu passes through unchanged.
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenuAsync(context);
            }
        }

        private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<SteamCuringResource>();

            var scSubmenu = new ApplicationMenuItem("SteamCuringBeamManagement", l["Menu:SteamCuring"]);

            scSubmenu.AddItem(
                new ApplicationMenuItem(
                    "SteamCuringBeamManagement.Home",
                    l["Menu:SteamCuringBeamManagementHome"],
                    url: "/SteamCuringBeamManagement/Home"
                )
            );

            // An empty submenu is never attached to the main menu.
            if (scSubmenu.Items.Count > 0)
            {
                context.Menu.AddItem(
                    scSubmenu
                );
            }
        }
    }
}
