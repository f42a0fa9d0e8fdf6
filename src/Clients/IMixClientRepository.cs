/*
 * Repository of tenant-scoped MixClient entities keyed by Guid, adding a lookup that returns one
 * client for a device number.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Mix.Clients
{
    public interface IMixClientRepository : IRepository<MixClient, Guid>
    {
        Task<MixClient> GetAsync(string deviceNo);
    }
}
