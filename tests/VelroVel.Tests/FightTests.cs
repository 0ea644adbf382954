/*
 * Tests Fight's table and summary builders on hand-made damage lists instead of a parsed log.
 * FightAgainstGnoll sets opponent number 1 and adds each Damage in the order given. The static
 * maps name the numbers, with 0 as the Total row. Every test turns a returned ListView row into
 * its cell texts and compares them exactly, so the formatting of counts, fractions and percents is
 * tested along with the numbers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelroVel.Export;
using Xunit;

namespace VelroVel.Tests
{
    public class FightTests
    {
        /// <summary>
        /// Number 1 is the opponent of every fight built here. Number 0 is the Total entry, which
        /// DamageAnalysis is asked for by number.
        /// </summary>
        static readonly Dictionary<int, string> Num2Name = new Dictionary<int, string> { { 0, "Total" }, { 1, "a gnoll" }, { 2, "Soandso" }, { 3, "Bob" } };
        static readonly Dictionary<string, int> Name2Num = Num2Name.ToDictionary(n => n.Value, n => n.Key);

        static Fight FightAgainstGnoll(params Damage[] damage)
        {
            Fight fight = new Fight();
            fight.SetOpponent(1);
            foreach (Damage d in damage)
                fight.AddDamage(d);
            return fight;
        }

        /// <summary>
        /// The defaults describe a normal hit that landed. Tests override the crit and defense
        /// types to model misses and avoided blows.
        /// </summary>
        static Damage Hit(int attacker, int target, AttackType type, long hit, long time, CriticalType crit = CriticalType.Normal, DefenseType defense = DefenseType.Hit)
        {
            return new Damage(attacker, target, type, hit, time, crit, defense, 0, 0, "");
        }

        static string[] Cells(ListViewItem row)
        {
            // SubItems start with the row's own text, so cell 0 is the row label.
            return row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void TotalMeleePercentsUseTheirShownBases()
        {
            // The opponent swings at number 2 five times: one attempt meets invulnerability, one
            // is parried, one misses, and two land for 40 and 60. The percent cell next to each
            // fraction must match that fraction, 1/4 as 25% and 1/3 as 33.33% (two decimals). So
            // the two columns divide by different bases.
            Fight fight = FightAgainstGnoll(
                Hit(1, 2, AttackType.Hit, 0, 100, CriticalType.None, DefenseType.Invulnerable),
                Hit(1, 2, AttackType.Hit, 0, 101, CriticalType.None, DefenseType.Parry),
                Hit(1, 2, AttackType.Hit, 0, 102, CriticalType.None, DefenseType.Miss),
                Hit(1, 2, AttackType.Hit, 40, 103),
                Hit(1, 2, AttackType.Hit, 60, 104));
            string[] total = Cells(fight.TankingOverview(2)[1]);
            Assert.Equal("Total Melee", total[0]);
            Assert.Equal(new[] { "1/4", "25%" }, total.Skip(14).Take(2));
            Assert.Equal(new[] { "1/3", "33.33%" }, total.Skip(16).Take(2));
        }

        [Fact]
        public void DoTTicksAreEmptyForAnAttackerWithoutDoTs()
        {
            // A melee-only attacker gives an empty result, not a row of zeros.
            Assert.Empty(FightAgainstGnoll(Hit(2, 1, AttackType.Slash, 10, 100)).DoTHitCounts(2, "Total"));
        }

        [Fact]
        public void DamageAnalysisIncludesTheLastSecond()
        {
            // Hits land at seconds 100 (10), 101 (20) and 105 (30). In 5-second Running buckets,
            // 100–104 gives 30, and a second bucket is needed for second 105 to reach 60, which is
            // the fight total.
            Fight fight = FightAgainstGnoll(Hit(2, 1, AttackType.Slash, 10, 100), Hit(2, 1, AttackType.Slash, 20, 101), Hit(3, 1, AttackType.Kick, 30, 105));
            string[] running = Cells(fight.DamageAnalysis(new List<int> { 0 }, 5, "Running", Name2Num, Num2Name)[0]);
            Assert.Equal(new[] { "Total", "30", "60" }, running);
            Assert.Equal(fight.Total.ToString(), running.Last());

            // With 1-second Split buckets, number 2 gets 10 and 20 and then four zeros for seconds
            // 102 to 105. So the series runs through the fight's last second, even though this
            // attacker stopped earlier.
            string[] split = Cells(fight.DamageAnalysis(new List<int> { 2 }, 1, "Split", Name2Num, Num2Name)[0]);
            Assert.Equal(new[] { "Soandso", "10", "20", "0", "0", "0", "0" }, split);
        }

        [Fact]
        public void AttackTypesByCritListEachTypesDamageAndHits()
        {
            // Number 2 slashes for 10 and 30 (crit) and kicks for 5 and 15 (crit), 60 in all.
            // Number 3's 99 must not appear in number 2's table.
            Fight fight = FightAgainstGnoll(
                Hit(2, 1, AttackType.Slash, 10, 100),
                Hit(2, 1, AttackType.Kick, 5, 100),
                Hit(2, 1, AttackType.Slash, 30, 101, CriticalType.Critical),
                Hit(2, 1, AttackType.Kick, 15, 102, CriticalType.Critical),
                Hit(3, 1, AttackType.Slash, 99, 102));
            string[][] rows = fight.TypeDetailsNew(2).Select(Cells).ToArray();
            Assert.Equal(new[] { "Statistic", "Total", "Slash", "Kick" }, rows[0]);
            Assert.Equal(new[] { "Damage", "60", "40", "20" }, rows[1]);
            Assert.Equal(new[] { "Normal damage", "15", "10", "5" }, rows[2]);
            Assert.Equal(new[] { "Critical damage", "45", "30", "15" }, rows[3]);
            Assert.Equal(new[] { "Crippling damage", "0", "0", "0" }, rows[4]);
            Assert.Equal(new[] { "Normal hits", "2", "1", "1" }, rows[5]);
            Assert.Equal(new[] { "Critical hits", "2", "1", "1" }, rows[6]);
            Assert.Equal(new[] { "Crippling hits", "0", "0", "0" }, rows[7]);
            // Exactly eight rows: a header, then damage and hit counts split by normal, critical
            // and crippling.
            Assert.Equal(8, rows.Length);
        }

        [Fact]
        public void SummaryDropsTrailingZeros()
        {
            // Number 2 hits once at second 100, number 3 at 120 and 121, and the opponent hits
            // number 3 for 1000 and number 2 for 5.
            Fight fight = FightAgainstGnoll(Hit(2, 1, AttackType.Slash, 10, 100), Hit(3, 1, AttackType.Slash, 10, 120), Hit(1, 3, AttackType.Hit, 1000, 100), Hit(1, 2, AttackType.Hit, 5, 100), Hit(3, 1, AttackType.Slash, 10, 121));
            // No class types are supplied, since only damage series are checked.
            FightSummary summary = new FightSummary(fight, Num2Name, new Dictionary<int, ClassTypeShort>());
            // Number 2's per-second series would run on with zeros to second 121, but the trailing
            // zeros are dropped, leaving just 10.
            Assert.Equal(new long[] { 10 }, summary.Players.Single(p => p.Name == "Soandso").EnumDPS);
            // The 5 taken by number 2 is in EnumMiscTankDPS, and the 1000 taken by number 3 is
            // not.
            Assert.Equal(new long[] { 5 }, summary.EnumMiscTankDPS);
        }
    }
}
