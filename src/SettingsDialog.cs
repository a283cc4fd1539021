/*
 * Edits the connector's configuration: the API client credentials, the export interval and the
 * list of exports. The tenant's accounting units are loaded with the entered credentials, and each
 * export opens its own dialog with them. OK checks the credentials by that same load, so a wrong
 * secret shows the error and leaves Configuration as it was; otherwise it writes the values into
 * Configuration and closes with DialogResult.OK.
 */
using DravoRo.ApiClient.Interfaces;
using Microsoft.Extensions.Logging;
using BeldeNor.Duel;
using BeldeNor.LocalFolder;
using BeldeNor.MRP;
using BeldeNor.Pohoda;

namespace BeldeNor
{
    public partial class SettingsDialog : Form
    {
        /// <summary>
        /// The exports that can be added, in the order the type list offers them.
        /// </summary>
        private static readonly Func<ExportConfigurationBase>[] ExportTypes =
        {
            () => new PohodaExportConfiguration(),
            () => new MrpExportConfiguration(),
            () => new DuelExportConfiguration(),
            () => new LocalFolderExportConfiguration()
        };

        /// <summary>
        /// A new list holding the same export objects as Configuration.Exports, so adds and
        /// removals reach Configuration only when OK assigns it; its order matches the list box
        /// rows, whose SelectedIndex indexes it.
        /// </summary>
        private List<ExportConfigurationBase> _exports = new List<ExportConfigurationBase>();
        /// <summary>
        /// The last successful load, stored with the client id and secret it used; null before any
        /// load and after the load button clears it.
        /// </summary>
        private TenantSettingsContext? _tenantSettingsContext;

        public SettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form loads, because Load reads it directly; ApiClientFactory and
        /// Logger are used once units are loaded.
        /// </summary>
        public DravoroConnectorConfiguration Configuration { get; set; }

        public IDravoroApiClientFactory ApiClientFactory { get; set; }

        public ILogger<SettingsDialog> Logger { get; set; }

        private void SettingsDialog_Load(object sender, EventArgs e)
        {
            this.txtClientId.Text = this.Configuration.ApiConfiguration.ClientId;
            this.txtClientSecret.Text = this.Configuration.ApiConfiguration.ClientSecret;
            // NumericUpDown throws ArgumentOutOfRangeException if the stored interval is outside
            // the control's Minimum and Maximum.
            this.numExportInterval.Value = this.Configuration.ApiConfiguration.ExportIntervalInSeconds;

            foreach (var createExport in ExportTypes)
            {
                // Each factory is called once only for its display name, so combo entry i names
                // ExportTypes[i], which the add button relies on.
                this.cboExportType.Items.Add(createExport().GetDisplayName());
            }
            // Preselecting the first type keeps the add button from indexing with -1.
            this.cboExportType.SelectedIndex = 0;

            this._exports = new List<ExportConfigurationBase>(this.Configuration.Exports);
            this.LoadExports();
        }

        /// <summary>
        /// Call after every change to _exports, so that row i keeps naming _exports[i].
        /// </summary>
        private void LoadExports()
        {
            this.lstExports.Items.Clear();
            foreach (var export in this._exports)
            {
                // An empty AccountingUnitIds gets the all-units text; three ids give "účetních
                // jednotek: 3".
                var accountingUnits = export.AccountingUnitIds.Count == 0 ? "všechny účetní jednotky" : $"účetních jednotek: {export.AccountingUnitIds.Count}";
                this.lstExports.Items.Add($"{export.GetDisplayName()} ({accountingUnits})");
            }
        }

