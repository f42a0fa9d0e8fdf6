/*
 * Looks up a tray detail by device number and SrcId together, within the tenant and soft-delete
 * filters of the base GetQueryable.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Mix.Records;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

public class EfCoreMixTrayDetailRepository : EfCoreRepository<MixDbContext, MixTrayDetail, Guid>, IMixTrayDetailRepository
{
    public EfCoreMixTrayDetailRepository(MixDbContext dbContext, ICurrentTenant currentTenant)
        : base(dbContext, currentTenant)
    {
    }

    public Task<MixTrayDetail> GetAsync(string deviceNo, string srcId)
    {
        // Both values must match; the result is null on no match and the first row when there are
        // several.
        return GetQueryable().FirstOrDefaultAsync(x => x.DeviceNo == deviceNo && x.SrcId == srcId);
    }
}
