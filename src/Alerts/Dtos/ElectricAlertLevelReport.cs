/*
 * Pairs an integer alert level with its count for a report.
 */
namespace Zalvotia.Ics.Electric.Alerts.Dtos;

public class ElectricAlertLevelReport
{
    public int AlertLevel { get; set; }
    public int Count { get; set; }
}
