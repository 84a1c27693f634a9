// A plain stand-in for the ABP packages that are not served here: Volo.Abp.Localization,
// Volo.Abp.VirtualFileSystem, Volo.Abp.Validation, Volo.Abp.EventBus and Volo.Abp.MultiTenancy.
// It holds only the members this module calls and does not localize strings.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.Localization;

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}

namespace Volo.Abp.EventBus
{
    public class EventNameAttribute : Attribute
    {
        public EventNameAttribute(string name) => Name = name;

        public string Name { get; }
    }
}

namespace Volo.Abp.Localization
{
    public class LocalizationResourceNameAttribute : Attribute
    {
        public LocalizationResourceNameAttribute(string name) => Name = name;

        public string Name { get; }
    }

    public class LocalizationResource
    {
        public LocalizationResource(Type resourceType, string defaultCultureName)
        {
            ResourceType = resourceType;
            DefaultCultureName = defaultCultureName;
        }

        public Type ResourceType { get; }
        public string DefaultCultureName { get; }
        public List<Type> BaseTypes { get; } = new();
        public List<string> VirtualJsonPaths { get; } = new();

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseTypes.AddRange(types);
            return this;
        }

        public LocalizationResource AddVirtualJson(string virtualPath)
        {
            VirtualJsonPaths.Add(virtualPath);
            return this;
        }
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<TResource>(string defaultCultureName)
        {
            var resource = new LocalizationResource(typeof(TResource), defaultCultureName);
            Add(typeof(TResource), resource);
            return resource;
        }
    }

    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }
}

namespace Volo.Abp.Localization.ExceptionHandling
{
    public class AbpExceptionLocalizationOptions
    {
        public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = new();

        public void MapCodeNamespace(string errorCodeNamespace, Type type)
        {
            ErrorCodeNamespaceMappings[errorCodeNamespace] = type;
        }
    }
}

namespace Volo.Abp.Validation.Localization
{
    [LocalizationResourceName("AbpValidation")]
    public class AbpValidationResource
    {
    }
}

namespace Volo.Abp.Validation
{
    /// <summary>
    /// This class has no DependsOn attribute, so the module list holds only it and the module that
    /// depends on it. ABP's validation module depends on its localization and
    /// validation-abstractions modules.
    /// </summary>
    public class AbpValidationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // Only the culture is registered, with no virtual JSON path. ABP's module also adds
            // the embedded JSON for its validation texts.
            Configure<AbpLocalizationOptions>(options => options.Resources.Add<AbpValidationResource>("en"));
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>()
        {
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }
    }

    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }
}
