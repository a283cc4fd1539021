namespace BeldeNor;

partial class HiddenForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private NotifyIcon notifyIcon;
    private ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem miExit;

    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.ToolStripMenuItem miSettings;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem miShowLogs;
    private System.Windows.Forms.ToolStripMenuItem miSynchronize;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HiddenForm));
        notifyIcon = new NotifyIcon(components);
        contextMenuStrip1 = new ContextMenuStrip(components);
        miSynchronize = new ToolStripMenuItem();
        miShowLogs = new ToolStripMenuItem();
        miSettings = new ToolStripMenuItem();
        toolStripMenuItem1 = new ToolStripSeparator();
        miExit = new ToolStripMenuItem();
        timer = new System.Windows.Forms.Timer(components);
        contextMenuStrip1.SuspendLayout();
        SuspendLayout();
        // 
        // notifyIcon
        // 
        notifyIcon.ContextMenuStrip = contextMenuStrip1;
        notifyIcon.Icon = (Icon)resources.GetObject("notifyIcon.Icon");
        notifyIcon.Text = "Dravoro Connector";
        notifyIcon.Visible = true;
        // 
        // contextMenuStrip1
        // 
        contextMenuStrip1.Items.AddRange(new ToolStripItem[] { miSynchronize, miShowLogs, miSettings, toolStripMenuItem1, miExit });
        contextMenuStrip1.Name = "contextMenuStrip1";
        contextMenuStrip1.Size = new Size(248, 120);
        // 
        // miSynchronize
        // 
        miSynchronize.Name = "miSynchronize";
        miSynchronize.Size = new Size(247, 22);
        miSynchronize.Text = "Stáhnout dokumenty";
        miSynchronize.Click += miSynchronize_Click;
        // 
        // miShowLogs
        // 
        miShowLogs.Name = "miShowLogs";
        miShowLogs.Size = new Size(247, 22);
        miShowLogs.Text = "Zobrazit logy";
        miShowLogs.Click += miShowLogs_Click;
        // 
        // miSettings
        // 
        miSettings.Name = "miSettings";
        miSettings.Size = new Size(247, 22);
        miSettings.Text = "Nastavení";
        miSettings.Click += miSettings_Click;
        // 
        // toolStripMenuItem1
        // 
        toolStripMenuItem1.Name = "toolStripMenuItem1";
        toolStripMenuItem1.Size = new Size(244, 6);
        // 
        // miExit
        // 
        miExit.Name = "miExit";
        miExit.Size = new Size(247, 22);
        miExit.Text = "Ukončit";
        miExit.Click += miExit_Click;
        // 
        // timer
        // 
        timer.Tick += timer_Tick;
        // 
        // HiddenForm
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(800, 450);
        ControlBox = false;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "HiddenForm";
        ShowInTaskbar = false;
        Text = "Dravoro Connector";
        WindowState = FormWindowState.Minimized;
        Load += HiddenForm_Load;
        contextMenuStrip1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
