/*
 * Records attacker and opponent numbers, a bytes-read count and a time, taken from the
 * constructor's four arguments.
 */
namespace VelroVel
{
    public class StrikeThrough
    {
        public int Attacker;
        public int Opponent;
        public long BytesRead;
        public long ST_Time;

        public StrikeThrough(int Att, int Opp, long Bytes, long Time)
        {
            Attacker = Att;
            Opponent = Opp;
            BytesRead = Bytes;
            ST_Time = Time;
        }
    }
}
