namespace BeldeNor
{
    partial class MrpSettingsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MrpSettingsDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtMrpInstallationDirectory = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnBrowseMrpInstallationDirectory = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMrpImportProfileCode = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnBrowseMrpDatabasePath = new System.Windows.Forms.Button();
            this.txtMrpServerIPAddress = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtMrpPassword = new System.Windows.Forms.TextBox();
            this.txtMrpUsername = new System.Windows.Forms.TextBox();
            this.txtMrpDatabasePath = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.uctlHeader = new BeldeNor.ExportHeaderControl();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(115, 451);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 29);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(475, 451);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 29);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtMrpInstallationDirectory);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.btnBrowseMrpInstallationDirectory);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.txtMrpImportProfileCode);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.btnBrowseMrpDatabasePath);
            this.groupBox5.Controls.Add(this.txtMrpServerIPAddress);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.txtMrpPassword);
            this.groupBox5.Controls.Add(this.txtMrpUsername);
            this.groupBox5.Controls.Add(this.txtMrpDatabasePath);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Location = new System.Drawing.Point(16, 222);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(656, 215);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Nastavení MRP K/S";
            // 
            // txtMrpInstallationDirectory
            // 
            this.txtMrpInstallationDirectory.Location = new System.Drawing.Point(162, 26);
            this.txtMrpInstallationDirectory.Name = "txtMrpInstallationDirectory";
            this.txtMrpInstallationDirectory.Size = new System.Drawing.Size(421, 23);
            this.txtMrpInstallationDirectory.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 15);
            this.label16.TabIndex = 9;
            this.label16.Text = "Instalační adresář:";
            // 
            // btnBrowseMrpInstallationDirectory
            // 
            this.btnBrowseMrpInstallationDirectory.Location = new System.Drawing.Point(589, 23);
            this.btnBrowseMrpInstallationDirectory.Name = "btnBrowseMrpInstallationDirectory";
            this.btnBrowseMrpInstallationDirectory.Size = new System.Drawing.Size(61, 26);
            this.btnBrowseMrpInstallationDirectory.TabIndex = 12;
            this.btnBrowseMrpInstallationDirectory.Text = "...";
            this.btnBrowseMrpInstallationDirectory.UseVisualStyleBackColor = true;
            this.btnBrowseMrpInstallationDirectory.Click += new System.EventHandler(this.btnBrowseMrpInstallationDirectory_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 171);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(132, 15);
            this.label15.TabIndex = 11;
            this.label15.Text = "Kód importního profilu:";
            // 
            // txtMrpImportProfileCode
            // 
            this.txtMrpImportProfileCode.Location = new System.Drawing.Point(162, 171);
            this.txtMrpImportProfileCode.Name = "txtMrpImportProfileCode";
            this.txtMrpImportProfileCode.Size = new System.Drawing.Size(488, 23);
            this.txtMrpImportProfileCode.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 15);
            this.label14.TabIndex = 9;
            this.label14.Text = "Server:";
            // 
            // btnBrowseMrpDatabasePath
            // 
            this.btnBrowseMrpDatabasePath.Location = new System.Drawing.Point(589, 81);
            this.btnBrowseMrpDatabasePath.Name = "btnBrowseMrpDatabasePath";
            this.btnBrowseMrpDatabasePath.Size = new System.Drawing.Size(61, 26);
            this.btnBrowseMrpDatabasePath.TabIndex = 1;
            this.btnBrowseMrpDatabasePath.Text = "...";
            this.btnBrowseMrpDatabasePath.UseVisualStyleBackColor = true;
            this.btnBrowseMrpDatabasePath.Click += new System.EventHandler(this.btnBrowseMrpDatabasePath_Click);
            // 
            // txtMrpServerIPAddress
            // 
            this.txtMrpServerIPAddress.Location = new System.Drawing.Point(162, 55);
            this.txtMrpServerIPAddress.Name = "txtMrpServerIPAddress";
            this.txtMrpServerIPAddress.Size = new System.Drawing.Size(488, 23);
            this.txtMrpServerIPAddress.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 142);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 15);
            this.label11.TabIndex = 7;
            this.label11.Text = "Heslo:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 113);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(105, 15);
            this.label12.TabIndex = 6;
            this.label12.Text = "Uživatelské jméno:";
            // 
            // txtMrpPassword
            // 
            this.txtMrpPassword.Location = new System.Drawing.Point(162, 142);
            this.txtMrpPassword.Name = "txtMrpPassword";
            this.txtMrpPassword.PasswordChar = '*';
            this.txtMrpPassword.Size = new System.Drawing.Size(488, 23);
            this.txtMrpPassword.TabIndex = 3;
            // 
            // txtMrpUsername
            // 
            this.txtMrpUsername.Location = new System.Drawing.Point(162, 113);
            this.txtMrpUsername.Name = "txtMrpUsername";
            this.txtMrpUsername.Size = new System.Drawing.Size(488, 23);
            this.txtMrpUsername.TabIndex = 2;
            // 
            // txtMrpDatabasePath
            // 
            this.txtMrpDatabasePath.Location = new System.Drawing.Point(162, 84);
            this.txtMrpDatabasePath.Name = "txtMrpDatabasePath";
            this.txtMrpDatabasePath.Size = new System.Drawing.Size(421, 23);
            this.txtMrpDatabasePath.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 84);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "Datový adresář:";
            // 
            // uctlHeader
            // 
            this.uctlHeader.Configuration = null;
            this.uctlHeader.Location = new System.Drawing.Point(12, 12);
            this.uctlHeader.Name = "uctlHeader";
            this.uctlHeader.Size = new System.Drawing.Size(663, 201);
            this.uctlHeader.TabIndex = 11;
            this.uctlHeader.TenantSettingsContext = null;
            // 
            // MrpSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 492);
            this.Controls.Add(this.uctlHeader);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MrpSettingsDialog";
            this.Text = "Dravoro Connector - MRP K/S";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtMrpInstallationDirectory;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnBrowseMrpInstallationDirectory;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtMrpImportProfileCode;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnBrowseMrpDatabasePath;
        private System.Windows.Forms.TextBox txtMrpServerIPAddress;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtMrpPassword;
        private System.Windows.Forms.TextBox txtMrpUsername;
        private System.Windows.Forms.TextBox txtMrpDatabasePath;
        private System.Windows.Forms.Label label13;
        private ExportHeaderControl uctlHeader;
    }
}
