/*
 * Event data for a finished form build: the form count, output file, validation results, tax year
 * and the company identifiers it was built for.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class BuildFormCompleteArgs : EventArgs
    {
		public int FormCount { get; set; }
		public string FileName { get; set; }
		public IValidationResults ValidationResults { get; set; }
		public int TaxYear { get; set; }
		public string CompanyName { get; set; }
		public string TaxDistrict { get; set; }
		public string TaxReference { get; set; }
		public string AORef { get; set; }
    }
}
