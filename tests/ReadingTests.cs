/*
 * Checks how the meter's reply is read into records and how a MeasureSummary sets its statistics
 * as level and octave records are added. A part that is missing gives null, and a blank part gives
 * no record. Each statistic is set only once records supply it.
 */
using System;
using System.Collections.Generic;
using GALDEREX;
using MeasureSummaries;
using Xunit;

namespace SoundLevelMeter.Tests
{
    public class ReadingTests
    {
        [Fact]
        public void AReplyWithoutAPartGivesNullAndABlankPartNoRecords()
        {
            const string reply = @"{ ""SSI"": [ { ""dt"": ""2026-12-14T08:00:00"", ""Value1"": 55.5, ""Unit"": ""dB(A)"", ""Id"": 7 } ] }";

            // The reply has only "SSI", so ReadPart finds no "OCT1" or "OCT3" token and returns
            // null.
            Assert.Null(MyoJsonRW.readJsonMyOct1(reply));
            Assert.Null(MyoJsonRW.readJsonMyOct3(reply));
            MyoDataOct1 blank = new MyoDataOct1();
            blank.SetBDS("", "");
            // Parse returns an empty list for blank JSON rather than deserialising it.
            Assert.Empty(MyoJsonRW.parseJsonStringToOctave1DataObject(blank));

            SLM428DataObject record = Assert.Single(MyoJsonRW.parseJsonStringToSLM428DataObject(MyoJsonRW.readJsonMySSI(reply)));
            Assert.Equal(new DateTime(2026, 12, 14, 8, 0, 0), record.dt);
            Assert.Equal(55.5, record.Value1);
            Assert.Equal(7, record.Id);
        }

        [Fact]
        public void ASummarySetsOnlyTheStatisticsThatItsRecordsGive()
        {
            MeasureSummary summary = new MeasureSummary();
            summary.AddOctave1Measures(new List<Octave1DataObject> { new Octave1DataObject() });
            // A reading with no band and no set time sets none of these statistics.
            Assert.False(summary.HasStartTime || summary.HasSampleCount || summary.HasAverageLevel || summary.HasPeakLevel);

            summary.AddMeasures(new List<SLM428DataObject>
            {
                new SLM428DataObject(new DateTime(2026, 1, 1, 10, 0, 5), 60.0, "dB(A)", 1),
                new SLM428DataObject(new DateTime(2026, 1, 1, 10, 0, 0), 50.0, "dB(A)", 2),
            });
            // The records arrive latest first, yet start and stop still come from the earliest and
            // latest times.
            Assert.Equal(new DateTime(2026, 1, 1, 10, 0, 0), summary.StartTime);
            Assert.Equal(new DateTime(2026, 1, 1, 10, 0, 5), summary.StopTime);
            Assert.Equal(2, summary.SampleCount);
            Assert.Equal(50.0, summary.MinLevel);
            Assert.Equal(60.0, summary.MaxLevel);
            // The energetic mean of 50 and 60 dB, not the arithmetic 55.
            Assert.Equal(57.4036, summary.AverageLevel, 4);
            Assert.False(summary.HasPeakLevel);
            Assert.False(summary.HasErrorCount);

            summary.AddOctave3Measures(new List<Octave3DataObject> { new Octave3DataObject { dt = new DateTime(2026, 1, 1, 10, 0, 9), Levels = new[] { 60.0, 60.0 } } });
            // The two 60 dB bands sum to 10·log10(2·10^6) ≈ 63.0103, which becomes the new
            // maximum, while PeakLevel is expected at the band level 60.
            Assert.Equal(63.0103, summary.MaxLevel, 4);
            Assert.Equal(60.0, summary.PeakLevel);
            // The octave record counts as a third sample, and its time becomes the stop time.
            Assert.Equal(3, summary.SampleCount);
            Assert.Equal(new DateTime(2026, 1, 1, 10, 0, 9), summary.StopTime);
        }
    }
}
