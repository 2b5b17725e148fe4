/*
 * Checks that the Japan comparer's sort values put the columns that SetCustomTable adds into one
 * fixed order.
 */
namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic.Tests
{
    using System.Data;
    using System.Linq;
    using Xunit;

    public class ListViewItemComparerLogicTests
    {
        [Fact]
        public void SortValueOrdersTheColumnsThatTheHierarchyAdds()
        {
            var table = new DataTable();
            // On an empty table, SetCustomTable leaves exactly its own columns.
            new IsmHierarchy().SetCustomTable(table);
            var comparer = new ListViewItemComparerLogic();

            var order = table.Columns.Cast<DataColumn>().Select(x => x.ColumnName)
                .OrderBy(x => comparer.SortValue(x, comparer.SortBaseValue()));

            Assert.Equal(new[] { "Submission Number", "Brand Name", "Generic Name", "Applicant", "Submission Date", "Submission Type", "Selected FD File" }, order);
        }
    }
}
