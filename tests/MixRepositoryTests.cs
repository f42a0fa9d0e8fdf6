/*
 * Runs the repositories against a real SQLite file through the full module, each test with its own
 * database. IAsyncLifetime builds the application and tables before a test, then shuts the
 * application down and deletes the file afterwards. Inserts and reads go through separate scopes,
 * so a read shows what was saved rather than what a context still tracks. The tests cover the
 * lookup keys, the tenant and soft-delete filters, updates, hard deletion of concrete strengths
 * and the table names.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.MultiTenancy;
using Xunit;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Records;

namespace Zalvotia.Ics.Mix.Tests;

/// <summary>
/// Each test starts the application on a new SQLite file, as a program would.
/// </summary>
public class MixRepositoryTests : IAsyncLifetime
{
    /// <summary>
    /// Read once for the class, then passed as both time arguments of the record, task and tray
    /// entities.
    /// </summary>
    private static readonly DateTime Now = DateTime.Now;
    /// <summary>
    /// xUnit makes a new instance for every test, so each test gets a fresh file name and database.
    /// </summary>
    private readonly string _db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    private IAbpApplicationWithInternalServiceProvider _app;

    public async Task InitializeAsync()
    {
        _app = await AbpApplicationFactory.CreateAsync<MixEntityFrameworkCoreModule>(options =>
            options.Configuration.CommandLineArgs = new[] { "--ConnectionStrings:Mix=Data Source=" + _db });
        await _app.InitializeAsync();
        // The file is new, so this creates all six tables from MixDbContext's model.
        await Get<MixDbContext>().Database.EnsureCreatedAsync();
    }

    public async Task DisposeAsync()
    {
        // The application is shut down and disposed before its file is deleted.
        await _app.ShutdownAsync();
        _app.Dispose();
        File.Delete(_db);
    }

    // A new scope each time, so every read goes back to the database.
    private T Get<T>() => _app.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();

    [Fact]
    public async Task Client_is_found_by_device_number_until_soft_deleted()
    {
        // Inserted through one scope and read through another, so GetAsync goes to the database.
        await Get<IMixClientRepository>().InsertAsync(new MixClient(Guid.NewGuid(), null, "North plant", "D1", null));
        var clients = Get<IMixClientRepository>();
        var client = await clients.GetAsync("D1");

        Assert.Equal("North plant", client.Name);
        // The test never sets CreationTime, so only InsertAsync can have filled it.
        Assert.NotEqual(default, client.CreationTime);
        Assert.Null(await clients.GetAsync("D9"));

        // MixClient is soft-deleted: the row stays with IsDeleted set, and the repository filter
        // then hides it.
        await clients.DeleteAsync(client);
        Assert.Null(await Get<IMixClientRepository>().GetAsync("D1"));
        // The DbSet skips the repository filters, so the deleted row is still seen, and
        // SingleAsync proves it is the only row.
        var row = await Get<MixDbContext>().MixClients.SingleAsync();
        Assert.True(row.IsDeleted);
        Assert.NotNull(row.DeletionTime);
    }

    [Fact]
    public async Task Client_is_found_only_by_its_own_tenant()
    {
        var tenantA = Guid.NewGuid();
        var currentTenant = Get<ICurrentTenant>();
        // CurrentTenant is a singleton over an AsyncLocal, so the change reaches repositories from
        // other scopes until disposing restores the previous tenant, null.
        using (currentTenant.Change(tenantA))
        {
            await Get<IMixClientRepository>().InsertAsync(new MixClient(Guid.NewGuid(), tenantA, "Plant A", "D1", null));
            Assert.NotNull(await Get<IMixClientRepository>().GetAsync("D1"));
        }

        // As host, with tenant null, the row stored under tenantA no longer matches, and under any
        // other tenant it does not match either.
        Assert.Null(await Get<IMixClientRepository>().GetAsync("D1"));
        using (currentTenant.Change(Guid.NewGuid()))
        {
            Assert.Null(await Get<IMixClientRepository>().GetAsync("D1"));
        }
    }

    [Fact]
    public async Task Record_is_found_by_device_and_src_id()
    {
        var record = await AssertFoundByDeviceAndSrcIdAsync<IMixRecordRepository, MixRecord>(
            new MixRecord(Guid.NewGuid(), null, "D1", "S1", "T1", null, "Pier 3", 12, 8, 1, 3, Now, Now, "Tone", "C30", "Bridge", Guid.Empty, "Harbour Works", 2, "TRK-42", default),
            (repository, deviceNo, srcId) => repository.GetAsync(deviceNo, srcId));

        Assert.Equal("Harbour Works", record.CustomerName);
    }

    [Fact]
    public Task Task_is_found_by_device_and_src_id() => AssertFoundByDeviceAndSrcIdAsync<IMixTaskRepository, MixTask>(
        new MixTask(Guid.NewGuid(), null, "D1", "S1", "T-1", "Bridge", "Pier 3", 40, 0, 0, 0, Now, Now, "Tone"),
        (repository, deviceNo, srcId) => repository.GetAsync(deviceNo, srcId));

    [Fact]
    public Task Tray_is_found_by_device_and_src_id() => AssertFoundByDeviceAndSrcIdAsync<IMixTrayRepository, MixTray>(
        new MixTray(Guid.NewGuid(), null, "D1", "S1", "T1", "R1", Guid.NewGuid(), Guid.NewGuid(), "TRK-42", 1, 1, 2, 1, Now, Now, 60, 2, "18", default),
        (repository, deviceNo, srcId) => repository.GetAsync(deviceNo, srcId));

    [Fact]
    public Task Tray_detail_is_found_by_device_and_src_id() => AssertFoundByDeviceAndSrcIdAsync<IMixTrayDetailRepository, MixTrayDetail>(
        new MixTrayDetail(Guid.NewGuid(), null, "D1", "S1", "T1", "Y1", Guid.NewGuid(), Guid.NewGuid(), "Cement", "Powder", 300, 298, default),
        (repository, deviceNo, srcId) => repository.GetAsync(deviceNo, srcId));

    /// <summary>
    /// Inserts the entity, then shows the lookup needs both keys: "D1"/"S1" finds it, while
    /// changing only SrcId or only the device number gives null. Returns the found entity for
    /// further asserts.
    /// </summary>
    private async Task<TEntity> AssertFoundByDeviceAndSrcIdAsync<TRepository, TEntity>(TEntity entity, Func<TRepository, string, string, Task<TEntity>> get)
        where TRepository : IRepository<TEntity, Guid>
        where TEntity : Entity<Guid>
    {
        await Get<TRepository>().InsertAsync(entity);
        var repository = Get<TRepository>();

        var found = await get(repository, "D1", "S1");
        Assert.Equal(entity.Id, found.Id);
        Assert.Null(await get(repository, "D1", "S2"));
        Assert.Null(await get(repository, "D2", "S1"));
        return found;
    }

    [Fact]
    public async Task Task_actual_cube_is_updated()
    {
        await Get<IMixTaskRepository>().InsertAsync(new MixTask(Guid.NewGuid(), null, "D1", "S1", "T-1", "Bridge", "Pier 3", 40, 0, 0, 0, Now, Now, "Tone"));
        var tasks = Get<IMixTaskRepository>();
        var task = await tasks.GetAsync("D1", "S1");
        // The entity loaded through the repository is changed and saved with UpdateAsync, and a
        // fresh scope then reads back 12.5.
        task.ActualCube = 12.5;
        await tasks.UpdateAsync(task);

        Assert.Equal(12.5, (await Get<IMixTaskRepository>().GetAsync("D1", "S1")).ActualCube);
    }

    [Fact]
    public async Task Concrete_strengths_are_listed_per_tenant_and_deleted_for_good()
    {
        var tenantA = Guid.NewGuid();
        var strengths = Get<IRepository<MixConcreteStrength, Guid>>();
        // Both inserts run as host; inserting applies no tenant filter, so each row keeps its own
        // tenant.
        await strengths.InsertAsync(new MixConcreteStrength(Guid.NewGuid(), tenantA, "C30"));
        await strengths.InsertAsync(new MixConcreteStrength(Guid.NewGuid(), Guid.NewGuid(), "C40"));

        // The repository was resolved before this change, but the filter reads CurrentTenant.Id
        // when the query runs, so only tenantA's C30 is listed.
        using (Get<ICurrentTenant>().Change(tenantA))
        {
            var strength = Assert.Single(await strengths.GetListAsync());
            Assert.Equal("C30", strength.Code);
            await strengths.DeleteAsync(strength);
        }

        // This read skips every filter and expects only C40, so the C30 row must be gone and not
        // just flagged.
        Assert.Equal("C40", Assert.Single(await Get<MixDbContext>().MixConcreteStrengths.ToListAsync()).Code);
    }

    [Fact]
    public async Task Database_holds_the_six_mix_tables()
    {
        // EF Core maps a scalar SqlQueryRaw result from a column named Value, hence the alias.
        // ORDER BY fixes the order, which puts IcsMixTrayDetails before IcsMixTrays because 'D'
        // sorts before 's'.
        var tables = await Get<MixDbContext>().Database
            .SqlQueryRaw<string>("SELECT name AS Value FROM sqlite_master WHERE type = 'table' ORDER BY name")
            .ToListAsync();

        // The list must hold exactly these six names, so any other table in the file fails the
        // test.
        Assert.Equal(new[] { "IcsMixClients", "IcsMixConcreteStrengths", "IcsMixRecords", "IcsMixTasks", "IcsMixTrayDetails", "IcsMixTrays" }, tables);
    }
}
