/*
 * Drives HiddenForm, the tray form, through its timer, its settings menu and its log menu. Each
 * test starts DravoroServiceStandIn where it needs it, saves a configuration and then creates the
 * form. It reads private controls through Ui.Field and Ui.Control to check the tray text, the
 * saved configuration and the timer settings.
 */
using BeldeNor;
using BeldeNor.LocalFolder;
using BeldeNor.Pohoda;
using Microsoft.Extensions.DependencyInjection;
using Serilog;

namespace DravoroConnector.Tests;

public class HiddenFormTests
{
    /// <summary>
    /// A fresh directory per test instance, used as the export target or for the log and the
    /// notepad script.
    /// </summary>
    private readonly string _target = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;


    [Fact]
    public void Timer_tick_exports_every_unit_for_a_migrated_export_and_shows_the_status()
    {
        using var service = new DravoroServiceStandIn();
        // A 1-second interval lets the timer fire soon; the folder export lists no units, and all
        // five documents are still expected to be written.
        service.Configure(1, new LocalFolderExportConfiguration { TargetDirectory = _target });

        using var form = new HiddenForm();
        form.Show();
        var notifyIcon = (NotifyIcon)Ui.Field(form, "notifyIcon");
        // Polls until the tray tooltip reports that a run has been processed.
        Ui.WaitFor(() => notifyIcon.Text.Contains("zpracováno"));

        // The first 33 characters are exactly the title "Dravoro Connector - Synchronizace", with
        // the count of processed documents after it.
        Assert.Equal("Dravoro Connector - Synchronizace", notifyIcon.Text.Substring(0, 33));
        Assert.Contains("zpracováno 5 dokumentů", notifyIcon.Text);
        // Each document is written as its id plus ".xml" directly in the target directory.
        Assert.All(new[] { "doc-1", "doc-2", "doc-3", "doc-4", "doc-5" }, id => Assert.True(File.Exists(Path.Combine(_target, id + ".xml"))));
        // doc-3, whose unit has a Guid external id, is exported here, while the MRP and Duel
        // exports reject it.
        Assert.Equal("Exported", (string?)service.Document("doc-3")["exportState"]);
    }

    [Fact]
    public void Settings_check_the_credentials_and_save_the_exports_and_interval()
    {
        using var service = new DravoroServiceStandIn();
        // Starts from one Pohoda export, so removing it asks for confirmation.
        service.Configure(0, new PohodaExportConfiguration());
        using var form = new HiddenForm();
        form.Show();

        // The callback runs for each dialog that is shown; step keeps the actions in order and
        // makes each one happen only once.
        var step = 0;
        var messages = Ui.Run(() => ((ToolStripMenuItem)Ui.Field(form, "miSettings")).PerformClick(), (dialog, shown) =>
        {
            // Step 0 gives a wrong secret and interval 7; OK then fails to load the accounting
            // units, which becomes messages[0].
            if (dialog is SettingsDialog settings && step == 0)
            {
                Ui.Control<TextBox>(settings, "txtClientId").Text = "connector";
                Ui.Control<TextBox>(settings, "txtClientSecret").Text = "wrong";
                Ui.Control<NumericUpDown>(settings, "numExportInterval").Value = 7;
                Ui.Control<Button>(settings, "btnOK").PerformClick();
                step = 1;
            }
            else if (dialog is SettingsDialog && step == 1 && shown.Count == 1)
            {
                Ui.Control<TextBox>(dialog, "txtClientSecret").Text = "connector-secret";
                Ui.Control<ListBox>(dialog, "lstExports").SelectedIndex = 0;
                Ui.Control<Button>(dialog, "btnRemoveExport").PerformClick();
                Ui.Control<ComboBox>(dialog, "cboExportType").SelectedIndex = 3;
                Ui.Control<Button>(dialog, "btnAddExport").PerformClick();
                step = 2;
            }
            else if (dialog is LocalFolderSettingsDialog folder && step == 2)
            {
                Ui.Control<TextBox>(folder, "txtTargetDirectory").Text = _target;
                // Item 1 of the unit list is saved as "unit-beta", as the assertion on
                // AccountingUnitIds shows.
                Ui.Control<CheckedListBox>(folder, "lstAccountingUnits").SetItemChecked(1, true);
                Ui.Control<Button>(folder, "btnOK").PerformClick();
                step = 3;
            }
            else if (dialog is SettingsDialog && step == 3 && Ui.Control<ListBox>(dialog, "lstExports").Items.Count == 1)
            {
                Ui.Control<Button>(dialog, "btnOK").PerformClick();
                step = 4;
            }
        });

        Assert.StartsWith("Nelze načíst účetní jednotky:", messages[0]);
        Assert.StartsWith("Přejete si opravdu odebrat export POHODA", messages[1]);
        var saved = service.Services.GetRequiredService<IConfigurationRepository>().LoadConfiguration();
        Assert.Equal("connector-secret", saved.ApiConfiguration.ClientSecret);
        var export = Assert.IsType<LocalFolderExportConfiguration>(Assert.Single(saved.Exports));
        Assert.Equal(new[] { "unit-beta" }, export.AccountingUnitIds);
        var timer = (System.Windows.Forms.Timer)Ui.Field(form, "timer");
        Assert.True(timer.Enabled);
        // The 7 seconds from the dialog become 7 × 1000 = 7000 ms on the form's timer, and the
        // timer is running.
        Assert.Equal(7000, timer.Interval);
    }

    [Fact]
    public void Show_logs_opens_the_current_log_file_in_notepad()
    {
        var logFile = Path.Combine(_target, "log.txt");
        // Rolling by day puts the date into the file name, so the real path is only known from
        // CaptureFilePathHook.
        using (var logger = new LoggerConfiguration().WriteTo.File(logFile, rollingInterval: RollingInterval.Day, hooks: new CaptureFilePathHook()).CreateLogger())
        {
            logger.Information("Logged");
        }
        var notepad = Path.Combine(_target, "notepad.exe");
        // A shell script named notepad.exe writes its first argument into opened.txt, which shows
        // which file the form tried to open.
        File.WriteAllText(notepad, $"#!/bin/sh\necho \"$1\" > \"{_target}/opened.txt\"\n");
        System.Diagnostics.Process.Start("chmod", $"+x \"{notepad}\"")!.WaitForExit();
        // Putting the target first on PATH, with ':' as the separator, makes "notepad.exe" resolve
        // to the script.
        Environment.SetEnvironmentVariable("PATH", _target + ":" + Environment.GetEnvironmentVariable("PATH"));

        // The form is not shown; clicking the menu item alone has to start the program.
        using var form = new HiddenForm();
        ((ToolStripMenuItem)Ui.Field(form, "miShowLogs")).PerformClick();

        Ui.WaitFor(() => File.Exists(Path.Combine(_target, "opened.txt")), 10);
        var opened = File.ReadAllText(Path.Combine(_target, "opened.txt")).Trim();
        Assert.Equal(CaptureFilePathHook.Path, opened);
        // The opened file is the dated log file, whose name begins with "log" inside the target
        // directory.
        Assert.StartsWith(Path.Combine(_target, "log"), opened);
    }
}
