/*
 * Runs the Japan region classes on one sequence's metadata as the ISM host would, and prints five
 * sections. The same item list feeds the filter one item at a time, and it feeds the hierarchy row
 * grouped by node group key. The hierarchy adds its columns to the table before it fills the row,
 * and the comparer then orders those columns. The tracking report reads an in-memory submission
 * repository together with compile dates.
 */
namespace JapanRegionExample
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using VELTATIA.TRS.Common.Core.Interface;
    using VELTATIA.TRS.Common.Region.Core.Base.Interface;
    using VELTATIA.TRS.ISM.Region.Core.Base.Logic;
    using Japan = VELTATIA.TRS.ISM.Region.Japan.Base.Logic;

    /// <summary>
    /// Does the ISM host's part for the Japan region classes on a few metadata items of one sequence.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Items that share a node group key belong together: each Property Name sits with its
            // Property Value in groups 2 to 5, and a product or a substance sits with its
            // manufacturer in groups 7 and 8.
            var items = new List<IEctdMetadata>
            {
                new EctdMetadata("Title", "Module 1 Japan", 1),
                new EctdMetadata("Property Name", "submission-number", 2),
                new EctdMetadata("Property Value", "JP-2026-0117", 2),
                new EctdMetadata("Property Name", "submission-type", 3),
                new EctdMetadata("Property Value", "new-drug-application", 3),
                new EctdMetadata("Property Name", "submission-date", 4),
                new EctdMetadata("Property Value", "2026-03-02", 4),
                new EctdMetadata("Property Name", "review-category", 5),
                new EctdMetadata("Property Value", "priority", 5),
                new EctdMetadata("brand-name", "Veltacin Tablets", 6),
                new EctdMetadata("generic-name", "veltacin hydrochloride", 6),
                new EctdMetadata("applicant", "Veltatia Pharma K.K.", 6),
                new EctdMetadata("Product", "Veltacin Tablets 10 mg", 7),
                new EctdMetadata("Manufacturer", "Osaka Plant", 7),
                new EctdMetadata("Substance", "veltacin hydrochloride", 8),
                new EctdMetadata("Manufacturer", "Kyoto Fine Chemicals", 8),
            };

            Console.WriteLine("a. Metadata shown for the submission");
            // One instance judges every item in list order; its base class keeps a node group list
            // between calls, and each Property Name here comes before its group's Property Value.
            var filter = new Japan.IsmAttributeControlLogic();
            foreach (var item in items)
                Console.WriteLine($"   [{item.NodeGroupKey}] {item.MetadataName} = {item.MetadataValue}: {(filter.FilterEctdMetadata(item) ? "kept" : "hidden")}");

            Console.WriteLine("b. Hierarchy row of sequence 0000");
            var table = new DataTable();
            foreach (var column in new[] { "Sequence", "Product", "Substance", "Substance Manufacturer", "Dosage Form", "Dosage Strength", "Excipient", "Novel Excipient", "Indication" })
                table.Columns.Add(column);
            var hierarchy = new Japan.IsmHierarchy();
            // Adds the hierarchy's columns before the row is made, so the row has those cells to
            // fill.
            hierarchy.SetCustomTable(table);
            var row = table.NewRow();
            row["Sequence"] = "0000";
            table.Rows.Add(row);
            var nodeGroups = new SortedList<long, List<IEctdMetadata>>();
            // GroupBy yields each key once, so SortedList.Add meets no duplicate; reading
            // NodeGroupKey.Value needs every item to have a key.
            foreach (var group in items.GroupBy(x => x.NodeGroupKey.Value))
                nodeGroups.Add(group.Key, group.ToList());
            hierarchy.AddValueMetaData(row, nodeGroups);
            foreach (DataColumn column in table.Columns)
                Console.WriteLine($"   {column.ColumnName}: {row[column].ToString().TrimEnd('\n').Replace("\n", "; ")}");

            Console.WriteLine("c. Hierarchy columns in list view order");
            var comparer = new Japan.ListViewItemComparerLogic();
            // OrderBy is stable, so columns with equal sort values keep their table order.
            foreach (var column in table.Columns.Cast<DataColumn>().Select(x => (Value: comparer.SortValue(x.ColumnName, comparer.SortBaseValue()), x.ColumnName)).OrderBy(x => x.Value))
                Console.WriteLine($"   {column.Value} {column.ColumnName}");

            Console.WriteLine("d. Sequence tracking report");
            var repository = new SubmissionRepository();
            // Sequence 0 has a date and a type; sequence 1 has only a type, so its date must come
            // from the compile dates.
            repository.AddMetadata(101, 11, "JP-APP-0042", 0, "submission-date", "2026-03-02 10:15:00");
            repository.AddMetadata(101, 11, "JP-APP-0042", 0, "submission-type", "new-drug-application");
            repository.AddMetadata(102, 11, "JP-APP-0042", 1, "submission-type", "partial-change");
            // The key is the application name, a hyphen and the unpadded sequence number, the form
            // the report tests use for the compile date fallback.
            var compiled = new SortedList<string, DateTime> { { "JP-APP-0042-1", new DateTime(2026, 4, 20, 14, 5, 0) } };
            var regionalList = new Dictionary<string, IRegionalObject> { { "JP", new RegionalObject("Japan") } };
            var report = new Japan.SequenceTrackingReport { SubmissionRepository = repository };
            // The region's description names the date column; null application and sequence select
            // every repository row.
            var reportTable = report.FormatRegionReport(compiled, regionalList["JP"].Description, regionalList, null, null);
            Console.WriteLine("   " + string.Join(" | ", reportTable.Columns.Cast<DataColumn>().Select(x => x.ColumnName)));
            foreach (DataRow reportRow in reportTable.Rows)
                Console.WriteLine("   " + string.Join(" | ", reportRow.ItemArray));

            Console.WriteLine("e. Names and words");
            Console.WriteLine("   Metadata synced for a drug product: " + string.Join(", ", new Japan.SyncTablesWorkerLogic().eCTDMetadataNamesForDrugProduct()));
            var words = new Japan.WordsProduceLogic();
            Console.WriteLine($"   Application word: {words.ApplicationWordName()}; product application word: {words.eCTDProdAppWord()}");
        }
    }
}
