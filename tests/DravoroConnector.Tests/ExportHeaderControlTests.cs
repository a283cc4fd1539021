/*
 * Drives ExportHeaderControl through its load, validate and save sequence against a context with
 * two accounting units. It checks that ids with no matching unit are dropped when the selection is
 * saved back, and that validation refuses an empty selection with one message.
 */
using BeldeNor;
using BeldeNor.LocalFolder;
using DravoRo.ApiClient.Interfaces;

namespace DravoroConnector.Tests;

public class ExportHeaderControlTests
{
    /// <summary>
    /// Shared read-only context: the units u1 and u2 are the only ones the control can list.
    /// </summary>
    private static readonly TenantSettingsContext Context = new()
    {
        AccountingUnits =
        {
            new ApiAccountingUnit { AccountingUnitId = "u1", Name = "First", CustomerId = "111" },
            new ApiAccountingUnit { AccountingUnitId = "u2", Name = "Second", CustomerId = "222" }
        }
    };

    [Fact]
    public void Checks_the_export_units_and_saves_them_back()
    {
        // "gone" has no unit in the context, so only u2 can be shown checked.
        var configuration = new LocalFolderExportConfiguration { AccountingUnitIds = { "u2", "gone" } };
        using var control = new ExportHeaderControl { Configuration = configuration, TenantSettingsContext = Context };
        control.LoadControls();

        Assert.True(control.ValidateControls());
        control.SaveControls();
        // Saving replaces the list with the checked units, so "gone" disappears.
        Assert.Equal(new[] { "u2" }, configuration.AccountingUnitIds);
    }

    [Fact]
    public void Validation_wants_at_least_one_unit()
    {
        using var control = new ExportHeaderControl { Configuration = new LocalFolderExportConfiguration(), TenantSettingsContext = Context };
        control.LoadControls();

        var valid = true;
        // Validation runs inside Ui.Run because it shows a message box; the captured result is
        // read after it closes.
        var messages = Ui.Run(() => valid = control.ValidateControls());
        Assert.False(valid);
        Assert.Equal(new[] { "Vyberte alespoň jednu účetní jednotku." }, messages);
    }
}
