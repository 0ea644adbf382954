/*
 * Stores one heal record with caster and target ids, amount healed, cast time and bytes read, all
 * assigned by the constructor.
 */
namespace VelroVel
{
    public class Heal
    {
        public int Caster;
        public int Target;
        public int Healed;
        public long CastTime;
        public long BytesRead;

        public Heal(int cst, int trg, int heal, long ct, long Bytes)
        {
            Caster = cst;
            Target = trg;
            Healed = heal;
            CastTime = ct;
            BytesRead = Bytes;
        }

    }
}
