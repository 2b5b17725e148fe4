// Stand-in for the ISM host's base sync tables worker logic, which a region's logic derives from.
namespace VELTATIA.TRS.ISM.Region.Core.Base.Logic
{
    /// <summary>
    /// Sync tables worker logic
    /// </summary>
    public abstract class SyncTablesWorkerLogic
    {
        /// <summary>
        /// Ectd the metadata names for drug product.
        /// </summary>
        /// <returns>The names of the metadata synced for a drug product.</returns>
        public abstract string[] eCTDMetadataNamesForDrugProduct();
    }
}
