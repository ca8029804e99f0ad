/*
 * Adds a remote path and an expected hash string to the four-part version, and orders descriptors
 * by path, then hash, then version.
 */
namespace WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities
{
    using System;
    using WzoryDrukowStarterCommon.Texts;

    public class File : VersionBase
    {
        public string Sciezka { get; set; }
        
        public string Skrot { get; set; }
        
        /// <summary>
        /// This hides VersionBase.CompareTo without re-listing IComparable, so code that reaches a
        /// File through IComparable, such as the default comparer, gets the version-only
        /// comparison.
        /// </summary>
        public new int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is File file))
            {
                throw new ArgumentException(ComparerTexts.IncorrectObjectType);
            }
            
            // string.Compare is culture-sensitive and sorts null before any string; two null paths
            // compare as 0 and fall through to the hash.
            var sciezkaCompare = string.Compare(this.Sciezka, file.Sciezka);
            if (sciezkaCompare != 0)
            {
                return sciezkaCompare;
            }

            var skrotCompare = string.Compare(this.Skrot, file.Skrot);
            if (skrotCompare != 0)
            {
                return skrotCompare;
            }

            return base.CompareTo(file);
        }

        public override bool Equals(object obj)
        {
            return obj is File && this.CompareTo(obj) == 0;
        }

        /// <summary>
        /// Path and hash are left out of the hash code; this still fits Equals, because equal
        /// objects must have equal versions.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
          
        /// <summary>
        /// The left operand must not be null; these compare path and hash as well as version.
        /// </summary>
        public static bool operator <(File n1, File n2)
        {
            return n1.CompareTo(n2) < 0;
        }

        public static bool operator >(File n1, File n2)
        {
            return n1.CompareTo(n2) > 0;
        }

        public static bool operator <=(File n1, File n2)
        {
            return n1.CompareTo(n2) <= 0;
        }

        public static bool operator >=(File n1, File n2)
        {
            return n1.CompareTo(n2) >= 0;
        }

        public static bool operator !=(File n1, File n2)
        {
            return n1.CompareTo(n2) != 0;
        }

        public static bool operator ==(File n1, File n2)
        {
            return n1.CompareTo(n2) == 0;
        }
    }
}
