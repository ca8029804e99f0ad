using System.Configuration;


namespace WzoryDrukowStarterInitLibrary.Configuration
{
    /// <summary>
    /// Klasa przechowuje ustawienia aplikacji.
    /// </summary>
    class ApplicationConfiguration
    {
		/// <summary>
		/// Konfiguracja wspólna dla aplikacji.
		/// </summary>
		private readonly WzoryDrukowStarterCommon.Configuration.ApplicationConfiguration commonConfiguration;

		/// <summary>
		/// Instancja aplikacji.
		/// </summary>
		private static ApplicationConfiguration instance;

		/// <summary>
		/// Adres do pliku informacyjnego dotyczącego aktualizacji na środowisko produkcyjne.
		/// </summary>
		private const string AktualizacjaInfoXmlProductionAddress = "https://updates.example/" +
			"druki/installer/aktualizacjainfo.xml";

		/// <summary>
		/// Adres do pliku informacyjnego dotyczącego aktualizacji na środowisko testowe.
		/// </summary>
		private const string AktualizacjaInfoXmlTestAddress = "https://updates.example/" +
			"druki/installer/test/aktualizacjainfo.xml";

		/// <summary>
		/// Nazwa prefiksu instalatora starter init.
		/// </summary>
		public string InitInstallerPrefixName { get; } = "WzoryDrukowStarterInit";

		/// <summary>
		/// Nazwa prefiksu instalatora starter core.
		/// </summary>
		public string CoreInstallerPrefixName { get; } = "WzoryDrukowStarterCore";

		/// <summary>
		/// Konstruktor klasy <see cref="ApplicationConfiguration"/>.
		/// </summary>
		private ApplicationConfiguration()
		{
			// The common configuration is fetched once per instance, but its TestConfiguration
			// flag is read again on every address request.
			commonConfiguration = WzoryDrukowStarterCommon.Configuration.ApplicationConfiguration.GetInstance();
		}

		/// <summary>
		/// Funkcja tworzy instancję klasy <see cref="ApplicationConfiguration"/>.
		/// </summary>
		/// <returns>Instancja klasy <see cref="ApplicationConfiguration"/>.</returns>
		public static ApplicationConfiguration GetInstance()
        {
            // The instance is created on the first call and the same object is returned
            // afterwards.
            if (instance == null)
            {
                instance = new ApplicationConfiguration();
            }

            return instance;
        }

		/// <summary>
		/// Ustawienie przechowujące adres do pliku z informacjami o aktualizacji.
		/// </summary>
		public string AktualizacjaInfoXmlAddress
		{
			get
			{
				// An address set in the environment variable of the same name takes precedence.
				string address = System.Environment.GetEnvironmentVariable(nameof(AktualizacjaInfoXmlAddress));
				if (!string.IsNullOrEmpty(address))
				{
					return address;
				}

				// The production and test addresses differ only in the extra test/ folder, so this
				// flag alone decides which description file is addressed.
				if (!commonConfiguration.TestConfiguration)
				{
					return AktualizacjaInfoXmlProductionAddress;
				}
				else
				{
					return AktualizacjaInfoXmlTestAddress;
				}
			}
		}
	}
}
