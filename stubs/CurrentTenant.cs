// Stand-in for ABP's Volo.Abp.MultiTenancy.ICurrentTenant and its implementation: the tenant of the current async flow,
// null for the host.
using System;
using System.Threading;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.MultiTenancy;

public interface ICurrentTenant
{
    Guid? Id { get; }

    IDisposable Change(Guid? id);
}

public class CurrentTenant : ICurrentTenant, ISingletonDependency
{
    private readonly AsyncLocal<Guid?> _id = new AsyncLocal<Guid?>();

    public Guid? Id => _id.Value;

    public IDisposable Change(Guid? id)
    {
        var previous = _id.Value;
        _id.Value = id;
        return new DisposeAction(() => _id.Value = previous);
    }
}
