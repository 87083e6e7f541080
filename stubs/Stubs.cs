// Stand-ins for the ABP packages that no registry serves, handed on to ASP.NET Core and AutoMapper,
// and for the maker's WebApp theme and beam-management modules.
using System.Reflection;
using AutoMapper;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.UI.Navigation
{
    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public static class StandardMenus
    {
        public const string Main = "Main";
    }

    public class ApplicationMenuItem(string name, string displayName, string? url = null)
    {
        public string Name { get; } = name;
        public string DisplayName { get; } = displayName;
        public string? Url { get; } = url;
        public List<ApplicationMenuItem> Items { get; } = new();

        /// <summary>
        /// Returns nothing here, so calls cannot be chained; ABP's AddItem returns the item it was
        /// called on.
        /// </summary>
        public void AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
        }
    }

    public class MenuConfigurationContext(ApplicationMenuItem menu, IServiceProvider services)
    {
        public ApplicationMenuItem Menu { get; } = menu;

        public IStringLocalizer GetLocalizer<T>()
        {
            return services.GetRequiredService<IStringLocalizer<T>>();
        }
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider services)
    {
        public async Task<ApplicationMenuItem> GetAsync(string name)
        {
            var menu = new ApplicationMenuItem(name, name);
            foreach (var contributor in options.Value.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(new MenuConfigurationContext(menu, services));
            }
            return menu;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, Assembly assembly)
        {
            AssemblyResources[assembly] = resourceType;
        }
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<Assembly> Assemblies { get; } = new();
        public bool Validate { get; set; }

        /// <summary>
        /// Validation is a single flag shared by every added assembly: once any call passes true,
        /// AddAutoMapperObjectMapper checks the whole configuration, while ABP validates only the
        /// profiles of assemblies added with validate set.
        /// </summary>
        public void AddMaps<TModule>(bool validate = false)
        {
            Assemblies.Add(typeof(TModule).Assembly);
            Validate |= validate;
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>()
        {
            Add(new EmbeddedFileProvider(typeof(T).Assembly));
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpStandInExtensions
    {
        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
        {
            if (!builder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
            {
                builder.AddApplicationPart(assembly);
            }
            return builder;
        }

        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
        {
            return services.AddSingleton(provider =>
            {
                var options = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
                var configuration = new MapperConfiguration(c => c.AddMaps(options.Assemblies));
                if (options.Validate)
                {
                    configuration.AssertConfigurationIsValid();
                }
                return configuration.CreateMapper();
            });
        }
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme.WebApp
{
    public class ZalvotiaAbpAspNetCoreMvcUiThemeWebAppModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var resources = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>().AssemblyResources;
            context.Services.ExecutePreConfiguredActions(context.Services.AddRazorPages().AddDataAnnotationsLocalization(o =>
                o.DataAnnotationLocalizerProvider = (type, factory) => factory.Create(resources.GetValueOrDefault(type.Assembly, type))));
            context.Services.AddTransient<MenuManager>();
            context.Services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>>((o, files) =>
                o.FileProvider = new CompositeFileProvider(files.Value.FileSets));
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }
}

namespace Zalvotia.Ics.BeamManagement.Web
{
    public class BeamManagementWebAppModule : AbpModule
    {
    }
}
