namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic
{
    /// <summary>
    /// Words produce logic
    /// </summary>
    /// <seealso cref="VELTATIA.TRS.ISM.Region.Core.Base.Logic.WordsProduceLogic" />
    public class WordsProduceLogic:VELTATIA.TRS.ISM.Region.Core.Base.Logic.WordsProduceLogic
    {
        /// <summary>
        /// The application number
        /// </summary>
        private const string APPLICATION_NUMBER = "application-number";
        /// <summary>
        /// The production app number
        /// </summary>
        private const string PRODAPP_NUMBER = "prodapp-number";
        /// <summary>
        /// Applications the name of the word.
        /// </summary>
        /// <returns></returns>
        public override string ApplicationWordName()
        {
            // This returns the hyphenated lowercase metadata name, not the "Application Number"
            // display name used in the hierarchy table.
            return APPLICATION_NUMBER;
        }
        /// <summary>
        /// Ectds the product APP word.
        /// </summary>
        /// <returns></returns>
        public override string eCTDProdAppWord()
        {
            // Also a hyphenated lowercase metadata name, in the same form as the application word.
            return PRODAPP_NUMBER;
        }
    }
}
