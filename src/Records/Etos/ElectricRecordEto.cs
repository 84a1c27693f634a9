/*
 * Carries one device reading as an event. The reading holds A, B and C phase voltage, current,
 * temperature and active power, plus residual current, keyed by device number with client and
 * server times.
 */
using System;
using Volo.Abp.EventBus;

namespace Zalvotia.Ics.Electric.Records.Etos;

/// <summary>
/// The fixed event name keeps subscribers independent of the class's namespace and type name.
/// </summary>
[EventName("Ics.Electric.ElectricRecordEto")]
public class ElectricRecordEto
{
    public Guid Id { get; set; }
    /// <summary>
    /// TenantId is a plain property because this class does not implement IMultiTenant.
    /// </summary>
    public Guid? TenantId { get; set; }
    public DateTime ClientTime { get; set; }
    public DateTime ServerTime { get; set; }
    public string DeviceNo { get; set; }
    public double VoltageA { get; set; }
    public double VoltageB { get; set; }
    public double VoltageC { get; set; }
    public double CurrentA { get; set; }
    public double CurrentB { get; set; }
    public double CurrentC { get; set; }
    public double TemperatureA { get; set; }
    public double TemperatureB { get; set; }
    public double TemperatureC { get; set; }
    public double ResidualCurrent { get; set; }
    public double ActivePowerA { get; set; }
    public double ActivePowerB { get; set; }
    public double ActivePowerC { get; set; }
}
