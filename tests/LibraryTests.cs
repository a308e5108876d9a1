/*
 * Checks the library's parts that need no meter or window: firmware versions, the unit and format
 * helpers, the Measure type and its filter maps, session files, and record durations and sorting.
 * The expected values fix the rounding, the ordering and the answers for unknown input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALDEREX;
using RENVALIX;
using Xunit;

namespace SoundLevelMeter.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void FirmwareVersionsCompareByTheirNumericParts()
        {
            FirmwareVersion version = new FirmwareVersion("1.10");
            // Parts compare as numbers, so 10 beats 9 where text comparison would put "1.10" below
            // "1.9". A comma counts as a separator, and a trailing zero part makes no difference.
            Assert.True(version.IsGreaterAs("1.9"));
            Assert.True(version.IsEqual("1,10.0"));
            Assert.False(version.IsEqualOrGreaterAs("1.10.1"));

            // The part that is not a number, "beta", is dropped, leaving 3 and 15.
            FirmwareVersion beta = new FirmwareVersion("3.15.beta");
            Assert.Equal(new List<int> { 3, 15 }, beta.VersionParts);
            // Given fewer parts, only those are compared. Major 3 equals 3 but is not greater than
            // it, while 3.15 is greater than 3.14.
            Assert.True(beta.IsEqual(3));
            Assert.False(beta.IsGreaterAs(3));
            Assert.True(beta.IsGreaterAs(3, 14));
            Assert.False(beta.IsEqualOrGreaterAs(4));
        }

        [Fact]
        public void RenvaLixHelpers()
        {
            Assert.Equal("LAF [dB]", RenvaLix.UnitToText(GlobalUnits.DB_A, GlobalLevel.FAST));
            Assert.Equal("LCeq [dB]", RenvaLix.UnitToText(GlobalUnits.DB_C, GlobalLevel.LEQ));
            Assert.Equal("F0", RenvaLix.GetYFormatString(GlobalDecPlaces.NONE));
            Assert.Equal("F2", RenvaLix.GetYFormatString(GlobalDecPlaces.TWO));
            // Two dots and one comma give 3.
            Assert.Equal(3, RenvaLix.CountChar("1.2,3.4", new[] { '.', ',' }));
            Assert.Equal(0, RenvaLix.getSampleRateSkipValue(GlobalSamplingRate.SRATE_6));
            Assert.Equal(255, RenvaLix.getSampleRateSkipValue(GlobalSamplingRate.SRATE_1600));
            // 9600 baud carry 80 records of 12 bytes a second: 50 fit, 100 do not.
            Assert.Equal(GlobalSamplingRate.SRATE_50, RenvaLix.RecommendedSamplingRate(9600));
            // By that count 300 baud carry 2.5 records a second, fewer than 6, yet SRATE_6 is
            // still expected.
            Assert.Equal(GlobalSamplingRate.SRATE_6, RenvaLix.RecommendedSamplingRate(300));
        }

        [Fact]
        public void MeasureKeepsWhatItIsBuiltFromAndMapsItsFilters()
        {
            List<SLM428DataObject> records = new List<SLM428DataObject>();
            // The first argument is the unit text. ToString gives the name, and the list is kept
            // as the same instance.
            Measure measure = new Measure("dB(A)", "m1", records, DateTime.MinValue, DateTime.MaxValue, "g1");
            Assert.Equal("m1", measure.ToString());
            Assert.Equal("g1", measure.guid);
            Assert.Same(records, measure.Measures);
            Assert.Equal(Measure.MeasureType.LEVELMETER, measure.Typ);
            // The type follows the list's record type: level records give LEVELMETER, and
            // 1/3-octave records give OCTAVE3.
            Assert.Equal(Measure.MeasureType.OCTAVE3, new Measure("m3", new List<Octave3DataObject>(), DateTime.MinValue, DateTime.MaxValue).Typ);

            Assert.Equal("Z", Measure.GetFilterNameByNumber("2"));
            Assert.Equal(1, Measure.GetFilterNumberByName("C"));
            Assert.Equal("A", Measure.GetFilterNameByNumber(Measure.GetFilterNumberByName("A").ToString()));
            // Unknown input gives null for a number and -1 for a name.
            Assert.Null(Measure.GetFilterNameByNumber("7"));
            Assert.Equal(-1, Measure.GetFilterNumberByName("X"));
        }

        [Fact]
        public void SessionFilesGiveBackTheirLevels()
        {
            string file = Path.GetTempFileName();
            try
            {
                Session session = new Session();
                List<SLM428DataObject> records = new List<SLM428DataObject>
                {
                    new SLM428DataObject(DateTime.Now, 54.24, "dB(A)", 1),
                    new SLM428DataObject(DateTime.Now, 61.0, "dB(A)", 2),
                };
                // Levels come back rounded to one decimal, so 54.24 loads as 54.2.
                Assert.True(session.SaveData(file, "s1", records, "LEVELMETER", "g1", "dB(A)"));
                List<double> values = new List<double>();
                Assert.True(session.LoadData(file, ref values));
                Assert.Equal(new List<double> { 54.2, 61.0 }, values);

                // A 1/1-octave record with no band saves and loads, but it yields no value.
                Assert.True(session.SaveData(file, "s1", new List<Octave1DataObject> { new Octave1DataObject() }, "OCTAVE1", "g1"));
                values.Clear();
                Assert.True(session.LoadData(file, ref values));
                Assert.Empty(values);

                // The band levels go into the file as value1, value2, ..., lowest band first.
                Assert.True(session.SaveData(file, "s1", new List<Octave1DataObject> { new Octave1DataObject { Levels = new[] { 40.0, 45.04 } } }, "OCTAVE1", "g1"));
                Assert.Contains("<value2>45.0</value2>", File.ReadAllText(file));
                Assert.True(session.SaveData(file, "s1", new List<Octave3DataObject> { new Octave3DataObject { Levels = new[] { 30.0, 35.04 } } }, "OCTAVE3", "g1"));
                Assert.Contains("<value2>35.0</value2>", File.ReadAllText(file));
                values.Clear();
                Assert.True(session.LoadData(file, ref values));
                // Loading the 1/3-octave file yields only the record's first band, 30.0.
                Assert.Equal(new List<double> { 30.0 }, values);

                File.Delete(file);
                // A missing file makes LoadData return false. The second Delete in finally then
                // meets no file, which File.Delete accepts.
                Assert.False(session.LoadData(file, ref values));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void RecordDurationsAndSorting()
        {
            DateTime start = new DateTime(2026, 1, 1, 10, 0, 0);
            // The 0.9 s is dropped, not rounded, so 90.9 s reads as one minute thirty and as 90.
            Assert.Equal("00:01:30", SLM428DataObject.GetDurationString(start.AddSeconds(90.9), start));
            Assert.Equal(90, SLM428DataObject.GetDuration(start.AddSeconds(90.9), start));

            List<SLM428DataObject> records = new List<SLM428DataObject>
            {
                new SLM428DataObject(start, 50.0, "dB(A)", 1),
                new SLM428DataObject(start, 60.0, "dB(A)", 2),
            };
            // Descending by Value1 puts the 60 dB record, Id 2, first.
            records.Sort(SLM428DataObject.CompareByValue1Desc);
            Assert.Equal(2, records[0].Id);
        }
    }
}
