/// <summary>
/// Members take their values from their order. Inserting or reordering them changes the underlying
/// numbers.
/// </summary>
public enum AttackType : int
{
    None,
        //this is the default if Damage.Type isn't set it's most likely this

    Total,
        //this is the group how we sum the damage up from the attacker, target, pet to one total

    Slash,
    Bash,
    Hit,
    Crush,

    Punch,
    Frenzy,

    Pierce,
    Claw,
    Kick,

    Bite,
    Backstab,
    Strike,
    Maul,
    Gore,

    Slice,
    Smash,
    Sting,
    Rend,
    Slam,

    Shoot,

    Stab,

    Burn,
    DirDmg,
    DoT,
    Slay,
    Finishing,
    Rampage,
    WildRamp,
    Environmental,
    DoubleShot
}

public enum CriticalType : int
{
	/// <summary>
	/// Total comes first here, so it has value 0. None has value 1.
	/// </summary>
	Total,
	None,
	Normal,
	Critical,
	Crippling
}

public enum DefenseType : int
{
	Hit,
	Miss,
	Parry,
	Block,
	Dodge,
	Riposte, 
	Invulnerable
}

namespace VelroVel
{
	public enum PartyType : int
	{
		Solo,
		Group,
		Raid
	}

	/// <summary>
	/// Values are explicit and start at 1. No member has the value 0.
	/// </summary>
	public enum ClassTypeShort : int
	{
		WAR = 1,
		CLR = 2,
		PAL = 3,
		RNG = 4,
		SHD = 5,
		DRU = 6,
		MNK = 7,
		BRD = 8,
		ROG = 9,
		SHM = 10,
		NEC = 11,
		WIZ = 12,
		MAG = 13,
		ENC = 14,
		BST = 15,
		BER = 16,
		MAP = 17,
		MEP = 18,
		MFP = 19,
		MWP = 20,
		BPT = 21,
		NPT = 22
	}
}
