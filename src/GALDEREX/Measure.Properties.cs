/*
 * Holds the data of one measurement for export: a read-only identifier, three lists of records
 * (level records, octave-band records and third-octave-band records), start and stop times, a type
 * string, three legend strings, a name and a new-measure flag. Each public property reads or
 * writes its own private field directly, with no checks, copying or change notification. The three
 * lists are the kinds MeasureSummary takes through AddMeasures, AddOctave1Measures and
 * AddOctave3Measures.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GALDEREX
{
    /// <summary>
    /// Defines a measure data for export
    /// </summary>
    public partial class Measure
    {
        /// <summary>
        /// Only a getter is declared, so code outside the class cannot change the identifier; _guid
        /// is private and can be assigned only within the class's parts.
        /// </summary>
        public string guid
        {
            get
            {
                return this._guid;
            }
        }

        /// <summary>
        /// The getter hands out the same list instance the measure holds, so adding to or clearing
        /// it changes the measure's data; the setter replaces the reference and accepts null.
        /// </summary>
        public List<SLM428DataObject> Measures
        {
            get
            {
                return _measures;
            }
            set
            {
                _measures = value;
            }
        }

        /// <summary>
        /// Its records carry Levels arrays that MeasureSummary sums per record; the getter and
        /// setter share the reference behaviour described for Measures.
        /// </summary>
        public List<Octave1DataObject> MeasuresOctave
        {
            get
            {
                return _measuresOctave;
            }
            set
            {
                _measuresOctave = value;
            }
        }

        public List<Octave3DataObject> MeasuresOctave3
        {
            get
            {
                return _measuresOctave3;
            }
            set
            {
                _measuresOctave3 = value;
            }
        }

        /// <summary>
        /// Both times are stored as given; nothing here keeps dtStart before dtStop.
        /// </summary>
        public DateTime dtStart
        {
            get
            {
                return _dtStart;
            }
            set
            {
                _dtStart = value;
            }
        }

        public DateTime dtStop
        {
            get
            {
                return _dtStop;
            }
            set
            {
                _dtStop = value;
            }
        }

        public string typeMeasure
        {
            get
            {
                return _typeMeasure;
            }
            set
            {
                _typeMeasure = value;
            }
        }

        public string legend1
        {
            get
            {
                return _legend1;
            }
            set
            {
                _legend1 = value;
            }
        }

        public string legend2
        {
            get
            {
                return _legend2;
            }
            set
            {
                _legend2 = value;
            }
        }

        public string legend3
        {
            get
            {
                return _legend3;
            }
            set
            {
                _legend3 = value;
            }
        }

        public string MeasureName
        {
            get
            {
                return _measureName;
            }
            set
            {
                _measureName = value;
            }
        }

        /// <summary>
        /// A flag for unsaved or freshly recorded data; every constructor sets it to true.
        /// </summary>
        public bool NewMeasure
        {
            get
            {
                return _newMeasure;
            }
            set
            {
                _newMeasure = value;
            }
        }

        private string _guid;

        private List<SLM428DataObject> _measures;

        private List<Octave1DataObject> _measuresOctave;

        private List<Octave3DataObject> _measuresOctave3;

        private DateTime _dtStart;

        private DateTime _dtStop;

        private string _typeMeasure;

        private string _legend1;

        private string _legend2;

        private string _legend3;

        private string _measureName;

        private bool _newMeasure;
    }
}
