/*
 * Accumulates one player's total damage, hit count, largest hit and earliest and latest times,
 * then derives damage per time unit; the comparer orders these tallies by total damage.
 */
using System;
using System.Collections.Generic;

namespace VelroVel
{
    public class QuickDPS
    {
        public long TotalDMG = 0;
        public long PCDamage = 0;
        public long MaxHit = 0;
        public long Hits = 0;
        public long Start = 0;
        public long End = 0;

        public int player;

        public QuickDPS(int pl)
        {
            player = pl;
        }

        public void Add(long DMG, long time)
        {
            TotalDMG += DMG;
            // A Start of zero marks an empty tally, so the first sample sets both ends.
            if (Start == 0) { Start = time; End = time; }
            else if (time < Start) { Start = time; }
            else if (time > End) { End = time; }
            Hits++;
            if (DMG > MaxHit) MaxHit = DMG;
        }

        /// <summary>
        /// Merges a precomputed total and span without changing Hits or MaxHit.
        /// </summary>
        public void Combine(long Damage, long First, long Last)
        {
            TotalDMG += Damage;
            if (Start == 0) { Start = First; End = Last; }
            else
            {
                if (First < Start) Start = First;
                if (Last > End) End = Last;
            }
        }

        public long DPS()
        {
            // Adding one makes the span inclusive and never zero: 300 damage from time 10 to 12
            // gives 300 / 3 = 100.
            return (TotalDMG / ((End - Start) + 1));
        }
    }
    class QuickDPSComparer : System.Collections.IComparer
    {
        public int Compare(Object x, Object y)
        {

            //Cast both object x and object y to the required QuickDPS type and compare the totals

            return ((QuickDPS)x).TotalDMG.CompareTo(((QuickDPS)y).TotalDMG);
        }

    }
}
