/*
 * Runs the host in memory, fetches the steam-curing home page to check its menu and heading, then
 * expects the User menu to have no items.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.UI.Navigation;
using Xunit;

namespace Tests
{
    public class SteamCuringMenuTests
    {
        [Fact]
        public async Task HomePageShowsSteamCuringOnTheMainMenuOnly()
        {
            using var factory = new WebApplicationFactory<Program>();

            var html = await factory.CreateClient().GetStringAsync("/SteamCuringBeamManagement/Home");

            Assert.Contains("<p>Steam curing</p>", html);
            Assert.Contains("<a href=\"/SteamCuringBeamManagement/Home\">Beam management</a>", html);
            Assert.Contains("<h1>Beam management</h1>", html);
            // GetAsync builds a fresh menu and passes it to every registered contributor, so an
            // empty result means none of them added to User.
            var userMenu = await factory.Services.GetRequiredService<MenuManager>().GetAsync("User");
            Assert.Empty(userMenu.Items);
        }
    }
}
