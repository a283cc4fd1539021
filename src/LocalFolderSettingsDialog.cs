/*
 * Fills the dialog's controls from an export configuration and tenant context when it loads, lets
 * the user edit them, and writes the values back only when OK passes every check. Load passes the
 * configuration and context to the header control before anything else, then fills the combo boxes
 * and check boxes. OK runs the header's validation first, then checks the target directory and the
 * subfolder choice. Any failed check shows a message and leaves the dialog open. Both properties
 * must be set before the form is shown, because Load reads them.
 */
using DravoRo.ApiClient.Interfaces;
using BeldeNor.LocalFolder;
using System;
using System.Windows.Forms;

namespace BeldeNor
{
    public partial class LocalFolderSettingsDialog : Form
    {
        public LocalFolderSettingsDialog()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Changed in place on a successful OK, so the caller's object holds the edits afterwards.
        /// </summary>
        public LocalFolderExportConfiguration Configuration { get; set; }

        public TenantSettingsContext TenantSettingsContext { get; set; }



        private void SettingsDialog_Load(object sender, EventArgs e)
        {
            this.uctlHeader.Configuration = this.Configuration;
            this.uctlHeader.TenantSettingsContext = this.TenantSettingsContext;
            // The header needs both values assigned before LoadControls fills its fields.
            this.uctlHeader.LoadControls();

            this.txtTargetDirectory.Text = this.Configuration.TargetDirectory;

            this.LoadCombo<ExportFormat>(this.cboFileFormat, this.Configuration.FileFormat);
            this.LoadCombo<FileNameSource>(this.cboFileNameSource, this.Configuration.FileNameSource);

            this.chkExportOriginal.Checked = this.Configuration.ExportOriginalDocument;
            this.chkExportAttachments.Checked = this.Configuration.ExportAllAttachments;
            this.chkExportIntoSubfolder.Checked = this.Configuration.ExportIntoSubfolder;

            // Needed because CheckedChanged fires only when the value actually changes, so an
            // unchecked load would otherwise leave the combo enabled.
            this.cboSubfolderNameSource.Enabled = this.chkExportIntoSubfolder.Checked;
            this.LoadCombo<DirectoryNameSource>(this.cboSubfolderNameSource, this.Configuration.SubfolderNameSource);
        }

        /// <summary>
        /// Adds every value of T as a boxed enum, so SelectedItem can later be cast straight back
        /// to T.
        /// </summary>
        private void LoadCombo<T>(ComboBox comboBox, T selectedValue) where T : struct, Enum
        {
            foreach (T item in Enum.GetValues<T>())
            {
                comboBox.Items.Add(item);
            }

            comboBox.SelectedItem = selectedValue;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.uctlHeader.ValidateControls())
            {
                return;
            }

            if (this.txtTargetDirectory.TextLength == 0)
            {
                MessageBox.Show(this, "Zadejte cílový adresář.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!System.IO.Directory.Exists(this.txtTargetDirectory.Text))
            {
                MessageBox.Show(this, $"Cesta {this.txtTargetDirectory.Text} není platný adresář.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Equals compares boxed enum values, so choosing None counts as no subfolder name.
            if (chkExportIntoSubfolder.Checked && cboSubfolderNameSource.SelectedItem.Equals(DirectoryNameSource.None))
            {
                MessageBox.Show(this, $"Vyberte název podsložky.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // All checks have passed by now, so either every setting is written or none is.
            this.uctlHeader.SaveControls();
            this.Configuration.TargetDirectory = this.txtTargetDirectory.Text;
            this.Configuration.FileFormat = (ExportFormat)this.cboFileFormat.SelectedItem;
            this.Configuration.FileNameSource = (FileNameSource)this.cboFileNameSource.SelectedItem;
            this.Configuration.ExportOriginalDocument = this.chkExportOriginal.Checked;
            this.Configuration.ExportAllAttachments = this.chkExportAttachments.Checked;
            this.Configuration.ExportIntoSubfolder = this.chkExportIntoSubfolder.Checked;
            // Saved even when subfolders are off, so the choice is kept for later.
            this.Configuration.SubfolderNameSource = (DirectoryNameSource)this.cboSubfolderNameSource.SelectedItem;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnBrowseDirectory_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtTargetDirectory.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void chkExportIntoSubfolder_CheckedChanged(object sender, EventArgs e)
        {
            this.cboSubfolderNameSource.Enabled = this.chkExportIntoSubfolder.Checked;
        }
    }
}
