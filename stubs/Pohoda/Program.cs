/*
 * STAND-IN for POHODA (Pohoda.exe and its mServer HTTP instances), for running the connector on
 * this machine. Its data is pohoda.json beside Pohoda.exe (users, instances with ICO, year, port
 * and database, and the code lists); what changes lives in $POHODA_DATA_DIR (default
 * /tmp/pohoda-standin): a pid file per running instance and one SQLite file per agenda database,
 * which the SQL Server stand-in reads too.
 *
 *   Pohoda.exe /http list:xml "<file>"     writes the instance list
 *   Pohoda.exe /http start "<name>"        starts the instance's mServer in the background
 *   Pohoda.exe /http stop "<name>" /f      stops it
 *
 * The mServer answers GET /status and POST /xml (STW-Authorization: Basic user:password): code-list
 * requests from the data, and invoices, which it numbers from their numeric series and stores as FA
 * rows. With STW-Check-Duplicity: 1 an invoice whose partner and original document were imported
 * before is refused. Responses are windows-1250.
 */
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
var home = Environment.GetEnvironmentVariable("POHODA_HOME") ?? AppContext.BaseDirectory;
var data = JsonSerializer.Deserialize<PohodaData>(File.ReadAllText(Path.Combine(home, "pohoda.json")), new JsonSerializerOptions(JsonSerializerDefaults.Web))!;
var dataDirectory = Directory.CreateDirectory(Environment.GetEnvironmentVariable("POHODA_DATA_DIR") ?? "/tmp/pohoda-standin").FullName;
Agenda.Seed(data, dataDirectory);

PohodaInstance Instance(string name) => data.Instances.SingleOrDefault(i => i.Name == name)
    ?? throw new InvalidOperationException($"mServer {name} neexistuje.");
string PidFile(PohodaInstance instance) => Path.Combine(dataDirectory, instance.Name + ".pid");
bool IsRunning(PohodaInstance instance)
{
    if (!File.Exists(PidFile(instance))) return false;
    try { return !Process.GetProcessById(int.Parse(File.ReadAllText(PidFile(instance)))).HasExited; }
    catch (ArgumentException) { return false; }
}

if (args.Length < 2 || !(args[0] == "/http" || args[0] == "/serve"))
{
    Console.Error.WriteLine("Usage: Pohoda.exe /http list:xml <file> | /http start <name> | /http stop <name> /f");
    return 1;
}

if (args[0] == "/serve")
{
    Serve(Instance(args[1]));
    return 0;
}

switch (args[1])
{
    case "list:xml":
        new XElement("mServer", data.Instances.Select(i => new XElement("instance",
            new XElement("name", i.Name),
            new XElement("running", IsRunning(i) ? "true" : "false"),
            new XElement("company", new XElement("ico", i.Ico), new XElement("year", i.Year)),
            new XElement("URI", $"http://localhost:{i.Port}/")))).Save(args[2]);
        return 0;
    case "start":
    {
        var instance = Instance(args[2]);
        if (!IsRunning(instance))
        {
            var server = Process.Start(new ProcessStartInfo("dotnet") { ArgumentList = { typeof(PohodaData).Assembly.Location, "/serve", instance.Name } })!;
            File.WriteAllText(PidFile(instance), server.Id.ToString());
        }
        return 0;
    }
    case "stop":
    {
        var instance = Instance(args[2]);
        if (IsRunning(instance))
        {
            Process.GetProcessById(int.Parse(File.ReadAllText(PidFile(instance)))).Kill();
        }
        File.Delete(PidFile(instance));
        return 0;
    }
    default:
        Console.Error.WriteLine($"Unknown command {args[1]}.");
        return 1;
}

void Serve(PohodaInstance instance)
{
    var listener = new HttpListener();
    listener.Prefixes.Add($"http://127.0.0.1:{instance.Port}/");
    listener.Prefixes.Add($"http://localhost:{instance.Port}/");
    listener.Start();
    var mServer = new MServer(data, instance, dataDirectory);
    while (true)
    {
        var context = listener.GetContext();
        try
        {
            var (status, body) = context.Request.Url!.AbsolutePath.TrimEnd('/') switch
            {
                "/status" => (200, new XElement("mServer", new XElement("status", "running"), new XElement("name", instance.Name))),
                "/xml" when context.Request.HttpMethod == "POST" => mServer.Handle(context.Request),
                _ => (404, new XElement("error", "Not found"))
            };
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=windows-1250";
            var bytes = Encoding.GetEncoding(1250).GetBytes("<?xml version=\"1.0\" encoding=\"Windows-1250\"?>\r\n" + body);
            context.Response.OutputStream.Write(bytes);
        }
        catch (Exception ex)
        {
            context.Response.StatusCode = 500;
            context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(ex.Message));
        }
        context.Response.Close();
    }
}
