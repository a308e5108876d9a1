using System;

namespace GALDEREX
{
    /// <summary>
    /// One timed reading of the 1/3-octave bands: one level per band, lowest band first. A
    /// reading made with the parameterless constructor holds no band.
    /// </summary>
    public class Octave3DataObject
    {
        #region private members

        private DateTime _dt;
        private double[] _levels;

        #endregion // private members

        #region constructors

        public Octave3DataObject()
        {
            _levels = new double[0];
        }

        #endregion // constructors

        #region public members

        public DateTime dt { get { return _dt; } set { _dt = value; } }
        public double[] Levels { get { return _levels; } set { _levels = value; } }

        #endregion
    }
}
