using AutoMapper;

namespace Zalvotia.Ics.SteamCuring.BeamManagement.Web
{
    /// <summary>
    /// Empty profile; it is still found by AddMaps in the module, so mappings added here are picked
    /// up and validated.
    /// </summary>
    public class SteamCuringBeamManagementWebAppAutoMapperProfile : Profile
    {
        public SteamCuringBeamManagementWebAppAutoMapperProfile()
        {
            //Define your AutoMapper configuration here for the Web project.
        }
    }
}
