/*
 * Tests that start the Electric shared module in a fresh ABP application and check what it
 * registers. xUnit creates a new instance for each Fact, so the constructor initializes one
 * application per test and Dispose shuts it down. Options set in one test therefore cannot leak
 * into another. Every check reads configuration through the Options helper, after initialization.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.EventBus;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.VirtualFileSystem;
using Xunit;
using Zalvotia.Ics.Electric.Enums;
using Zalvotia.Ics.Electric.Localization;
using Zalvotia.Ics.Electric.Records.Etos;

namespace Zalvotia.Ics.Electric;

public class ElectricDomainSharedModuleTests : IDisposable
{
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    public ElectricDomainSharedModuleTests()
    {
        _application = AbpApplicationFactory.Create<ElectricDomainSharedModule>();
        _application.Initialize();
    }

    public void Dispose() => _application.Shutdown();

    private T Options<T>() where T : class => _application.ServiceProvider.GetRequiredService<IOptions<T>>().Value;

    [Fact]
    public void Starts_after_the_validation_module_with_every_base_resource_registered()
    {
        var modules = _application.ServiceProvider.GetRequiredService<IModuleContainer>().Modules
            .Select(m => m.Type).ToArray();
        // The module container lists modules with dependencies first. Validation must come before
        // Electric, and no other module may be loaded.
        Assert.Equal(new[] { typeof(AbpValidationModule), typeof(ElectricDomainSharedModule) }, modules);

        var resources = Options<AbpLocalizationOptions>().Resources;
        Assert.NotEmpty(resources[typeof(ElectricResource)].BaseTypes);
        // Each base type must also be a key in the resource dictionary, not merely listed.
        Assert.All(resources[typeof(ElectricResource)].BaseTypes, t => Assert.True(resources.ContainsKey(t)));
    }

    [Fact]
    public void Electric_error_codes_map_to_the_resource_of_the_same_name()
    {
        var mappings = Options<AbpExceptionLocalizationOptions>().ErrorCodeNamespaceMappings;
        Assert.Equal(typeof(ElectricResource), mappings["Electric"]);
        // The mapping key and the resource's own name attribute must agree. If the attribute were
        // missing, GetCustomAttribute would return null and the test would fail with
        // NullReferenceException.
        Assert.Equal("Electric", typeof(ElectricResource).GetCustomAttribute<LocalizationResourceNameAttribute>().Name);
    }

    [Fact]
    public void Stored_and_routed_contracts_stay_fixed()
    {
        // Report rows carry levels and types as plain ints that are cast back to these enums, so
        // the numbers are pinned here. Inserting a member before the first one would shift every
        // value and fail this check.
        Assert.Equal(new[] { 0, 1, 2, 3 }, Enum.GetValues<ElectricAlertLevel>().Select(v => (int)v));
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Enum.GetValues<ElectricAlertType>().Select(v => (int)v));
        // The event name is compared as a literal string, so renaming or moving the class does not
        // change it, but editing the attribute text does.
        Assert.Equal("Ics.Electric.ElectricRecordEto", typeof(ElectricRecordEto).GetCustomAttribute<EventNameAttribute>().Name);
    }

    [Fact]
    public void Electric_texts_are_embedded_in_zh_Hans_for_every_alert_level_and_type()
    {
        var resource = Options<AbpLocalizationOptions>().Resources[typeof(ElectricResource)];
        Assert.Equal("zh-Hans", resource.DefaultCultureName);

        // Assert.Single requires exactly one file across all paths and file sets, so a second
        // culture file in the embedded folder fails this test.
        var file = Assert.Single(resource.VirtualJsonPaths.SelectMany(path =>
            Options<AbpVirtualFileSystemOptions>().FileSets.SelectMany(set => set.GetDirectoryContents(path))));
        Assert.Equal("zh-Hans.json", file.Name);
        using var stream = file.CreateReadStream();
        var json = JsonDocument.Parse(stream).RootElement;
        Assert.Equal("zh-Hans", json.GetProperty("culture").GetString());
        // A key is built from every member name, so a level named X needs
        // Enum:ElectricAlertLevel.X. Adding an enum member without a text fails: GetProperty
        // throws on a missing key, and NotEmpty rejects an empty string.
        var keys = Enum.GetNames<ElectricAlertLevel>().Select(n => "Enum:ElectricAlertLevel." + n)
            .Concat(Enum.GetNames<ElectricAlertType>().Select(n => "Enum:ElectricAlertType." + n));
        Assert.All(keys, key => Assert.NotEmpty(json.GetProperty("texts").GetProperty(key).GetString()));
    }
}
