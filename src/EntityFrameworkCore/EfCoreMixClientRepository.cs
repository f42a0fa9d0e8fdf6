/*
 * Adds lookup by device number to the client repository. GetAsync runs over the base GetQueryable,
 * so the tenant and soft-delete filters apply, and FirstOrDefaultAsync returns the first match or
 * null.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Mix.Clients;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

public class EfCoreMixClientRepository : EfCoreRepository<MixDbContext, MixClient, Guid>, IMixClientRepository
{
    public EfCoreMixClientRepository(MixDbContext dbContext, ICurrentTenant currentTenant)
        : base(dbContext, currentTenant)
    {
    }

    public Task<MixClient> GetAsync(string deviceNo)
    {
        return GetQueryable().FirstOrDefaultAsync(x => x.DeviceNo == deviceNo);
    }
}
