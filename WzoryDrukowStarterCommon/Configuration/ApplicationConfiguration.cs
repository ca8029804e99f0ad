/*
 * Holds process-wide settings in one lazily created instance: a fixed Polish (pl-PL) culture set
 * at construction and two fixed temp directory names.
 */
using System.Resources;
using System.Globalization;
using System.Security.Cryptography;

namespace WzoryDrukowStarterCommon.Configuration
{
    public class ApplicationConfiguration
    {
        private static ApplicationConfiguration instance;
        public string DrukiTempDir { get { return "NordazoDruki"; } }
        public string StarterTempDir { get { return "starter"; } }

        private ApplicationConfiguration()
        {
            CultureInfo = CultureInfo.GetCultureInfo("pl-PL");
        }

        public static ApplicationConfiguration GetInstance()
        {
            // The first call builds the object; every later call returns that same instance, so
            // all callers share one CultureInfo.
            if (instance == null)
            {
                instance = new ApplicationConfiguration();
            }
            return instance;
        }
        

        public CultureInfo CultureInfo { get; private set; }

        public bool TestConfiguration { get; private set; }
    }
}
