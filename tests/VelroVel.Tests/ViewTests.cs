/*
 * Checks each view of the main screen against the small test log. Each test gets a freshly opened
 * screen from the constructor, calls Rows for a view and compares the result as pipe-joined
 * strings. Some tests change a screen control or an option first, so within a test the order of
 * setting and reading matters. The detail and player arguments pick a sub-view, and several tests
 * read DD_Detail afterwards to see which choices the view filled in.
 */
using System.Linq;
using Xunit;

namespace VelroVel.Tests
{
    /// <summary>
    /// Each view of the main screen on the tests' small log: the first row holds the column
    /// headers, the rest are the rows shown.
    /// </summary>
    public class ViewTests
    {
        /// <summary>
        /// xUnit builds a new instance for every Fact, so each test gets its own screen, and
        /// control changes made in one test never reach another.
        /// </summary>
        readonly MainScreen Screen;

        public ViewTests()
        {
            // Resets shared state before the log is opened, so leftovers from earlier tests cannot
            // shape this screen.
            Helpers.Reset();
            // Starts with zero-damage players shown, so Joe appears until a test turns the option
            // on.
            Options.SuppressNoDamagePlayers = false;
            Screen = Helpers.OpenTestLog();
        }

        string[] Rows(string view, string detail = null, params string[] players)
        {
            // Joins each row's cells with "|" so a whole row compares as one string. This helper
            // always passes 0 to Helpers.View, while the Joe checks call Helpers.View directly
            // with 1.
            return Helpers.View(Screen, 0, view, detail, players).Select(r => string.Join("|", r)).ToArray();
        }

        [Fact]
        public void OverviewNamesEachCombatantAndFollowsThePetsBox()
        {
            Screen.CB_Combine_Pets.Checked = true;
            // With pets combined, Bob's row merges Bob and his warder: 1140 of the 1850 total
            // gives 61.62%.
            Assert.Equal(new[] { "Name|Damage|%|Duration|SDPS|DPS|Hits|Max|Avg|Taken|Taken DPS", "Total|1850|100%|11|168|168|11|500|168|50|12", "Bob + pets|1140|61.62%|10|114|104|6|400|190|0|0" }, Rows("Overview").Take(3));
            Screen.CB_Combine_Pets.Checked = false;
            // Unchecking the box splits pets back out, so Bob`s warder gets its own row.
            Assert.Equal(new[] { "Total", "Bob", "Soandso", "Bob`s warder", "Kabann", "Unknown" }, Rows("Overview").Skip(1).Select(r => r.Split('|')[0]));

            Assert.Contains(Helpers.View(Screen, 1, "Overview", null), r => r[0] == "Joe" && r[1] == "0");
            // The option is set only after Joe's 0-damage row has been seen, so the next View call
            // drops him.
            Options.SuppressNoDamagePlayers = true;
            Assert.DoesNotContain(Helpers.View(Screen, 1, "Overview", null), r => r[0] == "Joe");
        }

        [Fact]
        public void LiveDpsListsTheRunningFiguresHighestFirst()
        {
            Screen.CB_Combine_Pets.Checked = true;
            // Rows run in descending DPS order: 114, 86, 20.
            Assert.Equal(new[] { "Name|Damage|DPS|Hits|Max|Taken", "Bob + pets|1140|114|0|0|0", "Soandso + pets|690|86|0|0|0", "Unknown|20|20|1|20|0" }, Rows("Live DPS"));
        }

        [Fact]
        public void AttackTypesShowTheFirstSelectedPlayer()
        {
            string[] types = Rows("Attack Types", null, "Bob");
            Assert.Equal("Statistic|Total|Backstab|Hit|Kick|Rampage|DoT", types[0]);
            // The header row is emitted twice, so the first two rows match.
            Assert.Equal(types[0], types[1]);
            Assert.Contains("Total Flurries|1|||||", types);
            Assert.Equal(new[] { "Statistic|Total|Hit|Kick|Backstab|DoT|Rampage", "Statistic|Total|Hit|Kick|Backstab|DoT|Rampage", "Damage|1100|300|250|400|70|80" }, Rows("Attack Types by Crit", null, "Bob").Take(3));
            // With no player selected, the view returns a single empty row.
            Assert.Equal(new[] { "" }, Rows("Attack Types by Crit"));
        }

        [Fact]
        public void DotViewsNameTheCastersAndSpells()
        {
            Assert.Equal(new[] { "Total|130", "Soandso|60", "Bob|70" }, Rows("DoTs").Skip(2).Select(r => string.Join("|", r.Split('|').Take(2))));
            Assert.Equal("Plague|70", string.Join("|", Rows("DoT Spells", null, "Bob")[3].Split('|').Take(2)));
            string[] ticks = Rows("DoT Ticks", "Plague", "Bob");
            Assert.Equal(new[] { "Total", "Plague" }, Screen.DD_Detail.Items.Cast<string>());
            Assert.StartsWith("2|70|1|", ticks.Last());
            // Kabann has no DoTs, so only the header comes back.
            Assert.Equal(new[] { "Tick|Damage|Hits|Time" }, Rows("DoT Ticks", null, "Kabann"));
        }

