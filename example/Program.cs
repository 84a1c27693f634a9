/*
 * Starts the Electric shared module in its own ABP application and prints what it set up: the
 * loaded modules, the Electric localization resource, alert report rows labelled from its embedded
 * JSON texts, the Electric error-code mapping and the record event name. All of these are read
 * back from options and attributes after Initialize, so the steps must run in order: create,
 * initialize, read, shut down.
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
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.Electric;
using Zalvotia.Ics.Electric.Alerts.Dtos;
using Zalvotia.Ics.Electric.Enums;
using Zalvotia.Ics.Electric.Localization;
using Zalvotia.Ics.Electric.Records.Etos;

var application = AbpApplicationFactory.Create<ElectricDomainSharedModule>();
application.Initialize();
var services = application.ServiceProvider;
// Reading Value runs the Configure actions that the modules queued in ConfigureServices.
T Options<T>() where T : class => services.GetRequiredService<IOptions<T>>().Value;

Console.WriteLine("Modules: " + string.Join(", ",
    services.GetRequiredService<IModuleContainer>().Modules.Select(m => m.Type.Name)));

// The indexer throws KeyNotFoundException if the module did not register ElectricResource.
var resource = Options<AbpLocalizationOptions>().Resources[typeof(ElectricResource)];
Console.WriteLine($"Electric: default culture {resource.DefaultCultureName}, base "
    + string.Join(", ", resource.BaseTypes.Select(t => t.Name)));

// The texts of the default culture, read from the file at the resource's virtual JSON path.
var file = resource.VirtualJsonPaths
    .SelectMany(path => Options<AbpVirtualFileSystemOptions>().FileSets.SelectMany(set => set.GetDirectoryContents(path)))
    .Single(f => f.Name == resource.DefaultCultureName + ".json");
using var stream = file.CreateReadStream();
// Each GetProperty on texts below throws KeyNotFoundException when the key is missing.
var texts = JsonDocument.Parse(stream).RootElement.GetProperty("texts");

// Report rows as a report query returns them: an int level or type with a count.
var levelRows = new[] { new ElectricAlertLevelReport { AlertLevel = 1, Count = 7 }, new ElectricAlertLevelReport { AlertLevel = 3, Count = 2 } };
var typeRows = new[] { new ElectricAlertTypeReport { AlertType = 2, Count = 4 }, new ElectricAlertTypeReport { AlertType = 5, Count = 1 } };
// The int is cast to the enum to build the key, so level 1 gives Enum:ElectricAlertLevel followed
// by the name of value 1. A value with no member formats as its number, such as
// Enum:ElectricAlertLevel.9, and the lookup then throws.
foreach (var row in levelRows)
    Console.WriteLine($"Level {row.AlertLevel}: {row.Count} x {texts.GetProperty($"Enum:ElectricAlertLevel.{(ElectricAlertLevel)row.AlertLevel}")}");
foreach (var row in typeRows)
    Console.WriteLine($"Type {row.AlertType}: {row.Count} x {texts.GetProperty($"Enum:ElectricAlertType.{(ElectricAlertType)row.AlertType}")}");

// The indexer throws if no mapping was made for the Electric namespace.
Console.WriteLine("Error code namespace Electric -> "
    + Options<AbpExceptionLocalizationOptions>().ErrorCodeNamespaceMappings["Electric"].Name);
// GetCustomAttribute returns null when the attribute is absent, and reading Name then throws
// NullReferenceException.
Console.WriteLine("ElectricRecordEto event name: "
    + typeof(ElectricRecordEto).GetCustomAttribute<EventNameAttribute>().Name);

// The using-declared stream is disposed only when the top-level code ends, after this call.
application.Shutdown();
