// Stand-in for ABP's Volo.Abp.Domain.Entities.Auditing.FullAuditedEntity<TKey>: the audit times and soft delete flag
// that EfCoreRepository fills.
using System;

namespace Volo.Abp.Domain.Entities.Auditing;

public abstract class FullAuditedEntity<TKey> : Entity<TKey>
{
    public DateTime CreationTime { get; set; }

    public DateTime? LastModificationTime { get; set; }

    public bool IsDeleted { get; set; }

    public DateTime? DeletionTime { get; set; }

    protected FullAuditedEntity()
    {
    }

    protected FullAuditedEntity(TKey id)
        : base(id)
    {
    }
}