        /// <summary>
        /// Logs in with the entered credentials and loads the tenant's accounting units. The result
        /// is kept while the credentials stay the same. A failure shows its message and gives null.
        /// </summary>
        private async Task<TenantSettingsContext?> LoadTenantSettingsContext()
        {
            // The stored context is reused only while both text boxes hold exactly its
            // credentials, so changing one character of the secret forces a new login.
            if (this._tenantSettingsContext != null && this._tenantSettingsContext.ClientId == this.txtClientId.Text && this._tenantSettingsContext.ClientSecret == this.txtClientSecret.Text)
            {
                return this._tenantSettingsContext;
            }

            try
            {
                var apiClient = await this.ApiClientFactory.CreateApiClient(this.txtClientId.Text, this.txtClientSecret.Text, false);
                var accountingUnits = await apiClient.AccountingUnit_ListAccountingUnitsAsync(new ApiAccountingUnitListRequest());
                // Keeps the credentials that were sent, so the cache check compares the text boxes
                // against what actually succeeded.
                this._tenantSettingsContext = new TenantSettingsContext
                {
                    ClientId = this.txtClientId.Text,
                    ClientSecret = this.txtClientSecret.Text,
                    AccountingUnits = accountingUnits.Items
                };
                this.lblAccountingUnits.Text = $"Načteno účetních jednotek: {accountingUnits.Items.Count}";
                return this._tenantSettingsContext;
            }
            catch (Exception ex)
            {
                this.Logger.LogError(ex, "Cannot load accounting units.");
                this.lblAccountingUnits.Text = string.Empty;
                MessageBox.Show(this, $"Nelze načíst účetní jednotky: {ex.Message}", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Picks the dialog for the export's concrete type and gives it this same export object and
        /// the loaded units. It returns true only when that dialog ends with OK, and throws
        /// NotSupportedException for any other type.
        /// </summary>
        private bool ShowExportDialog(ExportConfigurationBase export, TenantSettingsContext tenantSettingsContext)
        {
            Form dialog = export switch
            {
                PohodaExportConfiguration pohoda => new PohodaSettingsDialog { Configuration = pohoda, TenantSettingsContext = tenantSettingsContext },
                MrpExportConfiguration mrp => new MrpSettingsDialog { Configuration = mrp, TenantSettingsContext = tenantSettingsContext },
                DuelExportConfiguration duel => new DuelSettingsDialog { Configuration = duel, TenantSettingsContext = tenantSettingsContext },
                LocalFolderExportConfiguration localFolder => new LocalFolderSettingsDialog { Configuration = localFolder, TenantSettingsContext = tenantSettingsContext },
                _ => throw new NotSupportedException($"{export.GetDisplayName()} cannot be edited.")
            };
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it.
            using (dialog)
            {
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        private async void btnLoadAccountingUnits_Click(object sender, EventArgs e)
        {
            // Clearing the context makes the load run even with unchanged credentials, so the
            // units are fetched anew.
            this._tenantSettingsContext = null;
            await this.LoadTenantSettingsContext();
        }

        private async void btnAddExport_Click(object sender, EventArgs e)
        {
            // If the load fails, no export is created or added.
            var tenantSettingsContext = await this.LoadTenantSettingsContext();
            if (tenantSettingsContext == null) return;

            var export = ExportTypes[this.cboExportType.SelectedIndex]();
            if (this.ShowExportDialog(export, tenantSettingsContext))
            {
                // The export is kept only after OK in its dialog; otherwise it is dropped.
                this._exports.Add(export);
                this.LoadExports();
            }
        }

        private async void btnEditExport_Click(object sender, EventArgs e)
        {
            if (this.lstExports.SelectedIndex < 0) return;
            // The export is taken before the await, so a selection change during login cannot
            // change which export is edited.
            var export = this._exports[this.lstExports.SelectedIndex];

            var tenantSettingsContext = await this.LoadTenantSettingsContext();
            if (tenantSettingsContext == null) return;

            // The dialog works on the object itself, so only the row texts need rebuilding.
            if (this.ShowExportDialog(export, tenantSettingsContext))
            {
                this.LoadExports();
            }
        }

        private void btnRemoveExport_Click(object sender, EventArgs e)
        {
            if (this.lstExports.SelectedIndex < 0) return;
            if (MessageBox.Show(this, $"Přejete si opravdu odebrat export {this.lstExports.SelectedItem}?", "Dravoro Connector", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            this._exports.RemoveAt(this.lstExports.SelectedIndex);
            this.LoadExports();
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            // Empty credentials stop here before any login is tried.
            if (this.txtClientId.TextLength == 0 || this.txtClientSecret.TextLength == 0)
            {
                MessageBox.Show(this, "Zadejte Client ID a Client secret.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A cached success with the same credentials passes without a new login.
            if (await this.LoadTenantSettingsContext() == null) return;

            this.Configuration.ApiConfiguration.ClientId = this.txtClientId.Text;
            this.Configuration.ApiConfiguration.ClientSecret = this.txtClientSecret.Text;
            // The cast from decimal drops any fraction, so 90.7 would give 90.
            this.Configuration.ApiConfiguration.ExportIntervalInSeconds = (int)this.numExportInterval.Value;
            // Configuration now refers to the working list itself.
            this.Configuration.Exports = this._exports;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
