/*
 * Opens the shared test log through a real MainScreen and checks what LogReader builds: the list
 * of fights, how each kind of line becomes a damage, spell or heal record, the suppression
 * switches, following appended lines, and opening a log automatically at start-up. Options are
 * static and the assembly runs tests one at a time. The constructor resets them, and a test that
 * needs other values sets them before opening the log, so the parse sees them.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace VelroVel.Tests
{
    public class LogReaderTests
    {
        public LogReaderTests()
        {
            Helpers.Reset();
        }

        /// <summary>
        /// Single throws when no record or more than one matches, so a bare call asserts that the
        /// line was parsed into exactly one record.
        /// </summary>
        static Damage Find(Fight fight, string attacker, AttackType type, long hit, LogReader reader)
        {
            return fight.DamageList.Single(d => reader.Num2Name[d.Attacker] == attacker && d.Type == type && d.Hit == hit);
        }

        [Fact]
        public void OpeningALogListsItsFights()
        {
            // A minimum of 6 hides one low-damage fight from the list. The reader still keeps all
            // four fights, and the shown numbers keep their gap: 1, 2, 4.
            Options.DefaultMinDamage = 6;
            MainScreen screen = Helpers.OpenTestLog();
            LogReader reader = screen.Reader;
            Assert.Equal(new[] { "a gnoll", "an orc", "a rat", "a rat" }, reader.Fights.Select(f => reader.Num2Name[f.Opponent]));
            Assert.Equal(new[] { "1", "2", "4" }, screen.LV_Fights.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
            Assert.Equal("Soandso", reader.Num2Name[MainScreen.PlayerNumber]);
            // Number 0 is kept for the Total entry, ahead of any combatant.
            Assert.Equal("Total", reader.Num2Name[0]);

            Fight gnoll = reader.Fights[0];
            Assert.Equal("Soandso", gnoll.Player);
            Assert.Equal("The Plane of Knowledge", gnoll.Zone);
            Assert.Equal(PartyType.Group, gnoll.Party);
            Assert.Equal(PartyType.Solo, reader.Fights[2].Party);
            // One line of the log cannot be parsed and is counted in Errors.
            Assert.Equal(1, reader.Errors);
            // A line cut off inside its timestamp gives a null Text instead of throwing.
            Assert.Null(new LogLine("[Mon Dec 14 20:00").Text);
        }

        [Fact]
        public void EachLineKindLandsInItsList()
        {
            MainScreen screen = Helpers.OpenTestLog();
            LogReader reader = screen.Reader;
            Fight gnoll = reader.Fights[0];
            int soandso = reader.Name2Num["Soandso"];
            int gnollNumber = reader.Name2Num["a gnoll"];

            Damage slash = Find(gnoll, "Soandso", AttackType.Slash, 100, reader);
            Assert.Equal(gnollNumber, slash.Opponent);
            Assert.Equal(CriticalType.Normal, slash.Crit);
            string log = File.ReadAllText(reader.FileName);
            // BytesRead must equal the position in the file where this slash line starts.
            Assert.Equal(log.IndexOf("[Mon Dec 14 20:00:10 2026] You slash"), slash.BytesRead);

            Damage crit = Find(gnoll, "Bob", AttackType.Hit, 300, reader);
            // For a critical, CritSize is the size of the hit itself, here 300.
            Assert.Equal(new object[] { CriticalType.Critical, 300L }, new object[] { crit.Crit, crit.CritSize });
            Damage crippling = Find(gnoll, "Bob", AttackType.Kick, 250, reader);
            Assert.Equal(new object[] { CriticalType.Crippling, 250L }, new object[] { crippling.Crit, crippling.CritSize });
            Assert.Equal(CriticalType.Critical, Find(gnoll, "Bob", AttackType.Backstab, 400, reader).Crit);
            Assert.Equal(CriticalType.Normal, Find(gnoll, "Bob", AttackType.Rampage, 80, reader).Crit);
            Damage blast = Find(gnoll, "Soandso", AttackType.DirDmg, 500, reader);
            Assert.Equal(new object[] { CriticalType.Critical, 500L }, new object[] { blast.Crit, blast.CritSize });
            // Damage whose source the log does not name is filed under the attacker name Unknown.
            Find(gnoll, "Unknown", AttackType.DirDmg, 20, reader);
            Assert.Equal("Poison Bolt", Find(gnoll, "Soandso", AttackType.DoT, 60, reader).Spellname);
            Assert.Equal("Plague", Find(gnoll, "Bob", AttackType.DoT, 70, reader).Spellname);
            Find(gnoll, "Kabann", AttackType.Claw, 30, reader);
            Find(gnoll, "Bob`s warder", AttackType.Bite, 40, reader);
            // No record of 10 damage may reach this fight's list.
            Assert.DoesNotContain(gnoll.DamageList, d => d.Hit == 10);

            // The opponent's zero-damage records keep log order and carry the defense that stopped
            // each one, all with crit None. A blow that landed for 0 is recorded with defense Hit.
            var defenses = gnoll.DamageList.Where(d => d.Attacker == gnollNumber && d.Hit == 0).Select(d => d.Type + " " + d.Defense + " " + d.Crit);
            Assert.Equal(new[] { "Hit Miss None", "Bite Parry None", "Hit Dodge None", "Hit Block None", "Hit Riposte None", "Hit Invulnerable None", "Hit Hit None" }, defenses);

            Fight orc = reader.Fights[1];
            Find(orc, "an orc", AttackType.Slash, 120, reader);
            Find(orc, "an orc", AttackType.WildRamp, 60, reader);
            Damage slay = Find(orc, "Bob", AttackType.Slay, 500, reader);
            Assert.Equal(new object[] { CriticalType.Critical, 500L }, new object[] { slay.Crit, slay.CritSize });
            Find(orc, "Bob", AttackType.Finishing, 1000, reader);

            // Casts, fizzles and interrupts share MasterSpellList in log order. A cast with no
            // spell name shows as Unknown.
            Assert.Equal(new[] { "Soandso Healing Light", "Bob Complete Heal", "Bob Unknown", "Soandso Fizzle", "Bob Fizzle", "Soandso Interrupt", "Bob Interrupt" },
                gnoll.MasterSpellList.Select(s => reader.Num2Name[s.Caster] + " " + s.SpellCast));
            // Each heal records caster, target and amount, in log order.
            Assert.Equal(new[] { "Bob Soandso 200", "Soandso Bob 150" }, gnoll.HealList.Select(h => reader.Num2Name[h.Caster] + " " + reader.Num2Name[h.Target] + " " + h.Healed));
            Assert.Empty(orc.MasterSpellList);

            // The last comma field of a tank-detail line is a special tag. Dropping None leaves
            // one Flurry and two Strikethrough on hits against the opponent.
            string[] onGnoll = gnoll.ExportTankDetails(gnollNumber).Select(l => l.Substring(l.LastIndexOf(',') + 1)).Where(l => l != "None").ToArray();
            Assert.Equal(new[] { "Flurry", "Strikethrough", "Strikethrough" }, onGnoll);
            Assert.Contains(gnoll.ExportTankDetails(soandso), l => l.EndsWith(",Strikethrough"));

            int kabann = reader.Name2Num["Kabann"];
            int warder = reader.Name2Num["Bob`s warder"];
            // Pets and Owners pair up by index: each pet belongs to the owner at the same
            // position. CombinedNames gives each owner a "+ pets" entry in the same order.
            Assert.Equal(new[] { kabann, warder }, reader.Pets);
            Assert.Equal(new[] { soandso, reader.Name2Num["Bob"] }, reader.Owners);
            Assert.Equal(new[] { "Soandso + pets", "Bob + pets" }, reader.CombinedNames.Select(n => reader.Num2Name[n]));
            Assert.Equal(new[] { kabann, warder }, gnoll.PetList);
        }

        [Fact]
        public void PullingAndFinishingBlowsAreLeftOutWhenSuppressed()
        {
            Options.SuppressPulling = true;
            Options.SuppressFinishing = true;
            LogReader reader = Helpers.OpenTestLog().Reader;
            Fight gnoll = reader.Fights[0];
            // With both switches on, only these five hits remain in the first fight, in this
            // order.
            Assert.Equal(new long[] { 500, 20, 60, 70, 80 }, gnoll.DamageList.Select(d => d.Hit));
            Assert.DoesNotContain(reader.Fights[1].DamageList, d => d.Type == AttackType.Finishing);
            // The third fight held only blows of the suppressed kinds, so its list is empty.
            Assert.Empty(reader.Fights[2].DamageList);
        }

        [Fact]
        public void AppendedLinesAreFollowed()
        {
            MainScreen screen = Helpers.OpenTestLog();
            // Two complete lines are appended, followed by a partial line with no line ending.
            File.AppendAllText(screen.Reader.FileName, "[Mon Dec 14 20:01:41 2026] You punch a rat for 9 points of damage.\r\n[Mon Dec 14 20:01:42 2026] You slash a gnoll for 10 points of damage.\r\n[Mon Dec 14 20:01:43 2026] partial");
            screen.ReadLog();
            // The 9-point punch on a rat joins the fourth fight, making 16. The 10-point slash on
            // a gnoll opens a fifth fight instead of joining the first.
            Assert.Equal(16, screen.Reader.Fights[3].Total);
            Assert.Equal(5, screen.Reader.Fights.Count);
            Assert.Equal(10, screen.Reader.Fights[4].Total);
            Assert.Equal(5, screen.LV_Fights.Items.Count);
        }

        [Fact]
        public void AutoMonitorOpensTheLogAtStart()
        {
            Options.DefaultAutoMonitor = true;
            // Opening once makes a fresh copy of the log, whose path becomes the file for
            // auto-monitoring.
            Options.DefaultAutoMonitorFile = Helpers.OpenTestLog().Reader.FileName;
            MainScreen screen = new MainScreen();
            // Only the constructor runs here and OpenLog is never called, yet the reader has the
            // file and the list shows all four fights.
            Assert.Equal(Options.DefaultAutoMonitorFile, screen.Reader.FileName);
            Assert.Equal(4, screen.LV_Fights.Items.Count);
        }
    }
}
