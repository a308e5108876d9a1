using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using GALDEREX;
using PCEFILE001;
using PCEFRM001;
using PCEGLB001;
using RENVALIX;

namespace MeasureSummaries
{
	/// <summary>
	/// Each value is paired with a Has flag, because a default of 0 cannot be told apart from a
	/// real reading.
	/// </summary>
	internal class MeasureSummary
	{
		public DateTime StartTime;

		public bool HasStartTime;

		public DateTime StopTime;

		public bool HasStopTime;

		public int SampleCount;

		public bool HasSampleCount;

		public int ErrorCount;

		public bool HasErrorCount;

		/// <summary>
		/// Read a level only when its Has flag is true; otherwise the field holds its default of 0.
		/// </summary>
		public double AverageLevel;

		public bool HasAverageLevel;

		public double MinLevel;

		public bool HasMinLevel;

		public double MaxLevel;

		public bool HasMaxLevel;

		public double PeakLevel;

		public bool HasPeakLevel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeasureSummary()
		{
		}

		/// <summary>
		/// There is one Add method per data list type, so a summary can be built from standard,
		/// octave or third-octave records.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMeasures(List<SLM428DataObject> o)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddOctave1Measures(List<Octave1DataObject> o)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddOctave3Measures(List<Octave3DataObject> o)
		{
		}
	}
}
