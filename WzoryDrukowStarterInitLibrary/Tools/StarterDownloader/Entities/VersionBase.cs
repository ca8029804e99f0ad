/*
 * Stores a four-part version as separate integers and orders versions field by field from Major to
 * Revision. It exposes the same numbers as a System.Version. Equality, hashing and all six
 * operators use only these four fields.
 */
namespace WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities
{
    using System;
    using WzoryDrukowStarterCommon.Texts;

    public abstract class VersionBase : IComparable
    {
        public int Major { get; set; }

        public int Minor { get; set; }

        public int Build { get; set; }

        public int Revision { get; set; }

        /// <summary>
        /// A new Version is built on each read; its constructor throws ArgumentOutOfRangeException
        /// if any part is negative, and the default zeros are accepted.
        /// </summary>
        public Version Version => new (this.Major, this.Minor, this.Build, this.Revision);

        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is VersionBase versionBase))
            {
                throw new ArgumentException(ComparerTexts.IncorrectObjectType);
            }

            if (this.Major < versionBase.Major)
            {
                return -1;
            }

            if (this.Major > versionBase.Major)
            {
                return 1;
            }

            if (this.Minor < versionBase.Minor)
            {
                return -1;
            }

            if (this.Minor > versionBase.Minor)
            {
                return 1;
            }

            if (this.Build < versionBase.Build)
            {
                return -1;
            }

            if (this.Build > versionBase.Build)
            {
                return 1;
            }

            if (this.Revision < versionBase.Revision)
            {
                return -1;
            }

            if (this.Revision > versionBase.Revision)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Accepts any VersionBase subclass, so a File and another VersionBase with the same four
        /// numbers are equal from this side.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is VersionBase && this.CompareTo(obj) == 0;
        }

        public override int GetHashCode()
        {
            var hash = 17;
            hash = hash * 23 + this.Major.GetHashCode();
            hash = hash * 23 + this.Minor.GetHashCode();
            hash = hash * 23 + this.Build.GetHashCode();
            hash = hash * 23 + this.Revision.GetHashCode();
            return hash;
        }

        /// <summary>
        /// The left operand must not be null because CompareTo is called on it.
        /// </summary>
        public static bool operator <(VersionBase n1, VersionBase n2)
        {
            return n1.CompareTo(n2) < 0;
        }

        public static bool operator >(VersionBase n1, VersionBase n2)
        {
            return n1.CompareTo(n2) > 0;
        }

        public static bool operator <=(VersionBase n1, VersionBase n2)
        {
            return n1.CompareTo(n2) <= 0;
        }

        public static bool operator >=(VersionBase n1, VersionBase n2)
        {
            return n1.CompareTo(n2) >= 0;
        }

        public static bool operator !=(VersionBase n1, VersionBase n2)
        {
            return n1.CompareTo(n2) != 0;
        }

        public static bool operator ==(VersionBase n1, VersionBase n2)
        {
            return n1.CompareTo(n2) == 0;
        }
    }
}
