/*
 * Carries one client's alert record as a tenant-scoped event object. It holds the time span, the
 * alert type, the highest level reached and its peak value, plus the alert's name and three
 * setting values and the closing details.
 */
using System;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Electric.Records.Etos;

public class ElectricAlertRecordEto
    : IMultiTenant
{
    public Guid Id { get; set; }
    public Guid? TenantId { get; set; }
    public Guid ClientId { get; set; }
    public DateTime BeginTime { get; set; }
    public DateTime EndTime { get; set; }
    /// <summary>
    /// AlertType and MaxAlertLevel are plain ints rather than the ElectricAlertType and
    /// ElectricAlertLevel enums.
    /// </summary>
    public int AlertType { get; set; }
    public int MaxAlertLevel { get; set; }
    public double MaxAlertValue { get; set; }
    public Guid AlertId { get; set; }
    public string AlertName { get; set; }
    public double AlertSettingValue1 { get; set; }
    public double AlertSettingValue2 { get; set; }
    public double AlertSettingValue3 { get; set; }
    public bool IsClosed { get; set; }
    public Guid? CloserId { get; set; }
    public string CloserName { get; set; }
    /// <summary>
    /// CloserId and CloseTime are nullable, but BeginTime and EndTime are not.
    /// </summary>
    public DateTime? CloseTime { get; set; }
    public string CloseContent { get; set; }
    public DateTime SmsLastSendTime { get; set; }
    public string ClientName { get; set; }
}
