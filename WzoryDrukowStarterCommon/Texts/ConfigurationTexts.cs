using System;

namespace WzoryDrukowStarterCommon.Texts
{
    /// <summary>
    /// Klasa przechowująca treści używane podczas wczytywania konfiguracji oprogramowania.
    /// </summary>
    public static class ConfigurationTexts
    {
        /// <summary>
        /// Nazwa produktu DRUKI Nordazo.
        /// </summary>
        public const String DrukiName = "DRUKI Nordazo";
    }
}
