using System;

namespace BeldeNor
{
    partial class LocalFolderSettingsDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalFolderSettingsDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkExportAttachments = new System.Windows.Forms.CheckBox();
            this.chkExportOriginal = new System.Windows.Forms.CheckBox();
            this.cboFileNameSource = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboFileFormat = new System.Windows.Forms.ComboBox();
            this.txtTargetDirectory = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnBrowseDirectory = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.uctlHeader = new ExportHeaderControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkExportIntoSubfolder = new System.Windows.Forms.CheckBox();
            this.cboSubfolderNameSource = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(115, 519);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 29);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(475, 519);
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
            this.groupBox5.Controls.Add(this.chkExportAttachments);
            this.groupBox5.Controls.Add(this.chkExportOriginal);
            this.groupBox5.Controls.Add(this.cboFileNameSource);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.cboFileFormat);
            this.groupBox5.Controls.Add(this.txtTargetDirectory);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.btnBrowseDirectory);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Location = new System.Drawing.Point(16, 222);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(656, 178);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Nastavení složky";
            // 
            // chkExportAttachments
            // 
            this.chkExportAttachments.AutoSize = true;
            this.chkExportAttachments.Location = new System.Drawing.Point(162, 144);
            this.chkExportAttachments.Name = "chkExportAttachments";
            this.chkExportAttachments.Size = new System.Drawing.Size(234, 19);
            this.chkExportAttachments.TabIndex = 20;
            this.chkExportAttachments.Text = "Exportovat všechny přílohy dokumentu";
            this.chkExportAttachments.UseVisualStyleBackColor = true;
            // 
            // chkExportOriginal
            // 
            this.chkExportOriginal.AutoSize = true;
            this.chkExportOriginal.Location = new System.Drawing.Point(162, 119);
            this.chkExportOriginal.Name = "chkExportOriginal";
            this.chkExportOriginal.Size = new System.Drawing.Size(188, 19);
            this.chkExportOriginal.TabIndex = 19;
            this.chkExportOriginal.Text = "Exportovat původní dokument";
            this.chkExportOriginal.UseVisualStyleBackColor = true;
            // 
            // cboFileNameSource
            // 
            this.cboFileNameSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFileNameSource.FormattingEnabled = true;
            this.cboFileNameSource.Location = new System.Drawing.Point(162, 84);
            this.cboFileNameSource.Name = "cboFileNameSource";
            this.cboFileNameSource.Size = new System.Drawing.Size(185, 23);
            this.cboFileNameSource.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 15);
            this.label1.TabIndex = 14;
            this.label1.Text = "Název souboru:";
            // 
            // cboFileFormat
            // 
            this.cboFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFileFormat.FormattingEnabled = true;
            this.cboFileFormat.Location = new System.Drawing.Point(162, 55);
            this.cboFileFormat.Name = "cboFileFormat";
            this.cboFileFormat.Size = new System.Drawing.Size(185, 23);
            this.cboFileFormat.TabIndex = 13;
            // 
            // txtTargetDirectory
            // 
            this.txtTargetDirectory.Location = new System.Drawing.Point(162, 26);
            this.txtTargetDirectory.Name = "txtTargetDirectory";
            this.txtTargetDirectory.Size = new System.Drawing.Size(421, 23);
            this.txtTargetDirectory.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 15);
            this.label16.TabIndex = 9;
            this.label16.Text = "Cílový adresář:";
            // 
            // btnBrowseDirectory
            // 
            this.btnBrowseDirectory.Location = new System.Drawing.Point(589, 23);
            this.btnBrowseDirectory.Name = "btnBrowseDirectory";
            this.btnBrowseDirectory.Size = new System.Drawing.Size(61, 26);
            this.btnBrowseDirectory.TabIndex = 12;
            this.btnBrowseDirectory.Text = "...";
            this.btnBrowseDirectory.UseVisualStyleBackColor = true;
            this.btnBrowseDirectory.Click += new System.EventHandler(this.btnBrowseDirectory_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 15);
            this.label14.TabIndex = 9;
            this.label14.Text = "Formát souboru:";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkExportIntoSubfolder);
            this.groupBox1.Controls.Add(this.cboSubfolderNameSource);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(16, 411);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 92);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nastavení podsložek";
            // 
            // chkExportIntoSubfolder
            // 
            this.chkExportIntoSubfolder.AutoSize = true;
            this.chkExportIntoSubfolder.Location = new System.Drawing.Point(10, 27);
            this.chkExportIntoSubfolder.Name = "chkExportIntoSubfolder";
            this.chkExportIntoSubfolder.Size = new System.Drawing.Size(284, 19);
            this.chkExportIntoSubfolder.TabIndex = 21;
            this.chkExportIntoSubfolder.Text = "Exportovat každý dokument do vlastní podsložky";
            this.chkExportIntoSubfolder.UseVisualStyleBackColor = true;
            this.chkExportIntoSubfolder.CheckedChanged += new System.EventHandler(this.chkExportIntoSubfolder_CheckedChanged);
            // 
            // cboSubfolderNameSource
            // 
            this.cboSubfolderNameSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubfolderNameSource.FormattingEnabled = true;
            this.cboSubfolderNameSource.Location = new System.Drawing.Point(162, 53);
            this.cboSubfolderNameSource.Name = "cboSubfolderNameSource";
            this.cboSubfolderNameSource.Size = new System.Drawing.Size(185, 23);
            this.cboSubfolderNameSource.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "Název podsložky:";
            // 
            // LocalFolderSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 560);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.uctlHeader);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocalFolderSettingsDialog";
            this.Text = "Dravoro Connector - Složka na disku";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtTargetDirectory;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnBrowseDirectory;
        private System.Windows.Forms.Label label14;
        private ExportHeaderControl uctlHeader;
        private System.Windows.Forms.ComboBox cboFileFormat;
        private System.Windows.Forms.ComboBox cboFileNameSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkExportOriginal;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkExportIntoSubfolder;
        private System.Windows.Forms.ComboBox cboSubfolderNameSource;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkExportAttachments;
    }
}
