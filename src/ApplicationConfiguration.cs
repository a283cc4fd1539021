/*
 * Sets process-wide Windows Forms rendering options; call it once, before any window is
 * created.
 */
using System.Windows.Forms;

namespace BeldeNor;

internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
