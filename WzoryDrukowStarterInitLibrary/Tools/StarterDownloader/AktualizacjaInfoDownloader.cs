/*
 * Downloads an update-description XML document from the configured address, deserializes it into
 * AktualizacjaInfo, checks it, and wraps the outcome in an UpdateInfo. GetUpdateInfo calls the two
 * private helpers in order and stops at the first failed Status, turning it into a failed
 * UpdateInfo. Each helper catches its own exceptions and sets its out value to null on failure.
 * Anything else that throws is turned into a failed UpdateInfo, so callers get a result rather
 * than an exception.
 */
using ExceptionExtensionProject;
using StatusOperacji;
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using WzoryDrukowStarterInitLibrary.Configuration;
using WzoryDrukowStarterInitLibrary.Texts;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Checkers;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities;

namespace WzoryDrukowStarterInitLibrary.Tools.StarterDownloader
{
    internal static class AktualizacjaInfoDownloader
    {
        public static UpdateInfo GetUpdateInfo()
        {
            try
            {
                Status status;
                string aktualizacjaInfoXml;
                status = GetAktualizacjaInfoXml(out aktualizacjaInfoXml);
                if (!status.Success)
                    return new UpdateInfo(status);
                // Stops a download that succeeded but returned empty or whitespace-only text
                // before it reaches the serializer.
                if (string.IsNullOrWhiteSpace(aktualizacjaInfoXml))
                    return new UpdateInfo(false, StarterTexts.AktualizacjaInfoXmlAddressIsEmpty);
                AktualizacjaInfo aktualizacjaInfo;
                status = GetAktualizacjaInfo(aktualizacjaInfoXml, out aktualizacjaInfo);
                if (!status.Success)
                    return new UpdateInfo(status);
                status = AktualizacjaInfoChecker.CheckAktualizacjaInfo(aktualizacjaInfo);
                // The checker's Status becomes the result's status even if it failed.
                // InitUpdateRequired is evaluated either way, and the deserialized info is passed
                // on in both cases.
                return new UpdateInfo(status, aktualizacjaInfo, AktualizacjaInfoChecker.InitUpdateRequired(aktualizacjaInfo).Success);
            }
            catch (Exception ex)
            {
                return new UpdateInfo(false, ex.Message, ex.ErrorInfo());
            }
        }

        private static Status GetAktualizacjaInfoXml(out string aktualizacjaInfoXml)
        {
            try
            {
                // The WebClient is disposed right after the download. DownloadString blocks this
                // thread until the whole text has arrived.
                using (WebClient webClient = new WebClient())
                    aktualizacjaInfoXml = webClient.DownloadString(ApplicationConfiguration.GetInstance().AktualizacjaInfoXmlAddress);
                return new Status(true, StarterTexts.GetAktualizacjaInfoXmlSuccess);
            }
            catch (Exception ex)
            {
                aktualizacjaInfoXml = null;
                return new Status(false, StarterTexts.GetAktualizacjaInfoXmlError, ex.ErrorInfo());
            }
        }

        private static Status GetAktualizacjaInfo(string xmlUpdateInfo, out AktualizacjaInfo aktualizacjaInfo)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(AktualizacjaInfo));
                using (TextReader textReader = new StringReader(xmlUpdateInfo))
                    aktualizacjaInfo = (AktualizacjaInfo)xmlSerializer.Deserialize(textReader);
                return new Status(true, StarterTexts.AktualizacjaInfoDeserializationSuccess);
            }
            catch (Exception ex)
            {
                aktualizacjaInfo = null;
                return new Status(false, StarterTexts.AktualizacjaInfoDeserializationError, ex.ErrorInfo());
            }
        }
    }
}
