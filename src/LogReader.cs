/*
 * Turns the lines of a growing log file into fights between numbered combatants. Read picks up at
 * the saved byte position, and ReadLine tests each line against its patterns in a fixed order; the
 * first pattern that matches decides what the line becomes. A damage or miss line opens a fight
 * against its NPC side, or adds to one that is open. Heals and casts go to every open fight.
 * Fights close on a slain line or once no damage has come for the time-out, and FightClosed then
 * receives them. Announcement lines such as criticals or rampages are held per attacker until that
 * attacker's next melee hit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VelroVel
{
    /// <summary>
    /// Reads an EverQuest log from the byte position reached and turns its lines into fights. Every
    /// combatant gets a number; 0 is "Total". A name with a space in it is an NPC, except a pet
    /// named "Owner`s pet", "Owner`s warder" or "Owner`s familiar".
    /// </summary>
    public class LogReader
    {
        public string FileName;
        /// <summary>
        /// Byte offset of the first byte not yet turned into a line; it only moves past a newline,
        /// so a half-written last line is read again whole next time.
        /// </summary>
        public long Position = 0;
        public string Character;
        /// <summary>
        /// Copied into a fight when it opens, so a later zone change does not alter fights already
        /// open.
        /// </summary>
        public string Zone = "";
        public PartyType Party = PartyType.Solo;
        /// <summary>
        /// Name2Num and Num2Name are inverses; numbers are handed out densely from 0 in order of
        /// first sight.
        /// </summary>
        public Dictionary<string, int> Name2Num = new Dictionary<string, int>();
        public Dictionary<int, string> Num2Name = new Dictionary<int, string>();
        /// <summary>
        /// Every fight ever opened, in order; a fight's number is its index here plus one.
        /// </summary>
        public List<Fight> Fights = new List<Fight>();
        // Parallel, as Fight.SetOwners takes them: index i of each describes the same pet.
        public List<int> Pets = new List<int>();
        public List<int> Owners = new List<int>();
        /// <summary>
        /// Number of the "Owner + pets" name for the pet at the same index.
        /// </summary>
        public List<int> CombinedNames = new List<int>();
        /// <summary>
        /// Lines of the last read that LogLine could not read.
        /// </summary>
        public int Errors;
        /// <summary>
        /// Called with each fight once it closes, by a slain line or by the time-out.
        /// </summary>
        public Action<Fight> FightClosed;

        /// <summary>
        /// A fight still taking lines. First is the time of its opening line and Last the time of
        /// its latest damage or miss line, from which the time-out counts. PullDamage and Pulling
        /// track the damage left out at the start.
        /// </summary>
        private class OpenFight
        {
            public Fight Fight;
            public long First;
            public long Last;
            public long PullDamage;
            public bool Pulling = true;
        }

        /// <summary>
        /// Modifiers announced just before a melee hit. Only the attacker's next Melee line takes
        /// them; a miss leaves them waiting. A null Type means the type comes from the verb.
        /// </summary>
        private class NextHit
        {
            public CriticalType Crit = CriticalType.Normal;
            public long CritSize;
            public AttackType? Type;
        }

        private Dictionary<int, OpenFight> OpenFights = new Dictionary<int, OpenFight>();
        /// <summary>
        /// At most one pending NextHit per attacker; a later announcement replaces an unused one.
        /// </summary>
        private Dictionary<int, NextHit> NextHits = new Dictionary<int, NextHit>();
        /// <summary>
        /// Result of the latest non-melee damage line, or null when that line was not counted; a
        /// following critical blast line marks it.
        /// </summary>
        private Damage LastDirectDamage;
        /// <summary>
        /// Stays -1 until the character hits or misses with a non-spell attack; the first-person
        /// strike-through line names no target and uses it.
        /// </summary>
        private int LastMeleeTarget = -1;

        private static readonly string[] You = { "You", "YOU", "you", "YOUR", "Your", "your", "yourself" };
        // First person, then third person; the AttackType is the first person form's first word.
        private static readonly string[] Verbs = { "hit", "hits", "slash", "slashes", "bash", "bashes", "crush", "crushes", "punch", "punches", "frenzy on", "frenzies on", "pierce", "pierces", "claw", "claws", "kick", "kicks", "bite", "bites", "backstab", "backstabs", "strike", "strikes", "maul", "mauls", "gore", "gores", "slice", "slices", "smash", "smashes", "sting", "stings", "rend", "rends", "slam", "slams", "shoot", "shoots", "stab", "stabs", "burn", "burns" };
        /// <summary>
        /// Group 1 of Melee is lazy, so the attacker ends at the first verb with spaces around it:
        /// "a gnoll pup bites you for 5 points of damage." gives "a gnoll pup", "bites", "you", 5.
        /// </summary>
        private static readonly string VerbPattern = "(" + string.Join("|", Verbs) + ")";

        private static readonly Regex Melee = new Regex("^(.+?) " + VerbPattern + " (.+) for (\\d+) points? of damage\\.$");
        /// <summary>
        /// Group 4 is the reason after "but", which ReadLine sorts into a DefenseType.
        /// </summary>
        private static readonly Regex Miss = new Regex("^(.+?) (?:tries|try) to " + VerbPattern + " (.+?), but (.+)!$");
        private static readonly Regex MissDefense = new Regex("\\b(parries|parry|dodges|dodge|blocks|block|ripostes|riposte)\\b");
        private static readonly Dictionary<string, DefenseType> Defenses = new Dictionary<string, DefenseType>
        {
            { "parries", DefenseType.Parry }, { "parry", DefenseType.Parry }, { "dodges", DefenseType.Dodge }, { "dodge", DefenseType.Dodge },
            { "blocks", DefenseType.Block }, { "block", DefenseType.Block }, { "ripostes", DefenseType.Riposte }, { "riposte", DefenseType.Riposte }
        };
        private static readonly Regex Critical = new Regex("^(.+?) scores? a (?:critical hit|Deadly Strike)! ?\\((\\d+)\\)$");
        private static readonly Regex Crippling = new Regex("^(.+?) lands? a Crippling Blow! ?\\((\\d+)\\)$");
        private static readonly Regex Slay = new Regex("^(.+?)'s holy blade cleanses (?:his|her) target! ?\\((\\d+)\\)$");
        private static readonly Regex Finishing = new Regex("^(.+?) scores? a Finishing Blow!!$");
        private static readonly Regex Rampage = new Regex("^(.+?) goes on a (WILD )?RAMPAGE!$");
        private static readonly Regex DirectDamage = new Regex("^(.+?) hit (.+) for (\\d+) points? of non-melee damage\\.$");
        /// <summary>
        /// The attacker becomes "Unknown", which has no space, so such a line only counts when its
        /// target is an NPC.
        /// </summary>
        private static readonly Regex UnknownDamage = new Regex("^(.+) was hit by non-melee for (\\d+) points? of damage\\.$");
        private static readonly Regex CriticalBlast = new Regex("^You deliver a critical blast! ?\\((\\d+)\\)$");
        private static readonly Regex YourDoT = new Regex("^(.+) has taken (\\d+) damage from your (.+)\\.$");
        private static readonly Regex DoT = new Regex("^(.+) has taken (\\d+) damage from (.+?) by (.+)\\.$");
        private static readonly Regex Flurry = new Regex("^(.+?) executes a FLURRY of attacks on (.+)!$");
        /// <summary>
        /// Group 2 fails for "YOUR", and the character is then the target.
        /// </summary>
        private static readonly Regex StrikeThrough = new Regex("^(.+?) strikes through (?:YOUR|(.+)'s) defenses!$");
        private static readonly Regex YouCast = new Regex("^You begin casting (.+)\\.$");
        private static readonly Regex Cast = new Regex("^(.+?) begins to cast a spell\\.(?: <(.+)>)?$");
        private static readonly Regex Fizzle = new Regex("^(?:Your|(.+)'s) spell fizzles!$");
        private static readonly Regex Interrupt = new Regex("^(?:Your spell is interrupted\\.|(.+)'s casting is interrupted!)$");
        private static readonly Regex HealedYou = new Regex("^(.+?) has healed you for (\\d+) points? of damage\\.$");
        private static readonly Regex YouHealed = new Regex("^You have healed (.+) for (\\d+) points? of damage\\.$");
        private static readonly Regex Leader = new Regex("^(.+?) says,? 'My leader is (.+)\\.'$");
        /// <summary>
        /// The owner has to be one word with no space.
        /// </summary>
        private static readonly Regex PetName = new Regex("^(\\S+)`s (pet|warder|familiar)$");
        private static readonly Regex Entered = new Regex("^You have entered (.+)\\.$");
        private static readonly Regex YouSlew = new Regex("^You have slain (.+)!$");
        private static readonly Regex Slain = new Regex("^(.+) has been slain by (.+)!$");

        /// <summary>
        /// "Total" has to be numbered first so it gets 0. The character comes from group 1 of
        /// MainScreen.LogName on the file name, or Options.DefaultPlayer when the name does not
        /// match.
        /// </summary>
        public LogReader(string fileName)
        {
            FileName = fileName;
            Match m = MainScreen.LogName.Match(Path.GetFileName(fileName));
            Character = m.Success ? m.Groups[1].Value : Options.DefaultPlayer;
            Num("Total");
            MainScreen.PlayerNumber = Num(Character);
        }

        /// <summary>
        /// Reads the whole lines appended since the last read and returns how many there were.
        /// </summary>
        public int Read()
        {
            byte[] data;
            // The share flags let the file stay open for writing or deleting by others while it is
            // read.
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                fs.Seek(Position, SeekOrigin.Begin);
                // If the file is now shorter than Position, the buffer is empty, nothing is read
                // and Position stays put.
                data = new byte[Math.Max(0, fs.Length - Position)];
                int read = 0;
                // A single Read may return fewer bytes than asked; a return of 0 ends the loop
                // early.
                while (read < data.Length)
                {
                    int n = fs.Read(data, read, data.Length - read);
                    if (n == 0)
                        break;
                    read += n;
                }
            }

            Errors = 0;
            int lines = 0;
            int start = 0;
            // Only bytes up to the last newline become lines. With data "A\nB" the line "A" is
            // read, start ends at 2, Position grows by 2 and "B" waits for the next call.
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != '\n')
                    continue;
                // Each line is decoded separately with the system default encoding; TrimEnd drops
                // the '\r' of CRLF endings.
                string text = Encoding.Default.GetString(data, start, i - start).TrimEnd('\r');
                try
                {
                    // Empty lines still count in the result. A line that throws counts as an error
                    // and is never retried, since start still moves past it.
                    if (text.Length > 0)
                        ReadLine(new LogLine(text), Position + start);
                }
                catch (Exception)
                {
                    Errors++;
                }
                start = i + 1;
                lines++;
            }
            Position += start;

            // Fights still open get the pet lists as they stand now, including pets learned during
            // this read.
            foreach (OpenFight of in OpenFights.Values)
                of.Fight.SetOwners(Pets, Owners, CombinedNames);
            return lines;
        }

        public int Num(string name)
        {
            // Every form of "you" maps to the character, and a leading "A " or "An " is
            // lowercased, so "A gnoll" and "a gnoll" share one number.
            if (You.Contains(name))
                name = Character;
            else if (name.StartsWith("A "))
                name = "a " + name.Substring(2);
            else if (name.StartsWith("An "))
                name = "an " + name.Substring(3);

            int number;
            if (Name2Num.TryGetValue(name, out number))
                return number;
            number = Num2Name.Count;
            // The name is stored before the pet check, so the recursive Num for the owner never
            // comes back to this name.
            Name2Num[name] = number;
            Num2Name[number] = name;

            Match m = PetName.Match(name);
            // A pet name registers its owner as well, possibly numbering the owner after the pet.
            if (m.Success)
                AddPet(number, Num(m.Groups[1].Value));
            return number;
        }

        private void AddPet(int pet, int owner)
        {
            // A pet keeps the first owner it is given; the three lists always grow together so
            // their indexes stay aligned.
            if (Pets.Contains(pet))
                return;
            Pets.Add(pet);
            Owners.Add(owner);
            CombinedNames.Add(Num(Num2Name[owner] + " + pets"));
        }

        private bool IsNPC(int number)
        {
            string name = Num2Name[number];
            // "a gnoll" is an NPC; "Velro`s pet" and "Velro" are not.
            return name.Contains(" ") && !PetName.IsMatch(name);
        }

        private void ReadLine(LogLine line, long position)
        {
            if (line.Text == null)
            {
                Errors++;
                return;
            }
            string text = line.Text;
            long time = line.Timestamp;

            // Timed-out fights close before this line is handled, measured from each fight's Last
            // to this line's time. With a time-out of 30, a fight last hit at 100 closes on any
            // line stamped 130 or later. ToList is needed because Close removes entries while the
            // list is walked.
            foreach (int npc in OpenFights.Where(o => time - o.Value.Last >= Options.DefaultFightTimeout).Select(o => o.Key).ToList())
                Close(npc);

            Match m;
            // Order matters here: a line that matches more than one pattern is read as the first
            // that matches.
            if ((m = HealedYou.Match(text)).Success)
                AddHeal(new Heal(Num(m.Groups[1].Value), Num(Character), int.Parse(m.Groups[2].Value), time, position));
            else if ((m = YouHealed.Match(text)).Success)
                AddHeal(new Heal(Num(Character), Num(m.Groups[1].Value), int.Parse(m.Groups[2].Value), time, position));
            else if ((m = DirectDamage.Match(text)).Success)
                LastDirectDamage = AddDamage(m.Groups[1].Value, m.Groups[2].Value, AttackType.DirDmg, long.Parse(m.Groups[3].Value), CriticalType.Normal, DefenseType.Hit, 0, "", time, position);
            else if ((m = UnknownDamage.Match(text)).Success)
                AddDamage("Unknown", m.Groups[1].Value, AttackType.DirDmg, long.Parse(m.Groups[2].Value), CriticalType.Normal, DefenseType.Hit, 0, "", time, position);
            else if ((m = CriticalBlast.Match(text)).Success)
            {
                // Only the character's own non-melee damage takes the blast amount.
                if (LastDirectDamage != null && LastDirectDamage.Attacker == Num(Character))
                {
                    LastDirectDamage.Crit = CriticalType.Critical;
                    LastDirectDamage.CritSize = long.Parse(m.Groups[1].Value);
                }
            }
            else if ((m = YourDoT.Match(text)).Success)
                AddDamage(Character, m.Groups[1].Value, AttackType.DoT, long.Parse(m.Groups[2].Value), CriticalType.Normal, DefenseType.Hit, 0, m.Groups[3].Value, time, position);
            else if ((m = DoT.Match(text)).Success)
                AddDamage(m.Groups[4].Value, m.Groups[1].Value, AttackType.DoT, long.Parse(m.Groups[2].Value), CriticalType.Normal, DefenseType.Hit, 0, m.Groups[3].Value, time, position);
            else if ((m = Melee.Match(text)).Success)
            {
                int attacker = Num(m.Groups[1].Value);
                NextHit next;
                if (!NextHits.TryGetValue(attacker, out next))
                    next = new NextHit();
                // The pending entry is removed before the option check, so a suppressed finishing
                // blow also uses it up.
                NextHits.Remove(attacker);
                if (next.Type == AttackType.Finishing && Options.SuppressFinishing)
                    return;
                // A pending type such as a rampage or slay replaces the type the verb gives.
                AddDamage(m.Groups[1].Value, m.Groups[3].Value, next.Type ?? VerbType(m.Groups[2].Value), long.Parse(m.Groups[4].Value), next.Crit, DefenseType.Hit, next.CritSize, "", time, position);
            }
            else if ((m = Miss.Match(text)).Success)
            {
                string defense = m.Groups[4].Value;
                Match d = MissDefense.Match(defense);
                // INVULNERABLE is checked first. Absorption by magical skin counts as a hit of 0.
                // A parry, dodge, block or riposte word comes next, and anything else is a plain
                // miss.
                DefenseType type = defense.Contains("INVULNERABLE") ? DefenseType.Invulnerable
                    : defense.Contains("magical skin absorbs the blow") ? DefenseType.Hit
                    : d.Success ? Defenses[d.Value] : DefenseType.Miss;
                AddDamage(m.Groups[1].Value, m.Groups[3].Value, VerbType(m.Groups[2].Value), 0, CriticalType.None, type, 0, "", time, position);
            }
            else if ((m = Critical.Match(text)).Success)
                SetNextHit(m.Groups[1].Value, CriticalType.Critical, m.Groups[2].Value, null);
            else if ((m = Crippling.Match(text)).Success)
                SetNextHit(m.Groups[1].Value, CriticalType.Crippling, m.Groups[2].Value, null);
            else if ((m = Slay.Match(text)).Success)
                SetNextHit(m.Groups[1].Value, CriticalType.Critical, m.Groups[2].Value, AttackType.Slay);
            else if ((m = Finishing.Match(text)).Success)
                SetNextHit(m.Groups[1].Value, CriticalType.Normal, "0", AttackType.Finishing);
            else if ((m = Rampage.Match(text)).Success)
                SetNextHit(m.Groups[1].Value, CriticalType.Normal, "0", m.Groups[2].Success ? AttackType.WildRamp : AttackType.Rampage);
            else if ((m = Flurry.Match(text)).Success)
            {
                // A flurry only joins a fight that is already open; it neither opens one nor
                // delays the time-out.
                Fight fight = FightOf(Num(m.Groups[1].Value), Num(m.Groups[2].Value));
                if (fight != null)
                    fight.AddFlurry(new Flurry(Num(m.Groups[1].Value), Num(m.Groups[2].Value), position, time));
            }
            else if (text == "You strike through your opponent's defenses!" || (m = StrikeThrough.Match(text)).Success)
            {
                // On the exact first-person line, m still holds the failed Flurry match, so
                // m.Success is false. The character is then the attacker and LastMeleeTarget the
                // target; -1 there means no fight.
                int attacker = m.Success ? Num(m.Groups[1].Value) : Num(Character);
                int target = !m.Success ? LastMeleeTarget : m.Groups[2].Success ? Num(m.Groups[2].Value) : Num(Character);
                Fight fight = target < 0 ? null : FightOf(attacker, target);
                if (fight != null)
                    fight.AddStrikeThrough(new StrikeThrough(attacker, target, position, time));
            }
            else if ((m = YouCast.Match(text)).Success)
                AddSpell(new Spell(Num(Character), m.Groups[1].Value, time, position));
            else if ((m = Cast.Match(text)).Success)
                AddSpell(new Spell(Num(m.Groups[1].Value), m.Groups[2].Success ? m.Groups[2].Value : "Unknown", time, position));
            else if ((m = Fizzle.Match(text)).Success)
                AddSpell(new Spell(Num(m.Groups[1].Success ? m.Groups[1].Value : Character), "Fizzle", time, position));
            else if ((m = Interrupt.Match(text)).Success)
                AddSpell(new Spell(Num(m.Groups[1].Success ? m.Groups[1].Value : Character), "Interrupt", time, position));
            else if ((m = Leader.Match(text)).Success)
                AddPet(Num(m.Groups[1].Value), Num(m.Groups[2].Value));
            else if ((m = Entered.Match(text)).Success)
                Zone = m.Groups[1].Value;
            else if (text == "You have joined the group.")
                Party = PartyType.Group;
            else if (text == "You have joined the raid.")
                Party = PartyType.Raid;
            else if (text == "You have been removed from the group." || text == "You have left the raid.")
                Party = PartyType.Solo;
            else if ((m = YouSlew.Match(text)).Success || (m = Slain.Match(text)).Success)
            {
                // The victim gets a number even when no fight against it is open.
                int npc = Num(m.Groups[1].Value);
                if (OpenFights.ContainsKey(npc))
                    Close(npc);
            }
        }

        private static AttackType VerbType(string verb)
        {
            // Integer division moves any form to its first-person partner: "frenzies on" at index
            // 11 becomes index 10, "frenzy on", then "frenzy", parsed as Frenzy. "slashes" at 3
            // becomes "slash" and Slash.
            string first = Verbs[Array.IndexOf(Verbs, verb) / 2 * 2].Split(' ')[0];
            return (AttackType)Enum.Parse(typeof(AttackType), char.ToUpper(first[0]) + first.Substring(1));
        }

        private void SetNextHit(string attacker, CriticalType crit, string critSize, AttackType? type)
        {
            // Finishing and rampage lines pass "0" as the size.
            NextHits[Num(attacker)] = new NextHit { Crit = crit, CritSize = long.Parse(critSize), Type = type };
        }

        /// <summary>
        /// The NPC side of a line: the target when both sides are NPCs; -1 when neither is.
        /// </summary>
        private int NpcSide(int attacker, int target)
        {
            return IsNPC(target) ? target : IsNPC(attacker) ? attacker : -1;
        }

        // The open fight against the NPC side of a line, if there is one.
        private Fight FightOf(int attacker, int target)
        {
            int npc = NpcSide(attacker, target);
            return npc >= 0 && OpenFights.ContainsKey(npc) ? OpenFights[npc].Fight : null;
        }

        private Damage AddDamage(string attackerName, string targetName, AttackType type, long hit, CriticalType crit, DefenseType defense, long critSize, string spell, long time, long position)
        {
            int attacker = Num(attackerName);
            int target = Num(targetName);
            // The last melee target is set before the NPC check, so it also changes on hits that
            // open no fight.
            if (attacker == Num(Character) && type != AttackType.DirDmg && type != AttackType.DoT)
                LastMeleeTarget = target;
            int npc = NpcSide(attacker, target);
            if (npc < 0)
                return null;

            OpenFight of;
            if (!OpenFights.TryGetValue(npc, out of))
            {
                // The first damage or miss line against an NPC opens its fight. Zone and party are
                // copied from their values at that moment.
                of = new OpenFight { Fight = new Fight(), First = time };
                of.Fight.SetOpponent(npc);
                of.Fight.SetFight(Fights.Count + 1);
                of.Fight.Player = Character;
                of.Fight.Zone = Zone;
                of.Fight.Party = Party;
                Fights.Add(of.Fight);
                OpenFights[npc] = of;
            }
            // Last moves even for lines the pulling rule drops, so dropped pull damage still keeps
            // the fight alive.
            of.Last = time;

            // Pulling: up to 2,000 damage in the first 6 seconds of the fight is left out.
            if (Options.SuppressPulling && of.Pulling)
            {
                // With a fight opened at 100, hits of 500 at 101 and 1200 at 103 are dropped with
                // PullDamage 1700. A hit of 400 at 104 would reach 2100, so it is counted and
                // Pulling ends for good. Misses in those seconds add 0 and are dropped too.
                if (time - of.First < 6 && of.PullDamage + hit <= 2000)
                {
                    of.PullDamage += hit;
                    // Returning null also keeps a critical blast from marking dropped pull damage.
                    return null;
                }
                of.Pulling = false;
            }

            Damage damage = new Damage(attacker, target, type, hit, time, crit, defense, critSize, position, spell);
            of.Fight.AddDamage(damage);
            return damage;
        }

        private void AddSpell(Spell spell)
        {
            // Spells and heals are not tied to an NPC, so every open fight receives them; with no
            // fight open they are dropped.
            foreach (OpenFight of in OpenFights.Values)
                of.Fight.AddSpell(spell);
        }

        private void AddHeal(Heal heal)
        {
            foreach (OpenFight of in OpenFights.Values)
                of.Fight.AddHeal(heal);
        }

        private void Close(int npc)
        {
            Fight fight = OpenFights[npc].Fight;
            // The fight leaves OpenFights before FightClosed runs, so the handler sees it as
            // closed.
            OpenFights.Remove(npc);
            fight.SetOwners(Pets, Owners, CombinedNames);
            if (FightClosed != null)
                FightClosed(fight);
        }
    }
}
