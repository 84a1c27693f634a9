/*
 * Carries one client's data as a serializable, tenant-scoped event object: name, position, order,
 * device numbers, and optional face, alert and message-group links.
 */
using System;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Electric.Clients.Etos;

[Serializable]
public class ElectricClientEto : IMultiTenant
{
    public Guid Id { get; set; }
    /// <summary>
    /// A null TenantId marks the client as belonging to the host.
    /// </summary>
    public Guid? TenantId { get; set; }
    public string Name { get; set; }
    public string DeviceNo { get; set; }
    public string FaceDeviceNo { get; set; }
    public Guid? FaceId { get; set; }
    public string Remark { get; set; }
    public int Order { get; set; }
    public Guid? AlertId { get; set; }
    public string Position { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
}
