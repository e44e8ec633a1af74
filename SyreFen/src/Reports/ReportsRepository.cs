using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Workspace.Core;
using Report = Schema.Reports.V7_0.Report;

namespace SyreFen.Reports
{
    /// <summary>
    /// Matches the reports of the Repository to column sets.
    /// </summary>
    public static class ReportsRepository
    {
        [CLSCompliant(false)]
        public static V7WorkspaceInfoRepository Repository { get; set; }

        /// <summary>
        /// Offers a report only when each field it requires is a column, by FieldName ignoring case.
        /// </summary>
        [CLSCompliant(false)]
        public static IEnumerable<Report> GetReportsForFields(IEnumerable<Schema.V7_0.Column> fields)
        {
            var fieldNames = new HashSet<string>(fields.Select(f => f.FieldName), StringComparer.OrdinalIgnoreCase);
            return Repository.Reports
                .Where(r => r.RequiredField == null || r.RequiredField.All(f => fieldNames.Contains(f.Name)))
                .ToList();
        }
    }
}
