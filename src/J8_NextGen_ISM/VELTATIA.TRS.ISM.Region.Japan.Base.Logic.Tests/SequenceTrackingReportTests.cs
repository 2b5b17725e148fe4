/*
 * Checks the Japan sequence tracking report, which has one row per submission. Each row holds the
 * keys, the application, a four-digit sequence, the dates in the region's column and the
 * submission type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VELTATIA.TRS.Common.Core.Interface;
using VELTATIA.TRS.ISM.Region.Core.Base.Logic;
using Xunit;

namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic.Tests
{

    public class SequenceTrackingReportTests
    {
        /// <summary>
        /// Names the date column Japan and passes null application and sequence, so every
        /// repository row is reported.
        /// </summary>
        private static DataTable Format(SubmissionRepository repository, SortedList<string, DateTime> successCompiledSubs)
        {
            var report = new SequenceTrackingReport { SubmissionRepository = repository };
            var regionalList = new Dictionary<string, IRegionalObject> { { "JP", new RegionalObject("Japan") } };
            return report.FormatRegionReport(successCompiledSubs, "Japan", regionalList, null, null);
        }

        [Fact]
        public void FormatRegionReportListsEachSequenceWithItsDateAndType()
        {
            var repository = new SubmissionRepository();
            repository.AddMetadata(101, 11, "JP-APP", 1, "submission-type", "partial-change");
            repository.AddMetadata(101, 11, "JP-APP", 1, "submission-date", "2026-03-02 10:15:00");

            var row = Format(repository, null).Rows[0];

            // Keys come out as text, sequence 1 as 0001, and the date is rewritten as
            // month/day/year on a 12-hour clock.
            Assert.Equal(new object[] { "11", "101", "JP-APP", "0001", "03/02/2026 10:15:00 AM", "partial-change" }, row.ItemArray);
        }

        [Fact]
        public void FormatRegionReportOrdersDatesAndFallsBackToTheCompileDateOrX()
        {
            // The unparseable date is dropped, and the other two are sorted ascending and joined
            // by a line break.
            var repository = new SubmissionRepository();
            repository.AddMetadata(101, 11, "JP-APP", 0, "submission-date", "2026-05-01 09:00:00");
            repository.AddMetadata(101, 11, "JP-APP", 0, "submission-date", "not a date");
            repository.AddMetadata(101, 11, "JP-APP", 0, "submission-date", "2026-03-02 14:30:00");
            // With no parseable date, submission 102 takes the compile date keyed JP-APP-1;
            // submission 103 has neither a date nor a compile date, so it gets X.
            repository.AddMetadata(102, 11, "JP-APP", 1, "submission-date", "not a date");
            repository.AddMetadata(103, 11, "JP-APP", 2, "submission-type", "partial-change");
            var compiled = new SortedList<string, DateTime> { { "JP-APP-1", new DateTime(2026, 4, 20, 8, 5, 0) } };

            var rows = Format(repository, compiled).Rows;

            Assert.Equal("03/02/2026 02:30:00 PM\n05/01/2026 09:00:00 AM", rows[0]["Japan"]);
            Assert.Equal("04/20/2026 08:05:00 AM", rows[1]["Japan"]);
            Assert.Equal("X", rows[2]["Japan"]);
        }
    }
}
