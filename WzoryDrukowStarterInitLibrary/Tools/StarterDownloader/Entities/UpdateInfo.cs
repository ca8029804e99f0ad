using System;

using StatusOperacji;

using WzoryDrukowStarterCommon.Texts;


namespace WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities
{
	/// <summary>
	/// Informacje na temat dostępnej aktualizacji.
	/// </summary>
	public class UpdateInfo : IComparable
	{
		/// <summary>
		/// <c>true</c>, gdy operacja zakończyła się pomyślnie, <c>false</c> gdy operacja zakończyła się niepomyślnie.
		/// </summary>
		public bool Success { get; }

		/// <summary>
		/// Krótki opis wyniku operacji sprawdzenia aktualizacji.
		/// </summary>
		public string Message { get; }

		/// <summary>
		/// Długi opis wyniku operacji sprawdzenia aktualizacji.
		/// </summary>
		public string Details { get; }

		/// <summary>
		/// Informacje na temat dostępnej aktualizacji.
		/// </summary>
		public AktualizacjaInfo AktualizacjaInfo { get; }

		/// <summary>
		/// <c>true</c>, gdy wymagana jest aktualizacja instalatora inicjującego, <c>false</c> w przeciwnym przypadku.
		/// </summary>
		public bool InitUpdateRequired { get; }

		/// <summary>
		/// <c>true</c>, gdy należy pobrać instalator inicjujący, <c>false</c> w przeciwnym przypadku.
		/// </summary>
		public bool CanInitBeDownloaded { get; }

		/// <summary>
		/// Konstruktor obiektu przechowującego rezultat sprawdzenia aktualizacji.
		/// </summary>
		/// <param name="status">Status po sprawdzeniu aktualizacji.</param>
		public UpdateInfo(Status status) : this(status.Success, status.Message, status.Details)
		{
		}

		/// <summary>
		/// Konstruktor obiektu przechowującego rezultat sprawdzenia aktualizacji.
		/// </summary>
		/// <param name="success"><c>true</c>, gdy operacja zakończyła się pomyślnie,
		/// <c>false</c> gdy operacja zakończyła się niepomyślnie.</param>
		/// <param name="message">Krótki opis wyniku operacji sprawdzenia aktualizacji.</param>
		public UpdateInfo(bool success, string message) : this(success, message, null)
		{
		}

		/// <summary>
		/// Konstruktor obiektu przechowującego rezultat sprawdzenia aktualizacji.
		/// </summary>
		/// <param name="success"><c>true</c>, gdy operacja zakończyła się pomyślnie,
		/// <c>false</c> gdy operacja zakończyła się niepomyślnie.</param>
		/// <param name="message">Krótki opis wyniku operacji sprawdzenia aktualizacji.</param>
		/// <param name="details">Długi opis wyniku operacji sprawdzenia aktualizacji.</param>
		public UpdateInfo(bool success, string message, string details)
		{
			// This constructor sets only the outcome fields, so AktualizacjaInfo stays null and
			// both InitUpdateRequired and CanInitBeDownloaded stay false.
			Success = success;
			Message = message;
			Details = details;
		}

		/// <summary>
		/// Konstruktor obiektu przechowującego rezultat sprawdzenia aktualizacji.
		/// </summary>
		/// <param name="status">Status po sprawdzeniu aktualizacji.</param>
		/// <param name="aktualizacjaInfo">Informacje na temat dostępnej aktualizacji.</param>
		/// <param name="initUpdateRequired"><c>true</c>, gdy wymagana jest aktualizacja instalatora inicjującego,
		/// <c>false</c> w przeciwnym przypadku.</param>
		public UpdateInfo(Status status, AktualizacjaInfo aktualizacjaInfo, bool initUpdateRequired)
			: this(status.Success, status.Message, status.Details, aktualizacjaInfo, initUpdateRequired)
		{
		}

