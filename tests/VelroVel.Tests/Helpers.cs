using System.IO;
using System.Linq;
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
            screen.Show();
            Assert.True(screen.OpenLog(log));
            return screen;
        }

        /// <summary>
        /// Selects a fight and combatants on the main screen, chooses a view and its detail, and
        /// returns the column headers and then the rows that LV_Details shows.
        /// </summary>
        public static string[][] View(MainScreen screen, int fight, string view, string detail, params string[] players)
        {
            foreach (ListViewItem item in screen.LV_Fights.Items)
                item.Selected = item.Index == fight;
            screen.RefreshPlayers();
            foreach (ListViewItem item in screen.LV_Players.Items)
                item.Selected = System.Array.IndexOf(players, item.Text) >= 0;
            screen.DD_View.Text = view;
            screen.RefreshDetail();
            if (detail != null)
                screen.DD_Detail.Text = detail;
            screen.ShowView();
            return new[] { screen.LV_Details.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray() }
                .Concat(screen.LV_Details.Items.Cast<ListViewItem>().Select(r => r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray())).ToArray();
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
