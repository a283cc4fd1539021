namespace BeldeNor
{
    partial class SettingsDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAccountingUnits = new System.Windows.Forms.Label();
            this.btnLoadAccountingUnits = new System.Windows.Forms.Button();
            this.numExportInterval = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.txtClientSecret = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRemoveExport = new System.Windows.Forms.Button();
            this.btnEditExport = new System.Windows.Forms.Button();
            this.btnAddExport = new System.Windows.Forms.Button();
            this.cboExportType = new System.Windows.Forms.ComboBox();
            this.lstExports = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numExportInterval)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(115, 431);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(475, 431);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAccountingUnits);
            this.groupBox1.Controls.Add(this.btnLoadAccountingUnits);
            this.groupBox1.Controls.Add(this.numExportInterval);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtClientSecret);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtClientId);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(16, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dravoro API";
            // 
            // lblAccountingUnits
            // 
            this.lblAccountingUnits.AutoSize = true;
            this.lblAccountingUnits.Location = new System.Drawing.Point(231, 118);
            this.lblAccountingUnits.Name = "lblAccountingUnits";
            this.lblAccountingUnits.Size = new System.Drawing.Size(0, 15);
            this.lblAccountingUnits.TabIndex = 7;
            // 
            // btnLoadAccountingUnits
            // 
            this.btnLoadAccountingUnits.Location = new System.Drawing.Point(6, 112);
            this.btnLoadAccountingUnits.Name = "btnLoadAccountingUnits";
            this.btnLoadAccountingUnits.Size = new System.Drawing.Size(210, 29);
            this.btnLoadAccountingUnits.TabIndex = 3;
            this.btnLoadAccountingUnits.Text = "Načíst účetní jednotky";
            this.btnLoadAccountingUnits.UseVisualStyleBackColor = true;
            this.btnLoadAccountingUnits.Click += new System.EventHandler(this.btnLoadAccountingUnits_Click);
            // 
            // numExportInterval
            // 
            this.numExportInterval.Location = new System.Drawing.Point(162, 83);
            this.numExportInterval.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numExportInterval.Name = "numExportInterval";
            this.numExportInterval.Size = new System.Drawing.Size(120, 23);
            this.numExportInterval.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "Interval exportu (s):";
            // 
            // txtClientSecret
            // 
            this.txtClientSecret.Location = new System.Drawing.Point(162, 54);
            this.txtClientSecret.Name = "txtClientSecret";
            this.txtClientSecret.PasswordChar = '*';
            this.txtClientSecret.Size = new System.Drawing.Size(488, 23);
            this.txtClientSecret.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Client secret:";
            // 
            // txtClientId
            // 
            this.txtClientId.Location = new System.Drawing.Point(162, 25);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(488, 23);
            this.txtClientId.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Client ID:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRemoveExport);
            this.groupBox2.Controls.Add(this.btnEditExport);
            this.groupBox2.Controls.Add(this.btnAddExport);
            this.groupBox2.Controls.Add(this.cboExportType);
            this.groupBox2.Controls.Add(this.lstExports);
            this.groupBox2.Location = new System.Drawing.Point(16, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(656, 250);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Exporty";
            // 
            // btnRemoveExport
            // 
            this.btnRemoveExport.Location = new System.Drawing.Point(563, 212);
            this.btnRemoveExport.Name = "btnRemoveExport";
            this.btnRemoveExport.Size = new System.Drawing.Size(87, 29);
            this.btnRemoveExport.TabIndex = 4;
            this.btnRemoveExport.Text = "Odebrat";
            this.btnRemoveExport.UseVisualStyleBackColor = true;
            this.btnRemoveExport.Click += new System.EventHandler(this.btnRemoveExport_Click);
            // 
            // btnEditExport
            // 
            this.btnEditExport.Location = new System.Drawing.Point(470, 212);
            this.btnEditExport.Name = "btnEditExport";
            this.btnEditExport.Size = new System.Drawing.Size(87, 29);
            this.btnEditExport.TabIndex = 3;
            this.btnEditExport.Text = "Upravit";
            this.btnEditExport.UseVisualStyleBackColor = true;
            this.btnEditExport.Click += new System.EventHandler(this.btnEditExport_Click);
            // 
            // btnAddExport
            // 
            this.btnAddExport.Location = new System.Drawing.Point(218, 212);
            this.btnAddExport.Name = "btnAddExport";
            this.btnAddExport.Size = new System.Drawing.Size(87, 29);
            this.btnAddExport.TabIndex = 2;
            this.btnAddExport.Text = "Přidat";
            this.btnAddExport.UseVisualStyleBackColor = true;
            this.btnAddExport.Click += new System.EventHandler(this.btnAddExport_Click);
            // 
            // cboExportType
            // 
            this.cboExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExportType.FormattingEnabled = true;
            this.cboExportType.Location = new System.Drawing.Point(6, 215);
            this.cboExportType.Name = "cboExportType";
            this.cboExportType.Size = new System.Drawing.Size(206, 23);
            this.cboExportType.TabIndex = 1;
            // 
            // lstExports
            // 
            this.lstExports.FormattingEnabled = true;
            this.lstExports.ItemHeight = 15;
            this.lstExports.Location = new System.Drawing.Point(6, 22);
            this.lstExports.Name = "lstExports";
            this.lstExports.Size = new System.Drawing.Size(644, 184);
            this.lstExports.TabIndex = 0;
            this.lstExports.DoubleClick += new System.EventHandler(this.btnEditExport_Click);
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 472);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dravoro Connector - Nastavení";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numExportInterval)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblAccountingUnits;
        private System.Windows.Forms.Button btnLoadAccountingUnits;
        private System.Windows.Forms.NumericUpDown numExportInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtClientSecret;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnRemoveExport;
        private System.Windows.Forms.Button btnEditExport;
        private System.Windows.Forms.Button btnAddExport;
        private System.Windows.Forms.ComboBox cboExportType;
        private System.Windows.Forms.ListBox lstExports;
    }
}
