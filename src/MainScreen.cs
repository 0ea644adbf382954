/*
 * Runs the main window that reads an EverQuest combat log and shows it as fights, combatants and a
 * chosen view. Opening a log makes a LogReader read the whole file; a timer then reads whatever
 * has been appended since. Each read rebuilds the lists in a fixed chain: RefreshFights, then
 * RefreshPlayers, then RefreshDetail, then ShowView, and each step keeps the previous selection
 * where it can. The shared Updating flag stops the selection-changed handlers from starting the
 * chain again while a list is being refilled. A fight's text can also be split into pieces for the
 * clipboard and sent one piece per timer tick, or written to a file as an export, and a log that
 * grows past a size can be copied to a backup folder and emptied.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VelroVel.Export;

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
        // The views that show nothing until a combatant is selected.
        private static readonly string[] NeedsPlayer = { "Attack Types by Crit", "DoT Spells", "DoT Ticks", "Tanking Overview", "Tanking Hits", "Heals Done", "Heals Received", "Heals over Time", "Live Tanking", "Damage Taken per Second", "Heals per Second", "Hit Sizes Taken" };
        /// <summary>
        /// Set while a list or the detail drop-down is being refilled in code; the selection
        /// handlers check it, so the selection changes made during a refill do not start a nested
        /// refresh for every item.
        /// </summary>
        private bool Updating;
        /// <summary>
        /// The combatants' classes; no line read so far names one.
        /// </summary>
        public Dictionary<int, ClassTypeShort> Classes = new Dictionary<int, ClassTypeShort>();
        /// <summary>
        /// The pieces of the text for EverQuest that TMR_Delay_Send has still to put on the clipboard.
        /// </summary>
        public Queue<string> SendPieces = new Queue<string>();
        /// <summary>
        /// Makes the "no backup folder" message appear only once per run, however many backup ticks
        /// find the folder unset.
        /// </summary>
        private bool BackupWarned;

        public MainScreen()
        {
            // Settings are loaded first so that every Options value read in the lines below
            // already comes from the settings file.
            LoadSettings();
            InitializeComponent();
            TMR_Auto_Backup.Interval = (int)Options.Milliseconds;
            TMR_Auto_Backup.Enabled = Options.CheckEvery;
            // The setting is in seconds and the timer takes milliseconds, so a setting of 3 gives
            // 3000.
            TMR_Delay_Send.Interval = Options.AutoSendEverySeconds * 1000;
            CB_Combine_Pets.Checked = Options.AutoCombinePets;
            // Selecting the first view gives DD_View.Text a value before any log is read.
            DD_View.SelectedIndex = 0;
            // The file is only opened when it still exists, so a saved path to a moved log is
            // skipped without a message.
            if (Options.DefaultAutoMonitor && File.Exists(Options.DefaultAutoMonitorFile))
                OpenLog(Options.DefaultAutoMonitorFile);
        }

        /// <summary>
        /// Reads Name=Value lines and stores each value into the public static Options field of
        /// that name; unknown names and lines without '=' are skipped, and a missing file leaves
        /// every default as it is.
        /// </summary>
        private static void LoadSettings()
        {
            if (!File.Exists(SettingsFile))
                return;
            foreach (string line in File.ReadAllLines(SettingsFile))
            {
                // Only the first '=' splits the line, so a value may itself contain '='; the name
                // is matched case-sensitively and is not trimmed, so "Name = Value" matches no
                // field.
                int equals = line.IndexOf('=');
                FieldInfo field = equals < 0 ? null : typeof(Options).GetField(line.Substring(0, equals), BindingFlags.Public | BindingFlags.Static);
                // The invariant culture reads numbers the way SaveSettings writes them, so "1.5"
                // means one and a half whatever the system locale; a value that cannot be
                // converted to the field's type throws, and the remaining lines are not read.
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
            // Only fields of these five types are written; a public static field of any other type
            // keeps its default after a restart.
            Type[] types = { typeof(string), typeof(int), typeof(long), typeof(double), typeof(bool) };
            // The file is rewritten in full each time, one line per field, in the same Name=Value
            // form that LoadSettings parses; bools are written as True or False, which
            // Convert.ChangeType reads back.
            File.WriteAllLines(SettingsFile, typeof(Options).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => types.Contains(f.FieldType))
                .Select(f => f.Name + "=" + Convert.ToString(f.GetValue(null), CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// True for an existing file named eqlog_Character_server.txt.
        /// </summary>
        public bool CheckFile(string path)
        {
            // Only the file name is checked, not the contents; the match ignores case, and a
            // character or server part containing an underscore does not match.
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
            // Remembered so the Open dialog starts in this log's folder next time.
            Options.DefaultPath = Path.GetDirectoryName(path);
            // A new reader replaces any previous one, so the fights of a log opened before are no
            // longer listed.
            Reader = new LogReader(path);
            ReadLog();
            // Set after the first read, so this handler is not in place while the lines already in
            // the log are read.
            Reader.FightClosed = AutoSend;
            // Enabled only here, after Reader is set, so the read timer never ticks with a null
            // Reader.
            TMR_Read_Log.Enabled = true;
            return true;
        }

        /// <summary>
        /// Reads what was appended to the log since the last read.
        /// </summary>
        public void ReadLog()
        {
            // Returning when nothing was read leaves the lists, their selections and the view
            // untouched between log writes.
            if (Reader.Read() == 0)
                return;
            if (Reader.Errors > 0 && !Options.SuppressErrorNotifications)
                MessageBox.Show(this, Reader.Errors + " line(s) of the log could not be read.", "VelroVel");
            // The current selection is captured before the list is cleared, so the same fights
            // stay selected after the refill.
            RefreshFights(SelectedFights());
            RefreshPlayers();
        }

        public List<Fight> SelectedFights()
        {
            // Each list item's Tag holds its Fight, set in RefreshFights.
            return LV_Fights.SelectedItems.Cast<ListViewItem>().Select(i => (Fight)i.Tag).ToList();
        }

        /// <summary>
        /// Lists the fights with at least Options.DefaultMinDamage damage, keeping the selection.
        /// </summary>
        private void RefreshFights(List<Fight> selected)
        {
            // Updating is raised before the refill, so the item.Selected assignments below do not
            // call RefreshPlayers once per item.
            Updating = true;
            LV_Fights.BeginUpdate();
            LV_Fights.Items.Clear();
            // Fights whose Total is below DefaultMinDamage are not listed, and a selected one that
            // is filtered out drops from the selection.
            foreach (Fight fight in Reader.Fights.Where(f => f.Total >= Options.DefaultMinDamage))
            {
                ListViewItem item = LV_Fights.Items.Add(fight.FightNumber.ToString());
                item.SubItems.Add(Reader.Num2Name[fight.Opponent]);
                item.SubItems.Add(fight.Zone);
                item.SubItems.Add(fight.Duration.ToString());
                item.SubItems.Add(fight.Total.ToString());
                item.SubItems.Add(fight.TotalDPS.ToString());
                item.Tag = fight;
                // The old selection is matched against the new items with Contains on the Fight
                // objects from Reader.Fights.
                item.Selected = selected.Contains(fight);
            }
            LV_Fights.EndUpdate();
            Updating = false;
        }

        public Fight SelectedFight()
        {
            // The first of the selected fights, or null when none is selected; every view and
            // export works on this one fight.
            return SelectedFights().FirstOrDefault();
        }

        public List<int> SelectedPlayers()
        {
            // Each item's Tag holds the combatant number set in RefreshPlayers.
            return LV_Players.SelectedItems.Cast<ListViewItem>().Select(i => (int)i.Tag).ToList();
        }

        /// <summary>
        /// Lists the selected fight's combatants, keeping the selection, and shows the view again.
        /// </summary>
        public void RefreshPlayers()
        {
            Fight fight = SelectedFight();
            // The selection is kept by combatant number, so the same combatant stays selected when
            // another fight is chosen.
            List<int> selected = SelectedPlayers();
            Updating = true;
            LV_Players.BeginUpdate();
            LV_Players.Items.Clear();
            if (fight != null)
            {
                // Besides the fight's players the list takes in the opponent, everyone the
                // opponent hit, every healer and every caster, so tanks and support show up too.
                List<int> players = fight.GetPlayers();
                players.Add(fight.Opponent);
                players.AddRange(fight.DamageList.Where(d => d.Attacker == fight.Opponent).Select(d => d.Opponent));
                players.AddRange(fight.HealList.Select(h => h.Caster));
                players.AddRange(fight.CasterList);
                // Distinct keeps the first position of each number, so the order is players, then
                // opponent, then the others.
                foreach (int player in players.Distinct())
                {
                    ListViewItem item = LV_Players.Items.Add(Reader.Num2Name[player]);
                    item.Tag = player;
                    item.Selected = selected.Contains(player);
                }
            }
            LV_Players.EndUpdate();
            Updating = false;
            RefreshDetail();
        }

        /// <summary>
        /// Fills the drop-down of the one detail that the chosen view takes, and shows the view.
        /// </summary>
        public void RefreshDetail()
        {
            Fight fight = SelectedFight();
            List<int> players = SelectedPlayers();
            // 0 stands for no combatant selected; views listed in NeedsPlayer show nothing then.
            int player = players.Count > 0 ? players[0] : 0;
            List<string> details = new List<string>();
            if (fight != null && (player != 0 || !NeedsPlayer.Contains(DD_View.Text)))
            {
                switch (DD_View.Text)
                {
                    case "DoT Ticks":
                        // The spell names of the combatant's DoT ticks on this fight's opponent,
                        // each once; "Total" is put first only when there is at least one spell.
                        details.AddRange(fight.DamageList.Where(d => d.Attacker == player && d.Opponent == fight.Opponent && d.Type == AttackType.DoT).Select(d => d.Spellname).Distinct());
                        if (details.Count > 0)
                            details.Insert(0, "Total");
                        break;
                    case "Tanking Hits":
                        // ShowView reads "Total Melee" as AttackType.Total and parses any other
                        // text here as an AttackType name.
                        details.AddRange(fight.TankingAttackTypes(player).Select(i => i.Text));
                        break;
                    case "Damage Analysis":
                        details.AddRange(new[] { "Split", "Running" });
                        break;
                    case "Hit Sizes":
                        // Every attack type, Total first, is paired with "any" and then each of
                        // its crit types, giving "Total - any", "Total - Critical" and so on;
                        // ShowView splits these at " - ".
                        foreach (AttackType type in new[] { AttackType.Total }.Concat(fight.GetAtkTypes(player)))
                            details.AddRange(new[] { "any" }.Concat(fight.GetCritTypes(player, type).Select(c => c.ToString())).Select(c => type + " - " + c));
                        break;
                    case "Hit Sizes Taken":
                        details.AddRange(new[] { AttackType.Total }.Concat(fight.GetTankAtkTypes(player)).Select(t => t.ToString()));
                        break;
                }
            }
            // The current choice is read before the drop-down is cleared, so it can be picked
            // again.
            string detail = DD_Detail.Text;
            Updating = true;
            DD_Detail.Items.Clear();
            DD_Detail.Items.AddRange(details.ToArray());
            // The previous detail stays chosen if it is still offered, otherwise the first entry
            // is chosen, and with no entries the index is -1 and the box is left empty.
            DD_Detail.SelectedIndex = details.Contains(detail) ? details.IndexOf(detail) : details.Count > 0 ? 0 : -1;
            // ShowView is called once below rather than by Detail_Changed during the refill, which
            // Updating blocks.
            Updating = false;
            ShowView();
        }

        /// <summary>
        /// Turns a combatant number in text into its name; anything that is not a known number,
        /// such as a header or a name, comes back unchanged, and so does everything before a log is
        /// open.
        /// </summary>
        private string CombatantName(string number)
        {
            int n;
            return Reader != null && int.TryParse(number, out n) && Reader.Num2Name.ContainsKey(n) ? Reader.Num2Name[n] : number;
        }

        private static ListViewItem Row(params object[] cells)
        {
            return new ListViewItem(cells.Select(c => c.ToString()).ToArray());
        }

        /// <summary>
        /// Shows in LV_Details the rows that the chosen view takes from the selected fight.
        /// </summary>
        public void ShowView()
        {
            Fight fight = SelectedFight();
            List<int> players = SelectedPlayers();
            int player = players.Count > 0 ? players[0] : 0;
            // Views that take a list of combatants get the single number 0 when none is selected.
            List<int> playersOrTotal = players.Count > 0 ? players : new List<int> { 0 };
            bool pets = CB_Combine_Pets.Checked;
            string view = DD_View.Text;
            string detail = DD_Detail.Text;
            // Left null for views whose method returns a header row as its first row.
            string[] columns = null;
            // The cell of each row that holds a combatant number to be replaced by a name; -1
            // replaces nothing.
            int nameColumn = -1;
            List<ListViewItem> rows = new List<ListViewItem>();
            if (fight != null && (player != 0 || !NeedsPlayer.Contains(view)))
            {
                switch (view)
                {
                    case "Overview":
                        columns = new[] { "Name", "Damage", "%", "Duration", "SDPS", "DPS", "Hits", "Max", "Avg", "Taken", "Taken DPS" };
                        nameColumn = 0;
                        // With SuppressNoDamagePlayers, rows whose Damage cell reads exactly "0"
                        // are left out.
                        rows = fight.UpdateListView(pets).Where(r => !Options.SuppressNoDamagePlayers || r.SubItems[1].Text != "0").ToList();
                        break;
                    case "Attack Types":
                        rows = fight.TypeDetails(player);
                        break;
                    case "Attack Types by Crit":
                        rows = fight.TypeDetailsNew(player);
                        break;
                    case "DoTs":
                        nameColumn = 0;
                        rows = fight.AllDoTDetails(player);
                        break;
                    case "DoT Spells":
                        rows = fight.DoTDetails(player);
                        break;
                    case "DoT Ticks":
                        columns = new[] { "Tick", "Damage", "Hits", "Time" };
                        // An empty detail means the drop-down had nothing to offer, so no rows are
                        // asked for.
                        if (detail != "")
                            rows = fight.DoTHitCounts(player, detail);
                        break;
                    case "Tanking":
                        columns = new[] { "Name", "Damage Taken" };
                        nameColumn = 0;
                        rows = fight.TankingList();
                        break;
                    case "Tanking Overview":
                        rows = fight.TankingOverview(player);
                        break;
                    case "Tanking Hits":
                        columns = new[] { "Result", "Count", "Of", "%" };
                        if (detail != "")
                            rows = fight.TankingHitCounts(player, detail == "Total Melee" ? AttackType.Total : (AttackType)Enum.Parse(typeof(AttackType), detail));
                        break;
                    case "Damage Analysis":
                        long interval;
                        // The interval must parse as a whole number above zero; otherwise no rows
                        // are shown.
                        if (long.TryParse(TB_Interval.Text, out interval) && interval > 0 && detail != "")
                            rows = fight.DamageAnalysis(playersOrTotal, interval, detail, Reader.Name2Num, Reader.Num2Name);
                        // One column per interval after the Name column; with an interval of 10
                        // and rows of four cells the headers are Name, 0s, 10s and 20s.
                        columns = new[] { "Name" }.Concat(Enumerable.Range(0, rows.Count > 0 ? rows[0].SubItems.Count - 1 : 0).Select(i => (i * interval) + "s")).ToArray();
                        break;
                    case "Casters":
                        columns = new[] { "Name", "Class", "Casts", "Fizzles", "Interrupts" };
                        nameColumn = 0;
                        rows = fight.CasterOverview();
                        break;
                    case "Spells Cast":
                        columns = new[] { "Name", "Casts" };
                        nameColumn = 0;
                        rows = fight.CasterSpells(players);
                        break;
                    case "Spells by Time":
                        rows = fight.CasterByTime(players);
                        // The header row's cells after the first hold combatant numbers, which are
                        // turned into names here; the data rows keep their text.
                        foreach (ListViewItem.ListViewSubItem cell in rows[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1))
                            cell.Text = CombatantName(cell.Text);
                        break;
                    case "Heals Done":
                        columns = new[] { "Target", "Healed" };
                        nameColumn = 0;
                        rows = fight.YourHeals(player);
                        break;
                    case "Heals Received":
                        columns = new[] { "Healer", "Healed" };
                        nameColumn = 0;
                        rows = fight.OthersHeals(player);
                        break;
                    case "Heals over Time":
                        columns = new[] { "Second", "Healer", "Healed" };
                        nameColumn = 1;
                        rows = fight.HealOverTime(player);
                        break;
                    case "Crit Damage Mod":
                        columns = new[] { "Type", "Crit Sizes", "Damage", "Mod" };
                        rows = fight.DamageMod();
                        break;
                    case "Live DPS":
                        columns = new[] { "Name", "Damage", "DPS", "Hits", "Max", "Taken" };
                        // The Pets box chooses the list in which pets are counted with their
                        // owners.
                        System.Collections.ArrayList live = new System.Collections.ArrayList(pets ? fight.QDPS_Pets : fight.QDPS);
                        live.Sort(new QuickDPSComparer());
                        // Reversed after sorting, so the comparer's largest entries come first.
                        live.Reverse();
                        rows = live.Cast<QuickDPS>().Select(q => Row(Reader.Num2Name[q.player], q.TotalDMG, q.DPS(), q.Hits, q.MaxHit, q.PCDamage)).ToList();
                        break;
                    case "Live Tanking":
                        columns = new[] { "Figure", "Value" };
                        List<string> figures = fight.LiveTanking(player);
                        string[] labels = { "Total", "DPS", "Min", "Avg", "Max", "Hit %", "Rampaged" };
                        // A single figure is shown on its own row; otherwise the figures are
                        // labelled by position, and the seventh (Rampaged) is turned into a name
                        // unless it is "0".
                        rows = figures.Count == 1 ? new List<ListViewItem> { Row(figures[0]) } : figures.Select((f, i) => Row(labels[i], i == 6 && f != "0" ? CombatantName(f) : f)).ToList();
                        break;
                    case "Damage per Second":
                        columns = new[] { "Second", "Damage" };
                        rows = Series(fight.GraphPlayer(playersOrTotal));
                        break;
                    case "Damage Taken per Second":
                        columns = new[] { "Second", "Damage Taken" };
                        rows = Series(fight.GraphTank(player));
                        break;
                    case "Heals per Second":
                        columns = new[] { "Second", "Healed" };
                        rows = Series(fight.GraphHeals(player));
                        break;
                    case "Hit Sizes":
                        columns = new[] { "Hit", "Count" };
                        if (detail != "")
                        {
                            string[] parts = detail.Split(new[] { " - " }, StringSplitOptions.None);
                            // parts[0] is the attack type and parts[1] the crit type, where "any"
                            // stands for CriticalType.Total.
                            rows = Pairs(fight.GetPlayerHits(player, (AttackType)Enum.Parse(typeof(AttackType), parts[0]), parts[1] == "any" ? CriticalType.Total : (CriticalType)Enum.Parse(typeof(CriticalType), parts[1])));
                        }
                        break;
                    case "Hit Sizes Taken":
                        columns = new[] { "Hit", "Count" };
                        if (detail != "")
                            rows = Pairs(fight.GetTankHits(player, (AttackType)Enum.Parse(typeof(AttackType), detail)));
                        break;
                }
            }
            // Name conversion is done once here for every view that set a name column.
            if (nameColumn >= 0)
                foreach (ListViewItem row in rows)
                    row.SubItems[nameColumn].Text = CombatantName(row.SubItems[nameColumn].Text);
            // A method's own header row names the columns and stays the first row.
            if (columns == null)
                columns = rows.Count > 0 ? rows[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray() : new string[0];
            // The widest row decides the column count, 0 when there are no rows.
            int width = rows.Select(r => r.SubItems.Count).DefaultIfEmpty(0).Max();

            LV_Details.BeginUpdate();
            LV_Details.Items.Clear();
            LV_Details.Columns.Clear();
            // When rows have more cells than there are headers, the extra columns are added with
            // empty headers, each 80 pixels wide.
            for (int i = 0; i < Math.Max(width, columns.Length); i++)
                LV_Details.Columns.Add(i < columns.Length ? columns[i] : "", 80);
            LV_Details.Items.AddRange(rows.ToArray());
            LV_Details.EndUpdate();
        }

        // Fight's per-second lists start with a leading zero, then one value a second from 1.
        private static List<ListViewItem> Series(List<int> values)
        {
            // Skip(1) drops the leading zero and numbering starts at 1, so [0, 120, 80] becomes
            // the rows (1, 120) and (2, 80).
            return values.Skip(1).Select((v, i) => Row(i + 1, v)).ToList();
        }

        // Flat value/count pairs: hit1, count1, hit2, count2, ...
        private static List<ListViewItem> Pairs(List<long> values)
        {
            // The count is halved with integer division, so [100, 3, 250, 1] gives (100, 3) and
            // (250, 1), and a lone last value is dropped.
            return Enumerable.Range(0, values.Count / 2).Select(i => Row(values[2 * i], values[2 * i + 1])).ToList();
        }

        private void LV_Fights_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during RefreshFights' refill; ReadLog calls RefreshPlayers itself once the
            // refill is done.
            if (!Updating)
                RefreshPlayers();
        }

        private void LV_Players_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Updating)
                RefreshDetail();
        }

        /// <summary>
        /// Unlike the other handlers this one does not check Updating, since no refresh changes the
        /// view selection.
        /// </summary>
        private void DD_View_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDetail();
        }

        /// <summary>
        /// Shows the view again with the current detail, without refilling the drop-down the way
        /// RefreshDetail does.
        /// </summary>
        private void Detail_Changed(object sender, EventArgs e)
        {
            if (!Updating)
                ShowView();
        }

        private void TMR_Read_Log_Tick(object sender, EventArgs e)
        {
            ReadLog();
        }

        public void ExportSpreadsheet(string path)
        {
            // PlayerNumber is passed to the export as the log's own character.
            File.WriteAllLines(path, SelectedFight().ExportXML(Reader.Num2Name, PlayerNumber));
        }

        public void ExportFightSummary(string path)
        {
            // Classes is passed as it stands, holding only the classes found so far.
            File.WriteAllText(path, new FightSummary(SelectedFight(), Reader.Num2Name, Classes).ToJson());
        }

        /// <summary>
        /// The tank details of the first selected combatant, else of the log's character.
        /// </summary>
        public void ExportTankDetails(string path)
        {
            List<int> players = SelectedPlayers();
            File.WriteAllLines(path, SelectedFight().ExportTankDetails(players.Count > 0 ? players[0] : PlayerNumber));
        }

        /// <summary>
        /// Copies the selected fights into a new fight against the first one's opponent.
        /// </summary>
        public void CombineSelectedFights()
        {
            List<Fight> fights = SelectedFights();
            // With fewer than two fights selected nothing is combined.
            if (fights.Count < 2)
                return;
            Fight combined = new Fight();
            combined.SetOpponent(fights[0].Opponent);
            // Numbered one past the count of fights, so with 12 fights read the combined one gets
            // 13.
            combined.SetFight(Reader.Fights.Count + 1);
            combined.Player = fights[0].Player;
            combined.Zone = fights[0].Zone;
            combined.Party = fights[0].Party;
            foreach (Fight fight in fights)
                fight.CombineFights(combined, fights[0].Opponent, 0);
            Reader.Fights.Add(combined);
            // Only the combined fight is selected afterwards, and only if its Total reaches
            // DefaultMinDamage like any other fight.
            RefreshFights(new List<Fight> { combined });
            RefreshPlayers();
        }

        /// <summary>
        /// Counts the other selected combatants as the first one in the selected fight.
        /// </summary>
        public void CombineSelectedPlayers()
        {
            List<int> players = SelectedPlayers();
            if (SelectedFight() == null || players.Count < 2)
                return;
            // This changes the selected fight itself and is not undone; the other combatants are
            // counted as players[0].
            SelectedFight().CombineOwnerPets(players, players[0]);
            RefreshPlayers();
        }

        // A save dialog for the selected fight's export; null when there is no fight or it is cancelled.
        private string SavePath(string filter)
        {
            if (SelectedFight() == null)
                return null;
            // Each export gets its own filter, and a cancelled dialog returns null, so the export
            // is skipped.
            SaveFileDialog SaveDialog = new SaveFileDialog { Filter = filter };
            return SaveDialog.ShowDialog(this) == DialogResult.OK ? SaveDialog.FileName : null;
        }

        private void MI_Export_Spreadsheet_Click(object sender, EventArgs e)
        {
            string path = SavePath("Spreadsheet|*.xml");
            if (path != null)
                ExportSpreadsheet(path);
        }

        private void MI_Export_Fight_Summary_Click(object sender, EventArgs e)
        {
            string path = SavePath("Fight Summary|*.json");
            if (path != null)
                ExportFightSummary(path);
        }

        private void MI_Export_Tank_Details_Click(object sender, EventArgs e)
        {
            string path = SavePath("Tank Details|*.csv");
            if (path != null)
                ExportTankDetails(path);
        }

        private void MI_Combine_Fights_Click(object sender, EventArgs e)
        {
            CombineSelectedFights();
        }

        private void MI_Combine_Players_Click(object sender, EventArgs e)
        {
            CombineSelectedPlayers();
        }

        /// <summary>
        /// The fight's text for EverQuest's chat: the channel, then the opponent and the top players
        /// joined with the separator. With Options.AutoSendSplit it is cut between parts into chat
        /// lines of 255 characters at most, each starting with the channel.
        /// </summary>
        public List<string> SendText(Fight fight)
        {
            bool pets = CB_Combine_Pets.Checked;
            List<string> parts = new List<string>();
            if (Options.ShowOpponent)
                parts.Add(Reader.Num2Name[fight.Opponent] + " " + fight.Duration + "s " + fight.Total + " " + fight.TotalDPS + " dps");
            // The first cell of each row is the raw combatant number, since names are only put in
            // by ShowView; "0" and the opponent's number are left out, and at most ShowTopPlayers
            // rows remain.
            List<ListViewItem> rows = fight.UpdateListView(pets).Where(r => r.Text != "0" && r.Text != fight.Opponent.ToString()).Take(Options.ShowTopPlayers).ToList();
            for (int i = 0; i < rows.Count; i++)
            {
                int number = int.Parse(rows[i].Text);
                string part = (i + 1) + ". " + Reader.Num2Name[number];
                if (Options.ShowDMG)
                    part += " " + rows[i].SubItems[1].Text;
                if (Options.ShowSDPS)
                    part += " " + rows[i].SubItems[4].Text + (Options.ShowSDPSDPSDesc ? " sdps" : "");
                if (Options.ShowDPS)
                    part += " " + rows[i].SubItems[5].Text + (Options.ShowSDPSDPSDesc ? " dps" : "");
                if (Options.ShowPercentage)
                    part += " " + rows[i].SubItems[2].Text;
                if (Options.ShowSpecials)
                {
                    // A hit counts for this row when GetPlayer maps its attacker to the row's
                    // number, with pets counted as the Pets box says.
                    List<Damage> hits = fight.DamageList.Where(d => fight.GetPlayer(d.Attacker, pets) == number).ToList();
                    part += " " + hits.Count(d => d.Crit == CriticalType.Critical) + " crits " + hits.Count(d => d.Crit == CriticalType.Crippling) + " crippling";
                }
                parts.Add(part);
            }

            // Without AutoSendSplit the limit cannot be reached, so every part goes into one
            // piece.
            int limit = Options.AutoSendSplit ? 255 : int.MaxValue;
            List<string> pieces = new List<string>();
            string piece = null;
            foreach (string part in parts)
            {
                // Parts are packed greedily: one that would take the piece, channel prefix
                // included, past the limit starts a new piece; a single part longer than the limit
                // still becomes a piece of its own.
                if (piece != null && (piece + Options.DefaultSeparator + part).Length > limit)
                {
                    pieces.Add(piece);
                    piece = null;
                }
                piece = piece == null ? Options.DefaultOutputChannel + " " + part : piece + Options.DefaultSeparator + part;
            }
            // With no parts at all the one piece is the channel alone.
            pieces.Add(piece ?? Options.DefaultOutputChannel);
            return pieces;
        }

        /// <summary>
        /// Puts the fight's text on the clipboard, the first piece at once and the others one a
        /// TMR_Delay_Send tick.
        /// </summary>
        public void SendToEQ(Fight fight)
        {
            // A new queue replaces the old one, so pieces not yet sent from an earlier fight are
            // dropped.
            SendPieces = new Queue<string>(SendText(fight));
            SendNextPiece();
        }

        public void SendNextPiece()
        {
            if (SendPieces.Count > 0)
                Clipboard.SetText(SendPieces.Dequeue());
            // The timer runs only while pieces remain; each tick sends one piece after
            // AutoSendEverySeconds and stops it after the last.
            TMR_Delay_Send.Enabled = SendPieces.Count > 0;
        }

        // A fight of the followed log that closes with enough damage is sent by itself.
        private void AutoSend(Fight fight)
        {
            // Skipped unless AutoClipboard is on and the fight's Total reaches AutoClipboardSize.
            if (!Options.AutoClipboard || fight.Total < Options.AutoClipboardSize)
                return;
            SendToEQ(fight);
            if (Options.AutoClipboardSound)
                System.Media.SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// Copies a followed log that has reached Options.Megabytes into Options.BackupFolder
        /// under its name with the date and time added, empties it and follows it from its start.
        /// </summary>
        public void BackupLog()
        {
            // Megabytes is turned into bytes at 1048576 bytes each, so a setting of 50 backs up
            // once the log reaches 52428800 bytes.
            if (!Options.BackupLogfiles || Reader == null || new FileInfo(Reader.FileName).Length < Options.Megabytes * 1048576L)
                return;
            // "None Selected" is the value that marks an unset folder.
            if (Options.BackupFolder == "None Selected")
            {
                if (!BackupWarned && !Options.SuppressErrorNotifications)
                    MessageBox.Show(this, "No backup folder is selected, so the log is not backed up.", "VelroVel");
                BackupWarned = true;
                return;
            }
            if (Options.BackupConfirm && MessageBox.Show(this, "Back up and empty the log now?", "VelroVel", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Lines written since the last timer tick are read first, so nothing is lost when the
            // file is emptied.
            ReadLog();
            // The local time in the yyyyMMdd_HHmmss pattern is put between the log's name and its
            // extension.
            string name = Path.GetFileNameWithoutExtension(Reader.FileName) + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + Path.GetExtension(Reader.FileName);
            // File.Copy does not overwrite, so it throws if a backup of the same name, made within
            // the same second, already exists.
            File.Copy(Reader.FileName, Path.Combine(Options.BackupFolder.TrimEnd('\\', '/'), name));
            // Opening with FileMode.Truncate sets the log's length to zero, and the stream is
            // closed at once.
            using (new FileStream(Reader.FileName, FileMode.Truncate))
            {
            }
            // Without this the reader's position would lie past the end of the emptied file, and
            // the new lines would not be read.
            Reader.Position = 0;
        }

        private void TMR_Auto_Backup_Tick(object sender, EventArgs e)
        {
            // Runs every Options.Milliseconds while CheckEvery is on; the size check is inside
            // BackupLog.
            BackupLog();
        }

        private void TMR_Delay_Send_Tick(object sender, EventArgs e)
        {
            SendNextPiece();
        }

        private void MI_Send_To_EQ_Click(object sender, EventArgs e)
        {
            if (SelectedFight() != null)
                SendToEQ(SelectedFight());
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