		/// <summary>
		/// Konstruktor obiektu przechowującego rezultat sprawdzenia aktualizacji.
		/// </summary>
		/// <param name="success"><c>true</c>, gdy operacja zakończyła się pomyślnie,
		/// <c>false</c> gdy operacja zakończyła się niepomyślnie.</param>
		/// <param name="message">Krótki opis wyniku operacji sprawdzenia aktualizacji.</param>
		/// <param name="details">Długi opis wyniku operacji sprawdzenia aktualizacji.</param>
		/// <param name="aktualizacjaInfo">Informacje na temat dostępnej aktualizacji.</param>
		/// <param name="initUpdateRequired"><c>true</c>, gdy wymagana jest aktualizacja instalatora inicjującego,
		/// <c>false</c> w przeciwnym przypadku.</param>
		public UpdateInfo(bool success, string message, string details, AktualizacjaInfo aktualizacjaInfo, bool initUpdateRequired)
			: this(success, message, details)
		{
			AktualizacjaInfo = aktualizacjaInfo;
			InitUpdateRequired = initUpdateRequired;
			// Computed once, here. It is true only when AktualizacjaInfo, its Init and a non-blank
			// Init.Sciezka are all present, so a whitespace-only path counts as nothing to
			// download.
			CanInitBeDownloaded = (object)AktualizacjaInfo != null && (object)AktualizacjaInfo.Init != null && !string.IsNullOrWhiteSpace(AktualizacjaInfo.Init.Sciezka);
		}

		/// <summary>
		/// Porównuje obiekt z innym obiektem tej samej klasy.
		/// </summary>
		/// <param name="obj">Obiekt z którym ma być porównywane.</param>
		/// <returns>Porównanie dwóch obiektów. <c>0</c> gdy obiekty są takie same, <c>-1</c> gdy obiekt z którym
		/// dokonuje się porównywania jest większy, <c>1</c> gdy obiekt z którym dokonuje się porównywania jest mniejszy.
		/// </returns>
		/// <exception cref="ArgumentException">Gdy obiekty nie są takiego samego typu.</exception>
		public int CompareTo(object obj)
		{
			// Any instance ranks above null.
			if (obj == null)
			{
				return 1;
			}

			// For an object of another type, as yields null, which the next check turns into
			// ArgumentException.
			UpdateInfo obiektZewnetrzny = obj as UpdateInfo;

			if (obiektZewnetrzny == null)
			{
				throw new ArgumentException(ComparerTexts.IncorrectObjectType);
			}

			// Successful results rank above failed ones before any text is compared.
			if (Success && !obiektZewnetrzny.Success)
			{
				return 1;
			}

			if (!Success && obiektZewnetrzny.Success)
			{
				return -1;
			}

			int porownanieCiągu;
			// string.Compare is culture-sensitive and treats null as smaller than any string, with
			// two nulls comparing equal.
			porownanieCiągu = string.Compare(Message, obiektZewnetrzny.Message);

			if (porownanieCiągu != 0)
			{
				return porownanieCiągu;
			}

			// Details is compared only when the messages match. It is null for results built with
			// the two-argument constructor.
			porownanieCiągu = string.Compare(Details, obiektZewnetrzny.Details);

			if (porownanieCiągu != 0)
			{
				return porownanieCiągu;
			}

			// This is reached only when Success, Message and Details all match. InitUpdateRequired
			// and CanInitBeDownloaded play no part in the ordering. A missing AktualizacjaInfo
			// ranks below a present one.
			if ((object)AktualizacjaInfo == null)
			{
				return (object)obiektZewnetrzny.AktualizacjaInfo == null ? 0 : -1;
			}

			return AktualizacjaInfo.CompareTo(obiektZewnetrzny.AktualizacjaInfo);
		}

		#region Obsługa porównań operatorami porównań

		/// <summary>
		/// Sprawdza czy obiekty są sobie równe.
		/// </summary>
		/// <param name="obj">Obiekt, z którym ma być sprawdzone równe.</param>
		/// <returns><c>true</c> gdy obiekty są sobie równe, <c>false</c> gdy obiekty nie są sobie równe.</returns>
		public override bool Equals(object obj)
		{
			// Equality follows CompareTo, so null gives false, and an object of another type gives
			// false before CompareTo could raise ArgumentException.
			return obj is UpdateInfo && CompareTo(obj) == 0;
		}

