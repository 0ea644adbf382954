using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace VelroVel.Export
{
	public class FightWeaponSummary
	{
		public string Attacker;
		public string Type;
		public long NormalDamage;
		public long NormalHits;
		public long CritDamage;
		public long CritHits;
		public long Missed;

		// These are nullable because they're not quite so important as the rest of the fields.
		// An older log might be missing some of the combat dat. Don't show parse based off that.
		public long? Min;
		public long? Max;
		public long? MinCrit;
		public long? MaxCrit;
	}

	public class FightSpellSummary
	{
		public string Name;
		public long[] Casts;
	}

	public class FightPlayerSummary
	{
		/// <summary>
		/// Fields marked with ScriptIgnore are left out of the serialized JSON.
		/// </summary>
		[ScriptIgnore] public int Id;
		public string Name;
		public string Class;

		[ScriptIgnore] public long DamageStarted;
		public long DamageDuration;
		public long Damage;
		public long[] EnumDPS;

		public long MaxHit;
		public long SpellDamage;
		public long MeleeDamage;
		public long MeleeHits;
		public long MeleeAvoid;
		public long TankDamage;
		public long TankDuration;
		public long[] EnumTankDPS;

		public long InstantHealed;
		public long DurationHealed;

		public FightSpellSummary[] Spells;
	}

	public class FightSummary
	{
		public string Version;

		public string TargetName;
		public string ZoneName;
		public string PartyType;
		public long PartyDPS;
		public long TargetHP;
		public long TargetDamage;
		public long TargetDPS;

		public long[] EnumMiscTankDPS;

		public string PlayerName;
		public long PlayerDPS;

		public long Started;
		public long Duration;

		public int CombinedCount;
		public List<FightPlayerSummary> Players;

		public FightSummary(Fight fight, Dictionary<int, string> nameIndex, Dictionary<int, ClassTypeShort> classIndex)
		{
			Version = "VelroVel-2014-12-28";

			TargetName = nameIndex[fight.Opponent];
			ZoneName = fight.Zone;
			PartyType = fight.Party.ToString();
			// The fight start is read as whole seconds counted in DateTime ticks from year 1 local
			// time. It is then converted to seconds since the Unix epoch.
			Started = ToUnixTimestamp(new DateTime(fight.Start * TimeSpan.TicksPerSecond, DateTimeKind.Local));
			Duration = fight.Duration;
			PlayerName = fight.Player;
			PartyDPS = fight.TotalDPS;
			TargetHP = fight.Total;
			TargetDamage = fight.OpponentDamage;
			CombinedCount = fight.CombinedFightList.Count;

			// This is used to make it quicker to look up the index of the player
			// and to group the different components of Damage by player
			Players = new List<FightPlayerSummary>();
			Func<int, FightPlayerSummary> getPlayerById = delegate(int id)
			{
				var name = nameIndex[id];
				var player = Players.FirstOrDefault(x => x.Id == id);
				if (player == null)
				{
					player = new FightPlayerSummary {Id = id, Name = name};
					if (classIndex.ContainsKey(id)) player.Class = classIndex[id].ToString();
					Players.Add(player);
				}
				return player;
			};

			int tankId = 0;
			long tankLast = 0;

			Damage previousDamage = null;

			// Load and split out the Damage array
			foreach (var d in fight.DamageList.OrderBy(dmg => dmg.Time))
			{
				FightPlayerSummary player = getPlayerById(d.Opponent);
				if (d.Type == AttackType.DirDmg)
				{
					player.SpellDamage += d.Hit;
				}
				else if (d.Type == AttackType.DoT)
				{
					player.SpellDamage += d.Hit;
				}
				else
				{
					if (d.Hit > 0)
					{
						player.MeleeDamage += d.Hit;
						player.MeleeHits++;
					}
					else
					{
						player.MeleeAvoid++;
					}

					if (d.Type != AttackType.Rampage && d.Type != AttackType.WildRamp)
					{
						player.TankDamage += d.Hit;
						// The array has one slot per second from start to end inclusive. A fight
						// running from 100 to 104 gets 5 slots.
						if (player.EnumTankDPS == null) player.EnumTankDPS = new long[fight.End - fight.Start + 1];
						player.EnumTankDPS[d.Time - fight.Start] += d.Hit;

						// Record time spent tanking for everything but the target of the fight.
						if (d.Opponent != fight.Opponent)
						{
							long diff = d.Time - tankLast;
							if (tankId == d.Opponent && diff <= 2) player.TankDuration += diff;
							tankId = d.Opponent;
							tankLast = d.Time;
						}
					}

				}

				player = getPlayerById(d.Attacker);
				player.Damage += d.Hit;
				if (d.Hit > player.MaxHit) player.MaxHit = d.Hit;
				// A zero start value means no hit has been seen yet. Duration counts inclusively,
				// so a single hit gives a duration of 1.
				if (player.DamageStarted == 0) player.DamageStarted = d.Time;
				player.DamageDuration = d.Time - player.DamageStarted + 1;
				// The array has one bucket per 6 seconds of the fight. A hit 13 seconds after the
				// start goes to bucket 13 / 6 = 2.
				if (player.EnumDPS == null) player.EnumDPS = new long[(fight.End - fight.Start) / 6 + 1];
				player.EnumDPS[(d.Time - fight.Start) / 6] += d.Hit;

				// Only the latest hit on the fight's target is kept. Because the list is sorted by
				// time, that is the final blow once the loop ends.
				if (d.Opponent == fight.Opponent) previousDamage = d;
			}

			// Leave the final blow on the target out of the totals.
			if (previousDamage != null)
			{
				// The final blow is taken off both the target's total and its attacker's damage.
				// Those figures then exclude the killing hit.
				TargetHP -= previousDamage.Hit;
				getPlayerById(previousDamage.Attacker).Damage -= previousDamage.Hit;
			}

			// Calculate damage dealt per second for each of the available players.
			foreach(var p in Players)
			{
				if(p.Name == PlayerName)
				{
					// Duration is the divisor here and below. A zero duration throws
					// DivideByZeroException.
					PlayerDPS = p.Damage / Duration;
				}
				else if(p.Name == TargetName)
				{
					TargetDPS = p.Damage / Duration;
				}
				else
				{
					// Nothing to calculate, we don't care about these values.
				}

				// If tank damage is set, make sure duration isn't 0.
				// Exact duration numbers don't matter in these cases, so just set it to 1.
				if (p.TankDamage > 0 && p.TankDuration == 0) p.TankDuration = 1;

				// Not insanely accurate calculation.
				// There might be 0 spell damage, if parse is only spell damage.
				// Later on, there might be 0 spell damage, if the spell damage was triggered by a Procc weapon.
				// Though, hopefully there's 15-20% melee damage? We'll call this 'good enough'
				if(p.Name != TargetName && p.MeleeDamage < TargetDamage * 0.05)
				{
					if (EnumMiscTankDPS == null) EnumMiscTankDPS = new long[fight.End - fight.Start + 1];
					if (p.EnumTankDPS != null)
					{
						for (int i = 0; i < p.EnumTankDPS.Length; i++)
						{
							EnumMiscTankDPS[i] += p.EnumTankDPS[i];
						}
					}
					p.EnumTankDPS = null;
				}

				p.Spells = (
					from spell in
						from x in fight.MasterSpellList where x.Caster == p.Id && x.SpellCast != "Fizzle" && x.SpellCast != "Interrupt" group x by x.SpellCast
					select
						new FightSpellSummary()
						{
							Name = spell.Key,
							Casts = (from y in spell orderby y.CastTime select y.CastTime - fight.Start).ToArray()
						}
				).ToArray();
			}

			foreach (var p in Players)
			{
				if (p.EnumDPS != null) TrimArray(ref p.EnumDPS);
				if (p.EnumTankDPS != null) TrimArray(ref p.EnumTankDPS);
			}
			if (EnumMiscTankDPS != null) TrimArray(ref EnumMiscTankDPS);

			// This replaces the PartyDPS value set earlier from the fight, and uses the adjusted
			// target HP.
			PartyDPS = TargetHP / Duration;
			TargetDPS = TargetDamage / Duration;
		}

		public string ToJson()
		{
			JavaScriptSerializer serializer = new JavaScriptSerializer();
			string s = serializer.Serialize(this);
			return s;
		}

		private static long ToUnixTimestamp(DateTime dt)
		{
			var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return (dt.ToUniversalTime().Ticks - epoch.Ticks) / TimeSpan.TicksPerSecond;
		}

		private static void TrimArray(ref long[] values)
		{
			// At least one element is always kept, even when the whole array is zero.
			int i = values.Length - 1;
			while (i > 0 && values[i] == 0) i--;
			Array.Resize(ref values, i + 1);
		}
	}
}
