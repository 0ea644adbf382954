using System;
using System.Collections.Generic;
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
        /// <summary>
        /// The log being followed; null until one is opened.
        /// </summary>
        public LogReader Reader;

        public MainScreen()
        {
            LoadSettings();
            InitializeComponent();
            TMR_Auto_Backup.Interval = (int)Options.Milliseconds;
            TMR_Auto_Backup.Enabled = Options.CheckEvery;
            TMR_Delay_Send.Interval = Options.AutoSendEverySeconds * 1000;
            if (Options.DefaultAutoMonitor && File.Exists(Options.DefaultAutoMonitorFile))
                OpenLog(Options.DefaultAutoMonitorFile);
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

        /// <summary>
        /// Reads an EverQuest log from its start and follows it from then on.
        /// </summary>
        public bool OpenLog(string path)
        {
            if (!CheckFile(path))
                return false;
            Options.DefaultPath = Path.GetDirectoryName(path);
            Reader = new LogReader(path);
            ReadLog();
            TMR_Read_Log.Enabled = true;
            return true;
        }

        /// <summary>
        /// Reads what was appended to the log since the last read.
        /// </summary>
        public void ReadLog()
        {
            if (Reader.Read() == 0)
                return;
            if (Reader.Errors > 0 && !Options.SuppressErrorNotifications)
                MessageBox.Show(this, Reader.Errors + " line(s) of the log could not be read.", "VelroVel");
            RefreshFights(SelectedFights());
        }

        public List<Fight> SelectedFights()
        {
            return LV_Fights.SelectedItems.Cast<ListViewItem>().Select(i => (Fight)i.Tag).ToList();
        }

        /// <summary>
        /// Lists the fights with at least Options.DefaultMinDamage damage, keeping the selection.
        /// </summary>
        private void RefreshFights(List<Fight> selected)
        {
            LV_Fights.BeginUpdate();
            LV_Fights.Items.Clear();
            foreach (Fight fight in Reader.Fights.Where(f => f.Total >= Options.DefaultMinDamage))
            {
                ListViewItem item = LV_Fights.Items.Add(fight.FightNumber.ToString());
                item.SubItems.Add(Reader.Num2Name[fight.Opponent]);
                item.SubItems.Add(fight.Zone);
                item.SubItems.Add(fight.Duration.ToString());
                item.SubItems.Add(fight.Total.ToString());
                item.SubItems.Add(fight.TotalDPS.ToString());
                item.Tag = fight;
                item.Selected = selected.Contains(fight);
            }
            LV_Fights.EndUpdate();
        }

        private void TMR_Read_Log_Tick(object sender, EventArgs e)
        {
            ReadLog();
        }

        private void MI_Open_Log_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenDialog = new OpenFileDialog
            {
                InitialDirectory = Options.DefaultPath,
                Filter = "EQ Log Files|*.txt",
                Title = "Select an EverQuest Log File"
            };
            if (OpenDialog.ShowDialog(this) == DialogResult.OK)
                OpenLog(OpenDialog.FileName);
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
