/*
 * Wraps a timestamp and three readings in the base object, passing null and 0 for its last two
 * arguments.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;

namespace SoundLevelMeter
{
    public class StatsDataObject:GALDEREX.SLM428DataObject
    {
        public StatsDataObject(DateTime dt, double val1, double val2, double val3)
            : base(dt, val1, val2, val3, null, 0)
        {

        }
    }
}