        [Fact]
        public void TankingViewsShowWhatTheOpponentDid()
        {
            Assert.Equal(new[] { "Name|Damage Taken", "Soandso|50", "Bob|0" }, Rows("Tanking"));
            Assert.StartsWith("Total Melee|50|50|6|1/6|", Rows("Tanking Overview", null, "Soandso")[2]);
            Assert.Equal(new[] { "" }, Rows("Tanking Overview"));
            string[] hits = Rows("Tanking Hits", "Total Melee", "Soandso");
            Assert.Equal(new[] { "Total Melee", "Hit", "Bite" }, Screen.DD_Detail.Items.Cast<string>());
            // The last two rows show one real hit out of 6, which is 16.67%.
            Assert.Equal(new[] { "Real Hits|1|6|16.67%", "50|1|1|100%" }, hits.Skip(hits.Length - 2));
        }

        [Fact]
        public void DamageAnalysisHasAColumnPerInterval()
        {
            Screen.TB_Interval.Text = "10";
            // An interval of 10 gives the columns 0s and 10s. "Running" is cumulative, so the
            // total rises from 1770 to 1850.
            Assert.Equal(new[] { "Name|0s|10s", "Total|1770|1850" }, Rows("Damage Analysis", "Running"));
            Assert.Equal(new[] { "Name|0s|10s", "Soandso|660|0", "Bob|1020|80" }, Rows("Damage Analysis", "Split", "Soandso", "Bob"));
        }

        [Fact]
        public void CastingViewsNameTheCasters()
        {
            Assert.Equal(new[] { "Name|Class|Casts|Fizzles|Interrupts", "Soandso|Unknown Class|1|1|1", "Bob|Unknown Class|2|1|1" }, Rows("Casters"));
            Assert.Equal(new[] { "Name|Casts", "Bob|2", "   --- Complete Heal|1", "   --- Unknown|1" }, Rows("Spells Cast", null, "Bob"));
            string[] byTime = Rows("Spells by Time", null, "Soandso", "Bob");
            Assert.Equal(new[] { "Time|Soandso|Bob", "Time|Soandso|Bob" }, byTime.Take(2));
            // The first two rows are headers, so the data starts at index 2.
            Assert.Equal("10|Fizzle, Interrupt|Fizzle, Interrupt", byTime[11]);
        }

        [Fact]
        public void HealViewsNameHealersAndTargets()
        {
            Assert.Equal(new[] { "Target|Healed", "Soandso|200" }, Rows("Heals Done", null, "Bob"));
            Assert.Equal(new[] { "Healer|Healed", "Soandso|150" }, Rows("Heals Received", null, "Bob"));
            Assert.Equal(new[] { "Second|Healer|Healed", "9|Bob|200" }, Rows("Heals over Time", null, "Soandso"));
        }

        [Fact]
        public void CritDamageModComparesCritSizesWithDamage()
        {
            // Every crit size equals its damage, so each Mod is +0%.
            Assert.Equal(new[] { "Type|Crit Sizes|Damage|Mod", "Hit|300|300|+0%", "Kick|250|250|+0%", "Backstab|400|400|+0%", "DirDmg|500|500|+0%" }, Rows("Crit Damage Mod"));
        }

        [Fact]
        public void LiveTankingLabelsEachFigure()
        {
            Assert.Equal(new[] { "Figure|Value", "Total|50", "DPS|6", "Min|50", "Avg|25", "Max|50", "Hit %|33.3%", "Rampaged|0" }, Rows("Live Tanking", null, "Soandso"));
            // Bob took no damage, so his only row is "X".
            Assert.Equal(new[] { "Figure|Value", "X" }, Rows("Live Tanking", null, "Bob"));
        }

        [Fact]
        public void PerSecondSeriesAreRows()
        {
            string[] damage = Rows("Damage per Second");
            Assert.Equal(new[] { "Second|Damage", "1|100", "2|300", "3|0" }, damage.Take(4));
            // Twelve rows are one header plus seconds 1 to 11, matching the 11-second duration in
            // the overview.
            Assert.Equal(12, damage.Length);
            // Row 0 is the header, so index 5 is second 5.
            Assert.Equal("5|50", Rows("Damage Taken per Second", null, "Soandso")[5]);
            Assert.Equal("10|200", Rows("Heals per Second", null, "Soandso")[10]);
        }

        [Fact]
        public void HitSizesCountEachHit()
        {
            Assert.Equal(new[] { "Hit|Count", "70|1", "80|1", "250|1", "300|1", "400|1" }, Rows("Hit Sizes", "Total - any", "Bob"));
            // Asking for hit sizes fills the detail list with per-type crit entries such as this
            // one.
            Assert.Contains("Backstab - Critical", Screen.DD_Detail.Items.Cast<string>());
            Assert.Equal(new[] { "Hit|Count", "300|1", "400|1" }, Rows("Hit Sizes", "Total - Critical", "Bob"));
            Assert.Equal(new[] { "Hit|Count", "50|1" }, Rows("Hit Sizes Taken", "Total", "Soandso"));
        }
    }
}
