/*
 * Checks the options dialogs and some MainScreen helpers. The save tests fill a dialog's private
 * controls by reflection and press its save button. They then overwrite the static Options and
 * build a new MainScreen, so the values can only come back from the settings file that Reset put
 * in a temporary folder. Other tests check how blank or bad input is floored, which file names
 * CheckFile accepts, and the attempts-per-second rows of TypeDetails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelroVel.Tests
{
    public class MainScreenTests
    {
        public MainScreenTests()
        {
            Helpers.Reset();
        }

        [Fact]
        public void GeneralOptionsSaveComesBackAfterRestart()
        {
            MainScreen screen = new MainScreen();
            // The dialog is shown with the screen as owner, because saving updates that screen's
            // timers.
            Helpers.Save(screen, new GeneralOptions(screen), "B_General_Options_Save", dialog =>
            {
                Helpers.Field<TextBox>(dialog, "TB_Def_TimeOut").Text = "45";
                Helpers.Field<TextBox>(dialog, "TB_Minimum_Damage").Text = "5000";
                Helpers.Field<TextBox>(dialog, "TB_Def_Player").Text = "Soandso";
                Helpers.Field<CheckBox>(dialog, "CB_Check_Every").Checked = true;
                // The box takes hours: 2 turns into a backup interval of 7,200,000 ms. Ticking
                // CB_Check_Every enables the timer.
                Helpers.Field<TextBox>(dialog, "TB_Milliseconds").Text = "2";
            });
            Assert.Equal(45, Options.DefaultFightTimeout);
            Assert.Equal(5000, Options.DefaultMinDamage);
            Assert.Equal(7200000, screen.TMR_Auto_Backup.Interval);
            Assert.True(screen.TMR_Auto_Backup.Enabled);

            // The in-memory values are set back, so every assertion after the restart must come
            // from the saved settings file.
            Options.DefaultFightTimeout = 30;
            Options.DefaultPlayer = "";
            Options.Milliseconds = 3600000;
            Options.CheckEvery = false;
            MainScreen restarted = new MainScreen();
            Assert.Equal(45, Options.DefaultFightTimeout);
            Assert.Equal("Soandso", Options.DefaultPlayer);
            // The new screen rebuilds the backup timer from the saved values, not only from the
            // statics.
            Assert.Equal(7200000, restarted.TMR_Auto_Backup.Interval);
            Assert.True(restarted.TMR_Auto_Backup.Enabled);
        }

        [Fact]
        public void SendOptionsSaveComesBackAfterRestart()
        {
            MainScreen screen = new MainScreen();
            Helpers.Save(screen, new SendOptions(screen), "B_Send_Options_Save", dialog =>
            {
                Helpers.Field<TextBox>(dialog, "TB_Default_Output_Channel").Text = "/RS";
                Helpers.Field<TextBox>(dialog, "TB_Show_Top_Players").Text = "5";
                Helpers.Field<CheckBox>(dialog, "CB_Show_DPS").Checked = true;
                // The box takes seconds: 7 turns into a TMR_Delay_Send interval of 7000 ms.
                Helpers.Field<TextBox>(dialog, "TB_Auto_Send_Every_Seconds").Text = "7";
            });
            Assert.Equal("/RS", Options.DefaultOutputChannel);
            Assert.Equal(7000, screen.TMR_Delay_Send.Interval);

            // The statics are overwritten before the restart, so each value asserted afterwards
            // has come back from disk.
            Options.DefaultOutputChannel = "/GU";
            Options.ShowTopPlayers = 15;
            Options.ShowDPS = false;
            Options.AutoSendEverySeconds = 5;
            MainScreen restarted = new MainScreen();
            Assert.Equal("/RS", Options.DefaultOutputChannel);
            Assert.Equal(5, Options.ShowTopPlayers);
            Assert.True(Options.ShowDPS);
            Assert.Equal(7000, restarted.TMR_Delay_Send.Interval);
        }

        [Fact]
        public void DialogsReplaceBadInputWithTheirFloors()
        {
            MainScreen screen = new MainScreen();
            // Values read before saving, for the boxes expected to keep what was stored.
            object[] stored = { Options.Megabytes, screen.TMR_Auto_Backup.Interval, Options.RandomTimeout, Options.RandomAmountSend };
            Helpers.Save(screen, new GeneralOptions(screen), "B_General_Options_Save", dialog =>
            {
                // 5 is below the timeout floor and is raised to 10. A blank minimum damage becomes
                // 1.
                Helpers.Field<TextBox>(dialog, "TB_Def_TimeOut").Text = "5";
                Helpers.Field<TextBox>(dialog, "TB_Minimum_Damage").Text = "";
                Helpers.Field<TextBox>(dialog, "TB_Backup_MB").Text = "";
                Helpers.Field<TextBox>(dialog, "TB_Milliseconds").Text = "0";
                // Non-numeric text counts as bad input just as a blank does.
                Helpers.Field<TextBox>(dialog, "TB_Random_Timeout").Text = "soon";
                Helpers.Field<TextBox>(dialog, "TB_Random_Amount_Send").Text = "";
            });
            Helpers.Save(screen, new SendOptions(screen), "B_Send_Options_Save", dialog =>
            {
                // Blank boxes in the send dialog fall back to 10 top players and 5 seconds.
                Helpers.Field<TextBox>(dialog, "TB_Show_Top_Players").Text = "";
                Helpers.Field<TextBox>(dialog, "TB_Auto_Send_Every_Seconds").Text = "";
            });
            Assert.Equal(10, Options.DefaultFightTimeout);
            Assert.Equal(1, Options.DefaultMinDamage);
            Assert.Equal(10, Options.ShowTopPlayers);
            Assert.Equal(5, Options.AutoSendEverySeconds);
            // Boxes without a floor keep the stored values.
            Assert.Equal(stored, new object[] { Options.Megabytes, screen.TMR_Auto_Backup.Interval, Options.RandomTimeout, Options.RandomAmountSend });

            // 0 seconds is also raised to 5, so the timer interval becomes 5000 ms.
            Helpers.Save(screen, new SendOptions(screen), "B_Send_Options_Save", dialog => Helpers.Field<TextBox>(dialog, "TB_Auto_Send_Every_Seconds").Text = "0");
            Assert.Equal(5000, screen.TMR_Delay_Send.Interval);
        }

        [Fact]
        public void CheckFileTakesOnlyEverQuestLogs()
        {
            string folder = Helpers.TempFolder();
            string log = Path.Combine(folder, "eqlog_Soandso_tunare.txt");
            string other = Path.Combine(folder, "notes.txt");
            // Both files are empty, so acceptance can rest only on the file name.
            File.WriteAllText(log, "");
            File.WriteAllText(other, "");
            MainScreen screen = new MainScreen();
            Assert.True(screen.CheckFile(log));
            Assert.False(screen.CheckFile(other));
        }

        [Fact]
        public void AttackTypesCountTheSecondsWithEachNumberOfAttempts()
        {
            Fight fight = new Fight();
            fight.SetOpponent(1);
            // Attempts at seconds 100 (two), 101 (one) and 102 (three) give one second for each
            // count from 1 to 3. So the three per-second rows each report 1.
            foreach (long time in new long[] { 100, 100, 101, 102, 102, 102 })
                fight.AddDamage(new Damage(2, 1, AttackType.Slash, 10, time, CriticalType.Normal, DefenseType.Hit, 0, 0, ""));
            var rows = fight.TypeDetails(2).Where(r => r.Text.Contains("per sec")).ToList();
            Assert.Equal(new[] { "1 attempt per sec", "2 attempts per sec", "3 attempts per sec" }, rows.Select(r => r.Text));
            Assert.All(rows, r => Assert.Equal("1", r.SubItems[1].Text));
        }
    }
}
