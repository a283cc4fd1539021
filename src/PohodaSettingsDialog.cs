/*
 * A modal form that edits a PohodaExportConfiguration and a TenantSettingsContext, both of which
 * the caller supplies. On Load, the form gives both objects to the header control and copies the
 * configuration fields into its own controls. OK validates the input, writes the fields back into
 * the same Configuration object, and closes the form with DialogResult.OK. Because the
 * configuration changes only in btnOK_Click, closing any other way leaves it untouched. Test runs
 * a count query against the HttpServer table in the "_sys" database. The synchronise button
 * validates the input, asks for confirmation, and runs EnumSynchronization for the accounting
 * units selected in the header.
 */
using Microsoft.Extensions.DependencyInjection;
using DravoRo.ApiClient.Interfaces;
using BeldeNor.Pohoda;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace BeldeNor
{
    public class PohodaSettingsDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnOK;
        private Button btnCancel;
        private FolderBrowserDialog folderBrowserDialog1;
        private GroupBox groupBox3;
        private CheckBox chkImportDocuments;
        private Button btnBrowseDocumentsFolder;
        private Label label6;
        private TextBox txtSqlConnectionString;
        private TextBox txtDocumentsFolder;
        private Label label9;
        private Button btnTestSql;
        private Label label10;
        private TextBox txtDatabaseName;
        private GroupBox groupBox1;
        private Button btnBrowsePohodaDirectory;
        private Label label3;
        private Label label2;
        private TextBox txtPohodaPassword;
        private TextBox txtPohodaUsername;
        private TextBox txtInstallationDirectory;
        private Label label1;
        private ExportHeaderControl uctlHeader;
        private GroupBox groupBox2;
        private Button btnSynchronizeEnums;
        private CheckBox chkDuplicateCheck;

        public PohodaSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Load handler reads this property, so the caller must set it before showing the form.
        /// OK edits this object in place rather than replacing it.
        /// </summary>
        public PohodaExportConfiguration Configuration { get; set; }

        /// <summary>
        /// Used both by the header control and by the accounting-unit lookup during
        /// synchronisation, so it must be set before the form loads.
        /// </summary>
        public TenantSettingsContext TenantSettingsContext { get; set; }

        private void SettingsDialog_Load(object sender, EventArgs e)
        {
            // Both properties are assigned before LoadControls so the header can read them while
            // it fills its controls.
            uctlHeader.Configuration = Configuration;
            uctlHeader.TenantSettingsContext = this.TenantSettingsContext;
            uctlHeader.LoadControls();

            txtInstallationDirectory.Text = Configuration.InstallationDirectory;
            txtPohodaUsername.Text = Configuration.PohodaUsername;
            txtPohodaPassword.Text = Configuration.PohodaPassword;
            chkImportDocuments.Checked = Configuration.ImportDocuments;
            txtDocumentsFolder.Text = Configuration.DocumentsDirectory;
            txtSqlConnectionString.Text = Configuration.SqlConnectionString;
            txtDatabaseName.Text = Configuration.SqlDatabaseName;
            chkDuplicateCheck.Checked = Configuration.CheckForDuplicates;
        }

        /// <summary>
        /// The checks run in this order, and the first failure shows an information message and
        /// returns false. The SQL connection string and database name are never checked.
        /// </summary>
        private bool ValidateControls()
        {
            if (!uctlHeader.ValidateControls()) return false;
            if (txtInstallationDirectory.TextLength == 0)
            {
                MessageBox.Show(this, "Zadejte instalační adresář systému POHODA.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!System.IO.Directory.Exists(txtInstallationDirectory.Text))
            {
                MessageBox.Show(this, "Cesta " + txtInstallationDirectory.Text + " není platný adresář.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // For example, "C:\Pohoda" becomes "C:\Pohoda\Pohoda.exe". The installation directory
            // is only accepted if this executable exists.
            var pohodaExe = System.IO.Path.Combine(txtInstallationDirectory.Text, PohodaMServerController.PohodaExecutable);
            if (!System.IO.File.Exists(pohodaExe))
            {
                MessageBox.Show(this, "Spouštěcí soubor Pohoda.exe nenalazen, očekávaná cesta je " + pohodaExe + ".", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (txtPohodaUsername.TextLength == 0)
            {
                MessageBox.Show(this, "Uživatelské jméno do POHODA nemůže být prázdné..", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (txtPohodaPassword.TextLength == 0)
            {
                MessageBox.Show(this, "Heslo do POHODA nemůže být prázdné.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // The documents folder matters only when storing is enabled. With the box checked and
            // the path empty, Directory.Exists returns false and the message is shown.
            if (chkImportDocuments.Checked && !System.IO.Directory.Exists(txtDocumentsFolder.Text))
            {
                MessageBox.Show(this, "Cesta k adresáři dokumentů Pohoda " + txtDocumentsFolder.Text + " není platný adresář.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validation runs first, so a failed check writes nothing to either the header's settings
        /// or Configuration.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateControls()) return;

            uctlHeader.SaveControls();
            Configuration.InstallationDirectory = txtInstallationDirectory.Text;
            Configuration.PohodaUsername = txtPohodaUsername.Text;
            Configuration.PohodaPassword = txtPohodaPassword.Text;
            Configuration.ImportDocuments = chkImportDocuments.Checked;
            Configuration.DocumentsDirectory = txtDocumentsFolder.Text;
            Configuration.SqlConnectionString = txtSqlConnectionString.Text;
            Configuration.SqlDatabaseName = txtDatabaseName.Text;
            Configuration.CheckForDuplicates = chkDuplicateCheck.Checked;

            // Setting DialogResult before Close is what lets the caller of ShowDialog see OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnTestSql_Click(object sender, EventArgs e)
        {
            try
            {
                // The query goes to the "_sys" companion of the entered name, for example "Ucetni"
                // becomes "Ucetni_sys".
                var databaseName = txtDatabaseName.Text + "_sys";

                using (var connection = new SqlConnection(txtSqlConnectionString.Text))
                {
                    connection.Open();

                    // Doubling "]" keeps the name a single bracketed identifier. For example,
                    // "a]b_sys" becomes [a]]b_sys].
                    using (var command = new SqlCommand($"SELECT COUNT(*) FROM [{databaseName.Replace("]", "]]")}].[dbo].[HttpServer]", connection))
                    {
                        // ExecuteScalar returns the first column of the first row, which here is
                        // the row count.
                        var count = command.ExecuteScalar();
                        MessageBox.Show(this, $"Připojení k SQL serveru do databáze {databaseName} proběhlo úspěšně, nalezeno {count} mServerů.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Every failure lands here, including a malformed connection string, a failed
                // login and a missing table. The full exception text is shown.
                MessageBox.Show(this, $"Nelze se připojit k SQL serveru: {ex}", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBrowseDocumentsFolder_Click(object sender, EventArgs e)
        {
            // Both browse buttons share one folder dialog. Cancelling it leaves the text box
            // unchanged.
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                txtDocumentsFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnBrowsePohodaDirectory_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                txtInstallationDirectory.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Because this is an async void event handler, exceptions must be caught inside it. The
        /// try block also covers errors raised after the await. The full validation, including the
        /// header's, must pass even though only the path and login are used.
        /// </summary>
        private async void btnSynchronizeEnums_Click(object sender, EventArgs e)
        {
            if (!ValidateControls()) return;

            var selectedAccountingUnitIds = this.uctlHeader.GetSelectedAccountingUnitIds();
            var selectedAccountingUnits = this.TenantSettingsContext.AccountingUnits.Where(x => selectedAccountingUnitIds.Contains(x.AccountingUnitId)).ToList();

            // The prompt shows how many units were selected. Answering Yes with zero units still
            // proceeds.
            if (MessageBox.Show(this, $"Přejete si opravdu synchronizovat čísleníky {selectedAccountingUnits.Count} zvolených účetních jednotek?", "Dravoro Connector", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            try
            {
                // GetService returns null when the interface is not registered. That value is
                // passed on as an explicit constructor argument, and the other constructor
                // parameters are resolved from the provider.
                var pohodaMServerController = Program.ServiceProvider.GetService<IPohodaMServerController>();
                var enumSynchronization = ActivatorUtilities.CreateInstance<EnumSynchronization>(Program.ServiceProvider, pohodaMServerController);

                // Built from the current text boxes rather than from Configuration, so
                // synchronisation can run before OK and without saving. Only the path and login
                // are set.
                var pohodaExportConfiguration = new PohodaExportConfiguration()
                {
                    InstallationDirectory = txtInstallationDirectory.Text,
                    PohodaUsername = txtPohodaUsername.Text,
                    PohodaPassword = txtPohodaPassword.Text
                };

                await enumSynchronization.Run(this.TenantSettingsContext, pohodaExportConfiguration, selectedAccountingUnits);

                MessageBox.Show(this, "Synchronizace proběhla úspešně.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when managed disposal is requested and the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load and Click handlers. AcceptButton makes Enter act as
        /// OK, and CancelButton maps Esc to the Storno button, which has no Click handler. The form
        /// is a fixed-size dialog centred on its parent, with its icon read from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PohodaSettingsDialog));
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.groupBox1 = new GroupBox();
            this.chkDuplicateCheck = new CheckBox();
            this.btnBrowsePohodaDirectory = new Button();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txtPohodaPassword = new TextBox();
            this.txtPohodaUsername = new TextBox();
            this.txtInstallationDirectory = new TextBox();
            this.label1 = new Label();
            this.groupBox3 = new GroupBox();
            this.label10 = new Label();
            this.txtDatabaseName = new TextBox();
            this.btnTestSql = new Button();
            this.btnBrowseDocumentsFolder = new Button();
            this.label6 = new Label();
            this.txtSqlConnectionString = new TextBox();
            this.txtDocumentsFolder = new TextBox();
            this.label9 = new Label();
            this.chkImportDocuments = new CheckBox();
            this.uctlHeader = new ExportHeaderControl();
            this.groupBox2 = new GroupBox();
            this.btnSynchronizeEnums = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(115, 606);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 29);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(475, 606);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 29);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDuplicateCheck);
            this.groupBox1.Controls.Add(this.btnBrowsePohodaDirectory);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPohodaPassword);
            this.groupBox1.Controls.Add(this.txtPohodaUsername);
            this.groupBox1.Controls.Add(this.txtInstallationDirectory);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(16, 228);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 139);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nastavení POHODA";
            // 
            // chkDuplicateCheck
            // 
            this.chkDuplicateCheck.AutoSize = true;
            this.chkDuplicateCheck.Location = new System.Drawing.Point(162, 107);
            this.chkDuplicateCheck.Name = "chkDuplicateCheck";
            this.chkDuplicateCheck.Size = new System.Drawing.Size(223, 19);
            this.chkDuplicateCheck.TabIndex = 8;
            this.chkDuplicateCheck.Text = "Kontrola duplicit při importu dokladů";
            this.chkDuplicateCheck.UseVisualStyleBackColor = true;
            // 
            // btnBrowsePohodaDirectory
            // 
            this.btnBrowsePohodaDirectory.Location = new System.Drawing.Point(589, 22);
            this.btnBrowsePohodaDirectory.Name = "btnBrowsePohodaDirectory";
            this.btnBrowsePohodaDirectory.Size = new System.Drawing.Size(61, 26);
            this.btnBrowsePohodaDirectory.TabIndex = 1;
            this.btnBrowsePohodaDirectory.Text = "...";
            this.btnBrowsePohodaDirectory.UseVisualStyleBackColor = true;
            this.btnBrowsePohodaDirectory.Click += new EventHandler(this.btnBrowsePohodaDirectory_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Heslo:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Uživatelské jméno:";
            // 
            // txtPohodaPassword
            // 
            this.txtPohodaPassword.Location = new System.Drawing.Point(162, 83);
            this.txtPohodaPassword.Name = "txtPohodaPassword";
            this.txtPohodaPassword.PasswordChar = '*';
            this.txtPohodaPassword.Size = new System.Drawing.Size(488, 23);
            this.txtPohodaPassword.TabIndex = 3;
            // 
            // txtPohodaUsername
            // 
            this.txtPohodaUsername.Location = new System.Drawing.Point(162, 54);
            this.txtPohodaUsername.Name = "txtPohodaUsername";
            this.txtPohodaUsername.Size = new System.Drawing.Size(488, 23);
            this.txtPohodaUsername.TabIndex = 2;
            // 
            // txtInstallationDirectory
            // 
            this.txtInstallationDirectory.Location = new System.Drawing.Point(162, 25);
            this.txtInstallationDirectory.Name = "txtInstallationDirectory";
            this.txtInstallationDirectory.Size = new System.Drawing.Size(421, 23);
            this.txtInstallationDirectory.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Instalační adresář:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtDatabaseName);
            this.groupBox3.Controls.Add(this.btnTestSql);
            this.groupBox3.Controls.Add(this.btnBrowseDocumentsFolder);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtSqlConnectionString);
            this.groupBox3.Controls.Add(this.txtDocumentsFolder);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.chkImportDocuments);
            this.groupBox3.Location = new System.Drawing.Point(16, 373);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(656, 149);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dokumenty";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 15);
            this.label10.TabIndex = 13;
            this.label10.Text = "Jméno databáze:";
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new System.Drawing.Point(177, 112);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(406, 23);
            this.txtDatabaseName.TabIndex = 12;
            // 
            // btnTestSql
            // 
            this.btnTestSql.Location = new System.Drawing.Point(589, 109);
            this.btnTestSql.Name = "btnTestSql";
            this.btnTestSql.Size = new System.Drawing.Size(61, 26);
            this.btnTestSql.TabIndex = 13;
            this.btnTestSql.Text = "Test";
            this.btnTestSql.UseVisualStyleBackColor = true;
            this.btnTestSql.Click += new EventHandler(this.btnTestSql_Click);
            // 
            // btnBrowseDocumentsFolder
            // 
            this.btnBrowseDocumentsFolder.Location = new System.Drawing.Point(589, 51);
            this.btnBrowseDocumentsFolder.Name = "btnBrowseDocumentsFolder";
            this.btnBrowseDocumentsFolder.Size = new System.Drawing.Size(61, 26);
            this.btnBrowseDocumentsFolder.TabIndex = 9;
            this.btnBrowseDocumentsFolder.Text = "...";
            this.btnBrowseDocumentsFolder.UseVisualStyleBackColor = true;
            this.btnBrowseDocumentsFolder.Click += new EventHandler(this.btnBrowseDocumentsFolder_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "SQL Connection string:";
            // 
            // txtSqlConnectionString
            // 
            this.txtSqlConnectionString.Location = new System.Drawing.Point(177, 83);
            this.txtSqlConnectionString.Name = "txtSqlConnectionString";
            this.txtSqlConnectionString.Size = new System.Drawing.Size(473, 23);
            this.txtSqlConnectionString.TabIndex = 10;
            // 
            // txtDocumentsFolder
            // 
            this.txtDocumentsFolder.Location = new System.Drawing.Point(177, 54);
            this.txtDocumentsFolder.Name = "txtDocumentsFolder";
            this.txtDocumentsFolder.Size = new System.Drawing.Size(406, 23);
            this.txtDocumentsFolder.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(161, 15);
            this.label9.TabIndex = 8;
            this.label9.Text = "Složka dokumentů POHODA:";
            // 
            // chkImportDocuments
            // 
            this.chkImportDocuments.AutoSize = true;
            this.chkImportDocuments.Location = new System.Drawing.Point(13, 27);
            this.chkImportDocuments.Name = "chkImportDocuments";
            this.chkImportDocuments.Size = new System.Drawing.Size(322, 19);
            this.chkImportDocuments.TabIndex = 2;
            this.chkImportDocuments.Text = "Ukládat originál dokumentu k importovaným dokladům";
            this.chkImportDocuments.UseVisualStyleBackColor = true;
            // 
            // uctlHeader
            // 
            this.uctlHeader.Configuration = null;
            this.uctlHeader.Location = new System.Drawing.Point(12, 12);
            this.uctlHeader.Margin = new Padding(4, 5, 4, 5);
            this.uctlHeader.Name = "uctlHeader";
            this.uctlHeader.Size = new System.Drawing.Size(663, 201);
            this.uctlHeader.TabIndex = 10;
            this.uctlHeader.TenantSettingsContext = null;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSynchronizeEnums);
            this.groupBox2.Location = new System.Drawing.Point(16, 527);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(660, 65);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Číselníky";
            // 
            // btnSynchronizeEnums
            // 
            this.btnSynchronizeEnums.Location = new System.Drawing.Point(177, 22);
            this.btnSynchronizeEnums.Name = "btnSynchronizeEnums";
            this.btnSynchronizeEnums.Size = new System.Drawing.Size(274, 29);
            this.btnSynchronizeEnums.TabIndex = 0;
            this.btnSynchronizeEnums.Text = "Synchronizovat číselníky z Pohody do Dravoro";
            this.btnSynchronizeEnums.UseVisualStyleBackColor = true;
            this.btnSynchronizeEnums.Click += new EventHandler(this.btnSynchronizeEnums_Click);
            // 
            // PohodaSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 647);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.uctlHeader);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PohodaSettingsDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dravoro Connector - POHODA";
            this.Load += new EventHandler(this.SettingsDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
