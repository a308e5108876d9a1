/*
 * Holds one recorded measurement: a name, start and stop times, an optional guid, up to three
 * legend texts and one data set, along with the MeasureType that says which data set is filled.
 * The constructors come in pairs that differ only in whether a guid is kept; without one, _guid is
 * null. The argument types choose the type: an SLM428 list with one legend gives LEVELMETER and
 * with three legends gives PROFILE3, Octave1 and Octave3 lists give OCTAVE1 and OCTAVE3, and a
 * DataTable gives STATISTICS. Static helpers map filter numbers to names and back through
 * RenvaLix.filterNames.
 */
using System;
using System.Collections.Generic;
using System.Data;

using RENVALIX;

namespace GALDEREX
{
    public partial class Measure
    {
        #region Public Properties

        /// <summary>
        /// Filled only by the two STATISTICS constructors; the other constructors leave it null.
        /// </summary>
        public DataTable MeasureStats { get; set; }

        /// <summary>
        /// Set together with typeMeasure, which holds the same member as its name string, so the
        /// two agree right after construction.
        /// </summary>
        public MeasureType Typ { get; set; }

        /// <summary>
        /// Each constructor creates a new empty list, so callers can add entries without a null
        /// check and no two instances share one list.
        /// </summary>
        public List<string> AdditionalStatusInfos { get; set; }

        /// <summary>
        /// None of these constructors set it, so it starts at 0.
        /// </summary>
        public int Filter { get; set; }

        #endregion

        /// <summary>
        /// Constructor for Measure.
        /// </summary>
        /// <param name="legend1"></param>
        /// <param name="name"></param>
        /// <param name="listMeasures"></param>
        /// <param name="dtStart"></param>
        /// <param name="dtStop"></param>
        public Measure(string legend1, string name, List<SLM428DataObject> listMeasures, DateTime dtStart, DateTime dtStop)
        {
            //Neuter Neuter Konstruktor für MeasureClass
            this._guid = null;
            // LEVELMETER puts the SLM428 list into Measures and keeps only the first legend;
            // legend2 and legend3 are cleared to null.
            this.MeasureName = name;
            this.legend1 = legend1;
            this.legend2 = null;
            this.legend3 = null;
            this.Measures = listMeasures;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            // Every constructor marks the instance as new.
            this.NewMeasure = true;
            // Stores the member name, for example "LEVELMETER", rather than its number 0.
            this.typeMeasure = MeasureType.LEVELMETER.ToString();
            this.Typ = MeasureType.LEVELMETER;
            this.AdditionalStatusInfos = new List<string>();

        }

        /// <summary>
        /// Same as the LEVELMETER constructor above, except that the given guid is kept in _guid.
        /// </summary>
        public Measure(string legend1, string name, List<SLM428DataObject> listMeasures, DateTime dtStart, DateTime dtStop, string guid)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = guid;
            this.MeasureName = name;
            this.legend1 = legend1;
            this.legend2 = null;
            this.legend3 = null;
            this.Measures = listMeasures;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.LEVELMETER.ToString();
            this.Typ = MeasureType.LEVELMETER;
            this.AdditionalStatusInfos = new List<string>();
        }

