/*
 * Keeps one attacker's running damage totals. Update adds each hit and recomputes rates over two
 * spans: the attacker's own active time and the fixed fight length. AddDamage keeps a separate
 * total with its own first-to-last span.
 */
using System;

namespace VelroVel
{
    public class DPSLine
    {
        public int Attacker;
        public long Hits = 0;
        public long Max = 0;
        private long Start;
        private long End = 0;
        public long Dmg = 0;
        private long FirstDmg = 0;
        private long LastDmg = 0;
        private long DmgDuration = 1;
        private long FightDuration;
        public long Damage;
        public long Duration;
        public double DPS;
        public double ADPS;
        public long Avg;
        public double NPCDPS=0;

        public DPSLine(int a, long t, long d)
        {
            this.Attacker = a;
            // Starting one tick early keeps Duration at least 1. For example, t=100 gives
            // Start=99, and a hit of 50 at 105 gives 50/6, rounded to DPS 8.
            this.Start = t - 1;
            if (d > 0)
                FightDuration = d;
            else
                FightDuration = 1;
        }

        public void Update(long d, long t)
        {
            this.Damage += d;

            if (t <= Start)
                Start = t - 1;

            if (t > End)
                End = t;
            Duration = End - Start;
            DPS = (long)Math.Round((double)this.Damage / (double)Duration);

            // ADPS divides by the constructor's fight length, which is forced to at least 1 so it
            // never divides by zero.
            ADPS = (long)Math.Round((double)this.Damage / (double)FightDuration);

            if(d>0)
            Hits++;

            if (d > Max)
                Max = d;

            // Zero-damage calls still add to Damage but not to Hits, so Avg is the total divided
            // by the positive hits only.
            if (Hits > 0)
                Avg = this.Damage / Hits;
            else
                Avg = 0;
        }

        public void AddDamage(long d, long t)
        {
            Dmg += d;
            // A value of 0 means unset, so a real timestamp of 0 is replaced by the next one.
            if (FirstDmg == 0|| t<FirstDmg)
                FirstDmg = t;
            if (LastDmg == 0 || t>LastDmg)
                LastDmg = t;
            // Adding 1 counts both end ticks: times 10 and 14 give 5.
            DmgDuration = (LastDmg - FirstDmg) + 1;
            NPCDPS = (long)Math.Round((double)Dmg / (double)DmgDuration);
        }
    }
}
