/*
 * Checks how the Japan hierarchy fills one sequence row from metadata grouped by node group key.
 * Named items go to their own columns, property pairs go to the submission columns, and products
 * are placed by what else their group holds. Every appended value ends with a line break.
 */
namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic.Tests
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using VELTATIA.TRS.Common.Region.Core.Base.Interface;
    using Xunit;

    public class IsmHierarchyTests
    {
        /// <summary>
        /// Adds the base columns plus Product Name, lets the hierarchy add its own columns, and
        /// puts 0000 in the row's first cell, Sequence; every item needs a node group key.
        /// </summary>
        private static DataRow FillRow(IsmHierarchy hierarchy, params EctdMetadata[] items)
        {
            var table = new DataTable();
            foreach (var column in new[] { "Sequence", "Product", "Substance", "Substance Manufacturer", "Dosage Form", "Dosage Strength", "Excipient", "Novel Excipient", "Indication", "Product Name" })
                table.Columns.Add(column);
            hierarchy.SetCustomTable(table);
            var row = table.Rows.Add("0000");
            var nodeGroups = new SortedList<long, List<IEctdMetadata>>();
            foreach (var group in items.GroupBy(x => x.NodeGroupKey.Value))
                nodeGroups.Add(group.Key, group.ToList<IEctdMetadata>());
            hierarchy.AddValueMetaData(row, nodeGroups);
            return row;
        }

        [Fact]
        public void AddValueMetaDataFillsTheJapaneseColumnsThatSetCustomTableAdds()
        {
            var row = FillRow(new IsmHierarchy(),
                new EctdMetadata("brand-name", "Veltacin Tablets", 1),
                new EctdMetadata("generic-name", "veltacin", 1),
                new EctdMetadata("applicant", "Veltatia K.K.", 1));

            Assert.Equal("Veltacin Tablets\n", row["Brand Name"]);
            Assert.Equal("veltacin\n", row["Generic Name"]);
            Assert.Equal("Veltatia K.K.\n", row["Applicant"]);
        }

        [Fact]
        public void AddValueMetaDataPutsSubmissionPropertyPairsInTheirColumns()
        {
            // Group 2 lists the Value before the Name, yet the pair still lands in Submission
            // Type, so the order within a group does not decide the pairing.
            var row = FillRow(new IsmHierarchy(),
                new EctdMetadata("Property Name", "submission-number", 1),
                new EctdMetadata("Property Value", "JP-0117", 1),
                new EctdMetadata("Property Value", "new-drug", 2),
                new EctdMetadata("Property Name", "submission-type", 2),
                new EctdMetadata("Property Name", "submission-date", 3),
                new EctdMetadata("Property Value", "2026-03-02", 3));

            Assert.Equal("JP-0117\n", row["Submission Number"]);
            Assert.Equal("new-drug\n", row["Submission Type"]);
            Assert.Equal("2026-03-02\n", row["Submission Date"]);
        }

        [Fact]
        public void AddValueMetaDataSortsManufacturersAndProductsByTheirNodeGroup()
        {
            // Group 2 holds a product with no manufacturer. The test expects it in Product Name,
            // and an empty string rather than DBNull in Product.
            var row = FillRow(new IsmHierarchy(),
                new EctdMetadata("Substance", "veltacin", 1),
                new EctdMetadata("Manufacturer", "Kyoto Chemicals", 1),
                new EctdMetadata("Product", "Veltacin Tablets 10 mg", 2));

            Assert.Equal("veltacin\n", row["Substance"]);
            Assert.Equal("Kyoto Chemicals\n", row["Substance Manufacturer"]);
            Assert.Equal("Veltacin Tablets 10 mg\n", row["Product Name"]);
            Assert.Equal("", row["Product"]);
        }

        [Fact]
        public void AddValueMetaDataSkipsARepeatedItem()
        {
            // Two identical items in one group give a single line.
            var row = FillRow(new IsmHierarchy(),
                new EctdMetadata("Indication", "hypertension", 1),
                new EctdMetadata("Indication", "hypertension", 1));

            Assert.Equal("hypertension\n", row["Indication"]);
        }

        [Fact]
        public void AddValueMetaDataKeepsAProductThatEndsAnEarlierOne()
        {
            // The second product is the tail of the first, yet both are appended in group order.
            var row = FillRow(new IsmHierarchy(),
                new EctdMetadata("Product", "Veltacin Tablets 10 mg", 1),
                new EctdMetadata("Manufacturer", "Osaka Pharma", 1),
                new EctdMetadata("Product", "10 mg", 2),
                new EctdMetadata("Manufacturer", "Osaka Pharma", 2));

            Assert.Equal("Veltacin Tablets 10 mg\n10 mg\n", row["Product"]);
        }
    }
}
