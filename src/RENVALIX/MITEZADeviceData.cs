using System.Runtime.Versioning;

namespace RENVALIX
{
	public class MITEZADeviceData
	{
		/// <summary>
		/// Holds whether this settings record may be used; nothing sets it, so it stays false.
		/// </summary>
		public bool _isValid;

		public string SerialNumber;

		public string ForceArea;

		public string SamplingRate;

		/// <summary>
		/// Unit and Level are read together, matching the pair taken by UnitToText.
		/// </summary>
		public GlobalUnits Unit;

		public GlobalLevel Level;

		public MITEZADeviceData()
		{
		}
	}
}
