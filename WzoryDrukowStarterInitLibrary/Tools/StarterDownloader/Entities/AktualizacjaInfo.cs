/*
 * Holds the Init and Core file descriptors of one update and orders two updates by comparing Init
 * first and Core second. A missing part on this side sorts before a present one. Equals and all
 * six operators go through CompareTo.
 */
namespace WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities
{
    using System;
    using WzoryDrukowStarterCommon.Texts;

    public class AktualizacjaInfo : IComparable
    {
        public Init Init { get; set; }
        
        public Core Core { get; set; }

        /// <summary>
        /// Returns 1 for null and throws for any other type. Example: when the Init parts compare
        /// equal, the Core parts decide; if both Core parts are null, the result is 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is AktualizacjaInfo aktualizacjaInfo))
            {
                throw new ArgumentException(ComparerTexts.IncorrectObjectType);
            }

            // The cast to object makes this a reference check, so it does not call the overloaded
            // operator, which would call CompareTo on a null left operand.
            if ((object)this.Init != null)
            {
                // The static type is Init, so File.CompareTo runs (path, then hash, then version);
                // it returns 1 when the other Init is null.
                var wersjaInitCompare = this.Init.CompareTo(aktualizacjaInfo.Init);
                if (wersjaInitCompare != 0)
                {
                    return wersjaInitCompare;
                }
            }
            else if ((object)aktualizacjaInfo.Init != null)
            {
                return -1;
            }

            if ((object)this.Core != null)
            {
                var wersjaCoreCompare = this.Core.CompareTo(aktualizacjaInfo.Core);
                if (wersjaCoreCompare != 0)
                {
                    return wersjaCoreCompare;
                }
            }
            else if ((object)aktualizacjaInfo.Core != null)
            {
                return -1;
            }

            return 0;
        }

        public override bool Equals(object obj)
        {
            return obj is AktualizacjaInfo && this.CompareTo(obj) == 0;
        }

        /// <summary>
        /// Both Init and Core must be set here. The File hash covers only version numbers, so two
        /// instances that compare equal also hash equal.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 17;
            hash = hash * 23 + this.Init.GetHashCode();
            hash = hash * 23 + this.Core.GetHashCode();
            return hash;
        }

        /// <summary>
        /// The left operand must not be null because CompareTo is called on it; a null right
        /// operand counts as smaller.
        /// </summary>
        public static bool operator <(AktualizacjaInfo n1, AktualizacjaInfo n2)
        {
            return n1.CompareTo(n2) < 0;
        }

        public static bool operator >(AktualizacjaInfo n1, AktualizacjaInfo n2)
        {
            return n1.CompareTo(n2) > 0;
        }

        public static bool operator <=(AktualizacjaInfo n1, AktualizacjaInfo n2)
        {
            return n1.CompareTo(n2) <= 0;
        }

        public static bool operator >=(AktualizacjaInfo n1, AktualizacjaInfo n2)
        {
            return n1.CompareTo(n2) >= 0;
        }

        public static bool operator !=(AktualizacjaInfo n1, AktualizacjaInfo n2)
        {
            return n1.CompareTo(n2) != 0;
        }

        public static bool operator ==(AktualizacjaInfo n1, AktualizacjaInfo n2)
        {
            return n1.CompareTo(n2) == 0;
        }
    }
}
