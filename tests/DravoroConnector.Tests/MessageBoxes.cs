/*
 * Test helper: runs an action on the test's thread and closes every message box it shows,
 * answering with the given result and collecting the boxes' texts.
 */
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DravoroConnector.Tests;

internal static class MessageBoxes
{
    public static List<string> Capture(Action action, DialogResult answer = DialogResult.OK)
    {
        var texts = new List<string>();
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(form));
                form.DialogResult = answer;
            }
        };
        timer.Start();
        action();
        return texts;
    }
}
