/*
 * Marker type that names the "Electric" localization resource and has no members.
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.Electric.Localization;

[LocalizationResourceName("Electric")]
public class ElectricResource
{

}
