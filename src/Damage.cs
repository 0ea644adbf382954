/*
 * Holds one damage event between two numeric combatant ids: amount, time, attack kind, crit and
 * defense outcome, crit size, spell name and a byte count. ToString renders it as a one-line log
 * entry.
 */
using System;

namespace VelroVel
{
    public class Damage
    {
        public int Attacker;
        public int Opponent;
        public AttackType Type;
        public long Hit;
        public long Time;
        public long BytesRead;
        public CriticalType Crit;
        public DefenseType Defense;
        public long CritSize;
        public string Spellname;

        public Damage(int a, int o, AttackType ty, long h, long ti, CriticalType cr, DefenseType def, long cs, long Bytes, string sn)
        {
            this.Attacker = a;
            this.Opponent = o;
            this.Type = ty;
            this.Hit = h;
            this.Time = ti;
            this.Crit = cr;
            this.Defense = def;
            this.CritSize = cs;
            this.BytesRead = Bytes;
            this.Spellname = sn;
        }

        public override string ToString()
        {
            // Time 12, attacker 3, opponent 7, hit 40 and crit size 0 render as "@12 ---  #3
            // <Type> #7 for 40 HP, 0 CritHP".
            return string.Format("@{0} ---  #{1} {2} #{3} for {4} HP, {5} CritHP", Time, Attacker, Type, Opponent, Hit, CritSize);
        }
    }
}
