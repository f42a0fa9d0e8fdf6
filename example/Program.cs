// Starts the Mix module on a SQLite file, stores a client and a delivery record, and finds them again.
using System;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Records;

// Runs the module end to end in one process. It deletes the database file, starts an ABP
// application whose only configuration is the connection string, and builds the tables from the
// model. It then does one insert and one lookup through each of the two repositories.
var db = Path.Combine(Path.GetTempPath(), "mix-example.db");
// File.Delete does nothing when the file is absent, so a first run works, and every run starts
// with no tables or rows.
File.Delete(db);
// The connection string reaches the module through configuration's command-line source, where
// MixEntityFrameworkCoreModule reads it while services are configured.
using var app = await AbpApplicationFactory.CreateAsync<MixEntityFrameworkCoreModule>(options =>
    options.Configuration.CommandLineArgs = new[] { "--ConnectionStrings:Mix=Data Source=" + db });
await app.InitializeAsync();
// This runs after InitializeAsync, and no insert below would find its table without it.
await app.ServiceProvider.GetRequiredService<MixDbContext>().Database.EnsureCreatedAsync();

var clients = app.ServiceProvider.GetRequiredService<IMixClientRepository>();
var records = app.ServiceProvider.GetRequiredService<IMixRecordRepository>();
var client = await clients.InsertAsync(new MixClient(Guid.NewGuid(), null, "North plant", "DEV-01", "Line 1"));
await records.InsertAsync(new MixRecord(Guid.NewGuid(), null, "DEV-01", "R-1001", "T-17", null, "Pier 3", 12, 8, 1, 3,
    DateTime.Now, DateTime.Now, "Grey", "C30", "Harbour bridge", client.Id, "Harbour Works", 2, "TRK-42", default));

// Both lookups give null when nothing matches, so the property reads below would then throw.
var foundClient = await clients.GetAsync("DEV-01");
var foundRecord = await records.GetAsync("DEV-01", "R-1001");
Console.WriteLine($"Client on DEV-01: {foundClient.Name} ({foundClient.Remark})");
Console.WriteLine($"Record R-1001 on DEV-01: {foundRecord.ConcreteStrength} for {foundRecord.ProjectName} ({foundRecord.CustomerName}), {foundRecord.ActualCube} of {foundRecord.Cube} m3, truck {foundRecord.CarNumber}");
await app.ShutdownAsync();
