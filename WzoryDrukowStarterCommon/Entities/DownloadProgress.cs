using System;

using WzoryDrukowStarterCommon.Texts;

namespace WzoryDrukowStarterCommon.Entities
{
    /// <summary>
    /// Struktura, reprezentująca stan pobierania zasobów z serwera.
    /// </summary>
    /// <seealso cref="IComparable" />
    public readonly struct DownloadProgress : IComparable
    {
        /// <summary>
        /// Czy rozmiar pobieranych zasobów jest nieokreślony.
        /// </summary>
        public bool IsIndeterminate { get; }

        /// <summary>
        /// Rozmiar pobranych zasobów (w bajtach).
        /// </summary>
        public long DownloadedContentSize { get; }

        /// <summary>
        /// Całkowity rozmiar zasobów (w bajtach).
        /// </summary>
        public long ContentSize { get; }

        /// <summary>
        /// Procent pobranych zasobów [0, 100%].
        /// </summary>
        public decimal Percentage { get; }

        /// <summary>
        /// Percentage is computed once here, so it always matches the three stored values.
        /// </summary>
        public DownloadProgress(bool isIndeterminate, long downloadedContentSize, long contentSize)
        {
            IsIndeterminate = isIndeterminate;
            DownloadedContentSize = downloadedContentSize;
            ContentSize = contentSize;
            Percentage = CalculatePercentage(isIndeterminate, downloadedContentSize, contentSize);
        }

        /// <summary>
        /// Wylicza procent pobranych zasobów [0, 100%].
        /// </summary>
        /// <param name="isIndeterminate">Czy rozmiar pobieranych zasobów jest nieokreślony.</param>
        /// <param name="downloadedContentSize">Rozmiar pobranych zasobów (w bajtach).</param>
        /// <param name="contentSize">Całkowity rozmiar zasobów (w bajtach).</param>
        private static decimal CalculatePercentage(bool isIndeterminate, long downloadedContentSize, long contentSize)
        {
            // An unknown size counts as complete, so indeterminate progress reports 100 whatever
            // the byte counts.
            if (isIndeterminate)
            {
                return 100;
            }

            // Avoids dividing by zero: a known size of 0 bytes reports 0.
            if (contentSize == 0)
            {
                return 0;
            }

            // The cast comes before dividing so long division does not truncate: 512 of 2048 bytes
            // gives 25, not 0.
            return (decimal) downloadedContentSize / contentSize * 100;
        }

        /// <inheritdoc />
        public int CompareTo(object obj)
        {
            // Null sorts before every instance.
            if (obj == null)
            {
                return 1;
            }

            DownloadProgress downloadProgress;

            if (obj is DownloadProgress progress)
            {
                downloadProgress = progress;
            }
            else
            {
                // Any other type throws; Equals answers false before reaching here.
                throw new ArgumentException(ComparerTexts.IncorrectObjectType);
            }

            // Determinate progress always sorts before indeterminate progress, whatever the byte
            // counts.
            if (IsIndeterminate != downloadProgress.IsIndeterminate)
            {
                return !IsIndeterminate ? -1 : 1;
            }

            // The first field that differs decides, in the order below. For example, 50 of 100
            // bytes against 40 of 200 gives 1 because DownloadedContentSize is larger.
            if (DownloadedContentSize != downloadProgress.DownloadedContentSize)
            {
                return DownloadedContentSize < downloadProgress.DownloadedContentSize ? -1 : 1;
            }

            if (ContentSize != downloadProgress.ContentSize)
            {
                return ContentSize < downloadProgress.ContentSize ? -1 : 1;
            }

            if (Percentage != downloadProgress.Percentage)
            {
                return Percentage < downloadProgress.Percentage ? -1 : 1;
            }

            // Zero only when all three values and IsIndeterminate match, which Equals and the
            // equality operators rely on.
            return 0;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is DownloadProgress && CompareTo(obj) == 0;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // Percentage is left out because it is derived from the hashed fields, so equal
                // instances still hash alike.
                int hash = 17;

                hash = hash * 23 + IsIndeterminate.GetHashCode();
                hash = hash * 23 + DownloadedContentSize.GetHashCode();
                hash = hash * 23 + ContentSize.GetHashCode();

                return hash;
            }
        }

        /// <inheritdoc />
        public static bool operator <(DownloadProgress n1, DownloadProgress n2)
        {
            return n1.CompareTo(n2) < 0;
        }

        /// <inheritdoc />
        public static bool operator >(DownloadProgress n1, DownloadProgress n2)
        {
            return n1.CompareTo(n2) > 0;
        }

        /// <inheritdoc />
        public static bool operator <=(DownloadProgress n1, DownloadProgress n2)
        {
            return n1.CompareTo(n2) <= 0;
        }

        /// <inheritdoc />
        public static bool operator >=(DownloadProgress n1, DownloadProgress n2)
        {
            return n1.CompareTo(n2) >= 0;
        }

        /// <inheritdoc />
        public static bool operator !=(DownloadProgress n1, DownloadProgress n2)
        {
            return n1.CompareTo(n2) != 0;
        }

        /// <inheritdoc />
        public static bool operator ==(DownloadProgress n1, DownloadProgress n2)
        {
            return n1.CompareTo(n2) == 0;
        }
    }
}
