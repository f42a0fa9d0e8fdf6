// Stand-in for ABP's Volo.Abp.Domain.Entities.Entity<TKey>.
namespace Volo.Abp.Domain.Entities;

/// <summary>
/// ABP's Entity&lt;TKey&gt; also implements IEntity&lt;TKey&gt;, but this stub implements no
/// interface.
/// </summary>
public abstract class Entity<TKey>
{
    public TKey Id { get; protected set; }

    protected Entity()
    {
    }

    protected Entity(TKey id)
    {
        Id = id;
    }
}
