// Stand-in for ABP's Volo.Abp.MultiTenancy.IMultiTenant.
using System;

namespace Volo.Abp.MultiTenancy;

public interface IMultiTenant
{
    Guid? TenantId { get; }
}
