/*
 * Keeps one loot entry as plain fields: looter, item, quantity, a DateTime plus a separate date
 * string, and zone, copied from the constructor's arguments.
 */
using System;


namespace VelroVel
{
    class Loot
    {
        public string Looter;
        public string Item;
        /// <summary>
        /// Quantity is kept as text, not a number.
        /// </summary>
        public string Quantity;
        public DateTime Time;
        public string Date;
        public string Zone;

        public Loot(string looter, string item, string quantity, DateTime time, string date, string zone)
        {
            Looter = looter;
            Item = item;
            Quantity = quantity;
            Time = time;
            Date = date;
            Zone = zone;
        }

    }
}
