/*
 * Builds the Japan sequence tracking report: one output row per submission, with the application,
 * a four-digit sequence, the region's submission date column and the submission types.
 * FormatRegionReport first groups the source rows by submission key, collecting each metadata
 * name's values. A second pass over the output rows turns the collected dates and types into
 * newline-joined text.
 */
using VELTATIA.TRS.Common.Core.Interface;
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VELTATIA.TRS.ISM.Region.Core.Base.Logic;

namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic
{
    public class SequenceTrackingReport : VELTATIA.TRS.ISM.Region.Core.Base.Logic.SequenceTrackingReport
    {
        #region Field
        /// <summary>
        /// The submission key column
        /// </summary>
        private const string SUBMISSIONKEY = "SubmissionKey";
        /// <summary>
        /// The application key column
        /// </summary>
        private const string APPLICATIONKEY = "ApplicationKey";
        /// <summary>
        /// The application id column
        /// </summary>
        private const string APPLICATION_ID = "Application ID";
        /// <summary>
        /// The application name column
        /// </summary>
        private const string APPLICATIONNAME = "ApplicationName";
        /// <summary>
        /// The sequence column
        /// </summary>
        private const string SEQUENCE = "Sequence";
        /// <summary>
        /// The sequence number column
        /// </summary>
        private const string SEQUENCENUMBER = "SequenceNumber";
        /// <summary>
        /// The metadata name
        /// </summary>
        private const string METADATANAME = "metadataname";
        /// <summary>
        /// The metadata value
        /// </summary>
        private const string METADATAVALUE = "metadatavalue";
        /// <summary>
        /// The submission date
        /// </summary>
        private const string SUBMISSION_DATE = "submission-date";
        /// <summary>
        /// The submission type
        /// </summary>
        private const string SUBMISSION_TYPE = "submission-type";
        /// <summary>
        /// The submission type column
        /// </summary>
        private const string SUBMISSION_TYPE_COLUMN = "Submission Type";
        #endregion

        /// <summary>
        /// Dates come from parsed submission-date metadata. When none parse, the time stored in
        /// successCompiledSubs under "application-sequence" is used, and failing that the cell is
        /// set to "X".
        /// </summary>
        public override DataTable FormatRegionReport(SortedList<string, DateTime> successCompiledSubs, string regionalName,Dictionary<string, IRegionalObject> regionalList, string application, string sequence)
        {
            DataTable source = SubmissionRepository.GetJPSequenceTrackingReport(regionalName, application, sequence).Tables[0];

            DataTable dt = SetCustomTable(regionalName);
            Hashtable submissionTable = new Hashtable();
            DataRow newRow = null;
            // Sorting by application name and then sequence number fixes the order in which output
            // rows are added.
            foreach (DataRow row in source.Select(null, "ApplicationName,SequenceNumber"))
            {
                var key = row[SUBMISSIONKEY].ToString();
                if (!submissionTable.Contains(key))
                {
                    newRow = dt.NewRow();
                    newRow[APPLICATIONKEY] = row[APPLICATIONKEY];
                    newRow[SUBMISSIONKEY] = row[SUBMISSIONKEY];
                    newRow[APPLICATION_ID] = row[APPLICATIONNAME].ToString();
                    // Stores the sequence as four digits, e.g. "7" becomes "0007". int.Parse
                    // throws on a non-numeric sequence number.
                    newRow[SEQUENCE] = int.Parse(row[SEQUENCENUMBER].ToString()).ToString("0000");
                    dt.Rows.Add(newRow);
                    submissionTable.Add(key, new Hashtable());
                }
                var hashMetadatas = submissionTable[key] as Hashtable;
                // The value list is created before the date check. A submission-date whose values
                // all fail to parse therefore leaves an empty list and falls through to the
                // fallback below.
                if (!hashMetadatas.ContainsKey(row[METADATANAME]))
                {
                    hashMetadatas[row[METADATANAME]] = new ArrayList();
                }

                var arraylist = hashMetadatas[row[METADATANAME]] as ArrayList;
                var metadatavalue = row[METADATAVALUE];
                if (row[METADATANAME].ToString() == SUBMISSION_DATE)
                {
                    DateTime datetime;
                    // Unparseable dates are skipped. Parsed ones are kept as DateTime so they sort
                    // by time, not by text.
                    if (!DateTime.TryParse(metadatavalue.ToString(), out datetime)) continue;
                    metadatavalue = datetime;
                }
                arraylist.Add(metadatavalue);
            }

            foreach (DataRow row in dt.Rows)
            {
                var key = row[SUBMISSIONKEY].ToString();
                var submissionHashtable = submissionTable[key] as Hashtable;
                var regionValue = string.Empty;
                if (regionalList.ContainsKey("JP"))
                {
                    regionValue = regionalList["JP"].Description;
                }
                var metadatavalue = string.Empty;
                if (submissionHashtable.ContainsKey(SUBMISSION_DATE))
                {
                    var valueList = submissionHashtable[SUBMISSION_DATE] as ArrayList;
                    // Dates are sorted, formatted, then de-duplicated, so two times that differ
                    // only below the second, e.g. in milliseconds, show once.
                    metadatavalue = string.Join("\n",
                        valueList.OfType<DateTime>().OrderBy(x => x).Select(x => x.ToString("MM/dd/yyyy hh:mm:ss tt"))
                            .Distinct().ToArray());
                }
                if (string.IsNullOrEmpty(metadatavalue))
                {
                    // Rebuilds the successCompiledSubs key from the padded sequence: application
                    // "ABC" with sequence "0007" gives "ABC-7". A null successCompiledSubs skips
                    // this fallback.
                    string key1 = row[APPLICATION_ID].ToString() + "-" + Convert.ToInt32(row[SEQUENCE]).ToString();
                    if (successCompiledSubs!=null && successCompiledSubs.ContainsKey(key1)) metadatavalue = successCompiledSubs[key1].ToString("MM/dd/yyyy hh:mm:ss tt");
                }
                // The date text goes into the column named by the description of the "JP" regional
                // entry.
                if (!string.IsNullOrEmpty(metadatavalue)) row[regionValue] = metadatavalue;
                else row[regionValue] = "X";
                if (submissionHashtable.ContainsKey(SUBMISSION_TYPE))
                {
                    // Only string values survive OfType<string>, so database nulls are dropped
                    // before the types are sorted, de-duplicated and joined.
                    row[SUBMISSION_TYPE_COLUMN] = string.Join("\n",
                        ((ArrayList)submissionHashtable[SUBMISSION_TYPE]).OfType<string>().OrderBy(x => x)
                            .Distinct().ToArray());
                }
            }

            return dt;
        }
    }
}
