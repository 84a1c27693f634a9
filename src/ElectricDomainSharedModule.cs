/*
 * Sets up the Electric module's shared resources in ABP. It registers the assembly's embedded
 * files, defines the Electric localization resource from JSON, and maps exception codes to that
 * resource.
 */
using Zalvotia.Ics.Electric.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.Electric;

[DependsOn(typeof(AbpValidationModule))]
public class ElectricDomainSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Embedding the assembly's files lets the virtual path "/Localization/Electric" below
            // find its JSON files.
            options.FileSets.AddEmbedded<ElectricDomainSharedModule>();
        });

        Configure<AbpLocalizationOptions>(options =>
        {
            // zh-Hans is the default culture, and validation texts come from AbpValidationResource
            // as a base.
            options.Resources
                .Add<ElectricResource>("zh-Hans")
                .AddBaseTypes(typeof(AbpValidationResource))
                .AddVirtualJson("/Localization/Electric");
        });

        Configure<AbpExceptionLocalizationOptions>(options =>
        {
            // Error codes in the "Electric" namespace take their localized messages from
            // ElectricResource.
            options.MapCodeNamespace("Electric", typeof(ElectricResource));
        });
    }
}
