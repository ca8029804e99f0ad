using WzoryDrukowStarterCommon.Entities;
using WzoryDrukowStarterCommon.Tools.Converters.Tools;
using Xunit;

namespace WzoryDrukowStarter.Tests
{
    public class CommonTests
    {
        [Fact]
        public void DownloadProgress_Percentage()
        {
            Assert.Equal(25m, new DownloadProgress(false, 512, 2048).Percentage);
            Assert.Equal(100m, new DownloadProgress(true, 512, 0).Percentage);
            Assert.Equal(0m, new DownloadProgress(false, 512, 0).Percentage);
        }

        [Fact]
        public void DownloadProgress_EqualsOnlyWhenEveryValueMatches()
        {
            var progress = new DownloadProgress(false, 512, 2048);

            Assert.True(progress.Equals(new DownloadProgress(false, 512, 2048)));
            Assert.False(progress.Equals(new DownloadProgress(false, 1024, 2048)));
            Assert.False(progress.Equals(new DownloadProgress(false, 512, 4096)));
            Assert.False(progress.Equals(new DownloadProgress(true, 512, 2048)));
        }

        [Fact]
        public void DownloadProgress_OrdersByTheFirstValueThatDiffers()
        {
            var fewerBytesOfMore = new DownloadProgress(false, 40, 200);
            var moreBytesOfFewer = new DownloadProgress(false, 50, 100);

            Assert.True(fewerBytesOfMore < moreBytesOfFewer);
            Assert.False(moreBytesOfFewer < fewerBytesOfMore);
            Assert.True(new DownloadProgress(false, 50, 100) < new DownloadProgress(false, 50, 200));
        }

        [Fact]
        public void SizeWithUnitTools_WritesKilobytesInPolish()
        {
            Assert.Equal("1,50 kB", SizeWithUnitTools.ConvertFileSizeFromBytesToAppropriateUnits(1536));
        }
    }
}
