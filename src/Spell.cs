/*
 * Records a caster number, spell text, cast time and a bytes-read count, all set by the
 * constructor.
 */
namespace VelroVel
{
    public class Spell
    {
        public int Caster;
        public string SpellCast;
        public long CastTime;
        public long BytesRead;

        public Spell(int cst, string spl, long ct, long Bytes)
        {
            Caster = cst;
            SpellCast = spl;
            CastTime = ct;
            BytesRead = Bytes;
        }
    }
}
