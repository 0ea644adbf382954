/*
 * Edits the program's settings in a dialog: on load the stored values in the static Options are
 * copied into the controls, and the Save button copies them back, keeps or clamps bad numbers,
 * gives the backup interval to the owner's TMR_Auto_Backup, then calls MainScreen.SaveSettings and
 * closes the form. The checkbox handlers form a chain: auto-monitor gates backup, which gates the
 * timed check, and unchecking a parent also unchecks its children. Several handlers cast Owner to
 * MainScreen, so the form must be shown with a MainScreen as its owner. Choosing a valid log file
 * saves every setting at once and closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VelroVel
{
    public partial class GeneralOptions : Form
    {
        readonly private MainScreen MainScreen;
        /// <summary>
        /// Set only by the item-search drop-down handler; Save copies it into Options.ItemSearch
        /// whether or not the user picked anything since the form opened.
        /// </summary>
        private string ItemSearch;

        public GeneralOptions(MainScreen MainScreen)
        {
            InitializeComponent();
            this.MainScreen = MainScreen;
        }

        public GeneralOptions()
        {
            InitializeComponent();
        }
        // Loads the settings into their boxes when the form loads.
        private void GeneralOptions_Load(object sender, EventArgs e)
        {
            TB_Minimum_Damage.Text = Options.DefaultMinDamage.ToString();
            TB_Def_Player.Text = Options.DefaultPlayer;
            TB_Def_Server.Text = Options.DefaultServer;
            TB_Def_TimeOut.Text = Options.DefaultFightTimeout.ToString();
            CB_Suppress_Error_Notifications.Checked = Options.SuppressErrorNotifications;
            CB_Suppress_Error_Reporting.Checked = Options.SuppressErrorReporting;
            CB_Suppress_No_Damage_Players.Checked = Options.SuppressNoDamagePlayers;
            CB_Suppress_Finishing_Blow.Checked = Options.SuppressFinishing;
            CB_Suppress_Pulls.Checked = Options.SuppressPulling;
            CB_Auto_Combine_Pets.Checked = Options.AutoCombinePets;
            TB_Random_Timeout.Text = Options.RandomTimeout.ToString();
            TB_Random_Amount_Send.Text = Options.RandomAmountSend.ToString();
            DD_Item_Search.Text = Options.ItemSearch;
            DD_Fight_Start_Mode.Text = Options.FightStartMode;
            DD_Fight_Start_Mode.Enabled = Options.EnableFightStartMode;
            CB_Check_Every.Checked = Options.CheckEvery;
            // The interval is stored in milliseconds but shown in hours, e.g. 5,400,000 / 1000 /
            // 60 / 60 gives 1.5.
            TB_Milliseconds.Text = (Options.Milliseconds / 1000 / 60 / 60).ToString();
            CB_Backup.Checked = Options.BackupLogfiles;
            TB_Backup_MB.Text = Options.Megabytes.ToString();
            // Setting Checked here raises CB_Auto_Monitor_CheckedChanged when the value changes,
            // so loading can enable controls, start the file prompt or uncheck the box again.
            CB_Auto_Monitor.Checked = Options.DefaultAutoMonitor;
            // "None Selected" marks that no file is stored; the label then keeps its designer
            // text.
            if (Options.DefaultAutoMonitorFile != "None Selected")
            {
                // PathSpot ends one past the last backslash, so only the file name is shown, e.g.
                // C:\Logs\eqlog.txt gives PathSpot 8 and "eqlog.txt"; with no backslash it stays 0
                // and the whole string is shown.
                int PathSpot = 0;
                for (int i = 0; i < Options.DefaultAutoMonitorFile.Length; i++) // finds the last instance of the backslash
                    if (Options.DefaultAutoMonitorFile[i] == '\\') PathSpot = i + 1;
                L_AutoMonitor_Filename.Text = Options.DefaultAutoMonitorFile.Substring(PathSpot, Options.DefaultAutoMonitorFile.Length - PathSpot);
            }
            L_Backup_Path.Text = Options.BackupFolder;
        }

        private void B_General_Options_Save_Click(object sender, EventArgs e)
        {
            MainScreen MainScreen = (MainScreen)Owner;
            // The pattern accepts only one or more digits. Because && short-circuits, TryParse runs
            // only after a match, so empty, non-numeric or out-of-range text falls back to the floor.
            int Number;
            Match M = Regex.Match(TB_Def_TimeOut.Text, @"^(?<1>[0-9]+)$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);
            // A timeout under 10 seconds, such as "5", is saved as 10.
            if (M.Groups[0].Value != "" && int.TryParse(TB_Def_TimeOut.Text, out Number) && Number >= 10) Options.DefaultFightTimeout = Number; else Options.DefaultFightTimeout = 10; // Uses the Regex to make sure the input is an integer.
            M = Regex.Match(TB_Minimum_Damage.Text, @"^(?<1>[0-9]+)$", RegexOptions.ExplicitCapture | RegexOptions.Compiled);
            // "0" or any other value under 1 is saved as 1.
            if (M.Groups[0].Value != "" && int.TryParse(TB_Minimum_Damage.Text, out Number) && Number >= 1) Options.DefaultMinDamage = Number; else Options.DefaultMinDamage = 1;
            Options.DefaultPlayer = TB_Def_Player.Text;
            // The server name is always stored in lower case.
            Options.DefaultServer = TB_Def_Server.Text.ToLower();
            Options.DefaultAutoMonitor = CB_Auto_Monitor.Checked;
            // Turning auto-monitor off forgets the chosen file, so turning it on again prompts for
            // a new one.
            if (!CB_Auto_Monitor.Checked)
                Options.DefaultAutoMonitorFile = "None Selected";
            Options.BackupLogfiles = CB_Backup.Checked;
            // These boxes have no floor: text that is not a whole number keeps the stored value.
            if (int.TryParse(TB_Backup_MB.Text, out Number)) Options.Megabytes = Number;
            Options.CheckEvery = CB_Check_Every.Checked;
            // Converts hours back to milliseconds, e.g. 1.5 becomes 5,400,000. Text that is not a
            // number, or that gives under 1 or over int.MaxValue milliseconds, keeps the stored interval.
            double Hours;
            if (double.TryParse(TB_Milliseconds.Text, out Hours) && Hours * 1000 * 60 * 60 >= 1 && Hours * 1000 * 60 * 60 <= int.MaxValue) Options.Milliseconds = Hours * 1000 * 60 * 60;
            // The interval is applied even when the timed check is off; the bounds test above
            // keeps a newly typed value within int range for this cast.
            MainScreen.TMR_Auto_Backup.Interval = (int)Options.Milliseconds;
            // The folder comes from the label, so "None Selected" is stored when no folder was
            // picked.
            Options.BackupFolder = L_Backup_Path.Text;
            Options.SuppressErrorNotifications = CB_Suppress_Error_Notifications.Checked;
            Options.SuppressErrorReporting = CB_Suppress_Error_Reporting.Checked;
            Options.SuppressNoDamagePlayers = CB_Suppress_No_Damage_Players.Checked;
            Options.SuppressFinishing = CB_Suppress_Finishing_Blow.Checked;
            Options.SuppressPulling = CB_Suppress_Pulls.Checked;
            Options.AutoCombinePets = CB_Auto_Combine_Pets.Checked;
            if (int.TryParse(TB_Random_Timeout.Text, out Number)) Options.RandomTimeout = Number;
            if (int.TryParse(TB_Random_Amount_Send.Text, out Number)) Options.RandomAmountSend = Number;
            Options.ItemSearch = ItemSearch;
            Options.FightStartMode = DD_Fight_Start_Mode.Text;
            // All Options fields must be set before this call, which writes the settings file.
            MainScreen.SaveSettings(); // adds them all and saves the settings file.
            Close();
        }

        private void CB_Auto_Monitor_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Auto_Monitor.Checked)
            {
                CB_Backup.Enabled = true;
                B_Select_Auto_Monitor.Enabled = true;
                // With no stored file the file dialog opens at once; cancelling it or choosing an
                // invalid file unchecks the box again.
                if (Options.DefaultAutoMonitorFile == "None Selected")
                    B_Select_Auto_Monitor_Click(sender, e);
            }
            else
            {
                // Unchecking CB_Backup first raises its own handler, which also clears and
                // disables CB_Check_Every; the next two lines repeat that.
                CB_Backup.Checked = false;
                CB_Backup.Enabled = false;
                CB_Check_Every.Checked = false;
                CB_Check_Every.Enabled = false;
                B_Select_Auto_Monitor.Enabled = false;
            }
        }

        /// <summary>
        /// Backup settings can only be edited while this box is checked; unchecking it also turns
        /// off the timed check.
        /// </summary>
        private void CB_Backup_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Backup.Checked)
            {
                CB_Check_Every.Enabled = true;
                TB_Backup_MB.Enabled = true;
                B_Select_Save_Directory.Enabled = true;
            }
            else
            {
                CB_Check_Every.Checked = false;
                CB_Check_Every.Enabled = false;
                TB_Backup_MB.Enabled = false;
                B_Select_Save_Directory.Enabled = false;
            }
        }

        /// <summary>
        /// The owner's timer starts or stops as soon as this box changes, before Save is pressed; a
        /// checked value set during Load starts it too.
        /// </summary>
        private void CB_Check_Every_CheckedChanged(object sender, EventArgs e)
        {
            MainScreen MainScreen = (MainScreen)Owner;
            if (CB_Check_Every.Checked)
            {
                TB_Milliseconds.Enabled = true;
                MainScreen.TMR_Auto_Backup.Enabled = true;
            }
            else
            {
                TB_Milliseconds.Enabled = false;
                MainScreen.TMR_Auto_Backup.Enabled = false;
            }
        }

        /// <summary>
        /// The chosen file must pass MainScreen.CheckFile; only then is the path stored and shown
        /// by name.
        /// </summary>
        private void B_Select_Auto_Monitor_Click(object sender, EventArgs e)
        {
            MainScreen MainScreen = (MainScreen)Owner;
            OpenFileDialog OpenDialog = new OpenFileDialog
            {
                InitialDirectory = Options.DefaultPath,
                Filter = "EQ Log Files|*.txt",
                Title = "Select an EverQuest Log File"
            };
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                if (MainScreen.CheckFile(OpenDialog.FileName))
                {
                    Options.DefaultAutoMonitorFile = OpenDialog.FileName;
                    int PathSpot = 0;
                    for (int i = 0; i < OpenDialog.FileName.Length; i++) // finds the last instance of the backslash
                        if (OpenDialog.FileName[i] == '\\') PathSpot = i + 1;
                    L_AutoMonitor_Filename.Text = OpenDialog.FileName.Substring(PathSpot, OpenDialog.FileName.Length - PathSpot);
                    // This saves every field on the form, not just the file, and closes the
                    // dialog.
                    B_General_Options_Save_Click(sender, e);
                }
                else
                {
                    if (Options.DefaultAutoMonitorFile == "None Selected") // If the User hasn't previously selected an autoload file and fails to select a valid one the auto-monitor is turned off.
                    {
                        CB_Auto_Monitor.Checked = false;
                    }
                }
            }
            else
            {
                if (Options.DefaultAutoMonitorFile == "None Selected") // If the User hasn't previously selected an autoload file and fails to select a valid one the auto-monitor is turned off.
                {
                    CB_Auto_Monitor.Checked = false;
                }
            }
        }

        private void B_Select_Save_Directory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog BrowseDialog = new FolderBrowserDialog();
            if (BrowseDialog.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is added so the stored folder ends in a separator, e.g.
                // D:\Backups becomes D:\Backups\.
                L_Backup_Path.Text = BrowseDialog.SelectedPath + @"\";
            }
        }

        private void DD_Item_Search_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text matching no case leaves ItemSearch as it was.
            switch (DD_Item_Search.Text)
            {
                case "EQItems": ItemSearch = "EQItems"; break;
                case "EQResource": ItemSearch = "EQResource"; break;
                case "Lucy": ItemSearch = "Lucy"; break;
                case "Allakhazam": ItemSearch = "Allakhazam"; break;
            }
        }
    }
}
