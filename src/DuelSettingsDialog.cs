/*
 * Edits a DuelExportConfiguration: the header's accounting units and the DUEL login (user name,
 * password and computer name). OK runs the header's checks and then its own, stopping at the first
 * failure with a message, and only then writes the values into Configuration. The synchronise
 * button runs EnumSynchronization with the registered DUEL controller for the units selected in
 * the header, with the login as entered.
 */
using Microsoft.Extensions.DependencyInjection;
using BeldeNor.Duel;

namespace BeldeNor
{
    public partial class DuelSettingsDialog : Form
    {
        public DuelSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form loads, because the Load handler and OK both read and write
        /// it directly.
        /// </summary>
        public DuelExportConfiguration Configuration { get; set; }

        /// <summary>
        /// Shared with the header control and read by the synchronise button for the tenant's
        /// accounting units.
        /// </summary>
        public TenantSettingsContext TenantSettingsContext { get; set; }

        private void SettingsDialog_Load(object sender, EventArgs e)
        {
            // The header gets both the configuration and the context before LoadControls, which
            // fills its controls from them.
            this.uctlHeader.Configuration = this.Configuration;
            this.uctlHeader.TenantSettingsContext = this.TenantSettingsContext;
            this.uctlHeader.LoadControls();

            this.txtDuelUsername.Text = this.Configuration.DuelUsername;
            this.txtDuelPassword.Text = this.Configuration.DuelPassword;
            this.txtComputerName.Text = this.Configuration.ComputerName;
        }

        /// <summary>
        /// Only an empty text fails these checks, so a value of spaces passes. Each failure shows
        /// its message and stops at once.
        /// </summary>
        private bool ValidateControls()
        {
            if (!this.uctlHeader.ValidateControls()) return false;

            if (this.txtDuelUsername.TextLength == 0)
            {
                MessageBox.Show(this, "Uživatelské jméno do DUEL nemůže být prázdné.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (this.txtDuelPassword.TextLength == 0)
            {
                MessageBox.Show(this, "Heslo do DUEL nemůže být prázdné.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (this.txtComputerName.TextLength == 0)
            {
                MessageBox.Show(this, "Název počítače nemůže být prázdný.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Configuration is changed only after every check passes. A cancelled or failed dialog
            // leaves it as it was.
            if (!this.ValidateControls()) return;

            // The header writes its own part first, and then the DUEL login goes in.
            this.uctlHeader.SaveControls();
            this.Configuration.DuelUsername = this.txtDuelUsername.Text;
            this.Configuration.DuelPassword = this.txtDuelPassword.Text;
            this.Configuration.ComputerName = this.txtComputerName.Text;

            // Setting DialogResult to OK tells the caller the configuration was updated.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private async void btnSynchronizeEnums_Click(object sender, EventArgs e)
        {
            // The full check runs here too, so a sync needs a complete login and valid header
            // input.
            if (!this.ValidateControls()) return;

            var selectedAccountingUnitIds = this.uctlHeader.GetSelectedAccountingUnitIds();
            // Only selected ids that the context holds become units, and the confirmation counts
            // those units.
            var selectedAccountingUnits = this.TenantSettingsContext.AccountingUnits.Where(x => selectedAccountingUnitIds.Contains(x.AccountingUnitId)).ToList();

            if (MessageBox.Show(this, $"Přejete si opravdu synchronizovat čísleníky {selectedAccountingUnits.Count} zvolených účetních jednotek?", "Dravoro Connector", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            try
            {
                var duelController = Program.ServiceProvider.GetService<IDuelController>();
                // The controller is passed as an explicit constructor argument, and
                // EnumSynchronization gets its other dependencies from the service provider.
                var enumSynchronization = ActivatorUtilities.CreateInstance<EnumSynchronization>(Program.ServiceProvider, duelController);

                // A separate configuration carries the login as typed, so the sync can use unsaved
                // entries without changing Configuration.
                var duelExportConfiguration = new DuelExportConfiguration
                {
                    DuelUsername = this.txtDuelUsername.Text,
                    DuelPassword = this.txtDuelPassword.Text,
                    ComputerName = this.txtComputerName.Text
                };

                await enumSynchronization.Run(this.TenantSettingsContext, duelExportConfiguration, selectedAccountingUnits);

                MessageBox.Show(this, "Synchronizace proběhla úspešně.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The whole exception, stack trace included, appears in the message box. The
                // handler is async void, so this catch is where failures of the sync are handled.
                MessageBox.Show(this, ex.ToString(), "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
