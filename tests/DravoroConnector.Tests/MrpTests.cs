/*
 * Runs the MRP export against the program in stubs/Mrp, with a fresh copy of its data file for
 * each export. The tests check document numbering, the refusal of units with a non-integer
 * external id, failure texts built from a result code, and the checks MrpSettingsDialog makes
 * before it saves.
 */
using BeldeNor;
using BeldeNor.MRP;
using DravoRo.ApiClient.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace DravoroConnector.Tests;

public class MrpTests
{
    /// <summary>
    /// Folder holding the MRP program build and its template data.
    /// </summary>
    private static readonly string StandIn = Path.Combine(DravoroServiceStandIn.RepositoryRoot, "stubs", "Mrp");

    /// <summary>
    /// Each call copies MRPKS.xml into a new temp directory, so an import never changes the
    /// template or another test's data.
    /// </summary>
    private static MrpExportConfiguration Export(string password = "mrp-heslo")
    {
        var databasePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        File.Copy(Path.Combine(StandIn, "Data", "MRPKS.xml"), Path.Combine(databasePath, "MRPKS.xml"));
        return new MrpExportConfiguration
        {
            InstallationDirectory = Path.Combine(StandIn, "bin", "Debug", "net48"),
            DatabasePath = databasePath,
            MrpUsername = "mrp",
            MrpPassword = password,
            ImportProfileCode = "DRAVORO"
        };
    }

    [Fact]
    public void Export_imports_the_documents_of_units_with_an_integer_external_id()
    {
        using var service = new DravoroServiceStandIn();
        service.Configure(0, Export());

        service.Export();

        // Alfa's two documents get consecutive numbers, FP000001 and FP000002, in document order.
        Assert.Equal("FP000001", (string?)service.Document("doc-1")["accountingDocumentNumber"]);
        Assert.Equal("FP000002", (string?)service.Document("doc-2")["accountingDocumentNumber"]);
        // doc-3 belongs to the unit whose external id is a Guid, and this export requires an
        // integer.
        Assert.Contains("has invalid external id '{3f2504e0-4f89-11d3-9a0c-0305e82c3301}', expecting an integer.", (string?)service.Document("doc-3")["failureReason"]);
        // The failure ends the export, so the next document waits for the next run.
        Assert.Equal("ForExport", (string?)service.Document("doc-4")["exportState"]);
    }

    [Fact]
    public void A_result_other_than_one_fails_the_document_with_its_code_and_message()
    {
        using var service = new DravoroServiceStandIn();
        service.Configure(0, Export("wrong"));

        service.Export();

        // The failure text carries both the returned code, here 3, and the program's own message.
        Assert.Equal("MRP vrátilo kód 3: Chybné uživatelské jméno nebo heslo.", (string?)service.Document("doc-1")["failureReason"]);
    }

    [Fact]
    public void Settings_dialog_checks_the_executable_and_the_login()
    {
        var configuration = Export();
        // The temp path holds no MRPKS.exe, so the first OK is refused on the executable check.
        configuration.InstallationDirectory = Path.GetTempPath();
        configuration.AccountingUnitIds.Add("unit-alfa");
        var context = new TenantSettingsContext { AccountingUnits = { new ApiAccountingUnit { AccountingUnitId = "unit-alfa", Name = "Alfa s.r.o." } } };
        using var dialog = new MrpSettingsDialog { Configuration = configuration, TenantSettingsContext = context };
        dialog.Show();
        var ok = Ui.Control<Button>(dialog, "btnOK");

        var messages = Ui.Run(ok.PerformClick);
        // A valid directory is taken from a new Export() call, and the user name is emptied so the
        // second OK stops at the login check.
        Ui.Control<TextBox>(dialog, "txtMrpInstallationDirectory").Text = Export().InstallationDirectory;
        Ui.Control<TextBox>(dialog, "txtMrpUsername").Text = "";
        messages.AddRange(Ui.Run(ok.PerformClick));

        // Exactly two messages: each click stops at its first failing check and shows nothing
        // more.
        Assert.Equal(new[]
        {
            $"Spouštěcí soubor MRPKS.exe nenalazen, očekávaná cesta je {Path.Combine(Path.GetTempPath(), "MRPKS.exe")}.",
            "Uživatelské jméno do MRP K/S nemůže být prázdné.."
        }, messages);
        // Refused clicks do not save, so the configuration keeps the bad directory.
        Assert.Equal(Path.GetTempPath(), configuration.InstallationDirectory);
    }
}
