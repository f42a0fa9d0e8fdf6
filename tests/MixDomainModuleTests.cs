/*
 * Checks that the domain module starts with no configuration at all and that starting it puts
 * MixSettingDefinitionProvider into the container.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;
using Zalvotia.Ics.Mix.Settings;

namespace Zalvotia.Ics.Mix.Tests;

public class MixDomainModuleTests
{
    [Fact]
    public async Task Module_starts_and_registers_its_setting_provider()
    {
        using var app = await AbpApplicationFactory.CreateAsync<MixDomainModule>();
        await app.InitializeAsync();

        // GetService gives null for an unregistered type, so this fails if the provider was not
        // registered.
        Assert.NotNull(app.ServiceProvider.GetService<MixSettingDefinitionProvider>());
    }
}
