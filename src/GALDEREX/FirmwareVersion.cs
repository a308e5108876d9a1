/*
 * Parses a version string once into integer parts and compares them numerically from left to right
 * to answer the equal, greater and greater-or-equal questions. String arguments are parsed the
 * same way on every call and compared over the longer of the two part lists, with a missing part
 * counted as 0, so "3.1" equals "3.1.0". Integer arguments compare only the first one or two
 * parts, so IsEqual(3) holds for "3.15" too.
 */
using System;
using System.Collections.Generic;

namespace GALDEREX
{
    public class FirmwareVersion
    {
        private string _version;
        private List<int> _versionParts;
        /// <summary>
        /// Both dots and commas split parts, so "3,15" parses the same as "3.15".
        /// </summary>
        private static char[] separators = new char[] { '.', ',' };

        public string Version { get { return _version; } }

        public List<int> VersionParts { get { return _versionParts; } }

        public FirmwareVersion(string version)
        {
            _version = version;
            // If the first part is not a number, as in "v3.1", the list stays empty and compares
            // as all zeros.
            ParseVersion(version, out _versionParts);
        }

        public bool IsEqualOrGreaterAs(string version)
        {
            return CompareTo(version) >= 0;
        }
        public bool IsEqualOrGreaterAs(int versPart1, int versPart2 = -1)
        {
            // IsEqualOrGreaterAs(3) is true for "3.0", "3.99" and "4.1" alike, because the later
            // parts are ignored.
            return CompareTo(versPart1, versPart2) >= 0;
        }
        public bool IsGreaterAs(string greaterVersion)
        {
            return CompareTo(greaterVersion) > 0;
        }

        public bool IsGreaterAs(int versPart1, int versPart2 = -1)
        {
            return CompareTo(versPart1, versPart2) > 0;
        }

        public bool IsEqual(string version)
        {
            return CompareTo(version) == 0;
        }

        public bool IsEqual(int versPart1, int versPart2 = -1)
        {
            return CompareTo(versPart1, versPart2) == 0;
        }

        /// <summary>
        /// Compares every part that either version has; a part that one lacks counts as 0.
        /// </summary>
        private int CompareTo(string version)
        {
            List<int> parts;
            ParseVersion(version, out parts);
            return CompareTo(parts, Math.Max(parts.Count, _versionParts.Count));
        }

        /// <summary>
        /// With versPart2 -1 only the first part is compared, else the first two.
        /// </summary>
        private int CompareTo(int versPart1, int versPart2)
        {
            // -1 marks that there is no second part, so -1 can never be compared as a real part
            // value.
            if (versPart2 == -1)
                return CompareTo(new List<int> { versPart1 }, 1);
            return CompareTo(new List<int> { versPart1, versPart2 }, 2);
        }

        private int CompareTo(List<int> parts, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Example: mine [3, 15] against [3, 2] ties at index 0, then 15 against 2 returns
                // a positive value at index 1.
                int mine = (i < _versionParts.Count) ? _versionParts[i] : 0;
                int other = (i < parts.Count) ? parts[i] : 0;
                if (mine != other)
                    return mine.CompareTo(other);
            }
            return 0;
        }

        /// <summary>
        /// The numeric parts end at the first part that is no number: "3.15.beta" gives 3 and 15.
        /// </summary>
        private static void ParseVersion(object version, out List<int> parts)
        {
            parts = new List<int>();
            foreach (string part in version.ToString().Split(separators))
            {
                int number;
                if (!int.TryParse(part.Trim(), out number))
                    break;
                parts.Add(number);
            }
        }
    }
}
