/*
 * Test helper: runs a stand-in (a .NET program from stubs/) until disposed, once it listens on its
 * port on 127.0.0.1.
 */
using System.Diagnostics;
using System.Net.Sockets;

namespace DravoroConnector.Tests;

internal sealed class StandInProcess : IDisposable
{
    private readonly Process _process;

    public StandInProcess(string dll, string arguments, int port)
    {
        _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(DravoroServiceStandIn.RepositoryRoot, dll)}\" {arguments}") { UseShellExecute = false })!;
        var end = DateTime.Now.AddSeconds(30);
        while (!Listening(port))
        {
            Assert.True(DateTime.Now < end && !_process.HasExited, $"The stand-in {dll} did not start.");
            Thread.Sleep(100);
        }
    }

    public void Dispose()
    {
        // WaitForExit makes Dispose return only after the process has actually ended.
        _process.Kill();
        _process.WaitForExit();
    }

    /// <summary>
    /// A completed connect counts as listening. Any SocketException, such as a refused connection,
    /// means not yet. The connection is closed immediately.
    /// </summary>
    private static bool Listening(int port)
    {
        try
        {
            using var client = new TcpClient("127.0.0.1", port);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }
}
