/*
 * Finds a task by device number and SrcId together, through the filtered base GetQueryable, so
 * other tenants' and soft-deleted rows are never returned.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Mix.Records;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

public class EfCoreMixTaskRepository : EfCoreRepository<MixDbContext, MixTask, Guid>, IMixTaskRepository
{
    public EfCoreMixTaskRepository(MixDbContext dbContext, ICurrentTenant currentTenant)
        : base(dbContext, currentTenant)
    {
    }

    public Task<MixTask> GetAsync(string deviceNo, string srcId)
    {
        // Gives null when no row has both values, and the first one when several do.
        return GetQueryable().FirstOrDefaultAsync(x => x.DeviceNo == deviceNo && x.SrcId == srcId);
    }
}
