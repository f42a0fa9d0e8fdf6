// Stand-in for ABP's Volo.Abp.Domain.Repositories.EntityFrameworkCore.EfCoreRepository: shows only the current tenant's
// rows and hides soft-deleted ones, fills the audit times, and saves each call at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>, ITransientDependency
    where TDbContext : DbContext
    where TEntity : Entity<TKey>
{
    protected TDbContext DbContext { get; }

    protected ICurrentTenant CurrentTenant { get; }

    /// <summary>
    /// ABP's own EfCoreRepository takes an IDbContextProvider&lt;TDbContext&gt; instead of a
    /// DbContext.
    /// </summary>
    public EfCoreRepository(TDbContext dbContext, ICurrentTenant currentTenant)
    {
        DbContext = dbContext;
        CurrentTenant = currentTenant;
    }

    protected IQueryable<TEntity> GetQueryable()
    {
        IQueryable<TEntity> query = DbContext.Set<TEntity>();
        if (typeof(IMultiTenant).IsAssignableFrom(typeof(TEntity)))
        {
            query = query.Where(e => EF.Property<Guid?>(e, nameof(IMultiTenant.TenantId)) == CurrentTenant.Id);
        }
        if (typeof(FullAuditedEntity<TKey>).IsAssignableFrom(typeof(TEntity)))
        {
            query = query.Where(e => !EF.Property<bool>(e, nameof(FullAuditedEntity<TKey>.IsDeleted)));
        }
        return query;
    }

    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        if (entity is FullAuditedEntity<TKey> audited)
        {
            audited.CreationTime = DateTime.Now;
        }
        DbContext.Add(entity);
        // Saves at once, unlike ABP's repository, which leaves saving to the unit of work unless
        // autoSave is set.
        await DbContext.SaveChangesAsync();
        return entity;
    }

    public async Task<TEntity> UpdateAsync(TEntity entity)
    {
        if (entity is FullAuditedEntity<TKey> audited)
        {
            audited.LastModificationTime = DateTime.Now;
        }
        DbContext.Update(entity);
        await DbContext.SaveChangesAsync();
        return entity;
    }

    public async Task DeleteAsync(TEntity entity)
    {
        if (entity is FullAuditedEntity<TKey> audited)
        {
            audited.IsDeleted = true;
            audited.DeletionTime = DateTime.Now;
            DbContext.Update(entity);
        }
        else
        {
            DbContext.Remove(entity);
        }
        await DbContext.SaveChangesAsync();
    }

    public Task<List<TEntity>> GetListAsync()
    {
        return GetQueryable().ToListAsync();
    }
}
