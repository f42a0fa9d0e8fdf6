/*
 * MixTask repository adding a single-task lookup by the pair of device number and source id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Mix.Records
{
    public interface IMixTaskRepository : IRepository<MixTask, Guid>
    {
        Task<MixTask> GetAsync(string deviceNo, string srcId);
    }
}