        /// <summary>
        /// Three legends with the same SLM428 list type select PROFILE3 instead of LEVELMETER; the
        /// data still goes to Measures.
        /// </summary>
        public Measure(string legend1, string legend2, string legend3, string name, List<SLM428DataObject> listMeasures, DateTime dtStart, DateTime dtStop)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = null;
            this.MeasureName = name;
            this.legend1 = legend1;
            this.legend2 = legend2;
            this.legend3 = legend3;
            this.Measures = listMeasures;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.PROFILE3.ToString();
            this.Typ = MeasureType.PROFILE3;
            this.AdditionalStatusInfos = new List<string>();
        }

        public Measure(string legend1, string legend2, string legend3, string name, List<SLM428DataObject> listMeasures, DateTime dtStart, DateTime dtStop, string guid)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = guid;
            this.MeasureName = name;
            this.legend1 = legend1;
            this.legend2 = legend2;
            this.legend3 = legend3;
            this.Measures = listMeasures;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.PROFILE3.ToString();
            this.Typ = MeasureType.PROFILE3;
            this.AdditionalStatusInfos = new List<string>();
        }

        /// <summary>
        /// Octave1 data goes to MeasuresOctave, not Measures, and because this overload takes no
        /// legend the first legend is set to a fixed frequency band label.
        /// </summary>
        public Measure(string name, List<Octave1DataObject> listMeasures, DateTime dtStart, DateTime dtStop)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = null;
            this.MeasureName = name;
            this.legend1 = "L(frequency band)";
            this.legend2 = null;
            this.legend3 = null;
            this.MeasuresOctave = listMeasures;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.OCTAVE1.ToString();
            this.Typ = MeasureType.OCTAVE1;
            this.AdditionalStatusInfos = new List<string>();
        }

        public Measure(string name, List<Octave1DataObject> listMeasures, DateTime dtStart, DateTime dtStop, string guid)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = guid;
            this.MeasureName = name;
            this.legend1 = "L(frequency band)";
            this.legend2 = null;
            this.legend3 = null;
            this.MeasuresOctave = listMeasures;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.OCTAVE1.ToString();
            this.Typ = MeasureType.OCTAVE1;
            this.AdditionalStatusInfos = new List<string>();
        }

        /// <summary>
        /// Third-octave data goes to its own member, MeasuresOctave3, with the same fixed legend as
        /// the Octave1 constructors.
        /// </summary>
        public Measure(string name, List<Octave3DataObject> listMeasures, DateTime dtStart, DateTime dtStop)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = null;
            this.MeasureName = name;
            this.legend1 = "L(frequency band)";
            this.legend2 = null;
            this.legend3 = null;
            this.MeasuresOctave3 = listMeasures;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.OCTAVE3.ToString();
            this.Typ = MeasureType.OCTAVE3;
            this.AdditionalStatusInfos = new List<string>();
        }

        public Measure(string name, List<Octave3DataObject> listMeasures, DateTime dtStart, DateTime dtStop, string guid)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = guid;
            this.MeasureName = name;
            this.legend1 = "L(frequency band)";
            this.legend2 = null;
            this.legend3 = null;
            this.MeasuresOctave3 = listMeasures;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.OCTAVE3.ToString();
            this.Typ = MeasureType.OCTAVE3;
            this.AdditionalStatusInfos = new List<string>();
        }

        /// <summary>
        /// Statistics carry no legends, so all three are null and the table goes to MeasureStats.
        /// </summary>
        public Measure(string name, DataTable listStats, DateTime dtStart, DateTime dtStop)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = null;
            this.MeasureName = name;
            this.legend1 = null;
            this.legend2 = null;
            this.legend3 = null;
            this.MeasureStats = listStats;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.STATISTICS.ToString();
            this.Typ = MeasureType.STATISTICS;
            this.AdditionalStatusInfos = new List<string>();
        }

        public Measure(string name, DataTable listStats, DateTime dtStart, DateTime dtStop, string guid)
        {
            //Neuter Konstruktor für MeasureClass
            this._guid = guid;
            this.MeasureName = name;
            this.legend1 = null;
            this.legend2 = null;
            this.legend3 = null;
            this.MeasureStats = listStats;
            this._dtStart = dtStart;
            this._dtStop = dtStop;

            this.NewMeasure = true;
            this.typeMeasure = MeasureType.STATISTICS.ToString();
            this.Typ = MeasureType.STATISTICS;
            this.AdditionalStatusInfos = new List<string>();
        }

        #region ToString
        /// <summary>
        /// Returns the name alone, so two measures with the same name display the same text.
        /// </summary>
        public override string ToString()
        {
            //Return MeasureName
            //Could be helpful for combobox display MeasureName
            return this.MeasureName;
        }

        /// <summary>
        /// The names are RenvaLix.filterNames. An unknown number gives null, an unknown name -1.
        /// </summary>
        public static string GetFilterNameByNumber(string filterNumber)
        {
            int number;
            // Example: with five filter names, "2" returns filterNames[2], while "5", "-1", "abc"
            // or null return null because TryParse fails or the index is out of range.
            if (!int.TryParse(filterNumber, out number) || number < 0 || number >= RenvaLix.filterNames.Length)
                return null;
            return RenvaLix.filterNames[number];
        }

        public static int GetFilterNumberByName(string filterName)
        {
            // Array.IndexOf returns the first match, so a name listed twice always maps to its
            // lower number, and the comparison is case-sensitive.
            return Array.IndexOf(RenvaLix.filterNames, filterName);
        }

        #endregion

        #region measure stats handling
        /// <summary>
        /// The explicit numbers 0 to 4 fix each member's value, but typeMeasure stores the name
        /// instead, so renaming a member changes that string.
        /// </summary>
        public enum MeasureType
        {
            LEVELMETER = 0,
            PROFILE3 = 1,
            OCTAVE1 = 2,
            OCTAVE3 = 3,
            STATISTICS = 4
        }
        #endregion
    }
}
