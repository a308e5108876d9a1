/*
 * Holds running statistics for a series of samples: first and last sample time, sample count,
 * error count, minimum, maximum, mean and sum.
 */
using System;
using System.Collections.Generic;
using GALDEREX;

namespace MeasureStatistics
{
    internal class StatisticsAccumulator
    {
        /// <summary>
        /// Every value field has a bool partner, so a reader can tell a value that was set from its
        /// default of 0 or DateTime.MinValue.
        /// </summary>
        public DateTime firstSampleTime;
        public bool hasFirstSample;
        public DateTime lastSampleTime;
        public bool hasLastSample;
        public int sampleCount;
        public bool hasSampleCount;
        public int errorCount;
        public bool hasErrors;
        public double minValue;
        public bool hasMinValue;
        public double maxValue;
        public bool hasMaxValue;
        public double meanValue;
        public bool hasMeanValue;
        public double sumValue;
        public bool hasSumValue;

        public StatisticsAccumulator()
        {
        }

        public void AddMeasures(List<SLM428DataObject> measures)
        {
        }

        public void AddOctave1Measures(List<Octave1DataObject> measures)
        {
        }

        public void AddOctave3Measures(List<Octave3DataObject> measures)
        {
        }
    }
}
