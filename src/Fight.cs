/*
 * Collects the damage, spell, heal, flurry and strike-through records of one fight and turns them
 * into rows for Windows Forms list views, per-second graph series, comma-separated lines and a
 * spreadsheet XML workbook. Records arrive through the Add methods, mainly AddDamage, which keeps
 * the time window, running totals and two quick per-combatant summaries up to date as each record
 * comes in. Every record carries integer ids, and Opponent decides which side of each record
 * counts as "the fight's opponent", so SetOpponent must be called before damage is added.
 * Pet-to-owner mappings are kept in three parallel lists that GetPlayer uses to fold a pet or
 * owner into one combined id. Most reporting methods rescan the lists and only read state, so they
 * reflect whatever has been added so far; CombineFights and CombineOwnerPets are the ones that
 * change records or another fight.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelroVel
{
    /// <summary>
    /// Combatants are plain integer ids throughout. Several report methods treat an id of 0 as
    /// "everyone who hit the opponent" rather than as a real combatant, so 0 should not be used as
    /// a real id.
    /// </summary>
    public class Fight
    {
        /// <summary>
        /// Damage records in arrival order. AddDamage is the only method here that appends to it,
        /// and nearly every report rescans the whole list. CombineOwnerPets rewrites the ids inside
        /// these records in place.
        /// </summary>
        public List<Damage> DamageList = new List<Damage>();
        /// <summary>
        /// Every Spell passed to AddSpell, including the "Fizzle", "Interrupt", "Received" and
        /// "Debuff" entries. The caster reports tell these apart only by the SpellCast text.
        /// </summary>
        public List<Spell> MasterSpellList = new List<Spell>();
        public List<Heal> HealList = new List<Heal>();
        /// <summary>
        /// Distinct caster ids kept in ascending order by AddSpell's insertion step. CasterOverview
        /// walks it in this order.
        /// </summary>
        public List<int> CasterList = new List<int>();
        /// <summary>
        /// Flurry records. Within this class they are only counted by TypeDetails, exported by
        /// ExportTankDetails and copied by CombineFights.
        /// </summary>
        private List<Flurry> FlurryList = new List<Flurry>();
        /// <summary>
        /// Strike-through records. They are read only by TypeDetails, ExportTankDetails and
        /// CombineFights, just like the flurries.
        /// </summary>
        private List<StrikeThrough> StrikeThroughList = new List<StrikeThrough>();

        /// <summary>
        /// Parallel to OwnerList and CombinedNameList: entry i of all three lists describes the
        /// same pet. The lists are only appended together, in SetOwners and AddOwner, so their
        /// indexes stay aligned.
        /// </summary>
        public List<int> PetList = new List<int>();
        /// <summary>
        /// Owner id for the pet at the same index in PetList. An owner with several pets appears
        /// more than once, and GetPlayer uses the first match.
        /// </summary>
        public List<int> OwnerList = new List<int>();
        /// <summary>
        /// The combined id that GetPlayer returns for both the pet and the owner at this index.
        /// </summary>
        private List<int> CombinedNameList = new List<int>();
        /// <summary>
        /// One QuickDPS per raw combatant id. Players who hit the opponent get Add(hit, time)
        /// calls. Anyone the opponent hits gets the damage added to PCDamage.
        /// </summary>
        public List<QuickDPS> QDPS = new List<QuickDPS>();
        /// <summary>
        /// Same as QDPS, but damage dealt is keyed by GetPlayer's combined id so that pets and
        /// owners share one entry. SetOwners merges any entries left under raw pet or owner ids.
        /// </summary>
        public List<QuickDPS> QDPS_Pets = new List<QuickDPS>();

        public long FightNumber;
        /// <summary>
        /// Counts every record AddDamage accepts, including the opponent's own attacks and
        /// zero-damage misses.
        /// </summary>
        public long Hits = 0;
        /// <summary>
        /// Counts only records that dealt more than 0 damage to the opponent.
        /// </summary>
        public long PlayerHits = 0;
        public long MaxHit = 0;
        /// <summary>
        /// Sum of all positive damage dealt to the opponent. It is also the numerator of TotalDPS.
        /// </summary>
        public long Total = 0;
        /// <summary>
        /// Whole-number average: Total divided by Duration with integer division, recomputed on
        /// every accepted record.
        /// </summary>
        public long TotalDPS = 0;
        /// <summary>
        /// Sum of positive damage the opponent dealt to anyone.
        /// </summary>
        public long OpponentDamage = 0;
        /// <summary>
        /// Earliest and latest record times. Several reports walk every second from Start to End
        /// inclusive.
        /// </summary>
        public long Start = 0;
        public long End = 0;
        /// <summary>
        /// An inclusive span in seconds: a fight seen from second 100 to 104 has a Duration of 5.
        /// </summary>
        public long Duration = 0;
        public int Opponent;
        public string Player;
        public string Zone = "";

        /// <summary>
        /// Fights that CombineFights merged into this one. Each one adds itself to the target
        /// fight's list.
        /// </summary>
        public List<Fight> CombinedFightList = new List<Fight>();

        public PartyType Party = PartyType.Solo;

        public int Count { get; set; }

        /// <summary>
        /// The fight-start mode can reject a record only while DamageList is still empty. Once the
        /// first record is accepted, every later record is stored, and the totals and quick
        /// summaries are brought up to date.
        /// </summary>
        public void AddDamage(Damage dam)
        {
            // "First PC Damage" drops leading records made by the opponent. "First Player Damage"
            // drops leading records made by anyone other than MainScreen.PlayerNumber. "First
            // Damage" accepts everything. Any other value resets the global option to "First
            // Damage" and accepts the record.
            switch (Options.FightStartMode)
            {
                case "First PC Damage":
                    if (DamageList.Count == 0 && dam.Attacker == Opponent)
                        return;
                    break;
                case "First Player Damage":
                    if (DamageList.Count == 0 && dam.Attacker != MainScreen.PlayerNumber)
                        return;
                    break;
                case "First Damage":
                    break;
                default:
                    Options.FightStartMode = "First Damage";
                    break;
            }

            // The first accepted record sets Start. The next check lowers Start if an
            // earlier-timed record arrives later, so records do not have to come in time order.
            if (DamageList.Count == 0)
                Start = dam.Time;
            if (dam.Time < Start)
                Start = dam.Time;
            
            DamageList.Add(dam);
            Hits++;

            // Damage the opponent deals is credited to its victim's QDPS entry as PCDamage. If the
            // victim has no entry yet, one is created.
            if (dam.Attacker == Opponent && dam.Hit > 0)
            {
                OpponentDamage += dam.Hit;
                bool found = false;
                foreach (QuickDPS q in QDPS)
                {
                    if (q.player == dam.Opponent)
                    {
                        q.PCDamage += dam.Hit;
                        found = true;
                    }
                }
                if (!found)
                {
                    QDPS.Add(new QuickDPS(dam.Opponent));
                    // A newly created entry is always the last one in the list, so Count - 1
                    // addresses it.
                    QDPS[QDPS.Count - 1].PCDamage += dam.Hit;
                }
            }

            // Only damage landed on the opponent counts toward PlayerHits, Total and MaxHit and
            // the attacker's QDPS line. Zero-damage records are left out.
            if (dam.Opponent == Opponent && dam.Hit > 0)
            {
                PlayerHits++;
                Total += dam.Hit;

                if (dam.Hit > MaxHit)
                    MaxHit = dam.Hit;

                bool found = false;
                foreach (QuickDPS q in QDPS)
                {
                    if (q.player == dam.Attacker)
                    {
                        q.Add(dam.Hit, dam.Time);
                        found = true;
                    }
                }
                if (!found)
                {
                    QDPS.Add(new QuickDPS(dam.Attacker));
                    QDPS[QDPS.Count - 1].Add(dam.Hit, dam.Time);
                }

                // Folds a pet or owner into its combined id for the QDPS_Pets summary. An id with
                // no mapping is returned unchanged.
                int TruePlayer = GetPlayer(dam.Attacker, true);

                found = false;
                foreach (QuickDPS q in QDPS_Pets)
                {
                    if (q.player == TruePlayer)
                    {
                        q.Add(dam.Hit, dam.Time);
                        found = true;
                    }
                }
                if (!found)
                {
                    QDPS_Pets.Add(new QuickDPS(TruePlayer));
                    QDPS_Pets[QDPS_Pets.Count - 1].Add(dam.Hit, dam.Time);
                }
            }

            // Copies each victim's PCDamage from QDPS into the QDPS_Pets entry with the same id.
            // This runs after every record, so damage taken stays current in both summaries. A
            // combined id that has no QDPS twin keeps its old value.
            foreach (QuickDPS qdps in QDPS_Pets)
            {
                foreach (QuickDPS qdps2 in QDPS)
                {
                    if (qdps.player == qdps2.player)
                    {
                        qdps.PCDamage = qdps2.PCDamage;
                    }
                }
            }

            if (dam.Time > End)
                End = dam.Time;

            // Example: records at seconds 100 and 102 give Start 100, End 102 and Duration 3.
            Duration = End - Start + 1;

            // Integer division: a Total of 1000 over a Duration of 3 gives 333. The fraction is
            // lost.
            TotalDPS = Total / Duration;
        }

        /// <summary>
        /// Must be set before records are added, because AddDamage, like the reports, compares each
        /// record's ids against Opponent.
        /// </summary>
        public void SetOpponent(int Opp)
        {
            Opponent = Opp;
        }

        /// <summary>
        /// Every spell is kept. CasterList gains the caster id only if it is new, and stays sorted.
        /// </summary>
        public void AddSpell(Spell spl)
        {

            MasterSpellList.Add(spl);

            // Insertion into the sorted list: the new id goes before the first larger id. With [3,
            // 7], caster 5 is inserted at index 1, giving [3, 5, 7].
            if (!CasterList.Contains(spl.Caster))
            {
                for (int i = 0; i < CasterList.Count; i++)
                {
                    if (spl.Caster < CasterList[i])
                    {
                        CasterList.Insert(i, spl.Caster);
                        break;
                    }
                }
            }

            // Catches an id larger than every stored id, or an empty list: the loop above inserted
            // nothing, so the id is appended. With [3, 7], caster 9 gives [3, 7, 9].
            if (!CasterList.Contains(spl.Caster))
                CasterList.Add(spl.Caster);
        }

        /// <summary>
        /// Heals are stored without filtering. The heal reports, graphs and exports select them
        /// later by Caster or Target.
        /// </summary>
        public void AddHeal(Heal hl)
        {
            HealList.Add(hl);
        }

        public void AddFlurry(Flurry flurry)
        {
            FlurryList.Add(flurry);
        }

        public void AddStrikeThrough(StrikeThrough strikethrough)
        {
            StrikeThroughList.Add(strikethrough);
        }

        public void SetFight(long n)
        {
            FightNumber = n;
        }

        /// <summary>
        /// Takes three parallel lists of pets, owners and combined ids. A pet is recorded only if
        /// it already appears as attacker or target in some damage record. Pets already recorded
        /// keep their first mapping. The method then merges the QDPS_Pets entries.
        /// </summary>
        public void SetOwners(List<int> pets, List<int> owners, List<int> combinednames)
        {
            foreach (int p in pets)
            {
                if (!PetList.Contains(p))
                {
                    bool found = false;
                    foreach (Damage d in DamageList)
                        if (p == d.Attacker || p == d.Opponent)
                            found = true;
                    if (found)
                    {
                        PetList.Add(p);
                        // pets.IndexOf(p) finds the first occurrence, so if the input repeats a
                        // pet, the first owner and combined id listed for it are used.
                        OwnerList.Add(owners[pets.IndexOf(p)]);
                        CombinedNameList.Add(combinednames[pets.IndexOf(p)]);
                    }
                }
            }

            // Each pass merges at most one QDPS_Pets entry and then leaves both foreach loops at
            // once, because removing from a list that is being enumerated invalidates its
            // enumerator. The loop ends when a full pass finds no entry still held under a raw pet
            // or owner id.
            bool finished = false;
            while (!finished)
            {
                finished = true;
                foreach (QuickDPS q in QDPS_Pets)
                {
                    if (PetList.Contains(q.player) || OwnerList.Contains(q.player))
                    {
                        // Need to combine.
                        foreach (QuickDPS q2 in QDPS_Pets)
                        {
                            // Finds the entry already held under the combined id and folds the raw
                            // entry's damage and time span into it with Combine.
                            if (q2.player == GetPlayer(q.player, true))
                            {
                                q2.Combine(q.TotalDMG, q.Start, q.End);
                                QDPS_Pets.Remove(q);
                                finished = false;
                                break;
                            }
                        }
                        // Still true only if no combined entry was found. In that case one is
                        // created under the combined id and receives the raw entry's figures
                        // before the raw entry is removed.
                        if (finished)
                        {
                            QDPS_Pets.Add(new QuickDPS(GetPlayer(q.player,true)));
                            QDPS_Pets[QDPS_Pets.Count - 1].Combine(q.TotalDMG, q.Start, q.End);
                            QDPS_Pets.Remove(q);
                            finished = false;
                        }
                        
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Adds a single pet mapping under the same rule as SetOwners: the pet must appear in some
        /// damage record and must not be mapped already. Unlike SetOwners, it does not merge the
        /// QDPS_Pets entries. CombineFights uses it after copying damage, so copied pets pass the
        /// check.
        /// </summary>
        public void AddOwner(int pet, int owner, int combinedname)
        {
            if (!PetList.Contains(pet))
            {
                bool found = false;
                foreach (Damage d in DamageList)
                    if (pet == d.Attacker || pet == d.Opponent)
                        found = true;
                if (found)
                {
                    PetList.Add(pet);
                    OwnerList.Add(owner);
                    CombinedNameList.Add(combinedname);
                }
            }
        }

        /// <summary>
        /// Returns the distinct raw attacker ids of records aimed at the opponent, in order of
        /// first appearance. Attackers whose every record dealt 0 damage are included, and pets are
        /// not folded into their owners.
        /// </summary>
        public List<int> GetPlayers()
        {
            List<int> players = new List<int>();
            foreach (Damage d in DamageList)
                if (d.Opponent == Opponent && !players.Contains(d.Attacker))
                    players.Add(d.Attacker);
            return players;
        }

        /// <summary>
        /// With ShowPets set, a pet id or an owner id is mapped to its combined id, and a pet match
        /// is checked first. Example: PetList [51], OwnerList [12], CombinedNameList [90] gives
        /// GetPlayer(51, true) = 90 and GetPlayer(12, true) = 90. GetPlayer(12, false) stays 12.
        /// </summary>
        public int GetPlayer(int player, bool ShowPets)
        {
            if (ShowPets)
            {
                if (PetList.Contains(player))
                    player = CombinedNameList[PetList.IndexOf(player)];
                else if (OwnerList.Contains(player))
                    player = CombinedNameList[OwnerList.IndexOf(player)];
            }
            return player;
        }

        /// <summary>
        /// Builds exactly the same list as GetPlayers, using the same filter and order.
        /// </summary>
        public List<int> GetAttackers()
        {
            List<int> players = new List<int>();
            foreach (Damage d in DamageList)
                if (d.Opponent == Opponent && !players.Contains(d.Attacker))
                    players.Add(d.Attacker);
            return players;
        }

        /// <summary>
        /// Builds the main per-combatant summary. The first pass accumulates damage dealt into one
        /// DPSLine per folded id, plus a total row with id 0. The second pass adds the damage each
        /// row received. The rows are then emitted in descending order of damage dealt.
        /// </summary>
        public List<ListViewItem> UpdateListView(bool ShowPets)
        {
            ListViewItem item;
            List<ListViewItem> items = new List<ListViewItem>();
            List<DPSLine> dpsList = new List<DPSLine>();
            float total = 0;
            float percentage = 0;

            // The row with Attacker 0 is created first and so stays at index 0. The lookup loop
            // below breaks on a match, so this row must come first or it would miss some updates.
            dpsList.Add(new DPSLine(0, Start, Duration));

            foreach (Damage d in DamageList)
            {
                bool found = false;
                // Player
                if (GetPlayer(d.Attacker, ShowPets) != Opponent)
                {
                    // Any record whose folded attacker is not the opponent counts toward the grand
                    // total, whatever its target was.
                    total += d.Hit;
                    foreach (DPSLine dp in dpsList)
                    {
                        // The id-0 row receives every player hit. Because there is no break here,
                        // the loop goes on to find the attacker's own row.
                        if (dp.Attacker == 0) // Total Player DPS Hack
                        {
                            dp.Update(d.Hit, d.Time);
                        }
                        else if (GetPlayer(d.Attacker, ShowPets) == dp.Attacker)
                        {
                            found = true;
                            dp.Update(d.Hit, d.Time);
                            break;
                        }
                    }
                    // An attacker seen for the first time gets a row that starts at this record's
                    // time, and the first hit is applied to it at once.
                    if (!found)
                    {
                        DPSLine dp = new DPSLine(GetPlayer(d.Attacker, ShowPets), d.Time, Duration);
                        dp.Update(d.Hit, d.Time);
                        dpsList.Add(dp);
                    }
                }
                else
                {
                    // When the opponent is the attacker, the victim still gets a row, with no
                    // damage dealt, so players who only took damage appear in the list.
                    foreach (DPSLine dp in dpsList)
                        if (GetPlayer(d.Opponent, ShowPets) == dp.Attacker)
                            found = true;
                    if (!found)
                    {
                        DPSLine dp = new DPSLine(GetPlayer(d.Opponent, ShowPets), d.Time, Duration);
                        dpsList.Add(dp);
                    }
                }
            }

            // Damage taken: each row whose id matches the record's folded target receives the hit.
            // The id-0 row collects everything the opponent dealt, matched here on the raw
            // attacker id.
            foreach (Damage d in DamageList)
            {
                foreach (DPSLine dp in dpsList)
                {
                    if (GetPlayer(d.Opponent, ShowPets) == dp.Attacker || (dp.Attacker == 0 && d.Attacker == Opponent))
                    {
                        dp.AddDamage(d.Hit, d.Time);
                    }
                }
            }
            // Selection sort: each pass finds the row with the largest Damage, emits it and
            // removes it. On equal damage the earlier row wins. The placeholder DPSLine is always
            // replaced on the first pass, because the list is not empty.
            while (dpsList.Count > 0)
            {
                DPSLine dp = new DPSLine(-2, 1, 1);
                int count = 1;
                foreach (DPSLine dp2 in dpsList)
                {
                    if (count == 1)
                        dp = dp2;
                    else if (dp.Damage < dp2.Damage)
                        dp = dp2;
                    count++;
                }

                // Share of the grand total, rounded to two decimals. For example, 500 out of 2000
                // shows as 25%.
                percentage = dp.Damage;
                if (total > 0)
                    percentage = (float)System.Math.Round(percentage / total * 100, 2);

                // Column order: id, damage, percent, duration, DPS, ADPS, hits, max, average, Dmg
                // and NPCDPS. These must stay in step with the list view's columns.
                item = new ListViewItem(dp.Attacker.ToString(), 0);
                item.SubItems.Add(dp.Damage.ToString());
                item.SubItems.Add(percentage.ToString() + "%");
                item.SubItems.Add(dp.Duration.ToString());
                item.SubItems.Add(dp.DPS.ToString());
                item.SubItems.Add(dp.ADPS.ToString());
                item.SubItems.Add(dp.Hits.ToString());
                item.SubItems.Add(dp.Max.ToString());
                item.SubItems.Add(dp.Avg.ToString());
                item.SubItems.Add(dp.Dmg.ToString());
                item.SubItems.Add(dp.NPCDPS.ToString());
                items.Add(item);
                dpsList.Remove(dp);
            }
            return items;
        }

        /// <summary>
        /// With AttackerNumber 0 the table covers every record aimed at the opponent. Otherwise it
        /// covers records made by that attacker. Rows are built into statsList at fixed positions,
        /// where later rows read earlier rows by index, and are then reordered into the returned
        /// list. Attempts-per-second rows follow at the end.
        /// </summary>
        public List<ListViewItem> TypeDetails(int AttackerNumber)
        {
            ListViewItem item;
            List<ListViewItem> items = new List<ListViewItem>();

            List<ListViewItem> statsList = new List<ListViewItem>();
            List<AttackType> attackTypeStat = new List<AttackType>();
            List<long> attackDMG = new List<long>();

            long AttackDamage = 0;
            int elements = 0;

            float percentage = 0;

            long extremeHit = 0;

            long damageStart = 0;
            long damageEnd = 0;

            long flurrycount = 0;
            long strikethroughcount = 0;

            int attempt = 0;
            bool nonZero = false;

            List<AttackType> AttackTypeList = new List<AttackType>();
            List<AttemptCount> attemptList = new List<AttemptCount>();

            // Finds the first and last second of the selected records, with 0 meaning "not set
            // yet". The DPS and flurry rates later divide by this inclusive span.
            foreach (Damage dam in DamageList)
            {
                if (AttackerNumber == 0 && dam.Opponent == Opponent)
                {
                    if (damageStart == 0)
                    {
                        damageStart = dam.Time;
                        damageEnd = dam.Time;
                    }
                    else if (dam.Time < damageStart)
                        damageStart = dam.Time;
                    else if (dam.Time > damageEnd)
                        damageEnd = dam.Time;
                }
                else
                {
                    if (dam.Attacker == AttackerNumber)
                    {
                        if (damageStart == 0)
                        {
                            damageStart = dam.Time;
                            damageEnd = dam.Time;
                        }
                        else if (dam.Time < damageStart)
                            damageStart = dam.Time;
                        else if (dam.Time > damageEnd)
                            damageEnd = dam.Time;
                    }
                }
            }

            // Distinct attack types of the selected records, in order of first appearance.
            foreach (Damage d in DamageList)
            {
                if (AttackerNumber == 0 && d.Opponent == Opponent)
                {
                    if (!AttackTypeList.Contains(d.Type))
                        AttackTypeList.Add(d.Type);
                }
                else
                {
                    if (d.Attacker == AttackerNumber)
                        if (!AttackTypeList.Contains(d.Type))
                            AttackTypeList.Add(d.Type);
                }
            }

            // attackDMG is parallel to AttackTypeList, with one running sum per type, and starts
            // at zero.
            foreach (AttackType at in AttackTypeList)
                attackDMG.Add(0);

            foreach (Damage d in DamageList)
            {
                if (AttackerNumber == 0 && d.Opponent == Opponent)
                    attackDMG[AttackTypeList.IndexOf(d.Type)] += d.Hit;
                else
                    if (d.Attacker == AttackerNumber)
                    attackDMG[AttackTypeList.IndexOf(d.Type)] += d.Hit;
            }

            // Moves types into attackTypeStat in descending order of damage. IndexOf finds the
            // first equal value and Remove deletes the first equal value, so the two parallel
            // lists stay aligned even when sums tie. With Slash 300 and DoT 900, DoT comes first.
            while(attackDMG.Count > 0)
            {
                AttackDamage = 0;
                foreach (long d in attackDMG)
                    if (AttackDamage == 0 || AttackDamage < d)
                        AttackDamage = d;
                attackTypeStat.Add(AttackTypeList[attackDMG.IndexOf(AttackDamage)]);
                AttackTypeList.Remove(AttackTypeList[attackDMG.IndexOf(AttackDamage)]);
                attackDMG.Remove(AttackDamage);
            }

            // Total Column
            item = new ListViewItem("Statistic", 0);
            // Header cells also act as keys: every later row compares dam.Type.ToString() with
            // this text. "Total" matches any type, and column 1 is always the Total column.
            item.SubItems.Add("Total");
            foreach (AttackType at in attackTypeStat)
                item.SubItems.Add(at.ToString());
            statsList.Add(item);

            // Damage Row
            item = new ListViewItem("Damage", 0);
            // statsList[1]: damage per column. The later rows are placed at fixed indexes: 2 to 4
            // damage by crit kind, 9 to 12 hit counts, 21 attempts, 22 to 26 defence outcomes, 29
            // DPS, 30 and 31 flurries, 32 to 37 max and min hits, 38 strike-throughs. Inserting a
            // row shifts every index read below.
            for (int i = 1; i < statsList[0].SubItems.Count ; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if ((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total"))
                            AttackDamage += dam.Hit;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if ((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total"))
                                AttackDamage += dam.Hit;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // Normal damage row
            item = new ListViewItem("Normal damage", 0);
            // statsList[2]: damage from records whose Crit is Normal. Defence outcome is not
            // checked here.
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Normal)
                            AttackDamage += dam.Hit;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Normal)
                                AttackDamage += dam.Hit;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // Critical damage row
            item = new ListViewItem("Critical damage", 0);
            // statsList[3]: damage from Critical records.
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Critical)
                            AttackDamage += dam.Hit;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Critical)
                                AttackDamage += dam.Hit;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // Crippling row
            item = new ListViewItem("Crippling damage", 0);
            // statsList[4]: damage from Crippling records.
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Crippling)
                            AttackDamage += dam.Hit;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Crippling)
                                AttackDamage += dam.Hit;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // % dmg by type
            item = new ListViewItem("% dmg by type", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Share of the Total column, to one decimal place: the ratio is scaled by 1000,
                // 0.5 is added, the result is truncated and then divided by 10. For 250 out of
                // 800: 312.5 + 0.5 = 313, shown as 31.3%. The inputs are parsed back from cell
                // text, so the rows above must hold plain integers.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[1].SubItems[i].Text) / System.Convert.ToInt64(statsList[1].SubItems[1].Text));
                percentage /= 10;
                // A result of zero or below is shown as a literal "0%".
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // % dmg as normal
            item = new ListViewItem("% dmg as normal", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Within the same column, normal damage divided by that column's total damage.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[2].SubItems[i].Text) / System.Convert.ToInt64(statsList[1].SubItems[i].Text));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // % dmg as critical
            item = new ListViewItem("% dmg as critical", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Critical damage divided by the column's damage, with the same one-decimal
                // rounding.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[3].SubItems[i].Text) / System.Convert.ToInt64(statsList[1].SubItems[i].Text));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // % dmg as crippling
            item = new ListViewItem("% dmg as crippling", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Crippling damage divided by the column's damage.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[4].SubItems[i].Text) / System.Convert.ToInt64(statsList[1].SubItems[i].Text));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // Total Hits
            item = new ListViewItem("Total hits", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                elements = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        // statsList[9] counts records whose Defense is Hit, including hits that
                        // dealt 0 damage. It is the base for the hit percentages, averages and
                        // accuracy rows.
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Hit)
                            elements++;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Hit)
                                elements++;
                    }
                }
                item.SubItems.Add(elements.ToString());
            }
            statsList.Add(item);

            // Normal Hits
            item = new ListViewItem("Normal hits", 0);
            // statsList[10]: Normal records that landed. Rows 11 and 12 apply the same filter for
            // Critical and Crippling.
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                elements = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Normal && dam.Defense == DefenseType.Hit)
                            elements++;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Normal && dam.Defense == DefenseType.Hit)
                                elements++;
                    }
                }
                item.SubItems.Add(elements.ToString());
            }
            statsList.Add(item);

            // Critical Hits
            item = new ListViewItem("Critical hits", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                elements = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Critical && dam.Defense == DefenseType.Hit)
                            elements++;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Critical && dam.Defense == DefenseType.Hit)
                                elements++;
                    }
                }
                item.SubItems.Add(elements.ToString());
            }
            statsList.Add(item);

            // Crippling Hits
            item = new ListViewItem("Crippling hits", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                elements = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Crippling && dam.Defense == DefenseType.Hit)
                            elements++;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Crippling && dam.Defense == DefenseType.Hit)
                                elements++;
                    }
                }
                item.SubItems.Add(elements.ToString());
            }
            statsList.Add(item);

            // % Hits by type
            item = new ListViewItem("% hits by type", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Each column's landed hits as a share of the Total column's landed hits.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[9].SubItems[i].Text) / System.Convert.ToInt64(statsList[9].SubItems[1].Text));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // % Hits as Normal
            item = new ListViewItem("% hits as normal", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Within a column, normal landed hits divided by all landed hits.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[10].SubItems[i].Text) / System.Convert.ToInt64(statsList[9].SubItems[i].Text));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // % Hits as Critical
            item = new ListViewItem("% hits as critical", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Within a column, critical landed hits divided by all landed hits.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[11].SubItems[i].Text) / System.Convert.ToInt64(statsList[9].SubItems[i].Text));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // % Hits as Crippling
            item = new ListViewItem("% hits as crippling", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Within a column, crippling landed hits divided by all landed hits.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[12].SubItems[i].Text) / System.Convert.ToInt64(statsList[9].SubItems[i].Text));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // Average hit
            item = new ListViewItem("Average hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // The guard only checks the damage cell. The average is damage divided by landed
                // hits, truncated: 1000 over 3 hits shows 333.
                if (System.Convert.ToInt64(statsList[1].SubItems[i].Text) > 0)
                {
                    percentage = (int)((float)System.Convert.ToInt64(statsList[1].SubItems[i].Text) / (float)System.Convert.ToInt64(statsList[9].SubItems[i].Text));
                    item.SubItems.Add(percentage.ToString());
                }
                else
                    item.SubItems.Add("0");
            }
            statsList.Add(item);

            // Average Normal hit
            item = new ListViewItem("Average normal hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                if (System.Convert.ToInt64(statsList[2].SubItems[i].Text) > 0)
                {
                    // Normal damage divided by normal landed hits, truncated to a whole number.
                    percentage = (int)((float)System.Convert.ToInt64(statsList[2].SubItems[i].Text) / (float)System.Convert.ToInt64(statsList[10].SubItems[i].Text));
                    item.SubItems.Add(percentage.ToString());
                }
                else
                    item.SubItems.Add("0");
            }
            statsList.Add(item);

            // Average Critical hit
            item = new ListViewItem("Average critical hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                if (System.Convert.ToInt64(statsList[3].SubItems[i].Text) > 0)
                {
                    // Critical damage divided by critical landed hits.
                    percentage = (int)((float)System.Convert.ToInt64(statsList[3].SubItems[i].Text) / (float)System.Convert.ToInt64(statsList[11].SubItems[i].Text));
                    item.SubItems.Add(percentage.ToString());
                }
                else
                    item.SubItems.Add("0");
            }
            statsList.Add(item);

            // Average Crippling hit
            item = new ListViewItem("Average crippling hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                if (System.Convert.ToInt64(statsList[4].SubItems[i].Text) > 0)
                {
                    // Crippling damage divided by crippling landed hits.
                    percentage = (int)((float)System.Convert.ToInt64(statsList[4].SubItems[i].Text) / (float)System.Convert.ToInt64(statsList[12].SubItems[i].Text));
                    item.SubItems.Add(percentage.ToString());
                }
                else
                    item.SubItems.Add("0");
            }
            statsList.Add(item);

            // Total Attempts (HIT + MISS + DODGE...)
            item = new ListViewItem("Total attempts", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        // statsList[21] counts every selected record whatever its outcome.
                        // AttackDamage is reused here as a plain counter.
                        if ((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total"))
                            AttackDamage += 1;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if ((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total"))
                                AttackDamage += 1;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // Missed
            item = new ListViewItem("Missed", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        // statsList[22] to [26] count records by Defense outcome: Miss, Dodge,
                        // Parry, Block and Riposte, in that order.
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Miss)
                            AttackDamage += 1;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Miss)
                                AttackDamage += 1;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // Dodge
            item = new ListViewItem("Dodged", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Dodge)
                            AttackDamage += 1;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Dodge)
                                AttackDamage += 1;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // Parried
            item = new ListViewItem("Parried", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Parry)
                            AttackDamage += 1;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Parry)
                                AttackDamage += 1;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // Blocked
            item = new ListViewItem("Blocked", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Block)
                            AttackDamage += 1;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Block)
                                AttackDamage += 1;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // Riposted
            item = new ListViewItem("Riposted", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                AttackDamage = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Riposte)
                            AttackDamage += 1;
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Defense == DefenseType.Riposte)
                                AttackDamage += 1;
                    }
                }
                item.SubItems.Add(AttackDamage.ToString());
            }
            statsList.Add(item);

            // % Accuracy vs miss
            item = new ListViewItem("% Accuracy (vs Miss)", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Landed hits divided by landed hits plus misses; other defences are ignored. 90
                // hits and 10 misses give 90%.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[9].SubItems[i].Text) / (System.Convert.ToInt64(statsList[9].SubItems[i].Text) + System.Convert.ToInt64(statsList[22].SubItems[i].Text)));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);


            // % Accuracy vs all defenses
            item = new ListViewItem("% Hit (vs Miss + Evade)", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Landed hits divided by all attempts, so every defence outcome lowers the figure.
                percentage = (int)(0.5 + 1000f * System.Convert.ToInt64(statsList[9].SubItems[i].Text) / System.Convert.ToInt64(statsList[21].SubItems[i].Text));
                percentage /= 10;
                if (percentage > 0)
                    item.SubItems.Add(percentage.ToString() + "%");
                else
                    item.SubItems.Add("0%");
            }
            statsList.Add(item);

            // DPS Row
            item = new ListViewItem("DPS by type", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // One decimal place: damage times 10 over the attacker's whole active span,
                // rounded and then divided by 10. For example, 1234 over 10 seconds gives 123.4.
                // Every type column uses the same span, not the span of that type alone.
                if (System.Convert.ToInt64(statsList[1].SubItems[i].Text) > 0)
                {
                    // Calculate DPS to 1 decimal place (* 10 first).
                    percentage = (int)(0.5 + 10f * System.Convert.ToInt64(statsList[1].SubItems[i].Text) / (damageEnd - damageStart + 1));
                    percentage /= 10;

                    item.SubItems.Add(percentage.ToString());
                }
                else
                    item.SubItems.Add("0");
            }
            statsList.Add(item);

            // Total Flurries
            foreach (Flurry f in FlurryList)
            {
                // With AttackerNumber 0, flurries against the opponent are counted. Otherwise
                // flurries by that attacker are counted, whatever their target.
                if (AttackerNumber == f.Attacker || (AttackerNumber == 0 && f.Opponent == Opponent))
                    flurrycount++;
            }

            item = new ListViewItem("Total Flurries", 0);
            // The flurry count fills only the Total column.
            item.SubItems.Add(flurrycount.ToString());
            // Blank cells pad the row to the header's width, so every row has the same column
            // count.
            for (int i = 2; i < statsList[0].SubItems.Count; i++)
                item.SubItems.Add("");
            statsList.Add(item);

            // Flurries per minute
            item = new ListViewItem("Flurries per minute", 0);
            // Per minute to one decimal place: 600 times the count over the span, truncated and
            // then divided by 10. Three flurries in 120 seconds give 15.5, truncated to 15, shown
            // as 1.5.
            percentage = (int)(0.5 + 600f * flurrycount / (damageEnd - damageStart + 1));
            percentage /= 10;

            item.SubItems.Add(percentage.ToString());   
            for (int i = 2; i < statsList[0].SubItems.Count; i++)
                item.SubItems.Add("");
            statsList.Add(item);

            // Max Normal hit
            item = new ListViewItem("Max normal hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // Largest Normal hit per column; 0 remains if there was none. The next two rows
                // repeat this for Critical and Crippling.
                extremeHit = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Normal)
                        {
                            if (dam.Hit > extremeHit)
                                extremeHit = dam.Hit;
                        }
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Normal)
                                if (dam.Hit > extremeHit)
                                    extremeHit = dam.Hit;
                    }
                }
                item.SubItems.Add(extremeHit.ToString());
            }
            statsList.Add(item);

            // Max Critical hit
            item = new ListViewItem("Max critical hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                extremeHit = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Critical)
                        {
                            if (dam.Hit > extremeHit)
                                extremeHit = dam.Hit;
                        }
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Critical)
                                if (dam.Hit > extremeHit)
                                    extremeHit = dam.Hit;
                    }
                }

                item.SubItems.Add(extremeHit.ToString());
            }
            statsList.Add(item);

            // Max Crippling hit
            item = new ListViewItem("Max crippling hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                extremeHit = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Crippling)
                        {
                            if (dam.Hit > extremeHit)
                                extremeHit = dam.Hit;
                        }
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Crippling)
                                if (dam.Hit > extremeHit)
                                    extremeHit = dam.Hit;
                    }
                }
                item.SubItems.Add(extremeHit.ToString());
            }
            statsList.Add(item);

            // Min Normal hit
            item = new ListViewItem("Min normal hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                // 0 means "none found yet", and zero-damage records are skipped. A column with no
                // positive hit of this kind therefore shows 0.
                extremeHit = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Normal && dam.Hit > 0)
                        {
                            if (dam.Hit < extremeHit || extremeHit == 0)
                                extremeHit = dam.Hit;
                        }
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Normal && dam.Hit > 0)
                                if (dam.Hit < extremeHit || extremeHit == 0)
                                    extremeHit = dam.Hit;
                    }
                }
                item.SubItems.Add(extremeHit.ToString());
            }
            statsList.Add(item);

            // Min Critical hit
            item = new ListViewItem("Min critical hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                extremeHit = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Critical && dam.Hit > 0)
                        {
                            if (dam.Hit < extremeHit || extremeHit == 0)
                                extremeHit = dam.Hit;
                        }
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Critical && dam.Hit > 0)
                                if (dam.Hit < extremeHit || extremeHit == 0)
                                    extremeHit = dam.Hit;
                    }
                }

                item.SubItems.Add(extremeHit.ToString());
            }
            statsList.Add(item);

            // Min Crippling hit
            item = new ListViewItem("Min crippling hit", 0);
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                extremeHit = 0;
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Crippling && dam.Hit > 0)
                        {
                            if (dam.Hit < extremeHit || extremeHit == 0)
                                extremeHit = dam.Hit;
                        }
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")) && dam.Crit == CriticalType.Crippling && dam.Hit > 0)
                                if (dam.Hit < extremeHit || extremeHit == 0)
                                    extremeHit = dam.Hit;
                    }
                }
                item.SubItems.Add(extremeHit.ToString());
            }
            statsList.Add(item);

            // Total Strike Throughs
            foreach (StrikeThrough st in StrikeThroughList)
            {
                // Counted under the same rule as flurries, and likewise shown only in the Total
                // column.
                if (AttackerNumber == st.Attacker || (AttackerNumber == 0 && st.Opponent == Opponent))
                    strikethroughcount++;
            }

            item = new ListViewItem("Total Strike Throughs", 0);
            item.SubItems.Add(strikethroughcount.ToString());
            for (int i = 2; i < statsList[0].SubItems.Count; i++)
                item.SubItems.Add("");
            statsList.Add(item);

            // The returned order differs from the build order. It runs: header, damage, DPS,
            // damage by crit kind, flurry and strike-through rows, then the attempt and defence
            // rows, the damage shares, the hit counts and shares, the averages, and the max and
            // min hits. BackColor is set on the same ListViewItem objects that statsList holds.
            items.Add(statsList[0]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[1]);
            items.Add(statsList[29]); // Total DPS
            items.Add(statsList[2]);
            items.Add(statsList[3]);
            items.Add(statsList[4]);
            items.Add(statsList[30]);
            items.Add(statsList[31]);
            items.Add(statsList[38]);
            items.Add(statsList[21]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[22]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[23]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[24]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[25]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[26]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[27]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[28]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[5]);
            items.Add(statsList[6]);
            items.Add(statsList[7]);
            items.Add(statsList[8]);
            items.Add(statsList[9]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[10]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[11]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[12]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[13]);
            items.Add(statsList[14]);
            items.Add(statsList[15]);
            items.Add(statsList[16]);
            items.Add(statsList[17]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[18]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[19]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[20]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[32]);
            items.Add(statsList[33]);
            items.Add(statsList[34]);
            items.Add(statsList[35]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[36]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            items.Add(statsList[37]);
            items[items.Count - 1].BackColor = System.Drawing.Color.Moccasin;
                        
            // One AttemptCount per column, Total included, fed with the time of every matching
            // record whatever its outcome.
            for (int i = 1; i < statsList[0].SubItems.Count; i++)
            {
                attemptList.Add(new AttemptCount());
                foreach (Damage dam in DamageList)
                {
                    if (AttackerNumber == 0 && dam.Opponent == Opponent)
                    {
                        if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")))
                            attemptList[attemptList.Count -1].Add(dam.Time);
                    }
                    else
                    {
                        if (dam.Attacker == AttackerNumber)
                            if (((dam.Type.ToString() == statsList[0].SubItems[i].Text) || (statsList[0].SubItems[i].Text == "Total")))
                                attemptList[attemptList.Count - 1].Add(dam.Time);
                    }
                }
            }

            // Emits rows for 1, 2, 3 and more attempts per second. The loop runs until the Total
            // column's GetCount() returns 0, so it depends on Pop lowering that count.
            attempt = 1;
            while (attemptList[0].GetCount() > 0)
            {
                nonZero = false;
                if (attempt == 1)
                    item = new ListViewItem(attempt.ToString() + " attempt per sec", 0);
                else
                    item = new ListViewItem(attempt.ToString() + " attempts per sec", 0);
                for (int i = 0; i < attemptList.Count; i++)
                {
                    item.SubItems.Add(attemptList[i].Pop(attempt).ToString());
                    // A row whose cells are all "0" is dropped, but the rate still advances.
                    nonZero = nonZero || ((item.SubItems[item.SubItems.Count - 1].Text != "0"));
                }
                if (nonZero)
                    items.Add(item);
                attempt++;
            }

            return items;
        }
        /// <summary>
        /// Unlike TypeDetails, only records from AttackerNumber against the opponent count; 0 is
        /// not a wildcard here. Index 0 of every parallel list is the Total column. Each new attack
        /// type adds one slot to all of the lists at once, so their indexes stay aligned with
        /// statAttackType.
        /// </summary>
        public List<ListViewItem> TypeDetailsNew(int AttackerNumber)
        {
            List<ListViewItem> items = new List<ListViewItem>();

            List<AttackType> statAttackType = new List<AttackType>();
            statAttackType.Add(AttackType.Total);

            List<long> statDMG = new List<long>();
            statDMG.Add(0);

            List<long> statNormal = new List<long>();
            statNormal.Add(0);

            List<long> statCritical = new List<long>();
            statCritical.Add(0);

            List<long> statCrippling = new List<long>();
            statCrippling.Add(0);

            List<int> statNormalCount = new List<int>();
            statNormalCount.Add(0);

            List<int> statCriticalCount = new List<int>();
            statCriticalCount.Add(0);

            List<int> statCripplingCount = new List<int>();
            statCripplingCount.Add(0);

            long damageStart = 0;
            long damageEnd = 0;

            foreach (Damage d in DamageList)
            {
                if (d.Attacker == AttackerNumber && d.Opponent == Opponent)
                {
                    if (damageStart == 0)
                    {
                        damageStart = d.Time;
                        damageEnd = d.Time;
                    }
                    else if (d.Time < damageStart)
                        damageStart = d.Time;
                    else if (d.Time > damageEnd)
                        damageEnd = d.Time;

                    if (!statAttackType.Contains(d.Type))
                    {
                        statAttackType.Add(d.Type);
                        // The first record of a new type seeds its damage sum directly. The else
                        // branch adds to an existing slot, and the running total is updated for
                        // both cases.
                        statDMG.Add(d.Hit);
                        statNormal.Add(0);
                        statCritical.Add(0);
                        statCrippling.Add(0);
                        statNormalCount.Add(0);
                        statCriticalCount.Add(0);
                        statCripplingCount.Add(0);
                    }
                    else
                    {
                        statDMG[statAttackType.IndexOf(d.Type)] += d.Hit;
                    }

                    // Total
                    statDMG[0] += d.Hit;

                    // Only the three named crit kinds feed the crit rows. Any other value counts
                    // toward damage only.
                    switch (d.Crit)
                    {
                        case CriticalType.Normal:
                            statNormal[statAttackType.IndexOf(d.Type)] += d.Hit;
                            statNormal[0] += d.Hit;
                            statNormalCount[statAttackType.IndexOf(d.Type)] += 1;
                            statNormalCount[0] += 1;
                            break;
                        case CriticalType.Critical:
                            statCritical[statAttackType.IndexOf(d.Type)] += d.Hit;
                            statCritical[0] += d.Hit;
                            statCriticalCount[statAttackType.IndexOf(d.Type)] += 1;
                            statCriticalCount[0] += 1;
                            break;
                        case CriticalType.Crippling:
                            statCrippling[statAttackType.IndexOf(d.Type)] += d.Hit;
                            statCrippling[0] += d.Hit;
                            statCripplingCount[statAttackType.IndexOf(d.Type)] += 1;
                            statCripplingCount[0] += 1;
                            break;
                        default:
                            break;
                    }

                }
            }

            items.Add(new ListViewItem("Statistic", 0));
            foreach (AttackType at in statAttackType)
                items[0].SubItems.Add(at.ToString());
            // Row order follows the build order. Each row has one cell per entry in
            // statAttackType, matching the header.
            AddStatRow(items, "Damage", statDMG);
            AddStatRow(items, "Normal damage", statNormal);
            AddStatRow(items, "Critical damage", statCritical);
            AddStatRow(items, "Crippling damage", statCrippling);
            AddStatRow(items, "Normal hits", statNormalCount.ConvertAll(c => (long)c));
            AddStatRow(items, "Critical hits", statCriticalCount.ConvertAll(c => (long)c));
            AddStatRow(items, "Crippling hits", statCripplingCount.ConvertAll(c => (long)c));

            return items;
        }

        /// <summary>
        /// Adds a row labelled label, then one cell per value in list order. The caller must pass
        /// as many values as the header has columns.
        /// </summary>
        private static void AddStatRow(List<ListViewItem> items, string label, List<long> values)
        {
            items.Add(new ListViewItem(label, 0));
            foreach (long v in values)
                items[items.Count - 1].SubItems.Add(v.ToString());
        }

        /// <summary>
        /// Summarises DoT ticks on the opponent, with one row per attacker and a total row at index
        /// 0. For each row, lHighDoTList holds the first tick time, lLastDoTList the last tick
        /// time, lLowDoTList the smallest value and lFirstDoTList the largest value. For the total
        /// row, the smallest and largest values are per-second sums rather than single ticks.
        /// </summary>
        public List<ListViewItem> AllDoTDetails(int AttackerNumber)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            List<ListViewItem> items2 = new List<ListViewItem>();
            List<int> iDoTList = new List<int>();
            iDoTList.Add(0);
            List<long> lHighDoTList = new List<long>();
            lHighDoTList.Add(0);
            List<long> lLowDoTList = new List<long>();
            lLowDoTList.Add(0);
            List<long> lFirstDoTList = new List<long>();
            lFirstDoTList.Add(0);
            List<long> lLastDoTList = new List<long>();
            lLastDoTList.Add(0);
            List<long> lTotalDoTList = new List<long>();
            lTotalDoTList.Add(0);
            List<int> iTickCountList = new List<int>();
            iTickCountList.Add(0);

            long lStartTime = 0;
            long lEndTime = 0;
            long lTotalDmg = 0;
            long lDuration = 0;

            long lSecTotal = 0;
            long lSecRecord = 0;

            foreach (Damage d in DamageList)
            {
                if (d.Opponent == Opponent)
                {
                    // The fight window covers every record against the opponent, not only DoTs.
                    // The DPS column divides by this span.
                    if (lStartTime == 0)
                    {
                        lStartTime = d.Time;
                        lEndTime = d.Time;
                    }
                    else if (d.Time < lStartTime)
                        lStartTime = d.Time;
                    else if (d.Time > lEndTime)
                        lEndTime = d.Time;
                    // All damage against the opponent, used as the base of the "% Total" column.
                    lTotalDmg += d.Hit;

                    if (d.Type == AttackType.DoT && !iDoTList.Contains(d.Attacker))
                    {
                        // A new DoT attacker's smallest and largest tick both start at its first
                        // hit, and its first and last times both start at its first time.
                        iDoTList.Add(d.Attacker);
                        lHighDoTList.Add(d.Time);
                        lLastDoTList.Add(d.Time);
                        lLowDoTList.Add(d.Hit);
                        lFirstDoTList.Add(d.Hit);
                        lTotalDoTList.Add(0);
                        iTickCountList.Add(0);
                    }

                    if (d.Type == AttackType.DoT)
                    {
                        iTickCountList[0] += 1;
                        if (lHighDoTList[0] == 0)
                            lHighDoTList[0] = d.Time;
                        else if (d.Time < lHighDoTList[0])
                            lHighDoTList[0] = d.Time;
                        // The total row's first and last tick times span every attacker's DoTs.
                        if (d.Time > lLastDoTList[0])
                            lLastDoTList[0] = d.Time;

                        // Calculate DoTs per second
                        if (lSecRecord == 0 || d.Time == lSecRecord)
                            lSecTotal += d.Hit;

                        // Per-second sums for the total row: ticks with the same time are added
                        // together. When the time moves on, the running sum updates the total
                        // row's smallest and largest values and restarts from this tick. With 200
                        // and 300 at second 10, then 250 at second 16, the sum of 500 is compared
                        // before the restart.
                        if (d.Time > lSecRecord)
                        {
                            if (lLowDoTList[0] == 0 || lSecTotal < lLowDoTList[0])
                                lLowDoTList[0] = lSecTotal;
                            if (lFirstDoTList[0] == 0 || lSecTotal > lFirstDoTList[0])
                                lFirstDoTList[0] = lSecTotal;
                            lSecTotal = 0;
                            lSecTotal += d.Hit;
                        }
                            


                        // Remembers this tick's second so that the next tick can tell whether it
                        // falls in the same second. This depends on DamageList being in time
                        // order.
                        lSecRecord = d.Time;

                        lTotalDoTList[0] += d.Hit;
                        lTotalDoTList[iDoTList.IndexOf(d.Attacker)] += d.Hit;
                        lLastDoTList[iDoTList.IndexOf(d.Attacker)] = d.Time;
                        iTickCountList[iDoTList.IndexOf(d.Attacker)] += 1;
                        if (d.Hit < lLowDoTList[iDoTList.IndexOf(d.Attacker)])
                            lLowDoTList[iDoTList.IndexOf(d.Attacker)] = d.Hit;
                        if (d.Hit > lFirstDoTList[iDoTList.IndexOf(d.Attacker)])
                            lFirstDoTList[iDoTList.IndexOf(d.Attacker)] = d.Hit;
                    }
                    
                    // Runs after every record against the opponent, so the last second's sum also
                    // reaches the total row's smallest and largest values.
                    if(lLowDoTList[0] == 0 || lSecTotal < lLowDoTList[0])
                        lLowDoTList[0] = lSecTotal;
                    if (lFirstDoTList[0] == 0 || lSecTotal > lFirstDoTList[0])
                        lFirstDoTList[0] = lSecTotal;
                }
            }

            lDuration = lEndTime - lStartTime + 1;

            // Only the total slot exists, meaning no DoT was seen, so the method returns an empty
            // list.
            if (iDoTList.Count == 1)
                return items;

            // The header has eleven named columns and a trailing blank cell. Each data row below
            // fills the eleven named columns.
            items2.Add(new ListViewItem("Player Name"));
            items2[0].SubItems.Add("Damage");
            items2[0].SubItems.Add("% Damage");
            items2[0].SubItems.Add("% Total");
            items2[0].SubItems.Add("DPS");
            items2[0].SubItems.Add("DDPS");
            items2[0].SubItems.Add("Hits");
            items2[0].SubItems.Add("Time");
            items2[0].SubItems.Add("Min Tick");
            items2[0].SubItems.Add("Avg Tick");
            items2[0].SubItems.Add("Max Tick");
            items2[0].SubItems.Add("");

            for (int i = 0; i < iDoTList.Count; i++)
            {
                items2.Add(new ListViewItem(iDoTList[i].ToString()));
                items2[i + 1].SubItems.Add(lTotalDoTList[i].ToString());
                // "p1" formats a fraction as a percentage with one decimal, so 150 out of 600
                // shows as 25.0 with the culture's percent sign.
                items2[i + 1].SubItems.Add(((float)lTotalDoTList[i] / lTotalDoTList[0]).ToString("p1"));
                items2[i + 1].SubItems.Add((lTotalDoTList[i] / (float)lTotalDmg).ToString("p1"));
                items2[i + 1].SubItems.Add((lTotalDoTList[i] / (float)lDuration).ToString("n1"));
                // "DDPS" divides by an assumed span of six seconds between ticks, using integer
                // division: 10 ticks give 55 seconds, and 1100 damage gives 20. A single tick
                // gives a divisor of 1.
                items2[i + 1].SubItems.Add((lTotalDoTList[i] / ((iTickCountList[i] - 1) * 6 + 1)).ToString());
                items2[i + 1].SubItems.Add(iTickCountList[i].ToString());
                // The total row shows the real span from first to last tick. Attacker rows show
                // the span implied by their tick count at six seconds per tick.
                if (i == 0)
                    items2[i + 1].SubItems.Add(((int)(lLastDoTList[i] - lHighDoTList[i] + 1)).ToString());
                else
                    items2[i + 1].SubItems.Add(((iTickCountList[i] - 1)*6 + 1).ToString());
                items2[i + 1].SubItems.Add(lLowDoTList[i].ToString());
                // Average tick, truncated by long division.
                items2[i + 1].SubItems.Add((lTotalDoTList[i] / iTickCountList[i]).ToString());
                items2[i + 1].SubItems.Add(lFirstDoTList[i].ToString());
            }

            foreach (ListViewItem i in items2)
                items.Add(i);

            return items;
        }

        /// <summary>
        /// Same layout as AllDoTDetails, but for one attacker's DoTs on the opponent, with one row
        /// per spell name. Ticks with an empty or null Spellname are left out of every DoT figure,
        /// though they still count in the fight window and in total damage.
        /// </summary>
        public List<ListViewItem> DoTDetails(int AttackerNumber)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            List<ListViewItem> items2 = new List<ListViewItem>();
            List<string> DoTList = new List<string>();
            DoTList.Add("Total");
            List<long> lHighDoTList = new List<long>();
            lHighDoTList.Add(0);
            List<long> lLowDoTList = new List<long>();
            lLowDoTList.Add(0);
            List<long> lFirstDoTList = new List<long>();
            lFirstDoTList.Add(0);
            List<long> lLastDoTList = new List<long>();
            lLastDoTList.Add(0);
            List<long> lTotalDoTList = new List<long>();
            lTotalDoTList.Add(0);
            List<int> iTickCountList = new List<int>();
            iTickCountList.Add(0);

            long lStartTime = 0;
            long lEndTime = 0;
            long lTotalDmg = 0;
            long lDuration = 0;

            long lThreeSecTotal = 0;
            long lThreeSecRecord = 0;

            foreach (Damage d in DamageList)
            {
                if (d.Attacker == AttackerNumber && d.Opponent == Opponent)
                {
                    if (lStartTime == 0)
                    {
                        lStartTime = d.Time;
                        lEndTime = d.Time;
                    }
                    else if (d.Time < lStartTime)
                        lStartTime = d.Time;
                    else if (d.Time > lEndTime)
                        lEndTime = d.Time;
                    // Damage of every kind from this attacker on the opponent, used as the base of
                    // "% Total".
                    lTotalDmg += d.Hit;

                    if (d.Type == AttackType.DoT && !DoTList.Contains(d.Spellname) && d.Spellname != "" && d.Spellname != null)
                    {
                        DoTList.Add(d.Spellname);
                        lHighDoTList.Add(d.Time);
                        lLastDoTList.Add(d.Time);
                        lLowDoTList.Add(d.Hit);
                        lFirstDoTList.Add(d.Hit);
                        lTotalDoTList.Add(0);
                        iTickCountList.Add(0);
                    }

                    

                    if (d.Type == AttackType.DoT && d.Spellname != "" && d.Spellname != null)
                    {
                        iTickCountList[0] += 1;
                        if (lHighDoTList[0] == 0)
                            lHighDoTList[0] = d.Time;
                        else if (d.Time < lHighDoTList[0])
                            lHighDoTList[0] = d.Time;
                        if (d.Time > lLastDoTList[0])
                            lLastDoTList[0] = d.Time;

                        // Calculate DoTs per second
                        if (lThreeSecRecord == 0 || d.Time == lThreeSecRecord)
                            lThreeSecTotal += d.Hit;

                        // Same per-second grouping as AllDoTDetails: ticks sharing a second are
                        // summed for the total row's smallest and largest values, and the sum
                        // restarts when a later second arrives.
                        if (d.Time > lThreeSecRecord)
                        {
                            if (lLowDoTList[0] == 0 || lThreeSecTotal < lLowDoTList[0])
                                lLowDoTList[0] = lThreeSecTotal;
                            if (lFirstDoTList[0] == 0 || lThreeSecTotal > lFirstDoTList[0])
                                lFirstDoTList[0] = lThreeSecTotal;
                            lThreeSecTotal = 0;
                            lThreeSecTotal += d.Hit;
                        }

                        lThreeSecRecord = d.Time;

                        lTotalDoTList[0] += d.Hit;
                        lTotalDoTList[DoTList.IndexOf(d.Spellname)] += d.Hit;
                        lLastDoTList[DoTList.IndexOf(d.Spellname)] = d.Time;
                        iTickCountList[DoTList.IndexOf(d.Spellname)] += 1;
                        if (d.Hit < lLowDoTList[DoTList.IndexOf(d.Spellname)])
                            lLowDoTList[DoTList.IndexOf(d.Spellname)] = d.Hit;
                        if (d.Hit > lFirstDoTList[DoTList.IndexOf(d.Spellname)])
                            lFirstDoTList[DoTList.IndexOf(d.Spellname)] = d.Hit;
                    }

                    // Compares the running sum after every record of this attacker, so the final
                    // second is included.
                    if (lLowDoTList[0] == 0 || lThreeSecTotal < lLowDoTList[0])
                        lLowDoTList[0] = lThreeSecTotal;
                    if (lFirstDoTList[0] == 0 || lThreeSecTotal > lFirstDoTList[0])
                        lFirstDoTList[0] = lThreeSecTotal;
                }
            }

            lDuration = lEndTime - lStartTime + 1;

            if (DoTList.Count == 1)
                return items;

            items2.Add(new ListViewItem("DoT Name"));
            items2[0].SubItems.Add("Damage");
            items2[0].SubItems.Add("% Damage");
            items2[0].SubItems.Add("% Total");
            items2[0].SubItems.Add("DPS");
            items2[0].SubItems.Add("DDPS");
            items2[0].SubItems.Add("Hits");
            items2[0].SubItems.Add("Time");
            items2[0].SubItems.Add("Min Tick");
            items2[0].SubItems.Add("Avg Tick");
            items2[0].SubItems.Add("Max Tick");
            items2[0].SubItems.Add("");

            for (int i = 0; i < DoTList.Count; i++)
            {
                items2.Add(new ListViewItem(DoTList[i]));
                items2[i + 1].SubItems.Add(lTotalDoTList[i].ToString());
                items2[i + 1].SubItems.Add(((float)lTotalDoTList[i] / lTotalDoTList[0]).ToString("p1"));
                items2[i + 1].SubItems.Add((lTotalDoTList[i] / (float)lTotalDmg).ToString("p1"));
                items2[i + 1].SubItems.Add((lTotalDoTList[i] / (float)lDuration).ToString("n1"));
                items2[i + 1].SubItems.Add((lTotalDoTList[i] / ((iTickCountList[i] - 1) * 6 + 1)).ToString());
                items2[i + 1].SubItems.Add(iTickCountList[i].ToString());
                // Unlike AllDoTDetails, every row here shows the real span from first to last
                // tick, including spell rows.
                items2[i + 1].SubItems.Add(((int)(lLastDoTList[i] - lHighDoTList[i] + 1)).ToString());
                items2[i + 1].SubItems.Add(lLowDoTList[i].ToString());
                items2[i + 1].SubItems.Add((lTotalDoTList[i] / iTickCountList[i]).ToString());
                items2[i + 1].SubItems.Add(lFirstDoTList[i].ToString());
            }

            foreach (ListViewItem i in items2)
                items.Add(i);

            return items;
        }
        /// <summary>
        /// Rebuilds a six-second tick grid for one attacker's DoTs on the opponent, snaps each DoT
        /// record to a grid point up to two seconds away, and reports damage and tick count per
        /// grid point. SpellName "Total" accepts every spell.
        /// </summary>
        public List<ListViewItem> DoTHitCounts(int AttackerNumber, string SpellName)
        {
            List<ListViewItem> items = new List<ListViewItem>();

            long StartTime = 0;
            long EndTime = 0;
            long FirstDoT = 0;
            long LastDoT = 0;
            int Loop = 0;
            Boolean IsLastZero = false;

            List<long> TickTimes = new List<long>();
            List<long> TickTotals = new List<long>();
            List<int> TickHits = new List<int>();

            // StartTime and EndTime come from the first and last matching records in list order.
            // FirstDoT is the first DoT of any spell and anchors the grid.
            foreach (Damage d in DamageList)
            {
                if (d.Attacker == AttackerNumber && d.Opponent == Opponent)
                {
                    if (StartTime == 0)
                        StartTime = d.Time;
                    if (d.Type == AttackType.DoT)
                    {
                        LastDoT = d.Time;
                        if (FirstDoT == 0)
                            FirstDoT = d.Time;
                    }
                    EndTime = d.Time;
                }
            }

            // An attacker without DoT ticks has no grid to anchor.
            if (FirstDoT == 0)
                return items;

            // The grid starts at FirstDoT and is extended in both directions.
            TickTimes.Add(FirstDoT);

            // Steps back six seconds at a time while the earliest point is at least six seconds
            // after StartTime. With StartTime 100 and FirstDoT 115, this adds 109 and then 103,
            // and stops because 103 is only 3 seconds after 100.
            while ((TickTimes[0] - StartTime) >= 6)
                TickTimes.Insert(0, TickTimes[0] - 6);

            // Adds points every six seconds up to and including EndTime.
            long temptime = FirstDoT + 6;
            while (temptime <= EndTime)
            {
                TickTimes.Add(temptime);
                temptime += 6;
            }

            // If the last record falls exactly five seconds after the last point, one more point
            // is added and marked with IsLastZero. It is removed at the end unless a backward
            // shift cleared the mark.
            if (EndTime - TickTimes[TickTimes.Count - 1] == 5)
            {
                TickTimes.Add(TickTimes[TickTimes.Count - 1] + 6);
                IsLastZero = true;
            }

            for (int i = 0; i < TickTimes.Count; i++)
            {
                TickTotals.Add(0);
                TickHits.Add(0);
            }

            foreach (Damage d in DamageList)
            {
                if (d.Attacker == AttackerNumber && d.Opponent == Opponent && d.Type == AttackType.DoT && (d.Spellname == SpellName || SpellName == "Total"))
                {
                    // Matches the exact second first, then one and two seconds late, then one and
                    // two seconds early. A late match pushes this point and every later point
                    // forward, and an early match pulls them back. With grid [103, 109, 115], a
                    // tick at 110 changes it to [103, 110, 116].
                    if (TickTimes.Contains(d.Time))
                        Loop = TickTimes.IndexOf(d.Time);
                    else if (TickTimes.Contains(d.Time - 1))
                    {
                        Loop = TickTimes.IndexOf(d.Time - 1);
                        for (int i = Loop; i < TickTimes.Count; i++)
                            TickTimes[i] += 1;
                    }
                    else if (TickTimes.Contains(d.Time - 2))
                    {
                        Loop = TickTimes.IndexOf(d.Time - 2);
                        for (int i = Loop; i < TickTimes.Count; i++)
                        {
                            TickTimes[i] += 2;
                        }
                    }
                    else if (TickTimes.Contains(d.Time + 1))
                    {
                        Loop = TickTimes.IndexOf(d.Time + 1);
                        for (int i = Loop; i < TickTimes.Count; i++)
                            TickTimes[i] -= 1;
                        IsLastZero = false;
                    }
                    else if (TickTimes.Contains(d.Time + 2))
                    {
                        Loop = TickTimes.IndexOf(d.Time + 2);
                        for (int i = Loop; i < TickTimes.Count; i++)
                            TickTimes[i] -= 2;
                        IsLastZero = false;
                    }

                    // If none of the five checks matched, Loop keeps its previous value, so this
                    // tick is added to the last matched point, or to point 0.
                    if (TickTotals[Loop] > 0)
                    {
                        TickTotals[Loop] += d.Hit;
                        TickHits[Loop] += 1;
                    }
                    else
                    {
                        TickTotals[Loop] = d.Hit;
                        TickHits[Loop] = 1;
                    }
                }

            }

            // The loop below stops at TickTimes.Count, so removing the extra point also leaves its
            // total and count out of the output.
            if (IsLastZero)
                TickTimes.RemoveAt(TickTimes.Count - 1);

            for (int i = 0; i < TickTimes.Count; i++)
            {
                // Times are in whole seconds; TicksPerSecond converts them to DateTime ticks.
                DateTime tcDate = new DateTime(TickTimes[i] * TimeSpan.TicksPerSecond);

                // Rows are numbered from 1, and each shows damage, tick count and the point's time
                // converted to a DateTime.
                items.Add(new ListViewItem((i + 1).ToString()));
                items[items.Count - 1].SubItems.Add(TickTotals[i].ToString());
                items[items.Count - 1].SubItems.Add(TickHits[i].ToString());
                items[items.Count - 1].SubItems.Add(tcDate.ToString());
            }

            return items;
        }

        /// <summary>
        /// Ranks everyone the opponent attacked by the total damage they received from any
        /// attacker, not only from the opponent. The list is emitted largest first.
        /// </summary>
        public List<ListViewItem> TankingList()
        {
            List<int> AttackerList = new List<int>();
            List<ListViewItem> AttackerItemList = new List<ListViewItem>();
            List<ListViewItem> AttackerItemSortList = new List<ListViewItem>();
            long lAttackerTotals;
            ListViewItem max;

            foreach (Damage d in DamageList)
                if (d.Attacker == Opponent)
                     if (!AttackerList.Contains(d.Opponent))
                        AttackerList.Add(d.Opponent);

            foreach(int a in AttackerList)
            {
                lAttackerTotals = 0;
                // Sums every record aimed at this id, whoever the attacker was, including records
                // where the opponent is not the attacker.
                foreach (Damage d in DamageList)
                    if (d.Opponent == a)
                        lAttackerTotals += d.Hit;
                AttackerItemList.Add(new ListViewItem(a.ToString()));
                AttackerItemList[AttackerItemList.Count - 1].SubItems.Add(lAttackerTotals.ToString());
            }

            // Selection sort that parses the damage cell text back to a number. The first of equal
            // totals wins.
            while (AttackerItemList.Count > 0)
            {
                max = AttackerItemList[0];
                foreach (ListViewItem item in AttackerItemList)
                    if (System.Convert.ToInt64(item.SubItems[1].Text) > System.Convert.ToInt64(max.SubItems[1].Text))
                        max = item;
                AttackerItemSortList.Add(max);
                AttackerItemList.Remove(max);
            }

            return AttackerItemSortList;
        }

        /// <summary>
        /// Tanking table for the id name. Row 0 is the header, row 1 is "Total Melee", and then
        /// comes one row per attack type aimed at that id. Each defence outcome is measured against
        /// the attempts that earlier outcomes did not claim: invulnerable, riposte, parry, dodge
        /// and block, then misses, then hits. The DirDmg and DoT rows are moved to the end.
        /// </summary>
        public List<ListViewItem> TankingOverview(int name)
        {
            List<AttackType> AttackTypeList = new List<AttackType>();
            List<ListViewItem> items = new List<ListViewItem>();
            List<ListViewItem> items2 = new List<ListViewItem>();
            long AttackTypeTotal = 0;
            double MeleeAttempts = 0;
            double MeleeRipostes = 0;
            double MeleeParries = 0;
            double MeleeDodges = 0;
            double MeleeBlocks = 0;
            double MeleeDefended = 0;
            double MeleeMisses = 0;
            double MeleeUndefended = 0;
            double MeleeAbsorbed = 0;
            double MeleeInvulnerable = 0;
            double MeleeReal = 0;
            // Rows 0 and 1 already exist, so the per-type rows start at index 2.
            int iAttackTypeCount = 2;
            int iMeleeCount = 0;
            string DefenseText = "";
            ListViewItem item3, item4;

            // Attack types aimed at name, in order of first appearance. There is one output row
            // per type.
            foreach (Damage d in DamageList)
                if (d.Opponent == name)
                    if (!AttackTypeList.Contains(d.Type))
                        AttackTypeList.Add(d.Type);

            // There are 23 header cells. Each percentage column follows a count column written as
            // "count/base".
            items.Add(new ListViewItem("Hit Type"));
            items[0].SubItems.Add("Damage");
            items[0].SubItems.Add("Avg Hit");
            items[0].SubItems.Add("Attempts");
            items[0].SubItems.Add("Invulnerable");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Riposted");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Parried");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Dodged");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Blocked");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Defended");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Missed");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Hits");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Absorbed");
            items[0].SubItems.Add("%");
            items[0].SubItems.Add("Real Hits");
            items[0].SubItems.Add("%");

            // Total Melee leaves out DirDmg, DoT and Environmental for the damage, attempt and
            // defence counts.
            items.Add(new ListViewItem("Total Melee"));
            // Damage column of the Total Melee row.
            AttackTypeTotal = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)
                    AttackTypeTotal += d.Hit;
            items[1].SubItems.Add(AttackTypeTotal.ToString());
            // Placeholder for the average-hit column. It is filled once the real-hit count is
            // known, at the end of the block.
            items[1].SubItems.Add("");
            iMeleeCount = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)
                    iMeleeCount++;
            MeleeAttempts = iMeleeCount;
            items[1].SubItems.Add(MeleeAttempts.ToString());
            iMeleeCount = 0;
            // In the Total Melee row, an invulnerable record must also have Hit 0. The per-type
            // rows below count every Invulnerable record.
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental && d.Hit == 0 && d.Defense == DefenseType.Invulnerable)
                    iMeleeCount++;
            MeleeInvulnerable = iMeleeCount;
            // Count and base are shown together, such as "3/100", with the percentage in the next
            // cell.
            DefenseText = MeleeInvulnerable.ToString() + "/" + MeleeAttempts.ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeInvulnerable > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeInvulnerable / (MeleeAttempts)) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            iMeleeCount = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental && d.Defense == DefenseType.Riposte)
                    iMeleeCount++;
            MeleeRipostes = iMeleeCount;
            // Ripostes are measured against attempts minus invulnerable ones. With 100 attempts
            // and 5 ripostes this shows 5/100, or 5%.
            DefenseText = MeleeRipostes.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable).ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeAttempts > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeRipostes / (MeleeAttempts - MeleeInvulnerable)) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            iMeleeCount = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental && d.Defense == DefenseType.Parry)
                    iMeleeCount++;
            MeleeParries = iMeleeCount;
            // Each later defence uses the attempts left after the earlier ones. With 10 parries
            // this shows 10/95, and with 15 dodges after that, 15/85.
            DefenseText = MeleeParries.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeRipostes).ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeParries > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeParries / (MeleeAttempts - MeleeInvulnerable - MeleeRipostes)) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            iMeleeCount = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental && d.Defense == DefenseType.Dodge)
                    iMeleeCount++;
            MeleeDodges = iMeleeCount;
            DefenseText = MeleeDodges.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeRipostes - MeleeParries).ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeDodges > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeDodges / (MeleeAttempts - MeleeInvulnerable - MeleeRipostes - MeleeParries)) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            iMeleeCount = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental && d.Defense == DefenseType.Block)
                    iMeleeCount++;
            MeleeBlocks = iMeleeCount;
            DefenseText = MeleeBlocks.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeRipostes - MeleeParries - MeleeDodges).ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeBlocks > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeBlocks / (MeleeAttempts - MeleeInvulnerable - MeleeRipostes - MeleeParries - MeleeDodges)) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            // Defended is the sum of ripostes, parries, dodges and blocks, shown over the
            // non-invulnerable attempts. With the numbers above it is 30/100.
            MeleeDefended = MeleeRipostes + MeleeParries + MeleeDodges + MeleeBlocks;
            DefenseText = MeleeDefended.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable).ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeDefended > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeDefended / (MeleeAttempts - MeleeInvulnerable)) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            iMeleeCount = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental && d.Defense == DefenseType.Miss)
                    iMeleeCount++;
            MeleeMisses = iMeleeCount;
            // Misses are measured against attempts not yet defended: 10 misses show as 10/70.
            DefenseText = MeleeMisses.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeDefended).ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeMisses > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeMisses / (MeleeAttempts - MeleeInvulnerable - MeleeDefended)) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            // Undefended attempts are whatever remains after invulnerable, defended and missed.
            // With the example it is 60/70.
            MeleeUndefended = MeleeAttempts - MeleeInvulnerable - MeleeDefended - MeleeMisses;
            DefenseText = MeleeUndefended.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeDefended).ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeUndefended > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeUndefended / (MeleeAttempts - MeleeInvulnerable - MeleeDefended)) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            iMeleeCount = 0;
            // Absorbed means a landed hit that did 0 damage. It is measured against the undefended
            // attempts: 6 absorbed show as 6/60.
            foreach (Damage d in DamageList)
                if (d.Opponent == name && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental && d.Hit == 0 && d.Defense == DefenseType.Hit)
                    iMeleeCount++;
            MeleeAbsorbed = iMeleeCount;
            DefenseText = MeleeAbsorbed.ToString() + "/" + MeleeUndefended.ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeAbsorbed > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeAbsorbed/ MeleeUndefended) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            // Real hits are undefended attempts that did damage: 54/60 in the example.
            MeleeReal = MeleeUndefended - MeleeAbsorbed;
            DefenseText = MeleeReal.ToString() + "/" + MeleeUndefended.ToString();
            items[1].SubItems.Add(DefenseText);
            if (MeleeReal > 0)
                items[1].SubItems.Add(System.Math.Round((MeleeReal / MeleeUndefended) * 100, 2).ToString() + "%");
            else
                items[1].SubItems.Add("0%");
            // Fills the average-hit placeholder with damage divided by real hits, rounded to a
            // whole number. For example, 5400 over 54 gives 100.
            if (MeleeReal > 0)
                items[1].SubItems[2].Text = System.Math.Round(AttackTypeTotal / MeleeReal, 0).ToString();
            else
                items[1].SubItems[2].Text = "0";
            // Every attack type gets its own row, including DirDmg, DoT and Environmental, even
            // though Total Melee leaves them out.
            foreach (AttackType at in AttackTypeList)
            {
                items.Add(new ListViewItem(at.ToString()));
                AttackTypeTotal = 0;
                foreach (Damage d in DamageList)
                    if (d.Opponent == name && d.Type == at)
                        AttackTypeTotal += d.Hit;
                items[iAttackTypeCount].SubItems.Add(AttackTypeTotal.ToString());
                // Same placeholder pattern as the Total Melee row. The average is written at the
                // end of the loop body.
                items[iAttackTypeCount].SubItems.Add("");
                iMeleeCount = 0;
                foreach (Damage d in DamageList)
                {
                    if (d.Opponent == name && d.Type == at)
                        iMeleeCount++;
                }
                MeleeAttempts = iMeleeCount;
                items[iAttackTypeCount].SubItems.Add(MeleeAttempts.ToString());
                iMeleeCount = 0;
                foreach (Damage d in DamageList)
                {
                    if (d.Opponent == name && d.Type == at && d.Defense == DefenseType.Invulnerable)
                        iMeleeCount++;
                }
                MeleeInvulnerable = iMeleeCount;
                DefenseText = MeleeInvulnerable.ToString() + "/" + MeleeAttempts.ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeInvulnerable > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeInvulnerable / (MeleeAttempts)) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                iMeleeCount = 0;
                foreach (Damage d in DamageList)
                {
                    if (d.Opponent == name && d.Type == at && d.Defense == DefenseType.Riposte)
                        iMeleeCount++;
                }
                MeleeRipostes = iMeleeCount;
                DefenseText = MeleeRipostes.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable).ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeRipostes > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeRipostes / (MeleeAttempts - MeleeInvulnerable)) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                iMeleeCount = 0;
                foreach (Damage d in DamageList)
                {
                    if (d.Opponent == name && d.Type == at && d.Defense == DefenseType.Parry)
                        iMeleeCount++;
                }
                MeleeParries = iMeleeCount;
                DefenseText = MeleeParries.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeRipostes).ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeParries > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeParries / (MeleeAttempts - MeleeInvulnerable - MeleeRipostes)) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                iMeleeCount = 0;
                foreach (Damage d in DamageList)
                {
                    if (d.Opponent == name && d.Type == at && d.Defense == DefenseType.Dodge)
                        iMeleeCount++;
                }
                MeleeDodges = iMeleeCount;
                DefenseText = MeleeDodges.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeRipostes - MeleeParries).ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeDodges > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeDodges / (MeleeAttempts - MeleeInvulnerable - MeleeRipostes - MeleeParries)) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                iMeleeCount = 0;
                foreach (Damage d in DamageList)
                {
                    if (d.Opponent == name && d.Type == at && d.Defense == DefenseType.Block)
                        iMeleeCount++;
                }
                MeleeBlocks = iMeleeCount;
                DefenseText = MeleeBlocks.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeRipostes - MeleeParries - MeleeDodges).ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeBlocks > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeBlocks / (MeleeAttempts - MeleeInvulnerable - MeleeRipostes - MeleeParries - MeleeDodges)) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                MeleeDefended = MeleeRipostes + MeleeParries + MeleeDodges + MeleeBlocks;
                DefenseText = MeleeDefended.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable).ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeDefended > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeDefended / (MeleeAttempts - MeleeInvulnerable)) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                iMeleeCount = 0;
                foreach (Damage d in DamageList)
                {
                    if (d.Opponent == name && d.Type == at && d.Defense == DefenseType.Miss)
                        iMeleeCount++;
                }
                MeleeMisses = iMeleeCount;
                DefenseText = MeleeMisses.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeDefended).ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeMisses > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeMisses / (MeleeAttempts - MeleeInvulnerable - MeleeDefended)) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                MeleeUndefended = MeleeAttempts - MeleeInvulnerable - MeleeDefended - MeleeMisses;
                DefenseText = MeleeUndefended.ToString() + "/" + (MeleeAttempts - MeleeInvulnerable - MeleeDefended).ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeUndefended > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeUndefended / (MeleeAttempts - MeleeInvulnerable - MeleeDefended)) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                iMeleeCount = 0;
                foreach (Damage d in DamageList)
                {
                    if (d.Opponent == name && d.Type == at && d.Hit == 0 && d.Defense == DefenseType.Hit)
                        iMeleeCount++;
                }
                MeleeAbsorbed = iMeleeCount;
                DefenseText = MeleeAbsorbed.ToString() + "/" + MeleeUndefended.ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeAbsorbed > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeAbsorbed / MeleeUndefended) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                MeleeReal = MeleeUndefended - MeleeAbsorbed;
                DefenseText = MeleeReal.ToString() + "/" + MeleeUndefended.ToString();
                items[iAttackTypeCount].SubItems.Add(DefenseText);
                if (MeleeReal > 0)
                    items[iAttackTypeCount].SubItems.Add(System.Math.Round((MeleeReal / MeleeUndefended) * 100, 2).ToString() + "%");
                else
                    items[iAttackTypeCount].SubItems.Add("0%");
                if (MeleeReal > 0)
                    items[iAttackTypeCount].SubItems[2].Text = System.Math.Round(AttackTypeTotal / MeleeReal, 0).ToString();
                else
                    items[iAttackTypeCount].SubItems[2].Text = "0";
                iAttackTypeCount++;
            }

            // Moves the DirDmg row, then the DoT row, to the end. Rows are found by text equal to
            // the enum name. Each loop breaks right after Remove, so its enumerator is not used
            // again after the change.
            item3 = null;
            item4 = null;
            foreach (ListViewItem i in items)
            {
                if (i.Text == "DirDmg")
                {
                    items.Remove(i);
                    item3 = i;
                    break;
                }
            }
            foreach (ListViewItem i in items)
            {
                if (i.Text == "DoT")
                {
                    items.Remove(i);
                    item4 = i;
                    break;
                }
            }

            if (item3 != null)
                items.Add(item3);
            if (item4 != null)
                items.Add(item4);

            // Copies the rows into a new list. The ListViewItem objects themselves are shared with
            // items.
            foreach (ListViewItem li in items)
                items2.Add(li);

            return items2;
        }

        /// <summary>
        /// Row labels for the tanking type picker: "Total Melee" first, then each attack type aimed
        /// at name in order of first appearance. DirDmg and DoT are not moved to the end here,
        /// unlike in TankingOverview.
        /// </summary>
        public List<ListViewItem> TankingAttackTypes(int name)
        {
            List<AttackType> AttackTypeList = new List<AttackType>();
            List<ListViewItem> items = new List<ListViewItem>();

            foreach (Damage d in DamageList)
                if (d.Opponent == name)
                    if (!AttackTypeList.Contains(d.Type))
                        AttackTypeList.Add(d.Type);

            items.Add(new ListViewItem("Total Melee"));
            foreach (AttackType a in AttackTypeList)
                items.Add(new ListViewItem(a.ToString()));

            return items;
        }

        /// <summary>
        /// Outcome breakdown for attacks of type at on name. AttackType.Total selects every type
        /// except DirDmg, DoT and Environmental. Each row holds a label, a count, the base it is
        /// measured against and a percentage. Distribution rows follow, one for each distinct
        /// non-zero hit value.
        /// </summary>
        public List<ListViewItem> TankingHitCounts(int name, AttackType at)
        {
            List<ListViewItem> items = new List<ListViewItem>();

            List<long> AttackTypes = new List<long>();
            long MinVal;
            double Attempts = 0;
            double Invulnerable = 0;
            double Riposted = 0;
            double Parried = 0;
            double Dodged = 0;
            double Blocked = 0;
            double Defended = 0;
            double Missed = 0;
            double Hits = 0;
            double Absorbed = 0;
            double RealHits = 0;
            int TotalAttempts;

            // Distinct non-zero hit values, collected unsorted. They are emitted in ascending
            // order at the end.
            foreach(Damage d in DamageList)
                if(d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)))
                    if(!AttackTypes.Contains(d.Hit) && d.Hit != 0)
                        AttackTypes.Add(d.Hit);

            TotalAttempts = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)))
                    TotalAttempts++;
            Attempts = TotalAttempts;
            items.Add(new ListViewItem("Attempts"));
            items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
            // The Attempts row shows the count both as value and as base, and shows 100% whenever
            // there was any attempt.
            items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
            if(Attempts > 0)
                items[items.Count - 1].SubItems.Add("100%");
            else
                items[items.Count - 1].SubItems.Add("0%");

            // With Total, these outcome counts leave out DirDmg, DoT and Environmental, as Attempts
            // above does.
            TotalAttempts = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Defense == DefenseType.Invulnerable)
                    TotalAttempts++;
            Invulnerable = TotalAttempts;
            items.Add(new ListViewItem("Invulnerable"));
            items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
            items[items.Count - 1].SubItems.Add(Attempts.ToString());
            if (Invulnerable > 0)
                items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / Attempts) * 100, 2).ToString() + "%");
            else
                items[items.Count - 1].SubItems.Add("0%");

            TotalAttempts = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Defense == DefenseType.Riposte)
                    TotalAttempts++;
            Riposted = TotalAttempts;
            items.Add(new ListViewItem("Riposted"));
            items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
            items[items.Count - 1].SubItems.Add((Attempts - Invulnerable).ToString());
            if(Riposted > 0)
                items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / (Attempts - Invulnerable)) * 100, 2).ToString() + "%");
            else
                items[items.Count - 1].SubItems.Add("0%");

            // With Options.IsMonkorBeastlord set, no Parried row is produced and Parried stays 0.
            // Blocked then takes the position after Riposted, and the Dodged base subtracts
            // Blocked instead of Parried.
            if (!Options.IsMonkorBeastlord)
            {
                TotalAttempts = 0;
                foreach (Damage d in DamageList)
                    if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Defense == DefenseType.Parry)
                        TotalAttempts++;
                Parried = TotalAttempts;
                items.Add(new ListViewItem("Parried"));
                items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
                items[items.Count - 1].SubItems.Add((Attempts - Invulnerable - Riposted).ToString());
                if (Parried > 0)
                    items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / (Attempts - Invulnerable - Riposted)) * 100, 2).ToString() + "%");
                else
                    items[items.Count - 1].SubItems.Add("0%");
            }
            else
            {
                TotalAttempts = 0;
                foreach (Damage d in DamageList)
                    if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Defense == DefenseType.Block)
                        TotalAttempts++;
                Blocked = TotalAttempts;
                items.Add(new ListViewItem("Blocked"));
                items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
                items[items.Count - 1].SubItems.Add((Attempts - Invulnerable - Riposted).ToString());
                if (Blocked > 0)
                    items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / (Attempts - Invulnerable - Riposted)) * 100, 2).ToString() + "%");
                else
                    items[items.Count - 1].SubItems.Add("0%");
            }

            TotalAttempts = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Defense == DefenseType.Dodge)
                    TotalAttempts++;
            Dodged = TotalAttempts;
            items.Add(new ListViewItem("Dodged"));
            items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
            if (!Options.IsMonkorBeastlord)
            {
                // Without the flag, dodges are measured against what remains after invulnerable,
                // riposted and parried attempts.
                items[items.Count - 1].SubItems.Add((Attempts - Invulnerable - Riposted - Parried).ToString());
                if (Dodged > 0)
                    items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / (Attempts - Invulnerable - Riposted - Parried)) * 100, 2).ToString() + "%");
                else
                    items[items.Count - 1].SubItems.Add("0%");
            }
            else
            {
                items[items.Count - 1].SubItems.Add((Attempts - Invulnerable - Riposted - Blocked).ToString());
                if (Attempts > 0)
                    items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / (Attempts - Invulnerable - Riposted - Blocked)) * 100, 2).ToString() + "%");
                else
                    items[items.Count - 1].SubItems.Add("0%");
            }
            if (!Options.IsMonkorBeastlord)
            {
                TotalAttempts = 0;
                foreach (Damage d in DamageList)
                    if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Defense == DefenseType.Block)
                        TotalAttempts++;
                Blocked = TotalAttempts;
                items.Add(new ListViewItem("Blocked"));
                items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
                // Without the flag, Blocked comes last among the defences. Its base is what
                // remains after every earlier defence.
                items[items.Count - 1].SubItems.Add((Attempts - Invulnerable - Riposted - Parried - Dodged).ToString());
                if (Blocked > 0)
                    items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / (Attempts - Invulnerable - Riposted - Parried - Dodged)) * 100, 2).ToString() + "%");
                else
                    items[items.Count - 1].SubItems.Add("0%");
            }

            // Defended sums all four defences. Under the flag, Parried contributes 0 because it is
            // never counted.
            Defended = Parried + Dodged + Blocked + Riposted;
            items.Add(new ListViewItem("Defended"));
            items[items.Count - 1].SubItems.Add(Defended.ToString());
            items[items.Count - 1].SubItems.Add((Attempts - Invulnerable).ToString());
            if (Defended > 0)
                items[items.Count - 1].SubItems.Add(System.Math.Round((Defended / (Attempts - Invulnerable)) * 100, 2).ToString() + "%");
            else
                items[items.Count - 1].SubItems.Add("0%");

            TotalAttempts = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Defense == DefenseType.Miss)
                    TotalAttempts++;
            Missed = TotalAttempts;
            items.Add(new ListViewItem("Missed"));
            items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
            // Misses are measured against attempts left after every defence.
            items[items.Count - 1].SubItems.Add((Attempts - Invulnerable - Riposted - Parried - Blocked - Dodged).ToString());
            if (Missed > 0)
                items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / (Attempts - Invulnerable - Riposted - Parried - Blocked - Dodged)) * 100, 2).ToString() + "%");
            else
                items[items.Count - 1].SubItems.Add("0%");

            // Hits is what remains after defences and misses, including zero-damage hits. It is
            // measured against the non-invulnerable attempts.
            Hits = Attempts - Invulnerable - Riposted - Parried - Blocked - Dodged - Missed;
            items.Add(new ListViewItem("Hits"));
            items[items.Count - 1].SubItems.Add(Hits.ToString());
            items[items.Count - 1].SubItems.Add((Attempts - Invulnerable).ToString());
            if (Hits > 0)
                items[items.Count - 1].SubItems.Add(System.Math.Round((Hits / (Attempts - Invulnerable)) * 100, 2).ToString() + "%");
            else
                items[items.Count - 1].SubItems.Add("0%");


            TotalAttempts = 0;
            foreach (Damage d in DamageList)
                if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Hit == 0 && d.Defense == DefenseType.Hit)
                    TotalAttempts++;
            // Absorbed records are landed hits with 0 damage. Their base is the Hits value
            // computed above.
            Absorbed = TotalAttempts;
            items.Add(new ListViewItem("Absorbed"));
            items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
            items[items.Count - 1].SubItems.Add((Attempts - Invulnerable - Riposted - Parried - Blocked - Dodged - Missed).ToString());
            if (Absorbed > 0)
                items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / (Attempts - Invulnerable - Riposted - Parried - Blocked - Dodged - Missed)) * 100, 2).ToString() + "%");
            else
                items[items.Count - 1].SubItems.Add("0%");

            // Real hits are hits that did damage. Unlike the rows above, their percentage is taken
            // against all attempts.
            RealHits = Attempts - Invulnerable - Riposted - Parried - Blocked - Dodged - Missed - Absorbed;
            items.Add(new ListViewItem("Real Hits"));
            items[items.Count - 1].SubItems.Add(RealHits.ToString());
            items[items.Count - 1].SubItems.Add(Attempts.ToString());
            if (RealHits > 0)
                items[items.Count - 1].SubItems.Add(System.Math.Round((RealHits / Attempts) * 100, 2).ToString() + "%");
            else
                items[items.Count - 1].SubItems.Add("0%");

            // Emits the hit values in ascending order by repeatedly taking the smallest one. Each
            // row shows how often that exact value occurred and its share of RealHits. A value of
            // 120 seen 6 times with 54 real hits shows 11.11%.
            while (AttackTypes.Count > 0)
            {
                MinVal = AttackTypes[0];
                TotalAttempts = 0;
                foreach(long l in AttackTypes)
                    if(l < MinVal)
                        MinVal = l;
                AttackTypes.Remove(MinVal);
                foreach (Damage d in DamageList)
                    if (d.Opponent == name && (d.Type == at || (at == AttackType.Total && d.Type != AttackType.DirDmg && d.Type != AttackType.DoT && d.Type != AttackType.Environmental)) && d.Hit == MinVal)
                        TotalAttempts++;
                items.Add(new ListViewItem(MinVal.ToString()));
                items[items.Count - 1].SubItems.Add(TotalAttempts.ToString());
                items[items.Count - 1].SubItems.Add(RealHits.ToString());
                items[items.Count - 1].SubItems.Add(System.Math.Round((TotalAttempts / RealHits) * 100, 2).ToString() + "%");
            }

            return items;
        }
        /// <summary>
        /// One row per selected name, with one column per interval from Start up to End (End itself
        /// included). "Split" restarts the sum in each interval; any other format keeps a running
        /// total. A row named "Total" sums all damage against the opponent.
        /// </summary>
        public List<ListViewItem> DamageAnalysis(List<int> names, long interval, string format, Dictionary<string, int> Name2Num, Dictionary<int, string> Num2Name)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            long dam;
            // Rows are labelled by name. An id missing from Num2Name leaves name null, and so the
            // label is empty.
            foreach (int i in names)
            {
                string name;
                Num2Name.TryGetValue(i, out name);
                items.Add(new ListViewItem(name, 0));
            }

            foreach (ListViewItem i in items)
            {
                dam = 0;
                // One column per bucket running from interv up to, but not including, interv +
                // interval. With Start 100, End 112 and interval 5 there are buckets at 100, 105
                // and 110. interval must be positive, or interv never advances.
                for (long interv = Start; interv <= End; interv += interval)
                {
                    // "Split" restarts the sum in each bucket. Otherwise dam carries over, so
                    // bucket sums of 50 and 30 show as 50 and 80.
                    if (format == "Split")
                        dam = 0;
                    foreach (Damage d in DamageList)
                    {
                        if (d.Time >= interv && d.Time < interv + interval)
                        {
                            string name;
                            Num2Name.TryGetValue(d.Attacker, out name);
                            // Attackers are matched by name text, so every id that maps to the
                            // same name adds to one row. Pets are not folded into their owners
                            // here.
                            if (name == i.SubItems[0].Text || (i.SubItems[0].Text == "Total" && d.Opponent == Opponent))
                                dam += d.Hit;
                        }
                    }
                    // Every bucket adds one cell, so all rows have the same number of columns.
                    i.SubItems.Add(dam.ToString());
                }
            }

            return items;
        }

        /// <summary>
        /// One row per caster in CasterList, in ascending id order. Spells are sorted into kinds by
        /// SpellCast text: "Fizzle", "Interrupt", text containing "Received" or "Debuff", and
        /// everything else, which counts as a cast. Rows show the class, casts, fizzles and
        /// interrupts; the class is always "Unknown Class".
        /// </summary>
        public List<ListViewItem> CasterOverview()
        {
            string Class;
            int iSpellCount, iFizzleCount, iInterruptCount, iReceiveCount;
            List<ListViewItem> items = new List<ListViewItem>();

            foreach (int i in CasterList)
            {
                Class = "Unknown Class";
                iSpellCount = 0;
                iFizzleCount = 0;
                iInterruptCount = 0;
                iReceiveCount = 0;

                foreach (Spell s in MasterSpellList)
                {
                    if (s.Caster == i)
                    {
                        if (s.SpellCast == "Fizzle")
                            iFizzleCount += 1;
                        else if (s.SpellCast == "Interrupt")
                            iInterruptCount += 1;
                        else if (s.SpellCast.Contains("Received") || s.SpellCast.Contains("Debuff"))
                            iReceiveCount += 1;
                        else
                            iSpellCount += 1;
                    }
                }

                items.Add(new ListViewItem(i.ToString()));
                items[items.Count - 1].SubItems.Add(Class);
                items[items.Count - 1].SubItems.Add(iSpellCount.ToString());
                items[items.Count - 1].SubItems.Add(iFizzleCount.ToString());
                items[items.Count - 1].SubItems.Add(iInterruptCount.ToString());
            }

            return items;
        }

        /// <summary>
        /// For each selected id, outputs a row with its cast count, then one indented row per
        /// distinct spell name in sorted order. Players after the first are preceded by a blank
        /// row. Fizzles and interrupts are left out. "Received" and "Debuff" entries are listed but
        /// do not add to the cast count.
        /// </summary>
        public List<ListViewItem> CasterSpells(List<int> SelectedPlayerNumbers)
        {
            int iCastingCount;
            int s = 0;
            List<ListViewItem> items = new List<ListViewItem>();
            List<string> SpellType = new List<string>();
            int iTwinCount = 0;
            int iReceiveCount = 0;

            foreach (int i in SelectedPlayerNumbers)
            {
                s++;
                if(s >1)
                {
                    items.Add(new ListViewItem(" "));
                }
                iCastingCount = 0;
                SpellType.Clear();
                iReceiveCount = 0;
                iTwinCount = 0;
                foreach (Spell m in MasterSpellList)
                {
                    if (m.Caster == i)
                    {
                        if (m.SpellCast != "Fizzle" && m.SpellCast != "Interrupt")
                        {
                            if(!m.SpellCast.Contains("Received") && !m.SpellCast.Contains("Debuff"))
                                iCastingCount += 1;

                            // Counts received twincasts and the player's own twincast spells
                            // (three exact names). The two counts are netted below.
                            if (m.SpellCast == "Received Twincast")
                                iReceiveCount += 1;
                            else if (m.SpellCast == "Twincast" || m.SpellCast == "Twincast Rk. II" || m.SpellCast == "Twincast Rk. III")
                                iTwinCount += 1;

                            if (!SpellType.Contains(m.SpellCast))
                            {
                                // Insertion sort with String.Compare: the name goes before the
                                // first name that sorts after it. If no such name exists, the
                                // check below appends it.
                                for (int c = 0; c < SpellType.Count; c++)
                                {
                                    if (String.Compare(m.SpellCast, SpellType[c]) < 0)
                                    {
                                        SpellType.Insert(c, m.SpellCast);
                                        break;
                                    }
                                }
                                if (!SpellType.Contains(m.SpellCast))
                                    SpellType.Add(m.SpellCast);
                            }
                        }
                    }
                }
                // The "Received Twincast" row shows received minus own twincasts. For example, 5
                // received and 2 cast show as 3.
                iReceiveCount -= iTwinCount;
                items.Add(new ListViewItem(i.ToString()));
                items[items.Count - 1].SubItems.Add(iCastingCount.ToString());

                foreach (string sp in SpellType)
                {
                    // Counts are recomputed for each name by rescanning the whole spell list for
                    // this caster.
                    iCastingCount = 0;
                    foreach (Spell m in MasterSpellList)
                    {
                        if (sp == m.SpellCast && m.Caster == i)
                        {
                            iCastingCount += 1;
                        }
                    }
                    if(sp == "Received Twincast")
                        iCastingCount = iReceiveCount;
                    items.Add(new ListViewItem("   --- " + sp));
                    items[items.Count - 1].SubItems.Add(iCastingCount.ToString());
                }
            }

            return items;
        }

        /// <summary>
        /// One row per second from Start through End, labelled from 1, with one column per id. With
        /// Start 100 and End 102 the rows are labelled 1 to 3.
        /// </summary>
        public List<ListViewItem> CasterByTime(List<int> names)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            items.Add(new ListViewItem("Time"));
            foreach (int i in names)
                items[0].SubItems.Add(i.ToString());
            for(long t = 0; t <= End-Start; t++)
            {
                long second = t + 1;
                items.Add(new ListViewItem(second.ToString()));
                foreach (int i in names)
                {
                    String SpellCast = "";
                    foreach(Spell s in MasterSpellList)
                    {
                        // Only spells whose CastTime is exactly this second are listed, joined
                        // with ", ". Spells outside Start..End never appear.
                        if (s.CastTime == Start + t && s.Caster == i)
                            if (SpellCast == "")
                                SpellCast = s.SpellCast;
                            else
                                SpellCast +=", " +  s.SpellCast;
                    }
                    items[items.Count - 1].SubItems.Add(SpellCast);
                }
            }
            return items;
        }

        /// <summary>
        /// Total damage dealt to the opponent by any attacker, including hits from pets and records
        /// with 0 damage.
        /// </summary>
        public long TotalHP()
        {
            long lItemHP = 0;
            foreach (Damage d in DamageList)
            {
                if (d.Opponent == Opponent)
                    lItemHP += d.Hit;
            }
            return lItemHP;
        }

        /// <summary>
        /// Builds a DPSLine from every record where player is attacker or target, in list order,
        /// and returns its DPS.
        /// </summary>
        public double PlayerDPS(int player)
        {
            DPSLine Player = new DPSLine(player,0,0);
            bool first = false;
            foreach (Damage d in DamageList)
            {
                // Calculate PCs DPS so we dont have to wait for listview updates before we check.
                if (d.Attacker == player || d.Opponent == player)
                {
                    // The first matching record starts the line at that record's time, with that
                    // record's attacker as the line's id.
                    if (!first)
                    {
                        Player = new DPSLine(d.Attacker, d.Time, d.Time);
                        first = true;
                    }
                    // Records where player is the target pass their time with zero damage, so they
                    // reach the line without adding damage.
                    if (d.Attacker == player)
                        Player.Update(d.Hit, d.Time);
                    else
                        Player.Update(0, d.Time);
                }
            }
            return Player.DPS;
        }

        /// <summary>
        /// Merges this fight into f: each damage record is rebuilt with the opponent's id replaced
        /// by NewOpponent and the time moved back by Offset, then sent through f.AddDamage. f's
        /// fight-start mode, totals and time window therefore apply to the copied records. Returns
        /// f itself.
        /// </summary>
        public Fight CombineFights(Fight f, int NewOpponent, long Offset)
        {
            f.CombinedFightList.Add(this);

            // A record made by this fight's opponent keeps its target and gets NewOpponent as
            // attacker. Every other record keeps its attacker and gets NewOpponent as target, even
            // if its target was someone else.
            foreach (Damage d in DamageList)
                if (d.Attacker == Opponent)
                    f.AddDamage(new Damage(NewOpponent, d.Opponent, d.Type, d.Hit, d.Time - Offset, d.Crit, d.Defense, d.CritSize, d.BytesRead, d.Spellname));
                else
                    f.AddDamage(new Damage(d.Attacker, NewOpponent, d.Type, d.Hit, d.Time - Offset, d.Crit, d.Defense, d.CritSize, d.BytesRead, d.Spellname));

            // Pets are added after the damage has been copied, because AddOwner only accepts pets
            // that appear in f's damage list.
            foreach (int i in PetList)
                f.AddOwner(i, OwnerList[PetList.IndexOf(i)], CombinedNameList[PetList.IndexOf(i)]);

            // Flurries and strike-throughs are shared unchanged: they are not retargeted and not
            // shifted by Offset.
            foreach (Flurry fl in FlurryList)
                f.AddFlurry(fl);

            foreach (StrikeThrough s in StrikeThroughList)
                f.AddStrikeThrough(s);

            return f;
        }

        /// <summary>
        /// Rewrites ids in place to newname. If a record's attacker is in names, only the attacker
        /// changes. The target is rewritten only when the attacker is not in names. QDPS, the pet
        /// lists and the totals are not updated.
        /// </summary>
        public void CombineOwnerPets(List<int> names, int newname)
        {
            foreach (Damage d in DamageList)
                if (names.Contains(d.Attacker))
                    d.Attacker = newname;
                else if (names.Contains(d.Opponent))
                    d.Opponent = newname;
        }

        /// <summary>
        /// Totals player's healing per target, then emits targets largest first by repeatedly
        /// taking the maximum. The first of equal totals wins.
        /// </summary>
        public List<ListViewItem> YourHeals(int player)
        {
            List<long> Totals = new List<long>();
            List<int> Names = new List<int>();
            List<ListViewItem> items = new List<ListViewItem>();

            foreach(Heal h in HealList)
                if(h.Caster == player)
                    if(Names.Contains(h.Target))
                        Totals[Names.IndexOf(h.Target)] += h.Healed;
                    else
                    {
                        Names.Add(h.Target);
                        Totals.Add(h.Healed);
                    }

            while(Names.Count > 0)
            {
                long max = 0;
                foreach (long m in Totals)
                    if (m > max)
                        max = m;
                // IndexOf(max) finds the first total equal to the maximum. Names and Totals are
                // removed in step so that the indexes stay paired.
                items.Add(new ListViewItem(Names[Totals.IndexOf(max)].ToString()));
                items[items.Count - 1].SubItems.Add(Totals[Totals.IndexOf(max)].ToString());
                Names.Remove(Names[Totals.IndexOf(max)]);
                Totals.Remove(max);
            }

            return items;
        }
        /// <summary>
        /// Mirror of YourHeals: totals healing received by player per caster, emitted largest
        /// first.
        /// </summary>
        public List<ListViewItem> OthersHeals(int player)
        {
            List<long> Totals = new List<long>();
            List<int> Names = new List<int>();
            List<ListViewItem> items = new List<ListViewItem>();

            foreach(Heal h in HealList)
                if(h.Target == player)
                    if(Names.Contains(h.Caster))
                        Totals[Names.IndexOf(h.Caster)] += h.Healed;
                    else
                    {
                        Names.Add(h.Caster);
                        Totals.Add(h.Healed);
                    }

            while(Names.Count > 0)
            {
                long max = 0;
                foreach (long m in Totals)
                    if (m > max)
                        max = m;
                items.Add(new ListViewItem(Names[Totals.IndexOf(max)].ToString()));
                items[items.Count - 1].SubItems.Add(Totals[Totals.IndexOf(max)].ToString());
                Names.Remove(Names[Totals.IndexOf(max)]);
                Totals.Remove(max);
            }

            return items;
        }
        /// <summary>
        /// Every heal received by player, in list order, with seconds since Start, caster and
        /// amount.
        /// </summary>
        public List<ListViewItem> HealOverTime(int player)
        {
            List<ListViewItem> items = new List<ListViewItem>();

            foreach (Heal h in HealList)
                if (h.Target == player)
                {
                    items.Add(new ListViewItem(Convert.ToString(h.CastTime - Start)));
                    items[items.Count - 1].SubItems.Add(h.Caster.ToString());
                    items[items.Count - 1].SubItems.Add(h.Healed.ToString());
                }

            return items;
        }

        /// <summary>
        /// For each attack type with Critical or Crippling hits on the opponent, compares the
        /// summed CritSize with the summed Hit. For example, CritSize 1000 against Hit 1150 shows
        /// +15.0%.
        /// </summary>
        public List<ListViewItem> DamageMod()
        {
            List<ListViewItem> items = new List<ListViewItem>();
            List<AttackType> atList = new List<AttackType>();
            long totalcrit = 0;
            long totalmod = 0;
            float dec;
            string modtext = "";

            foreach (Damage d in DamageList)
                if (d.Crit == CriticalType.Critical || d.Crit == CriticalType.Crippling)
                    if (!atList.Contains(d.Type) && d.Opponent == Opponent)
                        atList.Add(d.Type);

            foreach (AttackType a in atList)
            {
                totalcrit = 0;
                totalmod = 0;
                foreach (Damage d in DamageList)
                    if ((d.Crit == CriticalType.Critical || d.Crit == CriticalType.Crippling) && d.Opponent == Opponent && d.Type == a)
                    {
                        totalcrit += d.CritSize;
                        totalmod += d.Hit;
                        // The percentage is recomputed after every record, so the final text
                        // reflects the full sums. It is rounded to one decimal by the same
                        // scale-by-1000 method used elsewhere.
                        dec = (int)(0.5 + 1000f * (totalmod - totalcrit) / totalcrit);
                        dec /= 10;
                        // Zero and positive differences get an explicit "+" sign.
                        if (dec >= 0)
                            modtext = "+" + dec.ToString() + "%";
                        else
                            modtext = dec.ToString() + "%";
                    }
                items.Add(new ListViewItem(a.ToString()));
                items[items.Count - 1].SubItems.Add(totalcrit.ToString());
                items[items.Count - 1].SubItems.Add(totalmod.ToString());
                items[items.Count - 1].SubItems.Add(modtext);
            }

            return items;
        }

        /// <summary>
        /// Returns a leading 0 followed by one sum per second from Start to End, so Start 100 and
        /// End 102 give four entries. If Players[0] is 0, all damage on the opponent counts.
        /// Otherwise damage by the listed attackers on any target counts. Players must not be
        /// empty.
        /// </summary>
        public List<int> GraphPlayer(List<int> Players)
        {
            List<int> total = new List<int>();
            total.Add(0);

            for(long time = Start; time <= End; time++)
            {
                total.Add(0);
                foreach (Damage d in DamageList)
                    if ((Players.Contains(d.Attacker) || (Players[0] == 0 && d.Opponent == Opponent)) && d.Time == time)
                        total[total.Count - 1] += (int)d.Hit;
            }
            return total;
        }
        /// <summary>
        /// Same series shape as GraphPlayer, counting damage taken by player from anyone.
        /// </summary>
        public List<int> GraphTank(int player)
        {
            List<int> total = new List<int>();
            total.Add(0);

            for (long time = Start; time <= End; time++)
            {
                total.Add(0);
                foreach (Damage d in DamageList)
                    if (d.Opponent == player && d.Time == time)
                        total[total.Count - 1] += (int)d.Hit;
            }
            return total;
        }
        /// <summary>
        /// Same series shape, counting heals received by player, matched on CastTime.
        /// </summary>
        public List<int> GraphHeals(int player)
        {
            List<int> total = new List<int>();
            total.Add(0);

            for (long time = Start; time <= End; time++)
            {
                total.Add(0);
                foreach (Heal h in HealList)
                    if (h.Target == player && h.CastTime == time)
                        total[total.Count - 1] += h.Healed;
            }
            return total;
        }

        /// <summary>
        /// Distinct attack types in order of first appearance. With id 0 this means every attacker
        /// except the opponent, on any target; otherwise it means the given attacker's records.
        /// </summary>
        public List<AttackType> GetAtkTypes(int player)
        {
            List<AttackType> at = new List<AttackType>();
            if (player == 0)
            {
                foreach (Damage d in DamageList)
                    if (d.Attacker != Opponent && !at.Contains(d.Type))
                        at.Add(d.Type);
            }
            else
            {
                foreach (Damage d in DamageList)
                    if (d.Attacker == player && !at.Contains(d.Type))
                        at.Add(d.Type);
            }
            return at;
        }

        /// <summary>
        /// Distinct attack types of the records aimed at player.
        /// </summary>
        public List<AttackType> GetTankAtkTypes(int player)
        {
            List<AttackType> at = new List<AttackType>();
            foreach (Damage d in DamageList)
                if (d.Opponent == player && !at.Contains(d.Type))
                    at.Add(d.Type);

            return at;
        }

        /// <summary>
        /// Distinct crit kinds, in order of first appearance. With id 0 the records are those aimed
        /// at the opponent; otherwise those made by player. They are filtered by type unless at is
        /// Total.
        /// </summary>
        public List<CriticalType> GetCritTypes(int player, AttackType at)
        {
            List<CriticalType> crit = new List<CriticalType>();
            
            foreach (Damage d in DamageList)
                if (player == 0 && d.Opponent == Opponent && at == AttackType.Total && !crit.Contains(d.Crit))
                    crit.Add(d.Crit);
                else if (player == 0 && d.Opponent == Opponent && at == d.Type && !crit.Contains(d.Crit))
                    crit.Add(d.Crit);
                else if (d.Attacker == player && at == AttackType.Total && !crit.Contains(d.Crit))
                    crit.Add(d.Crit);
                else if (d.Attacker == player && d.Type == at && !crit.Contains(d.Crit))
                    crit.Add(d.Crit);

            return crit;
        }

        /// <summary>
        /// Returns a flat list of value/count pairs in ascending hit order: [hit1, count1, hit2,
        /// count2, ...]. Hits of 0 are left out. CriticalType.Total means any crit kind.
        /// </summary>
        public List<long> GetPlayerHits(int player, AttackType at, CriticalType crit)
        {
            List<long> HitList = new List<long>();
            List<long> SortedHitList = new List<long>();
            List<long> HitListCount = new List<long>();
            List<long> SortedHitCountList = new List<long>();

            // The filter mirrors GetCritTypes: id 0 means all damage on the opponent, and Total
            // for type or crit means any. Equal hit values share one counter in the parallel
            // HitListCount.
            foreach (Damage d in DamageList)
                if ((player == d.Attacker || (player == 0 && d.Opponent == Opponent)) && (at == d.Type || at == AttackType.Total) && (crit == d.Crit || crit == CriticalType.Total) && d.Hit > 0)
                    if (HitList.Contains(d.Hit))
                        HitListCount[HitList.IndexOf(d.Hit)] += 1;
                    else
                    {
                        HitList.Add(d.Hit);
                        HitListCount.Add(1);
                    }
            
            foreach (long l in HitList)
            {
                int iCount = (int)l;
                SortedHitList.Add(iCount);
            }
            // Sorting a copy of the values leaves HitList in its original order, so the counts can
            // still be found by value.
            SortedHitList.Sort();

            // Pairs each sorted value with its count. For hits of 300, 100 and 300, HitList is
            // [300, 100] with counts [2, 1], and the result is [100, 1, 300, 2].
            for (int i = 0; i < SortedHitList.Count; i++)
            {
                SortedHitCountList.Add(SortedHitList[i]);
                SortedHitCountList.Add(HitListCount[HitList.IndexOf(SortedHitList[i])]);
            }

            return SortedHitCountList;
        }

        /// <summary>
        /// Same value/count pairs as GetPlayerHits, for hits of at least 1 that player received,
        /// optionally filtered by type.
        /// </summary>
        public List<long> GetTankHits(int player, AttackType at)
        {
            List<long> HitList = new List<long>();
            List<long> SortedHitList = new List<long>();
            List<long> HitListCount = new List<long>();
            List<long> SortedHitCountList = new List<long>();

            foreach (Damage d in DamageList)
                if (player == d.Opponent && (at == d.Type || at == AttackType.Total) && d.Hit > 0)
                    if (HitList.Contains(d.Hit))
                        HitListCount[HitList.IndexOf(d.Hit)] += 1;
                    else
                    {
                        HitList.Add(d.Hit);
                        HitListCount.Add(1);
                    }

            foreach (long l in HitList)
            {
                int iCount = (int)l;
                SortedHitList.Add(iCount);
            }
            SortedHitList.Sort();

            for (int i = 0; i < SortedHitList.Count; i++)
            {
                SortedHitCountList.Add(SortedHitList[i]);
                SortedHitCountList.Add(HitListCount[HitList.IndexOf(SortedHitList[i])]);
            }

            return SortedHitCountList;
        }

        /// <summary>
        /// One comma-separated line per event involving player: damage taken, spells cast, heals
        /// received, and flurries and strike-throughs aimed at it. Each line has seven fields: file
        /// position, seconds since Start, type, defence, damage, heal amount and a label.
        /// </summary>
        public List<string> ExportTankDetails(int player)
        {
            List<string> output = new List<string>();
            string line2 = "";
            long iIdentifier = 0;

            foreach (Damage d in DamageList)
                if (d.Opponent == player)
                {
                    iIdentifier = d.Time - Start;
                    line2 = d.BytesRead.ToString();
                    // Left-pads the file position with zeros to 10 characters, so 4521 becomes
                    // "0000004521". The final string sort then orders lines by file position.
                    // Longer values are left as they are.
                    for (; line2.Length < 10; line2 = "0" + line2) ;
                    line2 = line2 + "," + iIdentifier.ToString() + "," + d.Type.ToString() + "," + d.Defense.ToString() + "," + d.Hit.ToString() + ",0,None";
                    output.Add(line2);
                }

            foreach (Spell s in MasterSpellList)
                if (s.Caster == player)
                {
                    iIdentifier = s.CastTime - Start;
                    line2 = s.BytesRead.ToString();
                    for (; line2.Length < 10; line2 = "0" + line2) ;
                    // Spell lines keep zero placeholders for damage and healing, and put the spell
                    // name in the label field.
                    line2 = line2 + "," + iIdentifier.ToString() + ",None,None,0,0," + s.SpellCast;
                    output.Add(line2);
                }

            foreach (Heal h in HealList)
                if (h.Target == player)
                {
                    iIdentifier = h.CastTime - Start;
                    line2 = h.BytesRead.ToString();
                    for (; line2.Length < 10; line2 = "0" + line2) ;
                    // Heal lines carry the amount in the sixth field and "None" as the label.
                    line2 = line2 + "," + iIdentifier.ToString() + ",None,None,0," + h.Healed + ",None";
                    output.Add(line2);
                }

            foreach (Flurry f in FlurryList)
                if (f.Opponent == player)
                {
                    iIdentifier = f.FlurryTime - Start;
                    line2 = f.BytesRead.ToString();
                    for (; line2.Length < 10; line2 = "0" + line2) ;
                    line2 = line2 + "," + iIdentifier.ToString() + ",None,None,0,0,Flurry";
                    output.Add(line2);
                }

            foreach (StrikeThrough s2 in StrikeThroughList)
                if (s2.Opponent == player)
                {
                    iIdentifier = s2.ST_Time - Start;
                    line2 = s2.BytesRead.ToString();
                    for (; line2.Length < 10; line2 = "0" + line2) ;
                    line2 = line2 + "," + iIdentifier.ToString() + ",None,None,0,0,Strikethrough";
                    output.Add(line2);
                }

            // Sorts by whole-line text, so because of the padded prefix all event kinds interleave
            // in file order.
            output.Sort();
            return output;
        }

        /// <summary>
        /// Quick figures for damage the opponent dealt to player. The list is ["X"] when that
        /// damage totals 0. Otherwise it holds seven strings: total, recent DPS, smallest hit,
        /// average hit, largest hit, hit percentage, and the target of the opponent's latest
        /// Rampage record.
        /// </summary>
        public List<string> LiveTanking(int player)
        {
            List<string> vars = new List<string>();
            long lTotalDamage = 0;
            double dLongDPS = 0;
            double dShortDPS = 0;
            long lMinHit = 0;
            long lMaxHit = 0;
            long lHitCount = 0;
            long lAttempts = 0;
            double dAverage = 0;
            double dHitPercent = 0;
            long tempHits = 0;
            int perpl = 0;

            foreach (Damage d in DamageList)
                if (d.Attacker == Opponent)
                {
                    // Every opponent record is checked for Rampage, whatever its target, so the
                    // last one in list order wins.
                    if (d.Type == AttackType.Rampage)
                        perpl = d.Opponent;
                    if (d.Opponent == player)
                    {
                        lTotalDamage += d.Hit;
                        lAttempts += 1;
                        if (d.Defense == DefenseType.Hit)
                        {
                            // tempHits keeps the time of the first landed hit. It is the start of
                            // the recent-DPS window when that hit is recent.
                            if (tempHits == 0)
                                tempHits = d.Time;
                            lHitCount += 1;
                            if (lMinHit == 0)
                            {
                                lMinHit = d.Hit;
                                lMaxHit = d.Hit;
                            }
                            else if (d.Hit < lMinHit)
                                lMinHit = d.Hit;
                            else if (d.Hit > lMaxHit)
                                lMaxHit = d.Hit;
                        }
                        // Damage from the final 12 seconds, End - 11 through End, is collected for
                        // the recent DPS.
                        if (End - d.Time < 12)
                        {
                            dLongDPS += d.Hit;
                        }
                    }
                }




            if (lTotalDamage == 0)
                vars.Add("X");
            else
            {
                // If the first hit came more than 11 seconds before End, the recent damage is
                // divided by 12. Otherwise it is divided by the seconds since the first hit,
                // inclusive. With End 200 and a first hit at 195, that divisor is 6.
                if (End - tempHits > 11)
                    dShortDPS = Math.Round(dLongDPS / 12);
                else
                    dShortDPS = Math.Round(dLongDPS / (End - tempHits + 1));
                // The average divides all damage taken by landed hits, and the hit percentage is
                // landed hits over attempts with one decimal.
                dAverage = Math.Round(lTotalDamage / (double)lHitCount);
                dHitPercent = Math.Round(((double)lHitCount / lAttempts) * 100, 1);

                vars.Add(lTotalDamage.ToString());
                vars.Add(dShortDPS.ToString());
                vars.Add(lMinHit.ToString());
                vars.Add(dAverage.ToString());
                vars.Add(lMaxHit.ToString());
                vars.Add(dHitPercent.ToString() + "%");
                vars.Add(perpl.ToString());
            }

            return vars;
        }

        /// <summary>
        /// Builds the text of a spreadsheet XML workbook, one string per line, with five
        /// worksheets. They hold damage on the opponent, damage by the opponent, every spell cast,
        /// heals cast by player and heals received by player. The caller receives the lines in
        /// order and must write them out.
        /// </summary>
        public List<string> ExportXML(Dictionary<int, string> Num2Name, int player)
        {
            List<string> output = new List<string>();
            List<string> temp = new List<string>();
            String name = "";
            String dump = "";
            String filepos = "";
            long time = 0;
            long chartcount = 0;

            // The XML declaration, the processing instruction, the namespaced Workbook element,
            // and two styles: Default, and s62, a bold variant used for header cells.
            temp.Add("<?xml version=\"1.0\"?>");
            temp.Add("<?mso-application progid=\"Excel.Sheet\"?>");
            temp.Add("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:html=\"http://www.w3.org/TR/REC-html40\">");
            temp.Add("<Styles>");
            temp.Add("<Style ss:ID=\"Default\" ss:Name=\"Normal\"> <Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\"/> </Style>");
            temp.Add("<Style ss:ID=\"s62\"> <Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\" ss:Bold=\"1\"/> </Style>");
            temp.Add("</Styles>");

            // output is reused for each sheet's data rows and cleared before each one. temp
            // collects the whole document.
            output.Clear();
            chartcount = 0;
            // Player DPS sheet: every record aimed at the opponent.
            foreach (Damage d in DamageList)
                if (d.Opponent == Opponent)
                {
                    dump = "<Row>";

                    filepos = d.BytesRead.ToString();
                    // Zero padding to 10 digits. Every row starts with the same markup followed by
                    // this number, so the string sort below puts rows in file-position order.
                    for (; filepos.Length < 10; filepos = "0" + filepos) ;
                    dump += "<Cell><Data ss:Type=\"Number\">" + filepos + "</Data></Cell>";

                    // Time is shown from 1: a record at Start appears as second 1.
                    time = d.Time - Start + 1;
                    dump += "<Cell><Data ss:Type=\"Number\">" + time.ToString() + "</Data></Cell>";

                    Num2Name.TryGetValue(d.Attacker, out name);
                    // Pets are shown as "pet (owner)". Ids missing from Num2Name leave name null,
                    // and the concatenation shows nothing.
                    if (PetList.Contains(d.Attacker))
                    {
                        String ownername;
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(d.Attacker)], out ownername);
                        dump += "<Cell><Data ss:Type=\"String\">" + name + " (" + ownername + ")</Data></Cell>";
                    }
                    else
                        dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";

                    Num2Name.TryGetValue(d.Opponent, out name);
                    dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"String\">" + d.Type.ToString() + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"Number\">" + d.Hit.ToString() + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"String\">" + d.Defense.ToString() + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"String\">" + d.Crit.ToString() + "</Data></Cell>"; 
                    
                    dump += "</Row>";
                    output.Add(dump);
                    chartcount++;
                }
            // The extra count is for the header row. With 40 data rows chartcount is 41, which
            // gives ExpandedRowCount 41 and the filter range R1C1:R41C8.
            chartcount++;
            output.Sort();
            temp.Add("<Worksheet ss:Name=\"Player DPS\">");
            // The hidden filter range and the AutoFilter at the end must cover the same rows and
            // columns as the table: eight columns on this sheet.
            temp.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='Player DPS'!R1C1:R" + chartcount + "C8\" ss:Hidden=\"1\"/> </Names>");
            temp.Add("<Table ss:ExpandedColumnCount=\"8\" ss:ExpandedRowCount=\"" + chartcount + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Row>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Attacker</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Opponent</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Type</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Damage</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Defense</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Crit</Data></Cell>");
            temp.Add("</Row>");
            foreach (String s in output)
                temp.Add(s);
            temp.Add("</Table>");
            temp.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            // Freezes the header row, so it stays visible while the data scrolls.
            temp.Add("<FreezePanes/>");
            temp.Add("<FrozenNoSplit/>");
            temp.Add("<SplitHorizontal>1</SplitHorizontal>");
            temp.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            temp.Add("<ActivePane>2</ActivePane>");
            temp.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            temp.Add("</WorksheetOptions>");
            temp.Add("<AutoFilter x:Range=\"R1C1:R" + chartcount + "C8\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            temp.Add("</Worksheet>");


            output.Clear();
            chartcount = 0;
            // NPC DPS sheet: every record made by the opponent. Here the target column gets the
            // pet/owner label.
            foreach (Damage d in DamageList)
                if (d.Attacker == Opponent)
                {
                    dump = "<Row>";

                    filepos = d.BytesRead.ToString();
                    for (; filepos.Length < 10; filepos = "0" + filepos) ;
                    dump += "<Cell><Data ss:Type=\"Number\">" + filepos + "</Data></Cell>";

                    time = d.Time - Start + 1;
                    dump += "<Cell><Data ss:Type=\"Number\">" + time.ToString() + "</Data></Cell>";

                    Num2Name.TryGetValue(d.Attacker, out name);
                    dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";

                    Num2Name.TryGetValue(d.Opponent, out name);
                    if (PetList.Contains(d.Opponent))
                    {
                        String ownername;
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(d.Opponent)], out ownername);
                        dump += "<Cell><Data ss:Type=\"String\">" + name + " (" + ownername + ")</Data></Cell>";
                    }
                    else
                        dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";
                    
                    dump += "<Cell><Data ss:Type=\"String\">" + d.Type.ToString() + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"Number\">" + d.Hit.ToString() + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"String\">" + d.Defense.ToString() + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"String\">" + d.Crit.ToString() + "</Data></Cell>";

                    dump += "</Row>";
                    output.Add(dump);
                    chartcount++;
                }
            chartcount++;
            output.Sort();
            temp.Add("<Worksheet ss:Name=\"NPC DPS\">");
            temp.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='NPC DPS'!R1C1:R" + chartcount + "C8\" ss:Hidden=\"1\"/> </Names>");
            temp.Add("<Table ss:ExpandedColumnCount=\"8\" ss:ExpandedRowCount=\"" + chartcount + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Row>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Attacker</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Opponent</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Type</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Damage</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Defense</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Crit</Data></Cell>");
            temp.Add("</Row>");
            foreach (String s in output)
                temp.Add(s);
            temp.Add("</Table>");
            temp.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            temp.Add("<FreezePanes/>");
            temp.Add("<FrozenNoSplit/>");
            temp.Add("<SplitHorizontal>1</SplitHorizontal>");
            temp.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            temp.Add("<ActivePane>2</ActivePane>");
            temp.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            temp.Add("</WorksheetOptions>");
            temp.Add("<AutoFilter x:Range=\"R1C1:R" + chartcount + "C8\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            temp.Add("</Worksheet>");

            output.Clear();
            chartcount = 0;
            // Spells cast sheet: every spell from every caster, not only player's. It has four
            // columns.
            foreach (Spell m in MasterSpellList)
            {
                dump = "<Row>";

                filepos = m.BytesRead.ToString();
                for (; filepos.Length < 10; filepos = "0" + filepos) ;
                dump += "<Cell><Data ss:Type=\"Number\">" + filepos + "</Data></Cell>";

                time = m.CastTime - Start + 1;
                dump += "<Cell><Data ss:Type=\"Number\">" + time.ToString() + "</Data></Cell>";

                Num2Name.TryGetValue(m.Caster, out name);
                if (PetList.Contains(m.Caster))
                {
                    String ownername;
                    Num2Name.TryGetValue(OwnerList[PetList.IndexOf(m.Caster)], out ownername);
                    dump += "<Cell><Data ss:Type=\"String\">" + name + " (" + ownername + ")</Data></Cell>";
                }
                else
                    dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";

                dump += "<Cell><Data ss:Type=\"String\">" + m.SpellCast + "</Data></Cell>";

                dump += "</Row>";
                output.Add(dump);
                chartcount++;
            }
            chartcount++;
            output.Sort();
            temp.Add("<Worksheet ss:Name=\"Spells cast\">");
            temp.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='Spells cast'!R1C1:R" + chartcount + "C4\" ss:Hidden=\"1\"/> </Names>");
            temp.Add("<Table ss:ExpandedColumnCount=\"4\" ss:ExpandedRowCount=\"" + chartcount + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Row>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Caster</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Spell cast</Data></Cell>");
            temp.Add("</Row>");
            foreach (String s in output)
                temp.Add(s);
            temp.Add("</Table>");
            temp.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            temp.Add("<FreezePanes/>");
            temp.Add("<FrozenNoSplit/>");
            temp.Add("<SplitHorizontal>1</SplitHorizontal>");
            temp.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            temp.Add("<ActivePane>2</ActivePane>");
            temp.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            temp.Add("</WorksheetOptions>");
            temp.Add("<AutoFilter x:Range=\"R1C1:R" + chartcount + "C4\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            temp.Add("</Worksheet>");

            output.Clear();
            chartcount = 0;
            // Heals by you sheet: heals whose caster is player. Pet labels apply to both the
            // caster and target columns.
            foreach (Heal h in HealList)
                if (h.Caster == player)
                {
                    dump = "<Row>";

                    filepos = h.BytesRead.ToString();
                    for (; filepos.Length < 10; filepos = "0" + filepos) ;
                    dump += "<Cell><Data ss:Type=\"Number\">" + filepos + "</Data></Cell>";

                    time = h.CastTime - Start + 1;
                    dump += "<Cell><Data ss:Type=\"Number\">" + time.ToString() + "</Data></Cell>";

                    Num2Name.TryGetValue(h.Caster, out name);
                    if (PetList.Contains(h.Caster))
                    {
                        String ownername;
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(h.Caster)], out ownername);
                        dump += "<Cell><Data ss:Type=\"String\">" + name + " (" + ownername + ")</Data></Cell>";
                    }
                    else
                        dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";

                    Num2Name.TryGetValue(h.Target, out name);
                    if (PetList.Contains(h.Target))
                    {
                        String ownername;
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(h.Target)], out ownername);
                        dump += "<Cell><Data ss:Type=\"String\">" + name + " (" + ownername + ")</Data></Cell>";
                    }
                    else
                        dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"Number\">" + h.Healed.ToString() + "</Data></Cell>";

                    dump += "</Row>";
                    output.Add(dump);
                    chartcount++;
                }
            chartcount++;
            output.Sort();
            temp.Add("<Worksheet ss:Name=\"Heals by you\">");
            temp.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='Heals by you'!R1C1:R" + chartcount + "C5\" ss:Hidden=\"1\"/> </Names>");
            temp.Add("<Table ss:ExpandedColumnCount=\"5\" ss:ExpandedRowCount=\"" + chartcount + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Row>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Caster</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Target</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Heal amount</Data></Cell>");
            temp.Add("</Row>");
            foreach (String s in output)
                temp.Add(s);
            temp.Add("</Table>");
            temp.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            temp.Add("<FreezePanes/>");
            temp.Add("<FrozenNoSplit/>");
            temp.Add("<SplitHorizontal>1</SplitHorizontal>");
            temp.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            temp.Add("<ActivePane>2</ActivePane>");
            temp.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            temp.Add("</WorksheetOptions>");
            temp.Add("<AutoFilter x:Range=\"R1C1:R" + chartcount + "C5\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            temp.Add("</Worksheet>");

            output.Clear();
            chartcount = 0;
            // Heals to you sheet: heals whose target is player, with the same five columns.
            foreach (Heal h in HealList)
                if (h.Target == player)
                {
                    dump = "<Row>";

                    filepos = h.BytesRead.ToString();
                    for (; filepos.Length < 10; filepos = "0" + filepos);
                    dump += "<Cell><Data ss:Type=\"Number\">" + filepos + "</Data></Cell>";                 

                    time = h.CastTime - Start + 1;
                    dump += "<Cell><Data ss:Type=\"Number\">" + time.ToString() + "</Data></Cell>";

                    Num2Name.TryGetValue(h.Caster, out name);
                    if (PetList.Contains(h.Caster))
                    {
                        String ownername;
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(h.Caster)], out ownername);
                        dump += "<Cell><Data ss:Type=\"String\">" + name + " (" + ownername + ")</Data></Cell>";
                    }
                    else
                        dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";

                    Num2Name.TryGetValue(h.Target, out name);
                    if (PetList.Contains(h.Target))
                    {
                        String ownername;
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(h.Target)], out ownername);
                        dump += "<Cell><Data ss:Type=\"String\">" + name + " (" + ownername + ")</Data></Cell>";
                    }
                    else
                        dump += "<Cell><Data ss:Type=\"String\">" + name + "</Data></Cell>";

                    dump += "<Cell><Data ss:Type=\"Number\">" + h.Healed.ToString() + "</Data></Cell>";

                    dump += "</Row>";
                    output.Add(dump);
                    chartcount++;
                }
            chartcount++;
            output.Sort();
            temp.Add("<Worksheet ss:Name=\"Heals to you\">");
            temp.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='Heals to you'!R1C1:R" + chartcount + "C5\" ss:Hidden=\"1\"/> </Names>");
            temp.Add("<Table ss:ExpandedColumnCount=\"5\" ss:ExpandedRowCount=\"" + chartcount + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"200\"/>");
            temp.Add("<Column ss:Width=\"80\"/>");
            temp.Add("<Row>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Caster</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Target</Data></Cell>");
            temp.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Heal amount</Data></Cell>");
            temp.Add("</Row>");
            foreach (String s in output)
                temp.Add(s);
            temp.Add("</Table>");
            temp.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            temp.Add("<FreezePanes/>");
            temp.Add("<FrozenNoSplit/>");
            temp.Add("<SplitHorizontal>1</SplitHorizontal>");
            temp.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            temp.Add("<ActivePane>2</ActivePane>");
            temp.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            temp.Add("</WorksheetOptions>");
            temp.Add("<AutoFilter x:Range=\"R1C1:R" + chartcount + "C5\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            temp.Add("</Worksheet>");
            // Closes the workbook. The returned list begins with the declaration lines and holds
            // every sheet in the order built.
            temp.Add("</Workbook>");
            return temp;
        }

    }
}
