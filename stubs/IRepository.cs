// Stand-in for ABP's Volo.Abp.Domain.Repositories.IRepository<TEntity, TKey>: the members this module's jobs call.
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
    where TEntity : Entity<TKey>
{
    Task<TEntity> InsertAsync(TEntity entity);

    Task<TEntity> UpdateAsync(TEntity entity);

    Task DeleteAsync(TEntity entity);

    Task<List<TEntity>> GetListAsync();
}
