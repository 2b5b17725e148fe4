namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic
{
    /// <summary>
    /// List view item comparer logic
    /// </summary>
    /// <seealso cref="VELTATIA.TRS.ISM.Region.Core.Base.Logic.ListViewItemComparerLogic" />
    public class ListViewItemComparerLogic :VELTATIA.TRS.ISM.Region.Core.Base.Logic.ListViewItemComparerLogic
    {
        /// <summary>
        /// Sorts the value.
        /// </summary>
        /// <param name="metadataname">The metadataname.</param>
        /// <param name="baseValue">The base value.</param>
        /// <returns></returns>
        public override int SortValue(string metadataname,int baseValue)
        {
            // These offsets fix the display order of the Japan columns. Metadata names and display
            // names share a rank, and every unknown name shares +99, so they sort last and tie
            // with each other.
            switch (metadataname)
            {
                case "Submission Number":
                    return baseValue + 1;
                case "brand-name":
                case "Brand Name":
                    return baseValue + 2;
                case "generic-name":
                case "Generic Name":
                    return baseValue + 3;
                case "applicant":
                case "Applicant":
                    return baseValue + 4;
                case "Submission Date":
                    return baseValue + 5;
                case "Submission Type":
                    return baseValue + 6;
                default:
                    return baseValue + 99;
            }
        }

        /// <summary>
        /// Sorts the base value.
        /// </summary>
        /// <returns></returns>
        public override int SortBaseValue()
        {
            // With this base, every Japan rank falls between 4001 and 4099.
            return 4000;
        }
    }
}
