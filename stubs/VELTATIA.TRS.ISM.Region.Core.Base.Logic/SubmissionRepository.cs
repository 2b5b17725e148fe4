// Stand-in for the ISM host's database of submissions: it holds submission metadata rows in memory.
namespace VELTATIA.TRS.ISM.Region.Core.Base.Logic
{
    using System.Data;

    /// <summary>
    /// Submission repository
    /// </summary>
    public class SubmissionRepository
    {
        /// <summary>
        /// The submission metadata rows
        /// </summary>
        private readonly DataTable _metadata = new DataTable();

        /// <summary>
        /// Initializes a new instance of the <see cref="SubmissionRepository"/> class.
        /// </summary>
        public SubmissionRepository()
        {
            _metadata.Columns.Add("SubmissionKey", typeof(long));
            _metadata.Columns.Add("ApplicationKey", typeof(long));
            _metadata.Columns.Add("ApplicationName");
            _metadata.Columns.Add("SequenceNumber", typeof(int));
            _metadata.Columns.Add("metadataname");
            _metadata.Columns.Add("metadatavalue");
        }

        /// <summary>
        /// Adds a metadata item of a submission.
        /// </summary>
        /// <param name="submissionKey">The submission key.</param>
        /// <param name="applicationKey">The application key.</param>
        /// <param name="applicationName">Name of the application.</param>
        /// <param name="sequenceNumber">The sequence number.</param>
        /// <param name="metadataName">Name of the metadata.</param>
        /// <param name="metadataValue">The metadata value.</param>
        public void AddMetadata(long submissionKey, long applicationKey, string applicationName, int sequenceNumber, string metadataName, string metadataValue)
        {
            _metadata.Rows.Add(submissionKey, applicationKey, applicationName, sequenceNumber, metadataName, metadataValue);
        }

        /// <summary>
        /// Gets the metadata rows of the Japanese sequence tracking report.
        /// </summary>
        /// <param name="regionalName">Name of the regional.</param>
        /// <param name="application">The application name; null or empty for all.</param>
        /// <param name="sequence">The sequence number; null or empty for all.</param>
        /// <returns>A data set whose first table holds the rows.</returns>
        public DataSet GetJPSequenceTrackingReport(string regionalName, string application, string sequence)
        {
            DataTable table = _metadata.Clone();
            foreach (DataRow row in _metadata.Rows)
            {
                if ((string.IsNullOrEmpty(application) || application == (string)row["ApplicationName"]) &&
                    (string.IsNullOrEmpty(sequence) || int.Parse(sequence) == (int)row["SequenceNumber"]))
                    table.ImportRow(row);
            }

            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }
    }
}
