namespace VelroVel {
	internal class Options {
		/// <summary>
		/// Unset until assigned elsewhere; any reader must cope with null.
		/// </summary>
		public static LocationAdjust LiveDPS1Adjust;
		public static LocationAdjust LiveDPS2Adjust;
		public static LocationAdjust CompletedAdjust;
		public static LocationAdjust TankingAdjust;

		public static string DefaultPlayer = "";
		public static string DefaultServer = "";

		public static int DefaultFightTimeout = 30;
		/// <summary>
		/// Fights with less total damage than this count fall below the default minimum.
		/// </summary>
		public static int DefaultMinDamage = 100000;

		// Which item database to search
		public static string ItemSearch = "EQItems";

		// Options for the Timeline graph
		public static bool EnableFightStartMode = false;
		public static string FightStartMode = "First Damage";
		public static bool SetGraphPeak = false;
		/// <summary>
		/// Held as text, not a number, so it must be parsed before it can be used as a graph limit.
		/// </summary>
		public static string GraphPeak = "650000";

		// Monitor a particular file
		public static string DefaultAutoMonitorFile = "None Selected";
		public static bool DefaultAutoMonitor = false;

		public static string DefaultPath = "";

		// Backup logfile to another location
		public static bool BackupLogfiles = false;
		public static bool BackupConfirm = true;
		public static int Megabytes = 100;
		public static string BackupFolder = "None Selected";

		public static bool CheckEvery = false;
		/// <summary>
		/// One hour expressed in milliseconds: 60 * 60 * 1000 = 3600000.
		/// </summary>
		public static double Milliseconds = 3600000;

		// Error handling
		public static bool SuppressErrorNotifications = true;
		public static bool SuppressErrorReporting = true;
		public static bool SuppressNoDamagePlayers = false;
		public static bool SuppressFinishing = false;
		public static bool SuppressPulling = false;

		// Combine pet damage with that of the owner
		public static bool AutoCombinePets = true;

		// Options for the random function
		public static int RandomTimeout = 5;
		public static int RandomAmountSend = 10;

		// Backup various channels to file
		public static bool BackupChat = false;
		public static bool BackupLoot = false;
		public static bool BackupRandom = false;
		public static bool BackupFaction = false;

		// Set the output channel for the /click export function
		public static string DefaultOutputChannel = "/GU";
		/// <summary>
		/// Placed between entries when several results share one exported line.
		/// </summary>
		public static string DefaultSeparator = "|";

		// Set the settings for the /dps and /group export functions
		public static int ShowTopPlayers = 15;
		public static bool ShowDMG = true;
		public static bool ShowSDPS = false;
		public static bool ShowDPS = false;
		public static bool ShowSDPSDPSDesc = false;
		public static bool ShowOpponent = true;
		public static bool ShowPercentage = false;
		public static bool ShowSpecials = true;

		// Set the settings for the autoclipboard functionality
		public static bool AutoClipboard = false;
		public static long AutoClipboardSize = 500000;
		public static bool AutoClipboardSound = false;

		// Automatically send export info to a channel and ignore the clipboard
		public static bool AutoSendSplit = false;
		public static int AutoSendEverySeconds = 5;

		// Set the settings for the destacking feature
		public static bool ShowPlainType = true;
		public static bool ShowPlainCrit = true;
		public static bool ShowPlainAcc = true;

		// Set the formatting for the HTML output
		public static string TextColors = "White and light blue";
		public static string TextColor1 = "White";
		public static string TextColor2 = "LightSkyBlue";
		public static string BorderColor = "DimGray";

		public static string CellColors = "Black and dark blue";
		public static string CellColor1 = "Black";
		/// <summary>
		/// Hex code matching CellColor1; change both together so the name and code agree.
		/// </summary>
		public static string CellColorCode1 = "#000000";
		public static string CellColor2 = "MidnightBlue";
		/// <summary>
		/// Hex code paired with CellColor2; this value differs from the named colour, so edit the
		/// name and code as a pair.
		/// </summary>
		public static string CellColorCode2 = "#000080";