		/// <summary>
		/// Tworzy liczbę skrótu na podstawie aktualnie przechowywanego obiektu.
		/// </summary>
		/// <returns>Wartość liczby skrótu.</returns>
		public override int GetHashCode()
		{
			// The fields that CompareTo compares are folded with seed 17 and multiplier 23, and null
			// references add 0. For example, a successful result starts at 17*23 + 1 = 392, then
			// 392*23 = 9016 before the hash of Message is added.
			return (((unchecked(17 * 23) + Success.GetHashCode()) * 23 + (Message?.GetHashCode() ?? 0))
				* 23 + (Details?.GetHashCode() ?? 0)) * 23 + (AktualizacjaInfo?.GetHashCode() ?? 0);
		}

		/// <summary>
		/// Operator sprawdzający czy obiekt jest mniejszy.
		/// </summary>
		/// <param name="n1">Obiekt, z którym będzie porównywany mniejszość.</param>
		/// <param name="n2">Obiekt, który będzie sprawdzany czy jest mniejszy, od obiektu z którym się porównuje.</param>
		/// <returns><c>true</c> gdy obiekt jest mniejszy, <c>false</c> gdy obiekt jest większy od obiektu,
		/// z którym się porównuje.</returns>
		public static bool operator <(UpdateInfo n1, UpdateInfo n2) => n1.CompareTo(n2) < 0;

		/// <summary>
		/// Operator sprawdzający czy obiekt jest większy.
		/// </summary>
		/// <param name="n1">Obiekt, z którym będzie porównywany większość.</param>
		/// <param name="n2">Obiekt, który będzie sprawdzany czy jest większy, od obiektu z którym się porównuje.</param>
		/// <returns><c>true</c> gdy obiekt jest większy, <c>false</c> gdy obiekt jest mniejszy od obiektu,
		/// z którym się porównuje.</returns>
		public static bool operator >(UpdateInfo n1, UpdateInfo n2) => n1.CompareTo(n2) > 0;

		/// <summary>
		/// Operator sprawdzający czy obiekt jest mniejszy lub równy.
		/// </summary>
		/// <param name="n1">Obiekt, z którym będzie porównywany mniejszość lub równość.</param>
		/// <param name="n2">Obiekt, który będzie sprawdzany czy jest mniejszy lub równy,
		/// od obiektu z którym się porównuje.</param>
		/// <returns><c>true</c> gdy obiekt jest mniejszy lub równy, <c>false</c> gdy obiekt jest większy,
		/// od obiektu z którym się porównuje.</returns>
		public static bool operator <=(UpdateInfo n1, UpdateInfo n2) => n1.CompareTo(n2) <= 0;

		/// <summary>
		/// Operator sprawdzający czy obiekt jest większy lub równy.
		/// </summary>
		/// <param name="n1">Obiekt, z którym będzie porównywany większość lub równość.</param>
		/// <param name="n2">Obiekt, który będzie sprawdzany czy jest większy lub równy,
		/// od obiektu z którym się porównuje.</param>
		/// <returns><c>true</c> gdy obiekt jest większy lub równy, <c>false</c> gdy obiekt jest mniejszy,
		/// od obiektu z którym się porównuje.</returns>
		public static bool operator >=(UpdateInfo n1, UpdateInfo n2) => n1.CompareTo(n2) >= 0;

		/// <summary>
		/// Operator sprawdzający czy obiekt jest inny.
		/// </summary>
		/// <param name="n1">Obiekt, z którym będzie porównywany inność.</param>
		/// <param name="n2">Obiekt, który będzie sprawdzany czy jest inny, od obiektu z którym się porównuje.</param>
		/// <returns><c>true</c> gdy obiekt jest inny, <c>false</c> gdy obiekt jest równy obiektowi,
		/// z którym się porównuje.</returns>
		public static bool operator !=(UpdateInfo n1, UpdateInfo n2) => (object)n1 == null ? (object)n2 != null : n1.CompareTo(n2) != 0;

		/// <summary>
		/// Operator sprawdzający czy obiekt jest równy.
		/// </summary>
		/// <param name="n1">Obiekt, z którym będzie porównywany równość.</param>
		/// <param name="n2">Obiekt, który będzie sprawdzany czy jest równy, obiektowi z którym się porównuje.</param>
		/// <returns><c>true</c> gdy obiekt jest równy, <c>false</c> gdy obiekt jest inny od obiektu,
		/// z którym się porównuje.</returns>
		public static bool operator ==(UpdateInfo n1, UpdateInfo n2) => (object)n1 == null ? (object)n2 == null : n1.CompareTo(n2) == 0;

		#endregion
	}
}
