// Stand-in for the ISM host's base sequence tracking report, which a region's report derives from.
namespace VELTATIA.TRS.ISM.Region.Core.Base.Logic
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using VELTATIA.TRS.Common.Core.Interface;

    /// <summary>
    /// Sequence tracking report
    /// </summary>
    public abstract class SequenceTrackingReport
    {
        /// <summary>
        /// Gets or sets the submission repository, which the host sets.
        /// </summary>
        public SubmissionRepository SubmissionRepository { get; set; }

        /// <summary>
        /// Makes the report table.
        /// </summary>
        /// <param name="regionalName">Name of the regional column.</param>
        /// <returns>The report table.</returns>
        protected DataTable SetCustomTable(string regionalName)
        {
            DataTable table = new DataTable();
            IsmUtility util = new IsmUtility();
            foreach (string column in new[] { "ApplicationKey", "SubmissionKey", "Application ID", "Sequence", regionalName, "Submission Type" })
                util.AddTableColumn(table, column);
            return table;
        }

        /// <summary>
        /// Formats the region report.
        /// </summary>
        /// <param name="successCompiledSubs">The compile dates of the submissions, by application name and sequence.</param>
        /// <param name="regionalName">Name of the regional.</param>
        /// <param name="regionalList">The regional objects, by region.</param>
        /// <param name="application">The application.</param>
        /// <param name="sequence">The sequence.</param>
        /// <returns>The report table.</returns>
        public abstract DataTable FormatRegionReport(SortedList<string, DateTime> successCompiledSubs, string regionalName, Dictionary<string, IRegionalObject> regionalList, string application, string sequence);
    }
}
