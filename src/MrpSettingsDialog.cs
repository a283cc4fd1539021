/*
 * Fills the text boxes from Configuration when the form loads and hands the same Configuration and
 * TenantSettingsContext to the header control. OK runs the header's checks and then its own in a
 * fixed order, stopping at the first failure with a message. Configuration changes only after
 * every check passes, so Cancel, or OK with bad input, leaves it as it was. Both properties must
 * be set before the form is shown, because Load reads Configuration without a null check.
 */
using BeldeNor.MRP;
using System;
using System.IO;
using System.Windows.Forms;

namespace BeldeNor
{
    public partial class MrpSettingsDialog : Form
    {
        public MrpSettingsDialog()
        {
            InitializeComponent();
        }

        public MrpExportConfiguration Configuration { get; set; }

        public TenantSettingsContext TenantSettingsContext { get; set; }

        private void SettingsDialog_Load(object sender, EventArgs e)
        {
        
            // The header needs Configuration and the context before LoadControls, or it loads from
            // the designer's null values.
            this.uctlHeader.Configuration = this.Configuration;
            this.uctlHeader.TenantSettingsContext = this.TenantSettingsContext;
            this.uctlHeader.LoadControls();

            this.txtMrpInstallationDirectory.Text = this.Configuration.InstallationDirectory;
            this.txtMrpServerIPAddress.Text = this.Configuration.ServerIPAddress;            
            this.txtMrpDatabasePath.Text = this.Configuration.DatabasePath;           
            this.txtMrpUsername.Text = this.Configuration.MrpUsername;
            this.txtMrpPassword.Text = this.Configuration.MrpPassword;
            this.txtMrpImportProfileCode.Text = this.Configuration.ImportProfileCode;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The header is checked first, and a failure there returns with no message from this
            // method.
            if (!this.uctlHeader.ValidateControls())
            {
                return;
            }

            // Only empty text is rejected here; text of spaces gets past this and then fails
            // Directory.Exists.
            if (this.txtMrpInstallationDirectory.TextLength == 0)
            {
                MessageBox.Show(this, $"Zadejte instalační adresář systému MRP K/S.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!Directory.Exists(this.txtMrpInstallationDirectory.Text))
            {
                MessageBox.Show(this, $"Cesta {this.txtMrpInstallationDirectory.Text} není platný adresář.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // For example, "C:\MRP" gives "C:\MRP\MRPKS.exe"; the folder must hold the executable
            // directly, not in a subfolder.
            string mrpExeFile = Path.Combine(this.txtMrpInstallationDirectory.Text, MrpController.MrpExecutable);
            if (!File.Exists(mrpExeFile))
            {
                MessageBox.Show(this, $"Spouštěcí soubor MRPKS.exe nenalazen, očekávaná cesta je {mrpExeFile}.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The server, data folder, login, password and profile code are only checked for being
            // non-empty; their form is not checked, and the data folder need not exist.
            if (this.txtMrpServerIPAddress.TextLength == 0)
            {
                MessageBox.Show(this, $"Zadejte adresu serveru systému MRP K/S.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (this.txtMrpDatabasePath.TextLength == 0)
            {
                MessageBox.Show(this, $"Zadejte datový adresář systému MRP K/S.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (this.txtMrpUsername.TextLength == 0)
            {
                MessageBox.Show(this, $"Uživatelské jméno do MRP K/S nemůže být prázdné..", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (this.txtMrpPassword.TextLength == 0)
            {
                MessageBox.Show(this, $"Heslo do MRP K/S nemůže být prázdné.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }                      

            if (this.txtMrpImportProfileCode.TextLength == 0)
            {
                MessageBox.Show(this, $"Kód importního profilu do MRP K/S nemůže být prázdný.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

           // Saving waits until every check has passed, so no rejected OK leaves the header's half
           // of the settings changed.
           this.uctlHeader.SaveControls();

            // Text is stored as entered, with no trimming.
            this.Configuration.InstallationDirectory = this.txtMrpInstallationDirectory.Text;
            this.Configuration.ServerIPAddress = this.txtMrpServerIPAddress.Text;            
            this.Configuration.DatabasePath = this.txtMrpDatabasePath.Text;            
            this.Configuration.MrpUsername = this.txtMrpUsername.Text;
            this.Configuration.MrpPassword = this.txtMrpPassword.Text;
            this.Configuration.ImportProfileCode = this.txtMrpImportProfileCode.Text;

            // Setting DialogResult to OK tells a ShowDialog caller that Configuration now holds
            // the new values.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }        

        private void btnBrowseMrpInstallationDirectory_Click(object sender, EventArgs e)
        {
            // Both browse buttons share one folder dialog, so it opens at whichever folder was
            // last picked with either button.
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtMrpInstallationDirectory.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnBrowseMrpDatabasePath_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtMrpDatabasePath.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
