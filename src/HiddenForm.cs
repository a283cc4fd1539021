/*
 * Keeps the connector in the tray with a hidden form. Loading the form reads the settings and uses
 * them to arm a timer. A synchronization then starts on each tick or from the tray menu, and
 * StartSynchronization keeps at most one worker task running. The worker runs ExportWorker's
 * export and sends the status text to the tooltip through the UI thread. Saving settings reloads
 * them, so a new interval applies at once.
 */
using System.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BeldeNor;

public partial class HiddenForm : Form
{
    /// <summary>
    /// GetService may return null, so every use goes through ?. and logging is skipped when no
    /// logger is registered.
    /// </summary>
    private ILogger<HiddenForm>? _logger;
    private IConfigurationRepository? _configurationRepository;
    /// <summary>
    /// The latest synchronization task, kept so a tick or menu click can tell whether the previous
    /// run has finished.
    /// </summary>
    private Task? _workerTask;

    public HiddenForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs on form load event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void HiddenForm_Load(object sender, EventArgs e)
    {
        _logger = Program.ServiceProvider.GetService<ILogger<HiddenForm>>();

        // It is resolved on Load rather than in the constructor, so the ! on later uses relies on
        // Load having run first.
        _configurationRepository = Program.ServiceProvider.GetService<IConfigurationRepository>() ??
                                   throw new InvalidOperationException("Cannot obtain IConfigurationRepository.");

        LoadSettings();
    }

    /// <summary>
    /// Loads the settings based on <see cref="DravoroConnectorConfiguration"/>
    /// </summary>
    private void LoadSettings()
    {
        var configuration = _configurationRepository!.LoadConfiguration();
        // Only a positive interval arms the timer. For example, 30 seconds becomes an Interval of
        // 30000 ms.
        if (configuration.ApiConfiguration.ExportIntervalInSeconds > 0)
        {
            timer.Interval = configuration.ApiConfiguration.ExportIntervalInSeconds * 1000; // Interval in milliseconds
            timer.Start();
        }
        else
        {
            timer.Stop(); // Stop the timer if the action repeat time is 0
        }
    }

    /// <summary>
    /// Runs when settings item is clicked from tray menu strip.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void miSettings_Click(object sender, EventArgs e)
    {
        // Show the settings dialog
        var currentConfiguration = _configurationRepository!.LoadConfiguration();

        using var settingsDialog = new SettingsDialog
        {
            Configuration = currentConfiguration,
            ApiClientFactory = Program.ServiceProvider.GetService<IDravoroApiClientFactory>() ??
                               throw new
                                   InvalidOperationException(
                                       "Cannot create IDravoroApiClientFactory instance"),
            Logger = Program.ServiceProvider.GetService<ILogger<SettingsDialog>>() ??
                     throw new InvalidOperationException("Cannot create ILogger instance")
        };
        // The instance given to the dialog is the one saved, so whatever the dialog left in it is
        // written. On any other result nothing is saved and the timer keeps its interval.
        if (settingsDialog.ShowDialog() == DialogResult.OK)
        {
            _configurationRepository.SaveConfiguration(currentConfiguration);
            LoadSettings();
        }
    }

    /// <summary>
    /// Runs when exit item is clicked from tray menu strip.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void miExit_Click(object sender, EventArgs e)
    {
        Application.Exit();
    }

    /// <summary>
    /// Runs when timer tick event occurs.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timer_Tick(object sender, EventArgs e)
    {
        StartSynchronization();
    }

    /// <summary>
    /// Runs when the synchronize item is clicked from the tray menu strip.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void miSynchronize_Click(object sender, EventArgs e)
    {
        StartSynchronization();
    }

    /// <summary>
    /// Starts the background task for synchronization
    /// </summary>
    private void StartSynchronization()
    {
        // Check if task is running already
        if (_workerTask != null)
        {
            // Task is running => return
            if (_workerTask.IsCompleted == false)
            {
                // Both callers run on the UI thread, where the Windows Forms timer ticks, so this
                // check and the assignment below cannot interleave. A tick that arrives during a
                // long export is dropped.
                _logger?.LogDebug("Worker task is still running, do not start it the second time");
                return;
            }
        }

        // Start the task
        _workerTask = Task.Run(async () => { await WorkerThread(); });
    }

    /// <summary>
    /// The worker thread of a synchronization
    /// </summary>
    private async Task WorkerThread()
    {
        // This runs on a thread-pool thread. Every exception is caught here, so it ends up in the
        // tooltip and the log rather than in an unobserved faulted task.
        try
        {
            UpdateStatus("Probíhá synchronizace dokumentů");

            var exportWorker = Program.ServiceProvider.GetService<ExportWorker>() ??
                              throw new InvalidOperationException("Cannot create ExportWorker instance.");
            await exportWorker.ExportDocuments();

            UpdateStatus(exportWorker.LastStatus);
        }
        catch (Exception ex)
        {
            UpdateStatus(ex.Message);
            _logger?.LogError(ex, "Fatal exception");
        }
    }

    /// <summary>
    /// Updates the status of a synchronization
    /// </summary>
    /// <param name="status">The new status text to show</param>
    private void UpdateStatus(string status)
    {
        // The worker calls this off the UI thread, and controls may only be changed on their own
        // thread.
        BeginInvoke(() =>
        {
            // NotifyIcon throws when its text is too long. A 150-character message becomes 100
            // characters plus "..." (103), and with the 21-character prefix the tooltip is 124
            // characters.
            if (!string.IsNullOrEmpty(status) && status.Length > 100)
                status = status.Substring(0, 100) + "...";

            notifyIcon.Text = $"Dravoro Connector - {status}";
        });
    }

    /// <summary>
    /// Runs on show logs item clicked
    /// </summary>
    private void miShowLogs_Click(object sender, EventArgs e)
    {
        Process.Start("notepad.exe", CaptureFilePathHook.Path);
    }
}