		public static string BackgroundColor = "Black";

		public static string FontSize = "Medium";
		/// <summary>
		/// Each font setting is paired with a *File value of a different scale, 2 with 13, 3 with
		/// 19 and 1 with 11, so changing one needs its partner changed too.
		/// </summary>
		public static string RegularFont = "2";
		public static string RegularFontFile = "13";
		public static string HeadingFont = "3";
		public static string HeadingFontFile = "19";

		// Show owner if one is monitoring a raid dump
		public static bool ShowOwnerPetGroups = false;

		// Set whether one truncates the output to only the top x number of players
		public static bool TruncateHTML = false;

		// Show the individual pets in the dps widget
		public static bool LiveDPSCombinePets = true;

		// Toggle tanking mode
		public static bool LiveTanking = true;

		// The LiveDPS Settings
		public static bool ShowLiveDPSOverlay1 = true;
		public static bool ShowLiveDPSOverlay2 = true;
		public static bool ShowDPSOverlay = false;

		// The other modes
		public static bool ShowLiveSDPS = true;
		public static bool ShowLiveDPS = true;
		public static bool ShowLiveSDPSDPSDesc = true;
		public static bool ShowLivePercentage = true;

		public static int DisplaySize = 50000;
		public static int DisplayTime = 20;
		public static string OverlayColor = "Yellow";
		/// <summary>
		/// Values at or above this are shown in thousands; at or above ToMillions, in millions.
		/// </summary>
		public static int ToThousands = 100000;
		public static int ToMillions = 100000000;
		public static int ShowTopLivePlayers = 10;

		// Show the character's class
		public static bool ShowLiveClassNames = false;

		// Set the persistent settings for the location and size of each overlay
		public static int LiveDPS1_X = 450;
		/// <summary>
		/// The second overlay defaults to Y 325, which is less than the first overlay's Y 50 plus
		/// its height 380, so the two overlap unless moved.
		/// </summary>
		public static int LiveDPS1_Y = 50;
		public static int LiveDPS1_W = 400;
		public static int LiveDPS1_H = 380;
		/// <summary>
		/// The size passed here is 400 by 400, not the W and H values above, so those must be
		/// applied separately.
		/// </summary>
		public static TextOutput LiveDPS1 = new TextOutput(400, 400, 1, 1, "LiveDPS");

		public static int LiveDPS2_X = 450;
		public static int LiveDPS2_Y = 325;
		public static int LiveDPS2_W = 400;
		public static int LiveDPS2_H = 380;
		/// <summary>
		/// Shares the "LiveDPS" name with LiveDPS1, so the name alone cannot tell the two overlays
		/// apart.
		/// </summary>
		public static TextOutput LiveDPS2 = new TextOutput(400, 400, 1, 1, "LiveDPS");

		public static int CompletedDPS_X = 1000;
		public static int CompletedDPS_Y = 50;
		public static int CompletedDPS_W = 380;
		public static int CompletedDPS_H = 400;
		public static TextOutput CompletedDPS = new TextOutput(400, 400, 1, 1, "CompletedDPS");

		public static int LiveTanking_X = 1000;
		public static int LiveTanking_Y = 475;
		public static int LiveTanking_W = 400;
		public static int LiveTanking_H = 110;
		public static TextOutput LiveTankingOverlay = new TextOutput(400, 400, 1, 1, "LiveTanking");

		public static string SmallFont = "1";
		public static string SmallFontFile = "11";

		// Combine NPC's with the same name that spawned consecutively
		public static bool CombineNPCNames = false;

		// Shows all graph lines on the same scale instead of the individual peak damage per player
		public static bool AbsoluteGraph = true;

		public static string Fileloaded = "None Selected";

		// Copy the static setting
		public static bool CombinePets = AutoCombinePets;

		public static bool IsMonkorBeastlord = false;

		// Hide spells over time
		public static bool HideSpellsOverTime = false;
		public Options()
		{
		}
	}
}
