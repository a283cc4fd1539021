using BeldeNor;
using BeldeNor.LocalFolder;
using DravoRo.ApiClient.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace DravoroConnector.Tests;

public class SynchronizationTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so each test writes into its own empty
    /// GUID-named folder under the temp path. The folder is not deleted here.
    /// </summary>
    private readonly string _target = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;


    [Fact]
    public void Folder_export_writes_its_units_documents_and_marks_each_one()
    {
        using var service = new DravoroServiceStandIn();
        // With subfolders named by supplier identifier, doc-1's files land under 25596641. With
        // file names taken from the document's file name, the MRP XML and the original PDF share
        // the stem faktura-2024001, and the attachment keeps its own name.
        service.Configure(0, new LocalFolderExportConfiguration
        {
            AccountingUnitIds = { "unit-alfa" },
            TargetDirectory = _target,
            FileFormat = ExportFormat.MrpXml,
            FileNameSource = FileNameSource.FileName,
            ExportIntoSubfolder = true,
            SubfolderNameSource = DirectoryNameSource.SupplierIdentifier,
            ExportOriginalDocument = true,
            ExportAllAttachments = true
        });

        // The export is finished when this returns, so the checks below read its files and states
        // directly. The returned worker keeps the status text of that run.
        var worker = service.Export();

        var folder = Path.Combine(_target, "25596641");
        Assert.Contains("<CisloDokladu>2024001</CisloDokladu>", File.ReadAllText(Path.Combine(folder, "faktura-2024001.xml")));
        Assert.Equal("%PDF-1.4 faktura 2024001", File.ReadAllText(Path.Combine(folder, "faktura-2024001.pdf")));
        Assert.Equal("Dodací list k faktuře 2024001", File.ReadAllText(Path.Combine(folder, "dodaci-list.txt")));
        Assert.Equal("Exported", (string?)service.Document("doc-1")["exportState"]);
        Assert.StartsWith("DravoroConnector", (string?)service.Document("doc-1")["exportedByApplicationName"]);
        // The supplier ".." would lead out of the target folder.
        Assert.Equal("Failed", (string?)service.Document("doc-2")["exportState"]);
        Assert.Contains("points outside", (string?)service.Document("doc-2")["failureReason"]);
        Assert.Equal("ForExport", (string?)service.Document("doc-3")["exportState"]);
        // The failure ends the export, so the unit's next document waits for the next run.
        Assert.Equal("ForExport", (string?)service.Document("doc-4")["exportState"]);
        // The status counts exactly one failed export, which is doc-2.
        Assert.Contains("chyba v 1 exportech", worker.LastStatus);
    }

    [Fact]
    public void Folder_export_by_document_id_keeps_the_original_beside_an_attachment_of_its_type()
    {
        using var service = new DravoroServiceStandIn();
        service.Configure(0, new LocalFolderExportConfiguration
        {
            AccountingUnitIds = { "unit-alfa" },
            TargetDirectory = _target,
            ExportOriginalDocument = true,
            ExportAllAttachments = true
        });

        service.Export();

        Assert.Equal("%PDF-1.4 faktura 2024001", File.ReadAllText(Path.Combine(_target, "doc-1.pdf")));
        Assert.Equal("Objednávka k faktuře 2024001", File.ReadAllText(Path.Combine(_target, "doc-1_att-2.pdf")));
    }

    [Fact]
    public void Token_is_reused_only_with_the_cache() => Task.Run(async () =>
    {
        using var service = new DravoroServiceStandIn();
        var factory = service.Services.GetRequiredService<IDravoroApiClientFactory>();

        await factory.CreateApiClient("connector", "connector-secret", true);
        var client = await factory.CreateApiClient("connector", "connector-secret", true);
        Assert.Equal("tenant-1", (await client.Tenant_GetCurrentTenantAsync()).Id);
        Assert.Equal(1, (int)service.State["issuedTokens"]!);
        // The cached token is not another client's, and an empty expiry time counts as invalid.
        await Assert.ThrowsAsync<InvalidOperationException>(() => factory.CreateApiClient("other", "other-secret", true));
        Assert.True(BeldeNor.API.TokenHelper.IsEmptyOrInvalid(default));

        // Passing false bypasses the cache and asks for a fresh token, which raises the count to
        // two.
        await factory.CreateApiClient("connector", "connector-secret", false);
        Assert.Equal(2, (int)service.State["issuedTokens"]!);

        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => factory.CreateApiClient("connector", "wrong", false));
        Assert.Contains("invalid_client", error.Message);
    }).GetAwaiter().GetResult();
}
