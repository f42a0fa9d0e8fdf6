/*
 * MixTray repository adding a single-tray lookup by the pair of device number and source id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Mix.Records
{
    public interface IMixTrayRepository : IRepository<MixTray, Guid>
    {
        Task<MixTray> GetAsync(string deviceNo, string srcId);
    }
}
