/*
 * Checks the fixed metadata names that the Japan sync logic gives for a drug product and the two
 * words that the Japan words logic returns.
 */
namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic.Tests
{
    using Xunit;

    public class NamesAndWordsTests
    {
        [Fact]
        public void ECTDMetadataNamesForDrugProductAreTheBrandAndGenericNames()
        {
            Assert.Equal(new[] { "brand-name", "generic-name" }, new SyncTablesWorkerLogic().eCTDMetadataNamesForDrugProduct());
        }

        [Fact]
        public void WordsAreTheApplicationAndProductApplicationNumbers()
        {
            var words = new WordsProduceLogic();

            Assert.Equal("application-number", words.ApplicationWordName());
            Assert.Equal("prodapp-number", words.eCTDProdAppWord());
        }
    }
}
