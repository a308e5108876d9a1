/*
 * Carries the descriptive values of one device reached over a MITEZA_WebSocket and exposes them to
 * code that works through ISocketMeasurementDevice; every property can be freely set by callers.
 */
using MITEZA_WebSocket_001;
using MITEZA_WebSocket_001.Devices;
using System.Collections.Generic;

namespace GALDEREX
{
    public class MITEZADeviceData : ISocketMeasurementDevice
    {
        #region Public Properties
        public bool HasUniqueIdent { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceType { get; set; }
        public string Description { get; set; }
        public string Class { get; set; }
        public string HWID { get; set; }
        /// <summary>
        /// The firmware string and the parsed Firmware object are set independently, and nothing in
        /// this class keeps them consistent.
        /// </summary>
        public string FirmwareVersion { get; set; }
        public FirmwareVersion Firmware { get; set; }
        public IDictionary<string, string> Data { get; set; }
        public MITEZA_WebSocket WebSocket { get; set; }

        #endregion

        /// <summary>
        /// Properties start at null or false until a caller assigns them.
        /// </summary>
        public MITEZADeviceData()
        {
        }

        #region ISocketMeasurementDevice Members

        /// <summary>
        /// Returns an string for identify the device
        /// </summary>
        /// <returns></returns>
        public string GetIdentifier()
        {
            return null;
        }

        /// <summary>
        /// Return true if all necessary parameter are set, or false
        /// </summary>
        /// <returns></returns>
        public bool Valid()
        {
            return true;
        }


        public void UnsetValues() {
        }
        #endregion
    }
}
