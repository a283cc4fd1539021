/*
 * Test helper: runs the Dravoro service stand-in on 127.0.0.1:5080 (the address App.config names)
 * with the seed from stubs/, and reads the state it writes.
 */
using System.Diagnostics;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using BeldeNor;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace DravoroConnector.Tests;

internal sealed class DravoroServiceStandIn : IDisposable
{
    public static readonly string RepositoryRoot = FindRepositoryRoot();

    private readonly Process _process;
    private readonly string _statePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public DravoroServiceStandIn()
    {
        _process = Process.Start(new ProcessStartInfo("dotnet",
            $"\"{Path.Combine(RepositoryRoot, "stubs/DravoroService/bin/Debug/net10.0/DravoroService.dll")}\" --urls http://127.0.0.1:5080 " +
            $"--seed \"{Path.Combine(RepositoryRoot, "stubs/DravoroService/seed.json")}\" --state \"{_statePath}\"")
        { UseShellExecute = false })!;
        var end = DateTime.Now.AddSeconds(30);
        while (!File.Exists(_statePath) || !Listening())
        {
            Assert.True(DateTime.Now < end, "The Dravoro service stand-in did not start.");
            Thread.Sleep(100);
        }
    }

    /// <summary>The services of the program, as Program builds them, also set as Program.ServiceProvider.</summary>
    public IServiceProvider Services { get; } = CreateServices();

    public JsonNode State => JsonNode.Parse(File.ReadAllText(_statePath))!;

    public JsonNode Document(string id) => State["documents"]!.AsArray().Single(d => (string?)d!["id"] == id)!;

    public void Dispose()
    {
        _process.Kill();
        _process.WaitForExit();
    }

    private static IServiceProvider CreateServices()
    {
        var services = Program.CreateHostBuilder().Build().Services;
        typeof(Program).GetProperty(nameof(Program.ServiceProvider))!.SetValue(null, services);
        return services;
    }

    private static bool Listening()
    {
        try
        {
            using var client = new TcpClient("127.0.0.1", 5080);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    private static string FindRepositoryRoot()
    {
        var directory = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(directory, "DravoroConnector.sln")))
        {
            directory = Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar))!;
        }
        return directory;
    }
}
