namespace BeldeNor
{
    partial class DuelSettingsDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuelSettingsDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtComputerName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDuelPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDuelUsername = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSynchronizeEnums = new System.Windows.Forms.Button();
            this.uctlHeader = new BeldeNor.ExportHeaderControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(115, 424);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 29);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(475, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 29);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtComputerName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDuelPassword);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDuelUsername);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(16, 222);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 115);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nastavení DUEL";
            // 
            // txtComputerName
            // 
            this.txtComputerName.Location = new System.Drawing.Point(162, 84);
            this.txtComputerName.Name = "txtComputerName";
            this.txtComputerName.Size = new System.Drawing.Size(488, 23);
            this.txtComputerName.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Název počítače:";
            // 
            // txtDuelPassword
            // 
            this.txtDuelPassword.Location = new System.Drawing.Point(162, 55);
            this.txtDuelPassword.Name = "txtDuelPassword";
            this.txtDuelPassword.PasswordChar = '*';
            this.txtDuelPassword.Size = new System.Drawing.Size(488, 23);
            this.txtDuelPassword.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Heslo:";
            // 
            // txtDuelUsername
            // 
            this.txtDuelUsername.Location = new System.Drawing.Point(162, 26);
            this.txtDuelUsername.Name = "txtDuelUsername";
            this.txtDuelUsername.Size = new System.Drawing.Size(488, 23);
            this.txtDuelUsername.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Uživatelské jméno:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSynchronizeEnums);
            this.groupBox2.Location = new System.Drawing.Point(16, 345);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(656, 65);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Číselníky";
            // 
            // btnSynchronizeEnums
            // 
            this.btnSynchronizeEnums.Location = new System.Drawing.Point(177, 22);
            this.btnSynchronizeEnums.Name = "btnSynchronizeEnums";
            this.btnSynchronizeEnums.Size = new System.Drawing.Size(274, 29);
            this.btnSynchronizeEnums.TabIndex = 0;
            this.btnSynchronizeEnums.Text = "Synchronizovat číselníky z DUEL do Dravoro";
            this.btnSynchronizeEnums.UseVisualStyleBackColor = true;
            this.btnSynchronizeEnums.Click += new System.EventHandler(this.btnSynchronizeEnums_Click);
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
            // DuelSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 465);
            this.Controls.Add(this.uctlHeader);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DuelSettingsDialog";
            this.Text = "Dravoro Connector - DUEL";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtComputerName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDuelPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDuelUsername;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSynchronizeEnums;
        private ExportHeaderControl uctlHeader;
    }
}
