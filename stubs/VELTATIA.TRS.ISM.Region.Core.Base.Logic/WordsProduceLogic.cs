// Stand-in for the ISM host's base words produce logic, which a region's logic derives from.
namespace VELTATIA.TRS.ISM.Region.Core.Base.Logic
{
    /// <summary>
    /// Words produce logic
    /// </summary>
    public abstract class WordsProduceLogic
    {
        /// <summary>
        /// Applications the name of the word.
        /// </summary>
        /// <returns>The application word.</returns>
        public abstract string ApplicationWordName();

        /// <summary>
        /// Ectds the product APP word.
        /// </summary>
        /// <returns>The product application word.</returns>
        public abstract string eCTDProdAppWord();
    }
}
