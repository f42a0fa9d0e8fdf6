// Stand-in for ABP's Volo.Abp.Settings: a provider is registered when its module loads and defines settings.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Settings;

public interface ISettingDefinitionContext
{
}

public abstract class SettingDefinitionProvider : ITransientDependency
{
    public abstract void Define(ISettingDefinitionContext context);
}
