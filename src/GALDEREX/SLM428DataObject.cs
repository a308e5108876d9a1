/*
 * Holds one timestamped reading of up to three numbers with a unit label and an integer id, plus
 * static helpers that turn two timestamps into an elapsed-time string or a count of whole seconds.
 * The static comparers fit the Comparison<T> shape, so they can be passed to List<T>.Sort to order
 * readings by a value, by timestamp or by unit. Each descending comparer swaps its operands rather
 * than negating the ascending result.
 */
using System;
using System.Data.OleDb;

using RENVALIX;

namespace GALDEREX
{
    public class SLM428DataObject
    {
        #region private members

        private DateTime _dt;
        private double _value1;
        private double _value2;
        private double _value3;
        private string _unit;
        private int _id;

        #endregion // private members

        #region constructors

        public SLM428DataObject()
        {

        }

        /// <summary>
        /// Single-value form: Value2 and Value3 keep their default of 0.
        /// </summary>
        public SLM428DataObject(DateTime dt, double Value, string Unit, int id)
        {
            _dt = dt;
            _value1 = Value;
            _unit = Unit;
            _id = id;

        }

        public SLM428DataObject(DateTime dt, double Value1, double Value2, double Value3, string Unit, int id)
        {
            _dt = dt;
            _value1 = Value1;
            _value2 = Value2;
            _value3 = Value3;
            _unit = Unit;
            _id = id;

        }

        #endregion // constructors

        #region public members

        public DateTime dt { get { return _dt; } set { _dt = value; } }
        public double Value1 { get { return _value1; } set { _value1 = value; } }
        public double Value2 { get { return _value2; } set { _value2 = value; } }
        public double Value3 { get { return _value3; } set { _value3 = value; } }
        public string Unit { get { return _unit; } set { _unit = value; } }
        public int Id { get { return _id; } set { _id = value; } }

        #endregion

        #region public methods

        /// <summary>
        /// The elapsed ticks are read as a DateTime counted from year 1, so only the hour of day
        /// shows. For example, 1 h 5 min 3 s gives 01:05:03, while 25 h gives 01:00:00. A dtStart
        /// later than dtDynamic gives negative ticks, and the DateTime constructor throws on those.
        /// </summary>
        public static string GetDurationString(DateTime dtDynamic, DateTime dtStart)
        {
            TimeSpan duration = dtDynamic - dtStart;
            return new DateTime(duration.Ticks).ToString("HH:mm:ss");
        }
        /// <summary>
        /// Whole seconds, with the fraction cut off toward zero: 90.9 s gives 90 and -2.5 s gives
        /// -2.
        /// </summary>
        public static int GetDuration(DateTime dtDynamic, DateTime dtStart)
        {
            TimeSpan duration = dtDynamic - dtStart;
            return (int)duration.TotalSeconds;
        }

        #endregion // public methods

        #region compare and sorting

        /// <summary>
        /// List&lt;T&gt;.Sort is not stable, so readings with equal values may change their
        /// relative order when sorted with these comparers.
        /// </summary>
        public static int CompareByValue1Asc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj1.Value1.CompareTo(obj2.Value1);
        }
        public static int CompareByValue1Desc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj2.Value1.CompareTo(obj1.Value1);
        }
        public static int CompareByValue2Asc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj1.Value2.CompareTo(obj2.Value2);
        }
        public static int CompareByValue2Desc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj2.Value2.CompareTo(obj1.Value2);
        }
        public static int CompareByValue3Asc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj1.Value3.CompareTo(obj2.Value3);
        }
        public static int CompareByValue3Desc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj2.Value3.CompareTo(obj1.Value3);
        }

        public static int CompareByDateAsc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj1.dt.CompareTo(obj2.dt);
        }
        public static int CompareByDateDesc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj2.dt.CompareTo(obj1.dt);
        }
        /// <summary>
        /// Orders exactly as CompareByDateAsc does, since dt carries date and time together.
        /// </summary>
        public static int CompareByTimeAsc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj1.dt.CompareTo(obj2.dt);
        }
        public static int CompareByTimeDesc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj2.dt.CompareTo(obj1.dt);
        }
        /// <summary>
        /// Uses the culture-aware string comparison. obj1.Unit must not be null, because CompareTo
        /// is called on it. A null obj2.Unit counts as smaller than any text.
        /// </summary>
        public static int CompareByUnitAsc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj1.Unit.CompareTo(obj2.Unit);
        }
        public static int CompareByUnitDesc(SLM428DataObject obj1, SLM428DataObject obj2)
        {
            return obj2.Unit.CompareTo(obj1.Unit);
        }



        #endregion // compare and sorting

    }
}
