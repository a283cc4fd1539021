/*
 * STAND-IN for Microsoft SQL Server, for running the connector on this machine. It listens on
 * 127.0.0.1 (--port, default 14330; the connection string names it, for example
 * "Data Source=127.0.0.1,14330;User ID=sa;Password=sa") and speaks as much TDS as the .NET
 * Framework SqlClient needs: PRELOGIN without encryption, LOGIN7 (its database), SQL batches and RPC
 * sp_executesql with parameters, answered with one result set of int, nvarchar and varbinary columns
 * or a row count. Each database is a SQLite file <name>.sqlite in $POHODA_DATA_DIR (default
 * /tmp/pohoda-standin), shared with the POHODA stand-in; --pohoda <pohoda.json> seeds them. The
 * statements run as given, with only the T-SQL forms they use rewritten for SQLite.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
string? Option(string name) => args.SkipWhile(a => a != name).Skip(1).FirstOrDefault();
var dataDirectory = Directory.CreateDirectory(Environment.GetEnvironmentVariable("POHODA_DATA_DIR") ?? "/tmp/pohoda-standin").FullName;
if (Option("--pohoda") is { } pohodaData)
{
    Agenda.Seed(JsonSerializer.Deserialize<PohodaData>(File.ReadAllText(pohodaData), new JsonSerializerOptions(JsonSerializerDefaults.Web))!, dataDirectory);
}

var listener = new TcpListener(IPAddress.Loopback, int.Parse(Option("--port") ?? "14330"));
listener.Start();
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, dataDirectory).Run()) { IsBackground = true }.Start();
}
