// Stand-in for the ISM host's base hierarchy, which a region's hierarchy derives from.
namespace VELTATIA.TRS.ISM.Region.Core.Base.Logic
{
    using System.Collections.Generic;
    using System.Data;
    using VELTATIA.TRS.Common.Region.Core.Base.Interface;

    /// <summary>
    /// ISM hierarchy
    /// </summary>
    public abstract class IsmHierarchy
    {
        /// <summary>
        /// Sets the custom table.
        /// </summary>
        /// <param name="table">The table.</param>
        public abstract void SetCustomTable(DataTable table);

        /// <summary>
        /// Adds the eCTD data in productData.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="nodeGroups">The node groups.</param>
        public abstract void AddValueMetaData(DataRow row, SortedList<long, List<IEctdMetadata>> nodeGroups);
    }
}
