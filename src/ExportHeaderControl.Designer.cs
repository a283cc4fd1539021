namespace BeldeNor
{
    partial class ExportHeaderControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstAccountingUnits = new System.Windows.Forms.CheckedListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstAccountingUnits);
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 195);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Účetní jednotky exportu";
            // 
            // lstAccountingUnits
            // 
            this.lstAccountingUnits.CheckOnClick = true;
            this.lstAccountingUnits.FormattingEnabled = true;
            this.lstAccountingUnits.Location = new System.Drawing.Point(6, 22);
            this.lstAccountingUnits.Name = "lstAccountingUnits";
            this.lstAccountingUnits.Size = new System.Drawing.Size(644, 166);
            this.lstAccountingUnits.TabIndex = 0;
            // 
            // ExportHeaderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ExportHeaderControl";
            this.Size = new System.Drawing.Size(663, 201);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox lstAccountingUnits;
    }
}
