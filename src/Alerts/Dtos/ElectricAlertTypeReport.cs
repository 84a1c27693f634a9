/*
 * Pairs an integer alert type with its count for a report.
 */
namespace Zalvotia.Ics.Electric.Alerts.Dtos;

public class ElectricAlertTypeReport
{
    public int AlertType { get; set; }
    public int Count { get; set; }
}
