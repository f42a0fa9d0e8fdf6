/*
 * MixTrayDetail repository adding a single-detail lookup by the pair of device number and source
 * id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Mix.Records
{
    public interface IMixTrayDetailRepository : IRepository<MixTrayDetail, Guid>
    {
        Task<MixTrayDetail> GetAsync(string deviceNo, string srcId);
    }
}
