// Stand-in for ABP's Volo.Abp.Ddd.Domain module: loading it registers this assembly's services.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain;

public class AbpDddDomainModule : AbpModule
{
}
