/*
 * Wires Mix persistence into the ABP container. It reads the connection string, registers
 * MixDbContext on SQLite, and adds a generic repository for MixConcreteStrength, which has no
 * EfCoreMix repository class of its own.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Mix.Clients;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

/// <summary>
/// Stores the Mix entities on SQLite through MixDbContext; the repositories register by convention.
/// </summary>
[DependsOn(
    typeof(MixDomainModule)
)]
public class MixEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The string is read once at service configuration, so configuration must carry it by
        // then, as the --ConnectionStrings command-line argument does in the example and tests.
        var connectionString = context.Services.GetConfiguration().GetConnectionString(MixDbProperties.ConnectionStringName);
        context.Services.AddDbContext<MixDbContext>(options => options.UseSqlite(connectionString));
        // Transient, so each resolve of IRepository<MixConcreteStrength, Guid> gets a new
        // repository over its scope's MixDbContext.
        context.Services.AddTransient<IRepository<MixConcreteStrength, Guid>, EfCoreRepository<MixDbContext, MixConcreteStrength, Guid>>();
    }
}
