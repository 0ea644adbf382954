using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelroVel.Tests
{
    static class Helpers
    {
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Shows a dialog owned by the main screen, lets the test fill it in and presses the
        /// button, as a user would.
        /// </summary>
        public static void Save(MainScreen owner, Form dialog, string button, System.Action<Form> fill)
        {
            dialog.Show(owner);
            fill(dialog);
            Field<Button>(dialog, button).PerformClick();
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
