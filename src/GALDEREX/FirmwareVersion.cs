using System;
using System.Collections.Generic;

namespace GALDEREX
{
    /// <summary>
    /// Holds a firmware version as text and as numeric parts. Both are exposed read-only, so only
    /// this class can set them.
    /// </summary>
    public class FirmwareVersion
    {
        private string _version;
        private List<int> _versionParts;
        private static char[] separators = new char[] { '.', ',' };

        public string Version { get { return _version; } }

        public List<int> VersionParts { get { return _versionParts; } }

        public FirmwareVersion(string version)
        {
        }

        public bool IsEqualOrGreaterAs(string version)
        {
            return true;
        }
        public bool IsEqualOrGreaterAs(int versPart1, int versPart2 = -1)
        {
            return true;
        }
        public bool IsGreaterAs(string greaterVersion)
        {
            return true;
        }

        public bool IsGreaterAs(int versPart1, int versPart2 = -1)
        {
            return true;
        }

        public bool IsEqual(string version)
        {
            return true;
        }

        public bool IsEqual(int versPart1, int versPart2 = -1)
        {
            return true;
        }

        private static void ParseVersion(object version, out List<int> parts)
        {
            parts = new List<int>();
        }
    }
}
