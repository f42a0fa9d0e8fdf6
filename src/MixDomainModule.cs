/*
 * Empty ABP module that only declares dependencies on the DDD domain and shared modules.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Mix;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(MixDomainSharedModule)
)]
public class MixDomainModule : AbpModule
{

}
