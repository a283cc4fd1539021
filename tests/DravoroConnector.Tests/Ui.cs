/*
 * Test helper: runs an action on the test's thread while a timer hands each open form to a
 * handler and closes every message box, answering it and collecting its text; then, when asked,
 * keeps the loop going until the collected texts satisfy a condition.
 */
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DravoroConnector.Tests;

internal static class Ui
{
    public static List<string> Run(Action action, Action<Form, List<string>>? handleForm = null, Func<List<string>, bool>? until = null, DialogResult answer = DialogResult.Yes)
    {
        var messages = new List<string>();
        var handling = false;
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            var forms = Application.OpenForms.Cast<Form>().ToList();
            foreach (var box in forms.Where(f => f.GetType().Name == "MessageBoxForm"))
            {
                messages.Add((string)Field(box, "msgbox_text"));
                box.DialogResult = answer;
            }
            if (handleForm != null && !handling && forms.Count > 0)
            {
                // Handled after the tick returns, so a modal window the handler opens does not
                // stop the ticks that close it.
                handling = true;
                forms[0].BeginInvoke(() =>
                {
                    forms.Where(f => f.GetType().Name != "MessageBoxForm" && !f.IsDisposed).ToList().ForEach(f => handleForm(f, messages));
                    handling = false;
                });
            }
        };
        timer.Start();
        action();
        if (until != null)
        {
            WaitFor(() => until(messages), 300);
        }
        return messages;
    }

    /// <summary>Pumps the message loop until the condition holds, at most the given seconds.</summary>
    public static void WaitFor(Func<bool> condition, int seconds = 60)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.True(condition(), "The condition was not met in time.");
    }

    public static object Field(object target, string name)
        => target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(target);

    public static T Control<T>(Control parent, string name) where T : Control
        => (T)parent.Controls.Find(name, true).Single();
}
