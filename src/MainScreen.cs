using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelroVel
{
    public partial class MainScreen : Form
    {
        /// <summary>
        /// The number of the log's own character.
        /// </summary>
        public static int PlayerNumber;
        /// <summary>
        /// Every Options setting, a Name=Value line each, in the program's folder.
        /// </summary>
        public static string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelroVel.settings");
        /// <summary>
        /// An EverQuest log's name: eqlog_Character_server.txt.
        /// </summary>
        public static readonly Regex LogName = new Regex("^eqlog_([^_]+)_[^_]+\\.txt$", RegexOptions.IgnoreCase);

        public MainScreen()
        {
            LoadSettings();
            InitializeComponent();
            TMR_Auto_Backup.Interval = (int)Options.Milliseconds;
            TMR_Auto_Backup.Enabled = Options.CheckEvery;
            TMR_Delay_Send.Interval = Options.AutoSendEverySeconds * 1000;
        }

        private static void LoadSettings()
        {
            if (!File.Exists(SettingsFile))
                return;
            foreach (string line in File.ReadAllLines(SettingsFile))
            {
                int equals = line.IndexOf('=');
                FieldInfo field = equals < 0 ? null : typeof(Options).GetField(line.Substring(0, equals), BindingFlags.Public | BindingFlags.Static);
                if (field != null)
                    field.SetValue(null, Convert.ChangeType(line.Substring(equals + 1), field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Writes each public static string, int, long, double and bool of Options to the settings
        /// file.
        /// </summary>
        public void SaveSettings()
        {
            Type[] types = { typeof(string), typeof(int), typeof(long), typeof(double), typeof(bool) };
            File.WriteAllLines(SettingsFile, typeof(Options).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => types.Contains(f.FieldType))
                .Select(f => f.Name + "=" + Convert.ToString(f.GetValue(null), CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// True for an existing file named eqlog_Character_server.txt.
        /// </summary>
        public bool CheckFile(string path)
        {
            if (File.Exists(path) && LogName.IsMatch(Path.GetFileName(path)))
                return true;
            if (!Options.SuppressErrorNotifications)
                MessageBox.Show(this, "This is not an EverQuest log file.", "VelroVel");
            return false;
        }

        private void MI_General_Options_Click(object sender, EventArgs e)
        {
            new GeneralOptions(this).ShowDialog(this);
        }

        private void MI_Send_Options_Click(object sender, EventArgs e)
        {
            new SendOptions(this).ShowDialog(this);
        }

        private void MI_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
