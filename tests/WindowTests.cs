/*
 * Drives the main window through clicks and checks its labels, measurement list, overview grid and
 * result list. Each test sets its own reply file in the process-wide SLM428_REPLY variable. The
 * assembly attribute therefore runs the tests one at a time so that they do not overwrite it.
 * Click closes any message box that a click opens, and Overview reads the grid's single row.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoundLevelMeter.Tests
{
    /// <summary>
    /// The main window as a user drives it: the stand-in meter answers with the reply file that
    /// each test writes.
    /// </summary>
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// MYODATA fields 13 to 15 feed the battery label and the two counter labels. Two level
        /// records, one two-band 1/1-octave record and one three-band 1/3-octave record make four
        /// samples.
        /// </summary>
        private const string FullReply = @"{
            ""MYODATA"": { ""13"": ""3.7"", ""14"": ""12"", ""15"": ""3"" },
            ""SSI"": [ { ""dt"": ""2026-12-14T08:00:00"", ""Value1"": 50.0, ""Unit"": ""dB(A)"" },
                       { ""dt"": ""2026-12-14T08:00:02"", ""Value1"": 60.0, ""Unit"": ""dB(A)"" } ],
            ""OCT1"": [ { ""dt"": ""2026-12-14T08:00:00"", ""Levels"": [ 40.0, 45.0 ] } ],
            ""OCT3"": [ { ""dt"": ""2026-12-14T08:00:01"", ""Levels"": [ 30.0, 35.0, 38.0 ] } ] }";

        private readonly fmMain window = new fmMain();
        private readonly string replyFile = Path.GetTempFileName();

        public WindowTests()
        {
            // The driver reads this variable on each READ MYO, and GetTempFileName has already
            // created the file empty.
            Environment.SetEnvironmentVariable("SLM428_REPLY", this.replyFile);
            this.window.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.window.Close();
            File.Delete(this.replyFile);
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)this.window.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the button and closes the message box that the click opens; returns its text, or
        /// null when none came.
        /// </summary>
        private string Click(string button)
        {
            string message = null;
            // A modal box runs its own message loop inside PerformClick, so this Windows Forms
            // timer still ticks there. The tick reads the box's private text by reflection and
            // closes the box so that the click can return.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            this.Find<Button>(button).PerformClick();
            timer.Stop();
            return message;
        }

        private object Overview(string column)
        {
            DataGridView grid = this.Find<DataGridView>("dataGridViewOverview");
            Assert.Equal(1, grid.Rows.Count);
            return grid.Rows[0].Cells[column].Value;
        }

        [Fact]
        public void WindowOpensWithItsControls()
        {
            Assert.True(this.window.Visible);
            Assert.Equal("Sound Level Meter", this.window.Text);
            Assert.Equal(2, this.Find<TabControl>("uxTabControlManual6").TabPages.Count);
            Assert.Empty(this.Find<ComboBox>("cbMeasurements").Items);
        }

        [Fact]
        public void StartReadsTheMeterIntoTheSessionAndTheOverview()
        {
            File.WriteAllText(this.replyFile, FullReply);

            // A full reply opens no message box.
            Assert.Null(this.Click("btnStart"));

            // The battery field gets a V appended, while the other two fields show as they stand.
            Assert.Equal("3.7V", this.Find<Label>("uxNumVal_SLM_SMPBatt").Text);
            Assert.Equal("12", this.Find<Label>("uxNumVal_SLM_SMPMH").Text);
            Assert.Equal("3", this.Find<Label>("uxNumVal_SLM_SMPMeasurement").Text);
            ComboBox measurements = this.Find<ComboBox>("cbMeasurements");
            Assert.Equal(new[] { "LEVELMETER", "OCTAVE1", "OCTAVE3" }, measurements.Items.Cast<object>().Select(m => m.ToString().Split(' ')[0]));
            // Start adds one measurement per part read and selects the last one.
            Assert.Equal(2, measurements.SelectedIndex);
            // The overview counts all four samples and has 45, the highest band level in the
            // reply, as its peak. The error count has no value.
            Assert.Equal(4, this.Overview("SampleCount"));
            Assert.Equal(60.0, (double)this.Overview("MaxLevel"), 6);
            Assert.Equal(45.0, this.Overview("PeakLevel"));
            Assert.Equal(DBNull.Value, this.Overview("ErrorCount"));
            // The driver adds each reply it reads here, so one Start gives one item.
            Assert.Single(this.Find<ListView>("lvManDrvCmdResult").Items);
        }

        [Fact]
        public void StopReadsTheMeterAndKeepsTheSession()
        {
            File.WriteAllText(this.replyFile, FullReply);
            this.Click("btnStart");
            File.WriteAllText(this.replyFile, @"{ ""MYODATA"": { ""13"": ""FREE"" },
                ""SSI"": [ { ""dt"": ""2026-12-14T09:00:00"", ""Value1"": 70.0, ""Unit"": ""dB(A)"" } ] }");

            Assert.Null(this.Click("btnStop"));

            // A battery field that is text shows as it stands, with no V.
            Assert.Equal("FREE", this.Find<Label>("uxNumVal_SLM_SMPBatt").Text);
            ComboBox measurements = this.Find<ComboBox>("cbMeasurements");
            // The new level measurement comes after the three from Start. The overview shows its
            // single 70 dB record and has no peak.
            Assert.Equal(4, measurements.Items.Count);
            Assert.StartsWith("LEVELMETER", measurements.Items[3].ToString());
            Assert.Equal(70.0, (double)this.Overview("AverageLevel"), 6);
            Assert.Equal(DBNull.Value, this.Overview("PeakLevel"));
        }

        [Fact]
        public void StartWithoutReplyAddsNothingAndSaysSo()
        {
            File.Delete(this.replyFile);

            // With the file gone the driver returns null, and Start reports this in a message box.
            Assert.Equal("Kein Datensatz für eine Mittelung vorhanden.", this.Click("btnStart"));

            // The battery label keeps its placeholder.
            Assert.Equal("-", this.Find<Label>("uxNumVal_SLM_SMPBatt").Text);
            Assert.Empty(this.Find<ComboBox>("cbMeasurements").Items);
            Assert.Equal(DBNull.Value, this.Overview("AverageLevel"));
        }

        [Fact]
        public void StopWithoutReplyAddsNothingAndSaysSo()
        {
            File.Delete(this.replyFile);

            // Stop has its own message for the same case.
            Assert.Equal("No Average Data.", this.Click("btnStop"));

            Assert.Empty(this.Find<ComboBox>("cbMeasurements").Items);
        }
    }
}
