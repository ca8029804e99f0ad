using StatusOperacji;
using Xunit;

namespace WzoryDrukowStarter.Tests
{
    public class StatusOperacjiTests
    {
        [Fact]
        public void EmptyStatusLoggerWithSummary_KeepsOneFailureReported()
        {
            var logger = new EmptyStatusLoggerWithSummary();
            var failed = new Status(false, "Błąd", "szczegóły");

            logger.Log(true, "Start");
            logger.Log(failed.Success, failed.Message, failed.Details);
            logger.LogSummaryMessage(true, "Koniec");
            logger.Log(true, "Po błędzie", string.Empty);

            Assert.True(logger.ThereWasError);
        }

        [Fact]
        public void EmptyStatusLoggerWithSummary_ReportsAFailedSummaryMessage()
        {
            var logger = new EmptyStatusLoggerWithSummary();

            logger.Log(true, "Start");
            Assert.False(logger.ThereWasError);

            logger.LogSummaryMessage(false, "Podsumowanie");
            Assert.True(logger.ThereWasError);
        }
    }
}
