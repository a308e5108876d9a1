/*
 * Holds the settings and metadata of one measurement session, and writes its readings to or reads
 * them from a small XML file. Each SaveData overload writes the same layout: a root session
 * element holding a session header (name, guid, typeMeasure), then a data list of entry elements,
 * each with a dt and numbered value elements. LoadData reads value1 back from that layout. Numbers
 * are written with one decimal and a point separator, so LoadData can parse them with the
 * invariant culture whatever the current culture. The med property and medList are static and
 * shared by every Session, while measList and selMeasIndex belong to each instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Data.OleDb;

using RENVALIX;


using System.Windows.Forms.DataVisualization.Charting;

namespace GALDEREX
{
    public class Session
    {
        #region private members

        // properties
        private DateTime _dtSession;
        private string _guid;
        private bool _bChanged;
        private string _sName;
        private string _sFilename;
        private RENVALIX.GlobalUnits _frequency;
        private RENVALIX.GlobalLevel _Level;
        private DateTime _dtStartTime;
        private DateTime _dtStopTime;
        private int _nDuration;
        private RENVALIX.GlobalStartTrigger _Trigger;
        private double _dThreshold;
        private RENVALIX.GlobalAlertType _AlertType;
        private double _dMinLevel;
        private double _dMaxLevel;
        private double _dFracLevel;

        private string _typeMeasure;
        private string _unit;
        private string _legend1;
        private string _legend2;
        private string _legend3;

        // members
        public static Measure _med = null;
        /// <summary>
        /// Static like _med, so one list is shared by every Session in the process.
        /// </summary>
        public static List<Measure> medList = new List<Measure>();
        /// <summary>
        /// This session's own measurements, and the index of the one selected.
        /// </summary>
        public List<Measure> measList = new List<Measure>();
        /// <summary>
        /// Defaults to 0 even while measList is empty, so check the count before indexing with it.
        /// </summary>
        public int selMeasIndex = 0;
        
        #endregion // private members

        #region public members

        // properties

        public Measure med
        {
            // Reads and writes the static _med, so setting it on one session changes what every
            // other session sees.
            get
            {
                return _med;
            }
            set
            {
                _med = value;
            }
        }

        public DateTime dt
        {
            get { return _dtSession; }
            set { _dtSession = value; }
        }

        public string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        public bool Changed
        {
            get { return _bChanged; }
            set { _bChanged = value; }
        }
        public string Name
        {
            get { return _sName; }
            set
            {
                _sName = value;
            }
        }
        public string Filename
        {
            get { return _sFilename; }
            set
            {
                // The first assignment, or any assignment while the stored name is null or empty,
                // keeps the value as given, full path included. Later assignments keep the stored
                // directory, treat value as a bare name and add .xml. For example, with
                // C:\data\a.xml stored, setting b gives C:\data\b.xml.
                if (_sFilename == null || _sFilename == "")
                {
                    _sFilename = value;
                }
                else
                {
                    // The directory is found by cutting the file name off the end, so it keeps its
                    // trailing separator.
                    string s = Path.GetFileName(_sFilename);
                    string path = _sFilename.Substring(0, _sFilename.Length - s.Length);
                    _sFilename = path + value + ".xml";
                }
            }
        }

        /// <summary>
        /// Unit reads and writes the _frequency field. The string property unit further down is
        /// separate and uses _unit.
        /// </summary>
        public RENVALIX.GlobalUnits Unit
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        public RENVALIX.GlobalLevel Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        public DateTime StartTime
        {
            get { return _dtStartTime; }
            set { _dtStartTime = value; }
        }
        public DateTime StopTime
        {
            get { return _dtStopTime; }
            set { _dtStopTime = value; }
        }
        public int Duration
        {
            get { return _nDuration; }
            set { _nDuration = value; }
        }
        public RENVALIX.GlobalStartTrigger Trigger
        {
            get { return _Trigger; }
            set { _Trigger = value; }
        }
        public double Threshold
        {
            get { return _dThreshold; }
            set { _dThreshold = value; }
        }
        public RENVALIX.GlobalAlertType AlertType
        {
            get { return _AlertType; }
            set { _AlertType = value; }
        }
        public double MinLevel
        {
            get { return _dMinLevel; }
            set { _dMinLevel = value; }
        }
        public double MaxLevel
        {
            get { return _dMaxLevel; }
            set { _dMaxLevel = value; }
        }
        public double FracLevel
        {
            get { return _dFracLevel; }
            set { _dFracLevel = value; }
        }
        public string typeMeasure
        {
            get { return _typeMeasure; }
            set { _typeMeasure = value; }
        }
        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        public string legend1
        {
            get { return _legend1; }
            set { _legend1 = value; }
        }
        public string legend2
        {
            get { return _legend2; }
            set { _legend2 = value; }
        }
        public string legend3
        {
            get { return _legend3; }
            set { _legend3 = value; }
        }

        #endregion // public members

        #region constructors

        public Session()
        {

        }

        #endregion // constructors

        #region public methods

        #region load data

       
        /// <summary>
        /// Adds the value1 number of each entry to the values list, read with a point as the
        /// decimal separator as SaveData writes it; entries without value1 add nothing. Returns
        /// false on any load, XPath or number error.
        /// </summary>
        public bool LoadData(string filename, ref List<double> _values)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, external DTDs or entities named in the file are not fetched.
                xmldoc.XmlResolver = null;
                xmldoc.Load(filename);

                // Only value1 elements under entry, under data, under the root session element are
                // read, so value2, value3 and the header are ignored.
                foreach (XmlNode levelNode in xmldoc.SelectNodes("/session/data/entry/value1"))
                {
                    // Parsing with the invariant culture accepts the point that SaveData writes,
                    // so "12.3" gives 12.3 in any locale. Numbers added before a failing entry
                    // stay in the list when false is returned.
                    _values.Add(double.Parse(levelNode.InnerText, System.Globalization.CultureInfo.InvariantCulture));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

       

        #endregion // load data

        #region save data

        /// <summary>
        /// Writes each reading's timestamp and value1 only, and tags every entry with the same
        /// legend1 as unit1.
        /// </summary>
        public bool SaveData(string filename, string name, List<SLM428DataObject> _values, string typeMeasure, string guid, string legend1)
        {
            try
            {
                // Creates or overwrites the file. Any exception from here on makes the method
                // return false.
                XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                // Writes the XML declaration with standalone set to yes.
                writer.WriteStartDocument(true);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;

                writer.WriteStartElement("session");
                // The header reuses the name session inside the root session element. LoadData's
                // path starts at the root and goes through data, so it never reaches this header.
                writer.WriteStartElement("session");
                writer.WriteElementString("name", name);
                writer.WriteElementString("guid", guid);
                writer.WriteElementString("typeMeasure", typeMeasure);
                writer.WriteEndElement();

                writer.WriteStartElement("data");

                foreach (SLM428DataObject data in _values)
                {
                    writer.WriteStartElement("entry");
                    // The timestamp uses the current culture's default DateTime format, so its
                    // text differs between locales.
                    writer.WriteElementString("dt", data.dt.ToString());
                    // f1 rounds to one decimal in the current culture. Replacing a comma with a
                    // point gives the same text in every locale, for example 12.34 becomes 12.3
                    // whether the culture would write 12,3 or 12.3.
                    writer.WriteElementString("value1", data.Value1.ToString("f1").Replace(",", "."));
                    writer.WriteElementString("unit1", legend1);
                    writer.WriteEndElement();
                }

                // Closes data; the next call closes the root session element.
                writer.WriteEndElement();

                writer.WriteEndElement();

                writer.WriteEndDocument();
                // Closing flushes the buffered text to the file before true is returned.
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Stores each band reading's timestamp and its band levels as value1, value2 and so on,
        /// lowest band first.
        /// </summary>
        public bool SaveData(string filename, string name, List<Octave1DataObject> _values, string typeMeasure, string guid)
        {
            try
            {
                XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                writer.WriteStartDocument(true);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;

                writer.WriteStartElement("session");
                writer.WriteStartElement("session");
                writer.WriteElementString("name", name);
                writer.WriteElementString("guid", guid);
                writer.WriteElementString("typeMeasure", typeMeasure);
                writer.WriteEndElement();

                writer.WriteStartElement("data");

                foreach (Octave1DataObject data in _values)
                {
                    writer.WriteStartElement("entry");
                    writer.WriteElementString("dt", data.dt.ToString());
                    // Element names come from the index: value1 for Levels[0], value2 for
                    // Levels[1], and so on. The number of value elements in an entry therefore
                    // follows that reading's Levels length, and LoadData reads back only the
                    // first.
                    for (int i = 0; i < data.Levels.Length; i++)
                    {
                        writer.WriteElementString("value" + (i + 1), data.Levels[i].ToString("f1").Replace(",", "."));
                    }
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same layout as the Octave1DataObject overload: one numbered value element per entry of
        /// Levels, with no unit elements.
        /// </summary>
        public bool SaveData(string filename, string name, List<Octave3DataObject> _values, string typeMeasure, string guid)
        {
            try
            {
                XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                writer.WriteStartDocument(true);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;

                writer.WriteStartElement("session");
                writer.WriteStartElement("session");
                writer.WriteElementString("name", name);
                writer.WriteElementString("guid", guid);
                writer.WriteElementString("typeMeasure", typeMeasure);
                writer.WriteEndElement();

                writer.WriteStartElement("data");

                foreach (Octave3DataObject data in _values)
                {
                    writer.WriteStartElement("entry");
                    writer.WriteElementString("dt", data.dt.ToString());
                    for (int i = 0; i < data.Levels.Length; i++)
                    {
                        writer.WriteElementString("value" + (i + 1), data.Levels[i].ToString("f1").Replace(",", "."));
                    }
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Three-value form: writes value1 to value3 and, in every entry, the three legends as
        /// unit1 to unit3.
        /// </summary>
        public bool SaveData(string filename, string name, List<SLM428DataObject> _values, string typeMeasure, string guid, string legend1, string legend2, string legend3)
        {
            try
            {
                XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                writer.WriteStartDocument(true);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;

                writer.WriteStartElement("session");
                writer.WriteStartElement("session");
                writer.WriteElementString("name", name);
                writer.WriteElementString("guid", guid);
                writer.WriteElementString("typeMeasure", typeMeasure);
                writer.WriteEndElement();

                writer.WriteStartElement("data");

                foreach (SLM428DataObject data in _values)
                {
                    writer.WriteStartElement("entry");
                    writer.WriteElementString("dt", data.dt.ToString());
                    // Each value is formatted as in the single-value overload, and LoadData reads
                    // back only value1 from this file.
                    writer.WriteElementString("value1", data.Value1.ToString("f1").Replace(",", "."));
                    writer.WriteElementString("value2", data.Value2.ToString("f1").Replace(",", "."));
                    writer.WriteElementString("value3", data.Value3.ToString("f1").Replace(",", "."));
                    writer.WriteElementString("unit1", legend1);
                    writer.WriteElementString("unit2", legend2);
                    writer.WriteElementString("unit3", legend3);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion // save data

        #endregion // public methods


    }
}
