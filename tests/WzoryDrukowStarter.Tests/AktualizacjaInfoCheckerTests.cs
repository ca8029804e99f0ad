using StatusOperacji;
using WzoryDrukowStarterInitLibrary.Texts;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Checkers;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities;
using Xunit;

namespace WzoryDrukowStarter.Tests
{
    public class AktualizacjaInfoCheckerTests
    {
        private static AktualizacjaInfo Complete()
        {
            return new AktualizacjaInfo
            {
                Init = new Init(),
                Core = new Core { Sciezka = "http://127.0.0.1/WzoryDrukowStarterCore.exe", Skrot = "00FF" }
            };
        }

        [Fact]
        public void CheckAktualizacjaInfo_NamesTheFirstMissingItem()
        {
            Assert.Equal(AktualizacjaInfoTexts.NoAktualizacjaInfo, AktualizacjaInfoChecker.CheckAktualizacjaInfo(null).Message);
            Assert.Equal(AktualizacjaInfoTexts.NoAktualizacjaInfoInit, AktualizacjaInfoChecker.CheckAktualizacjaInfo(new AktualizacjaInfo()).Message);
            Assert.Equal(AktualizacjaInfoTexts.NoAktualizacjaInfoCore, AktualizacjaInfoChecker.CheckAktualizacjaInfo(new AktualizacjaInfo { Init = new Init() }).Message);

            var status = AktualizacjaInfoChecker.CheckAktualizacjaInfo(Complete());
            Assert.True(status.Success);
            Assert.Equal(AktualizacjaInfoTexts.AktualizacjaInfoCorrect, status.Message);
        }

        [Fact]
        public void CheckAktualizacjaInfo_CountsABlankSciezkaOrSkrotAsMissing()
        {
            var blankSciezka = Complete();
            blankSciezka.Core.Sciezka = " ";
            var blankSkrot = Complete();
            blankSkrot.Core.Skrot = "\t";

            var status = AktualizacjaInfoChecker.CheckAktualizacjaInfo(blankSciezka);
            Assert.False(status.Success);
            Assert.Equal(AktualizacjaInfoTexts.NoAktualizacjaInfoCorePath, status.Message);
            status = AktualizacjaInfoChecker.CheckAktualizacjaInfo(blankSkrot);
            Assert.False(status.Success);
            Assert.Equal(AktualizacjaInfoTexts.NoAktualizacjaInfoCoreShort, status.Message);
        }

        [Fact]
        public void InitUpdateRequired_NamesTheMissingItem()
        {
            Assert.Equal(AktualizacjaInfoTexts.NoAktualizacjaInfoOnUpdate, AktualizacjaInfoChecker.InitUpdateRequired(null).Message);
            Assert.Equal(AktualizacjaInfoTexts.NoAktualizacjaInfoInitOnUpdate, AktualizacjaInfoChecker.InitUpdateRequired(new AktualizacjaInfo()).Message);
        }

        [Fact]
        public void UpdateInfo_WithoutAktualizacjaInfo_ComparesBelowOneWithIt()
        {
            Assert.Equal(new UpdateInfo(false, "Błąd"), new UpdateInfo(false, "Błąd"));
            Assert.True(new UpdateInfo(true, string.Empty, string.Empty) < new UpdateInfo(new Status(true), Complete(), false));
        }
    }
}
