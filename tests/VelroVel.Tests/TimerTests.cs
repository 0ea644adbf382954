/*
 * Checks MainScreen's timed jobs: backing up a log that has grown past a size, building the text
 * that SendText returns, and putting it on the clipboard. The clipboard gets the whole text at
 * once when a fight closes, or one piece per TMR_Delay_Send tick. The constructor fixes every send
 * option so the expected strings are exact, turns the automatic clipboard features off, opens the
 * test log with pets combined, and shows the first fight.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelroVel.Tests
{
    public class TimerTests
    {
        readonly MainScreen Screen;

        public TimerTests()
        {
            Helpers.Reset();
            Options.DefaultOutputChannel = "/GU";
            Options.DefaultSeparator = "|";
            Options.ShowTopPlayers = 1;
            // Every part of the send text is on, so each case in SendTextCarriesEachShownPart can
            // switch off one part and see only that part go.
            Options.ShowOpponent = Options.ShowDMG = Options.ShowSDPS = Options.ShowDPS = Options.ShowSDPSDPSDesc = Options.ShowPercentage = Options.ShowSpecials = true;
            Options.AutoSendSplit = false;
            // Automatic clipboard output stays off, so ReadLog leaves the clipboard alone unless a
            // test turns it on.
            Options.AutoClipboard = false;
            Options.AutoClipboardSound = false;
            Screen = Helpers.OpenTestLog();
            Screen.CB_Combine_Pets.Checked = true;
            Helpers.View(Screen, 0, "Overview", null);
        }

        [Fact]
        public void BackupCopiesAndEmptiesALogOverTheSize()
        {
            string folder = Helpers.TempFolder();
            Options.BackupLogfiles = true;
            Options.BackupConfirm = false;
            Options.BackupFolder = folder + "\\";
            // A log under 1 MB is not copied, so the backup folder stays empty.
            Options.Megabytes = 1;
            Screen.BackupLog();
            Assert.Empty(Directory.GetFiles(folder));

            // With 0 MB any log qualifies. The appended line makes the copy differ from the
            // original test log.
            Options.Megabytes = 0;
            string log = Screen.Reader.FileName;
            File.AppendAllText(log, "[Mon Dec 14 20:01:41 2026] You punch a rat for 9 points of damage.\r\n");
            string before = File.ReadAllText(log);
            Screen.BackupLog();
            string backup = Directory.GetFiles(folder).Single();
            // The backup is named after the log with an underscore, eight digits, an underscore
            // and six digits added.
            Assert.Matches("eqlog_Soandso_tunare_\\d{8}_\\d{6}\\.txt$", backup);
            Assert.Equal(before, File.ReadAllText(backup));
            // The live log is emptied after copying, and the fights already parsed stay in memory.
            Assert.Equal(0, new FileInfo(log).Length);
            Assert.Equal(16, Screen.Reader.Fights[3].Total);

            File.AppendAllText(log, "[Mon Dec 14 20:01:42 2026] You punch a rat for 4 points of damage.\r\n");
            Screen.ReadLog();
            // Reading resumes in the emptied file, so the 4-point punch joins the same fight: 16 +
            // 4 = 20.
            Assert.Equal(20, Screen.Reader.Fights[3].Total);
        }

        [Fact]
        public void SendTextCarriesEachShownPart()
        {
            string bob = "1. Bob + pets 1140 114 sdps 104 dps 61.62% 2 crits 1 crippling";
            // 1850 over 11 s gives 168 dps for the fight. The top entry's 1140 gives 104 dps
            // (1140/11 rounded), and 1140/1850 gives 61.62%.
            Assert.Equal(new[] { "/GU a gnoll 11s 1850 168 dps|" + bob }, Screen.SendText(Screen.SelectedFight()));
            var off = new (string Option, string Text)[]
            {
                ("ShowOpponent", "/GU " + bob),
                ("ShowDMG", "/GU a gnoll 11s 1850 168 dps|1. Bob + pets 114 sdps 104 dps 61.62% 2 crits 1 crippling"),
                ("ShowSDPS", "/GU a gnoll 11s 1850 168 dps|1. Bob + pets 1140 104 dps 61.62% 2 crits 1 crippling"),
                ("ShowDPS", "/GU a gnoll 11s 1850 168 dps|1. Bob + pets 1140 114 sdps 61.62% 2 crits 1 crippling"),
                ("ShowSDPSDPSDesc", "/GU a gnoll 11s 1850 168 dps|1. Bob + pets 1140 114 104 61.62% 2 crits 1 crippling"),
                ("ShowPercentage", "/GU a gnoll 11s 1850 168 dps|1. Bob + pets 1140 114 sdps 104 dps 2 crits 1 crippling"),
                ("ShowSpecials", "/GU a gnoll 11s 1850 168 dps|1. Bob + pets 1140 114 sdps 104 dps 61.62%"),
            };
            foreach (var o in off)
            {
                // The options are public static fields, set by reflection with a null target. Each
                // one is switched back on so the next case differs by one part only.
                typeof(Options).GetField(o.Option).SetValue(null, false);
                Assert.Equal(o.Text, Screen.SendText(Screen.SelectedFight()).Single());
                typeof(Options).GetField(o.Option).SetValue(null, true);
            }

            Screen.SendToEQ(Screen.SelectedFight());
            // SendToEQ puts the single line on the clipboard.
            Assert.Equal("/GU a gnoll 11s 1850 168 dps|" + bob, Clipboard.GetText());
        }

        [Fact]
        public void AClosingFightOverTheSizeIsSentByItself()
        {
            Options.AutoClipboard = true;
            // AutoClipboardSize works as a damage threshold for a fight that closes while the log
            // is read.
            Options.AutoClipboardSize = 1000;
            Clipboard.SetText("nothing");
            File.AppendAllText(Screen.Reader.FileName, "[Mon Dec 14 20:02:00 2026] You slash a bear for 999 points of damage.\r\n[Mon Dec 14 20:02:01 2026] a bear has been slain by Soandso!\r\n");
            Screen.ReadLog();
            // A 999-damage fight is below the 1000 threshold, so the clipboard keeps its old text.
            Assert.Equal("nothing", Clipboard.GetText());

            File.AppendAllText(Screen.Reader.FileName, "[Mon Dec 14 20:03:00 2026] You slash a bear for 1000 points of damage.\r\n[Mon Dec 14 20:03:01 2026] a bear has been slain by Soandso!\r\n");
            Screen.ReadLog();
            // 1000 meets the threshold, so the closed fight's text replaces the clipboard.
            Assert.StartsWith("/GU a bear 1s 1000 1000 dps|1. Soandso 1000", Clipboard.GetText());
        }

        [Fact]
        public void SplitTextGoesOnTheClipboardOnePieceATick()
        {
            Options.AutoSendSplit = true;
            Options.ShowTopPlayers = 15;
            Screen.CB_Combine_Pets.Checked = false;
            // With 15 top players and no pet combining, the text is too long for one message and
            // splits in two.
            var pieces = Screen.SendText(Screen.SelectedFight());
            Assert.Equal(2, pieces.Count);
            Assert.All(pieces, p => Assert.True(p.Length <= 255 && p.StartsWith("/GU ")));
            Options.AutoSendSplit = false;
            // Joining the pieces with the separator, after dropping the second piece's "/GU "
            // prefix, gives back the unsplit text.
            Assert.Equal(Screen.SendText(Screen.SelectedFight()).Single(), pieces[0] + "|" + pieces[1].Substring(4));
            Options.AutoSendSplit = true;

            Screen.SendToEQ(Screen.SelectedFight());
            // The first piece goes on the clipboard at once, and the timer is started for the
            // rest.
            Assert.Equal(pieces[0], Clipboard.GetText());
            Assert.True(Screen.TMR_Delay_Send.Enabled);
            // Each tick puts the next piece on the clipboard. The timer stops after the last
            // piece.
            Screen.SendNextPiece();
            Assert.Equal(pieces[1], Clipboard.GetText());
            Assert.False(Screen.TMR_Delay_Send.Enabled);
        }
    }
}
