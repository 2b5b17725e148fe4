namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic
{
    /// <summary>
    /// Sync tables worker logic
    /// </summary>
    /// <seealso cref="VELTATIA.TRS.ISM.Region.Core.Base.Logic.SyncTablesWorkerLogic" />
    public class SyncTablesWorkerLogic:VELTATIA.TRS.ISM.Region.Core.Base.Logic.SyncTablesWorkerLogic
    {
        /// <summary>
        /// Ectd the metadata names for drug product.
        /// </summary>
        /// <returns></returns>
        public override string[] eCTDMetadataNamesForDrugProduct()
        {
            // These names must match the metadata names that IsmHierarchy maps to the Brand Name
            // and Generic Name columns.
            string[] names = { "brand-name","generic-name"};
            return names;
        }
    }
}
