/*
 * Test helper: runs the Dravoro service stand-in on 127.0.0.1:5080 (the address App.config names)
 * with the seed from stubs/, and reads the state it writes.
 */
using System.Text.Json.Nodes;
using BeldeNor;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace DravoroConnector.Tests;

internal sealed class DravoroServiceStandIn : IDisposable
{
    public static readonly string RepositoryRoot = FindRepositoryRoot();

    private readonly StandInProcess _process;
    private readonly string _statePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public DravoroServiceStandIn()
    {
        _process = new StandInProcess("stubs/DravoroService/bin/Debug/net10.0/DravoroService.dll",
            $"--urls http://127.0.0.1:5080 --seed \"{Path.Combine(RepositoryRoot, "stubs/DravoroService/seed.json")}\" --state \"{_statePath}\"", 5080);
    }

    /// <summary>The services of the program, as Program builds them, also set as Program.ServiceProvider.</summary>
    public IServiceProvider Services { get; } = CreateServices();

    /// <summary>Saves a configuration with the seed's client, the interval and the exports.</summary>
    public void Configure(int interval, params ExportConfigurationBase[] exports)
    {
        var configuration = new DravoroConnectorConfiguration { Exports = exports.ToList() };
        configuration.ApiConfiguration = new DravoroApiConfiguration { ClientId = "connector", ClientSecret = "connector-secret", ExportIntervalInSeconds = interval };
        Services.GetRequiredService<IConfigurationRepository>().SaveConfiguration(configuration);
    }

    /// <summary>
    /// Runs one synchronization off the test's thread and waits for it, so every test keeps to the
    /// one thread its Windows Forms work needs.
    /// </summary>
    public ExportWorker Export()
    {
        var worker = Services.GetRequiredService<ExportWorker>();
        Task.Run(worker.ExportDocuments).GetAwaiter().GetResult();
        return worker;
    }

    public JsonNode State => JsonNode.Parse(File.ReadAllText(_statePath))!;

    public JsonNode Document(string id) => State["documents"]!.AsArray().Single(d => (string?)d!["id"] == id)!;

    public void Dispose() => _process.Dispose();

    private static IServiceProvider CreateServices()
    {
        var services = Program.CreateHostBuilder().Build().Services;
        typeof(Program).GetProperty(nameof(Program.ServiceProvider))!.SetValue(null, services);
        return services;
    }

    internal static string FindRepositoryRoot()
    {
        var directory = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(directory, "DravoroConnector.sln")))
        {
            directory = Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar))!;
        }
        return directory;
    }
}
