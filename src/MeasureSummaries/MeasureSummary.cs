using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Windows.Forms;
using GALDEREX;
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

		/// <summary>
		/// The sum of the records' sound energies, 10^(L/10), of which AverageLevel is the mean.
		/// </summary>
		private double energySum;

		public MeasureSummary()
		{
		}

		/// <summary>
		/// There is one Add method per data list type, so a summary can be built from standard,
		/// octave or third-octave records.
		/// </summary>
		public void AddMeasures(List<SLM428DataObject> measures)
		{
			foreach (SLM428DataObject record in measures)
			{
				this.AddLevel(record.dt, record.Value1);
			}
		}

		public void AddOctave1Measures(List<Octave1DataObject> measures)
		{
			foreach (Octave1DataObject record in measures)
			{
				this.AddBands(record.dt, record.Levels);
			}
		}

		public void AddOctave3Measures(List<Octave3DataObject> measures)
		{
			foreach (Octave3DataObject record in measures)
			{
				this.AddBands(record.dt, record.Levels);
			}
		}

		/// <summary>
		/// A band record's level is the energetic sum of its bands, and its highest band is a
		/// candidate for the peak. A record without bands holds no level and gives nothing.
		/// </summary>
		private void AddBands(DateTime dt, double[] levels)
		{
			if (levels == null || levels.Length == 0)
				return;

			double energy = 0;
			foreach (double level in levels)
			{
				energy += Math.Pow(10, level / 10);
				if (!this.HasPeakLevel || level > this.PeakLevel)
				{
					this.PeakLevel = level;
					this.HasPeakLevel = true;
				}
			}
			this.AddLevel(dt, 10 * Math.Log10(energy));
		}

		/// <summary>
		/// The average is the energetic one, the level of the mean sound energy.
		/// </summary>
		private void AddLevel(DateTime dt, double level)
		{
			if (!this.HasStartTime || dt < this.StartTime)
			{
				this.StartTime = dt;
				this.HasStartTime = true;
			}
			if (!this.HasStopTime || dt > this.StopTime)
			{
				this.StopTime = dt;
				this.HasStopTime = true;
			}
			if (!this.HasMinLevel || level < this.MinLevel)
			{
				this.MinLevel = level;
				this.HasMinLevel = true;
			}
			if (!this.HasMaxLevel || level > this.MaxLevel)
			{
				this.MaxLevel = level;
				this.HasMaxLevel = true;
			}
			this.SampleCount++;
			this.HasSampleCount = true;
			this.energySum += Math.Pow(10, level / 10);
			this.AverageLevel = 10 * Math.Log10(this.energySum / this.SampleCount);
			this.HasAverageLevel = true;
		}
	}
}
