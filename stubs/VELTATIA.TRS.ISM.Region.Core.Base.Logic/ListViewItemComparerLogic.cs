// Stand-in for the ISM host's base list view item comparer logic, which a region's logic derives from.
namespace VELTATIA.TRS.ISM.Region.Core.Base.Logic
{
    /// <summary>
    /// List view item comparer logic
    /// </summary>
    public abstract class ListViewItemComparerLogic
    {
        /// <summary>
        /// Sorts the value.
        /// </summary>
        /// <param name="metadataname">The metadataname.</param>
        /// <param name="baseValue">The base value.</param>
        /// <returns>The sort value of the column.</returns>
        public abstract int SortValue(string metadataname, int baseValue);

        /// <summary>
        /// Sorts the base value.
        /// </summary>
        /// <returns>The base value of the region's columns.</returns>
        public abstract int SortBaseValue();
    }
}
