using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelroVel.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Puts back the settings that the tests rely on; Options is static and shared by all.
        /// </summary>
        public static void Reset()
        {
            MainScreen.SettingsFile = Path.Combine(TempFolder(), "VelroVel.settings");
            Options.SuppressErrorNotifications = true;
            Options.DefaultAutoMonitor = false;
            Options.DefaultMinDamage = 1;
            Options.DefaultFightTimeout = 30;
            Options.FightStartMode = "First Damage";
            Options.SuppressPulling = false;
            Options.SuppressFinishing = false;
        }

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

        /// <summary>
        /// A main screen that has opened a fresh copy of the tests' small log.
        /// </summary>
        public static MainScreen OpenTestLog()
        {
            string log = Path.Combine(TempFolder(), "eqlog_Soandso_tunare.txt");
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "eqlog_Soandso_tunare.txt"), log);
            MainScreen screen = new MainScreen();
            Assert.True(screen.OpenLog(log));
            return screen;
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
