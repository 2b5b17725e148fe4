// Stand-in for the ISM host's table utility, which a region's hierarchy calls.
namespace VELTATIA.TRS.ISM.Region.Core.Base.Logic
{
    using System.Data;

    /// <summary>
    /// ISM table utility
    /// </summary>
    public class IsmUtility
    {
        /// <summary>
        /// Adds a string column of that name unless the table has it.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="columnName">Name of the column.</param>
        public void AddTableColumn(DataTable table, string columnName)
        {
            if (!table.Columns.Contains(columnName)) table.Columns.Add(columnName);
        }

        /// <summary>
        /// Adds the value to the row's column; a column that the table lacks is passed over.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <param name="append">true appends the value and a line break to what the cell holds; false puts the value in its place.</param>
        public void AddValue(DataRow row, string columnName, string value, bool append)
        {
            if (!row.Table.Columns.Contains(columnName)) return;
            row[columnName] = append ? row[columnName] + value + "\n" : value;
        }
    }
}
