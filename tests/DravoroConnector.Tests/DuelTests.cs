/*
 * Exercises the Duel export through DravoroServiceStandIn and drives DuelSettingsDialog. The
 * export test checks which documents fail on the firm's external id and which fail later, when
 * business objects are created. The dialog test reads the message boxes that a blocked OK click
 * and a code-list synchronization raise.
 */
using BeldeNor;
using BeldeNor.Duel;
using DravoRo.ApiClient.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace DravoroConnector.Tests;

public class DuelTests
{
    /// <summary>
    /// Builds an export for a single accounting unit, so one test can give each unit its own
    /// export.
    /// </summary>
    private static DuelExportConfiguration Export(string accountingUnitId) => new()
    {
        AccountingUnitIds = { accountingUnitId },
        DuelUsername = "duel",
        DuelPassword = "heslo",
        ComputerName = "PC1"
    };

    [Fact]
    public void Export_checks_the_firm_guid_and_reaches_the_session_before_the_business_objects()
    {
        using var service = new DravoroServiceStandIn();
        // Interval 0 with two exports, one for Alfa and one for Beta, so one Export call runs
        // both.
        service.Configure(0, Export("unit-alfa"), Export("unit-beta"));

        service.Export();

        // Alfa's external id '1' is not a Guid, so doc-1 fails before any login is tried.
        Assert.Equal("The accounting unit Alfa s.r.o. (ICO=12345678) has invalid external id '1', expecting a Guid.", (string?)service.Document("doc-1")["failureReason"]);
        // Mono has no COM activation, so the first business object fails after the login.
        Assert.Equal("Failed", (string?)service.Document("doc-3")["exportState"]);
        Assert.Equal("Unmanaged activation is not supported", (string?)service.Document("doc-3")["failureReason"]);
    }

    [Fact]
    public void Settings_dialog_checks_the_login_and_synchronizes_code_lists()
    {
        using var service = new DravoroServiceStandIn();
        // Beta carries a Guid external id, so the synchronization gets past the firm check.
        var context = new TenantSettingsContext
        {
            ClientId = "connector",
            ClientSecret = "connector-secret",
            AccountingUnits = { new ApiAccountingUnit { AccountingUnitId = "unit-beta", Name = "Beta a.s.", ExternalId = "{3f2504e0-4f89-11d3-9a0c-0305e82c3301}" } }
        };
        var configuration = Export("unit-beta");
        // The computer name is emptied so the first OK click is refused by validation.
        configuration.ComputerName = "";
        using var dialog = new DuelSettingsDialog { Configuration = configuration, TenantSettingsContext = context };
        dialog.Show();

        // Ui.Run performs the click and returns the texts of the message boxes shown while it
        // runs.
        var messages = Ui.Run(Ui.Control<Button>(dialog, "btnOK").PerformClick);
        Ui.Control<TextBox>(dialog, "txtComputerName").Text = "PC1";
        // Waits for two messages, the confirmation question and the exception text that follows
        // it, so messages ends with three entries.
        messages.AddRange(Ui.Run(Ui.Control<Button>(dialog, "btnSynchronizeEnums").PerformClick, until: shown => shown.Count == 2));

        Assert.Equal("Název počítače nemůže být prázdný.", messages[0]);
        Assert.StartsWith("Přejete si opravdu synchronizovat čísleníky 1 zvolených", messages[1]);
        Assert.StartsWith("System.NotImplementedException", messages[2]);
        // Neither the refused OK nor the synchronization writes the text box "PC1" back into the
        // configuration.
        Assert.Equal("", configuration.ComputerName);
    }
}
