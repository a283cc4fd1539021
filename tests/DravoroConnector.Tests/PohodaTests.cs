/*
 * Runs the Pohoda export and PohodaSettingsDialog against DravoroServiceStandIn and, where SQL is
 * needed, a SqlServerStandIn process on port 14330. The tests cover numbering per mServer, a group
 * whose mServer cannot start, a rejected login, and duplicate checks. They also cover filing of
 * original PDFs into document folders, the dialog's SQL test, responses that carry no document
 * number, and code-list synchronization. Each test instance points POHODA_DATA_DIR at a new temp
 * directory, so instances and databases are not shared between tests.
 */
using System.Net;
using System.Text;
using BeldeNor;
using BeldeNor.Pohoda;
using DravoRo.ApiClient.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace DravoroConnector.Tests;

public class PohodaTests
{
    public PohodaTests()
    {
        // The POHODA stand-in keeps its running instances and agenda databases here.
        Environment.SetEnvironmentVariable("POHODA_DATA_DIR", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
    }

    /// <summary>
    /// Port 14330 matches the one SqlServer() starts the SQL process on.
    /// </summary>
    private const string SqlConnectionString = "Data Source=127.0.0.1,14330;User ID=sa;Password=sa";

    /// <summary>
    /// Starts the SQL process with pohoda.json; the last argument is the port to wait for.
    /// </summary>
    private static StandInProcess SqlServer() => new("stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll",
        $"--port 14330 --pohoda \"{Path.Combine(DravoroServiceStandIn.RepositoryRoot, "stubs", "Pohoda", "pohoda.json")}\"", 14330);

    /// <summary>
    /// Two units, Alfa and Beta, with duplicate checking on, which the first test relies on for
    /// doc-4.
    /// </summary>
    private static PohodaExportConfiguration Export(string password = "pohoda") => new()
    {
        AccountingUnitIds = { "unit-alfa", "unit-beta" },
        InstallationDirectory = Path.Combine(DravoroServiceStandIn.RepositoryRoot, "stubs", "Pohoda"),
        PohodaUsername = "admin",
        PohodaPassword = password,
        CheckForDuplicates = true
    };

    [Fact]
    public void Export_numbers_the_invoices_of_units_with_an_mServer()
    {
        using var service = new DravoroServiceStandIn();
        service.Configure(0, Export());

        service.Export();

        Assert.Equal("FP240001", (string?)service.Document("doc-1")["accountingDocumentNumber"]);
        Assert.Equal("FP240002", (string?)service.Document("doc-2")["accountingDocumentNumber"]);
        // Beta's company id 87654321 has no mServer, so doc-3 fails with that id in the text.
        Assert.Equal("Cannot find mServer with Company Identification (ICO) = 87654321 in local Pohoda.", (string?)service.Document("doc-3")["failureReason"]);
        // doc-4 is doc-1 uploaded again.
        Assert.Equal("Failed", (string?)service.Document("doc-4")["exportState"]);
        Assert.Contains("duplicita", (string?)service.Document("doc-4")["failureReason"]);
    }

    [Fact]
    public void A_group_whose_mServer_does_not_start_fails_and_the_next_group_still_exports()
    {
        using var service = new DravoroServiceStandIn();
        var export = Export();
        // Alfa and Gama are exported as separate groups.
        export.AccountingUnitIds = new() { "unit-alfa", "unit-gama" };
        service.Configure(0, export);
        // Another program holds the port of Alfa's mServer.
        var portHolder = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 44401);
        // The listener occupies port 44401 during the export.
        portHolder.Start();

        service.Export();
        // Stopped only after Export returns, so the port stays taken for the whole run.
        portHolder.Stop();

        Assert.Equal("The mServer Alfa 2024 did not reach running status.", (string?)service.Document("doc-1")["failureReason"]);
        // doc-5 is Gama's invoice; it gets PF240001 although Alfa's group failed first.
        Assert.Equal("PF240001", (string?)service.Document("doc-5")["accountingDocumentNumber"]);
    }

    [Fact]
    public void Wrong_password_fails_the_documents_with_the_servers_text()
    {
        using var service = new DravoroServiceStandIn();
        service.Configure(0, Export("wrong"));

        service.Export();

        Assert.StartsWith("Pohoda API returned code Unauthorized:", (string?)service.Document("doc-1")["failureReason"]);
        Assert.Contains("chybné jméno nebo heslo", (string?)service.Document("doc-1")["failureReason"]);
    }

