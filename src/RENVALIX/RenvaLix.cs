using System.Runtime.Versioning;
using System.Windows.Forms;

namespace RENVALIX
{
	public class RenvaLix
	{
		public const string PROJECT_GUID = "F446C4C78C4741EEB108F199160081F9";

		public const int cStdBufReadLen = 24;

		/// <summary>
		/// A fixed record length of 12 bytes, half the standard read length of 24, so one standard
		/// read spans two records.
		/// </summary>
		public const int cSatzLen = 12;

		public const int cCountInfoLines = 12;

		public const string csLocation = "GALDEREX.Resources.Sprachen.Texte";

		public const string csGlobal = "GALDEREX.Properties.Resources";

		public const string csRegistry = "Software\\MITEZA Instruments\\MITEZA-4xx\\";

		public const int cMaxLenSessionName = 80;

		public const string csDelimiter = ";";

		public const string csZeroLine = "zero_line";

		public const int cLineSize = 2;

		public const int cUnzoomedPointSize = 3;

		public const int cZoomedPointSize = 5;

		public const bool bDynamischeSkalierung_X = false;

		public const bool bDynamischeSkalierung_Y = false;

		/// <summary>
		/// 1048576 is 2 to the 20th power; an export should stop at this many lines.
		/// </summary>
		public const int cMaxExportLines = 1048576;

		public const int ToolTipAutoDelay = 5000;

		public const int ToolTipInitialDelay = 1000;

		public const int ToolTipReshowDelay = 500;

		/// <summary>
		/// Duration bounds; the default of 30 lies inside the range 5 to 1800.
		/// </summary>
		public const int MinDuration = 5;

		public const int MaxDuration = 1800;

		public const int DefaultDuration = 30;

		/// <summary>
		/// Time to wait for a token reply.
		/// </summary>
		public const int cWaitForToken = 200;

		/// <summary>
		/// Each token is a single ASCII byte sent on the wire, so these values must stay
		/// byte-sized.
		/// </summary>
		public const byte cTokenReturn = 69;

		public const byte cTokenConfirm = 89;

		public const byte cTokenUp = 85;

		public const byte cTokenDown = 68;

		public const byte cTokenStartInfo = 63;

		public const byte cTokenStopInfo = 83;

		public const byte cTokenZero = 90;

		/// <summary>
		/// Static and shared by every instance, so a change made through one caller is seen by all.
		/// </summary>
		public static byte[] _tokens_Pre_1;

		public static byte[] _tokens_Pre_2;

		public static byte[] _tokens_Post;

		public static string[] baudrates;

		public static string[] timeouts;

		/// <summary>
		/// The meter's frequency weightings by filter number, as GlobalUnits numbers them: 0 is A,
		/// 1 C and 2 Z.
		/// </summary>
		public static readonly string[] filterNames = { "A", "C", "Z" };

		public static string UnitToText(GlobalUnits _unit, GlobalLevel _level)
		{
			// The level's symbol and unit, for example "LAF [dB]" or "LCeq [dB]".
			string[] levels = { "F", "S", "I", "eq" };
			return "L" + filterNames[(int)_unit] + levels[(int)_level] + " [dB]";
		}

		public static string GetYFormatString(GlobalDecPlaces _dp)
		{
			return "F" + (int)_dp;
		}

		public static int CountChar(string s, char[] search)
		{
			int count = 0;
			foreach (char c in s)
			{
				if (System.Array.IndexOf(search, c) >= 0)
					count++;
			}
			return count;
		}

		public static int getSampleRateSkipValue(GlobalSamplingRate sr)
		{
			// Steps over enough samples that 6.25 a second (SRATE_6) remain; the rates double from there.
			return (int)System.Math.Round((int)sr / 6.25) - 1;
		}

		/// <summary>
		/// A record of cSatzLen bytes takes 10 bits a byte on the line (start, 8 data, stop bit).
		/// Where no rate fits, the lowest, SRATE_6, is given.
		/// </summary>
		public static GlobalSamplingRate RecommendedSamplingRate(int br)
		{
			GlobalSamplingRate recommended = GlobalSamplingRate.SRATE_6;
			foreach (GlobalSamplingRate sr in System.Enum.GetValues(typeof(GlobalSamplingRate)))
			{
				if ((int)sr * cSatzLen * 10 <= br)
					recommended = sr;
			}
			return recommended;
		}

		public RenvaLix()
		{
		}
	}
}
