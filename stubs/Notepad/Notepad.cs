/*
 * STAND-IN for notepad.exe: shows the text file given as its argument in a read-only window
 * titled with the file's path. The script notepad.exe beside it starts it; run.sh puts this folder
 * on PATH.
 */
using System;
using System.IO;
using System.Windows.Forms;

static class Notepad
{
    [STAThread]
    static void Main(string[] args)
    {
        var path = args.Length > 0 ? args[0] : string.Empty;
        var text = File.Exists(path) ? File.ReadAllText(path) : $"Soubor {path} nebyl nalezen.";
        var form = new Form { Text = path + " - Notepad", Width = 900, Height = 600 };
        form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text });
        Application.Run(form);
    }
}
