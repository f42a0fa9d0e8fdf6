using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Mix;

/// <summary>
/// Shared part of the Mix module, loaded before the domain layer.
/// </summary>
public class MixDomainSharedModule : AbpModule
{

}