    [Fact]
    public void Export_files_each_original_in_its_own_documents_folder()
    {
        using var service = new DravoroServiceStandIn();
        using var sqlServer = SqlServer();
        var documents = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        // Each company needs its own folder, named like Alfa2024 and Gama2024, for originals to be
        // filed into.
        Directory.CreateDirectory(Path.Combine(documents, "Alfa2024"));
        Directory.CreateDirectory(Path.Combine(documents, "Gama2024"));
        var export = Export();
        export.AccountingUnitIds = new() { "unit-alfa", "unit-gama" };
        // Duplicate checking is off, so doc-4 is imported here instead of failing as in the first
        // test.
        export.CheckForDuplicates = false;
        export.ImportDocuments = true;
        export.DocumentsDirectory = documents;
        export.SqlConnectionString = SqlConnectionString;
        export.SqlDatabaseName = "StwPh";
        service.Configure(0, export);
        // An older year of the same company, listed before the one exported to.
        using (var connection = new System.Data.SqlClient.SqlConnection(SqlConnectionString + ";Initial Catalog=StwPh_sys"))
        {
            connection.Open();
            // Adds a 2023 database of company 12345678 next to the 2024 one that the export must
            // use.
            new System.Data.SqlClient.SqlCommand("INSERT INTO [dbo].[HttpServer] (Firma) VALUES ('StwPh_12345678_2023')", connection).ExecuteNonQuery();
        }

        service.Export();

        // Originals are filed under the company folder, then an agenda path, the series FP and the
        // document number.
        var received = Path.Combine(documents, "Alfa2024", "Fakturace", "Přijaté faktury", "FP");
        Assert.Equal("%PDF-1.4 faktura 2024001", File.ReadAllText(Path.Combine(received, "FP240001", "faktura-2024001.pdf")));
        Assert.Equal("%PDF-1.4 faktura 2024002", File.ReadAllText(Path.Combine(received, "FP240002", "faktura-2024002.pdf")));
        Assert.Equal("Exported", (string?)service.Document("doc-4")["exportState"]);
        using (var connection = new System.Data.SqlClient.SqlConnection(SqlConnectionString + ";Initial Catalog=StwPh_12345678_2024"))
        {
            connection.Open();
            // Three rows are expected, as many as the Alfa documents exported in this run: doc-1,
            // doc-2 and doc-4.
            Assert.Equal(3, new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM [dbo].[DocDirs] WHERE RelAgID = 3", connection).ExecuteScalar());
        }
        // A proforma invoice (RelTpFak 0) is imported, but its original cannot be filed.
        Assert.Equal("Failed", (string?)service.Document("doc-5")["exportState"]);
        Assert.Equal("Typ faktury 0 u dokumentu PF240001 z databáze StwPh_11223344_2024 není podporován.", (string?)service.Document("doc-5")["failureReason"]);
    }

    [Fact]
    public void Test_button_counts_the_mServers_or_shows_the_error()
    {
        using var sqlServer = SqlServer();
        // An empty context is enough here, since only the SQL connection is tested.
        using var dialog = new PohodaSettingsDialog { Configuration = Export(), TenantSettingsContext = new TenantSettingsContext() };
        dialog.Show();
        // The name StwPh is given, and the message shows that the test connects to StwPh_sys.
        Ui.Control<TextBox>(dialog, "txtDatabaseName").Text = "StwPh";

        Ui.Control<TextBox>(dialog, "txtSqlConnectionString").Text = SqlConnectionString;
        var messages = Ui.Run(Ui.Control<Button>(dialog, "btnTestSql").PerformClick);
        // Nothing listens on 14339, so the second test must show the connection error.
        Ui.Control<TextBox>(dialog, "txtSqlConnectionString").Text = SqlConnectionString.Replace("14330", "14339");
        messages.AddRange(Ui.Run(Ui.Control<Button>(dialog, "btnTestSql").PerformClick));

        // Two mServers are listed in this fresh SQL process.
        Assert.Equal("Připojení k SQL serveru do databáze StwPh_sys proběhlo úspěšně, nalezeno 2 mServerů.", messages[0]);
        Assert.StartsWith("Nelze se připojit k SQL serveru: System.Data.SqlClient.SqlException", messages[1]);
    }

    [Theory]
    [InlineData("<rsp:responsePack xmlns:rsp=\"http://www.stormware.cz/schema/version_2/response.xsd\" state=\"error\"/>", "Pohoda API returned OK status code but state is error.")]
    [InlineData("<rsp:responsePack xmlns:rsp=\"http://www.stormware.cz/schema/version_2/response.xsd\" state=\"ok\"><rsp:responsePackItem state=\"error\"/></rsp:responsePack>", "Pohoda API returned status error.")]
    [InlineData("<rsp:responsePack xmlns:rsp=\"http://www.stormware.cz/schema/version_2/response.xsd\" xmlns:rdc=\"http://www.stormware.cz/schema/version_2/documentresponse.xsd\" state=\"ok\"><rsp:responsePackItem state=\"ok\"><rdc:detail><rdc:state>warning</rdc:state><rdc:note>Pozor</rdc:note></rdc:detail></rsp:responsePackItem></rsp:responsePack>", "Pohoda API returned OK success code but there is no document number in the response.")]
    public void Export_refuses_a_response_without_an_imported_number(string response, string error)
    {
        // A local listener answers the next request with the response under test; the status code
        // stays 200.
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:44409/");
        listener.Start();
        listener.GetContextAsync().ContinueWith(t =>
        {
            var bytes = Encoding.UTF8.GetBytes(response);
            t.Result.Response.OutputStream.Write(bytes, 0, bytes.Length);
            t.Result.Response.Close();
        });
        var controller = Program.CreateHostBuilder().Build().Services.GetRequiredService<IPohodaMServerController>();
        // A 200 response whose body is a minimal dataPack stands for the invoice to export.
        var invoice = new FileResponse(200, new Dictionary<string, IEnumerable<string>>(), new MemoryStream(Encoding.UTF8.GetBytes("<dataPack/>")));

        // Task.Run moves the call off the test thread; GetResult rethrows the
        // InvalidOperationException itself, not wrapped in an AggregateException.
        var exception = Assert.Throws<InvalidOperationException>(() => Task.Run(() => controller.ExportDocument(invoice, new Uri("http://127.0.0.1:44409/"), Export())).GetAwaiter().GetResult());
        // Closed only after the call, so the single queued answer is still served.
        listener.Close();

        Assert.Equal(error, exception.Message);
    }

    [Fact]
    public void Code_lists_synchronize_from_the_dialog_and_update_on_the_second_run()
    {
        using var service = new DravoroServiceStandIn();
        var context = new TenantSettingsContext
        {
            ClientId = "connector",
            ClientSecret = "connector-secret",
            AccountingUnits = { new ApiAccountingUnit { AccountingUnitId = "unit-alfa", Name = "Alfa s.r.o.", CustomerId = "12345678" } }
        };
        using var dialog = new PohodaSettingsDialog { Configuration = Export(), TenantSettingsContext = context };
        dialog.Show();
        // Checks unit-alfa, the only unit, so one code-list set is synchronized.
        Ui.Control<CheckedListBox>(dialog, "lstAccountingUnits").SetItemChecked(0, true);

        var messages = new List<string>();
        // Each run waits for two messages, the question and the result, so four messages result
        // and messages[3] is the second run's result.
        for (var run = 1; run <= 2; run++)
        {
            messages.AddRange(Ui.Run(() => Ui.Control<Button>(dialog, "btnSynchronizeEnums").PerformClick(), until: shown => shown.Count == 2));
        }

        Assert.Equal("Synchronizace proběhla úspešně.", messages[3]);
        var enums = service.State["enums"]!.AsArray();
        // Six code lists exist after both runs, and each was updated exactly once, by the second
        // run.
        Assert.Equal(6, enums.Count);
        Assert.All(enums, e => Assert.Equal(1, (int)e!["updates"]!));
        var series = enums.Single(e => (string?)e!["name"] == "Alfa s.r.o. - Číselná řada")!;
        Assert.Equal(new[] { "FP", "FV" }, series["values"]!.AsArray().Select(v => (string?)v!["key"]));
        var vat = enums.Single(e => (string?)e!["name"] == "Alfa s.r.o. - Členění DPH")!;
        Assert.Equal(new[] { "PD", "PN" }, vat["values"]!.AsArray().Select(v => (string?)v!["key"]));
        Assert.Equal(new[] { "predkontace", "cleneni_dph", "cislena_rada" }, service.State["fields"]!.AsArray().Select(f => (string?)f!["name"]));
        // The local mapping kept under "PohodaMServerController" also ends with six entries, one
        // per code list.
        Assert.Equal(6, new EnumMappingRepository().LoadMapping().AccountingSystems["PohodaMServerController"].LocalEnumToDravoroIdMap.Count);
    }
}
