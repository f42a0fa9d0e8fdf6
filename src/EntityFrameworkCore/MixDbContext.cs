/*
 * Defines the EF Core model for the six Mix entity sets and gives each one its table name and
 * schema. The repositories query these sets, and EnsureCreatedAsync in the example and the tests
 * builds the tables from this model.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Records;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

/// <summary>
/// Maps the Mix entities to the tables named by MixDbProperties.
/// </summary>
[ConnectionStringName(MixDbProperties.ConnectionStringName)]
public class MixDbContext : DbContext
{
    /// <summary>
    /// The tests also read these sets directly, which bypasses the repositories' tenant and
    /// soft-delete filters.
    /// </summary>
    public DbSet<MixClient> MixClients { get; set; }

    public DbSet<MixConcreteStrength> MixConcreteStrengths { get; set; }

    public DbSet<MixRecord> MixRecords { get; set; }

    public DbSet<MixTask> MixTasks { get; set; }

    public DbSet<MixTray> MixTrays { get; set; }

    public DbSet<MixTrayDetail> MixTrayDetails { get; set; }

    public MixDbContext(DbContextOptions<MixDbContext> options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);

        // Each table is named by the shared prefix plus the entity's plural name, all in one
        // schema. The tests expect names such as IcsMixClients, so renaming one here breaks
        // Database_holds_the_six_mix_tables and any existing database.
        builder.Entity<MixClient>().ToTable(MixDbProperties.DbTablePrefix + "MixClients", MixDbProperties.DbSchema);
        builder.Entity<MixConcreteStrength>().ToTable(MixDbProperties.DbTablePrefix + "MixConcreteStrengths", MixDbProperties.DbSchema);
        builder.Entity<MixRecord>().ToTable(MixDbProperties.DbTablePrefix + "MixRecords", MixDbProperties.DbSchema);
        builder.Entity<MixTask>().ToTable(MixDbProperties.DbTablePrefix + "MixTasks", MixDbProperties.DbSchema);
        builder.Entity<MixTray>().ToTable(MixDbProperties.DbTablePrefix + "MixTrays", MixDbProperties.DbSchema);
        builder.Entity<MixTrayDetail>().ToTable(MixDbProperties.DbTablePrefix + "MixTrayDetails", MixDbProperties.DbSchema);
    }
}
