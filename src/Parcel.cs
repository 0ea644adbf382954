/*
 * Holds one parcel record. Sender, recipient, item, quantity, date and postman are kept as
 * strings, with a separate DateTime, and the constructor stores all seven values as given.
 */
using System;

namespace VelroVel
{
    class Parcel
    {
        public string Sender;
        public string Recipient;
        public string Item;
        public string Qty;
        public DateTime Time;
        public string Date;
        public string Postman;
        

        public Parcel(string sender, string recipient, string item, string qty, DateTime time, string date, string postman)
        {
            this.Sender = sender;
            this.Recipient = recipient;
            this.Item = item;
            this.Qty = qty;
            this.Time = time;
            this.Date = date;
            this.Postman = postman;
        }
    }
}
