/*
 * Holds one flurry record: two integer participant ids, the bytes read, and a time value, all set
 * by the constructor.
 */
namespace VelroVel
{
    public class Flurry
    {
        public int Attacker;
        public int Opponent;
        public long BytesRead;
        public long FlurryTime;

        public Flurry(int Att, int Opp, long Bytes, long Time)
        {
            Attacker = Att;
            Opponent = Opp;
            BytesRead = Bytes;
            FlurryTime = Time;
        }

    }
}
