/*
 * Turns one applied-mail log entry into a fixed list of label and value rows, with the company
 * name and a title taken from the description of the entry's category. Seven rows are common to
 * every entry, and the category then adds its own. For example, a P6 entry ends with 7 + 2 + 3 =
 * 12 rows, and an SL1 entry ends with 9.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.ViewModel
{
	/// <summary>
	/// One entry of the applied-mail log, as name and value rows: who applied it and when, the
	/// employee, then the values of its kind of mail.
	/// </summary>
	public class MailLogDetailsViewModel : ObservableObject
	{
		public MailLogDetailsViewModel(string companyName, MailLogEntry logEntry)
		{
			CompanyName = companyName;
			Title = MailItemSettings.GetDescription(logEntry.Category);
			DataItems = new List<Data>();

			// In a custom format the '/' is replaced by the current culture's date separator, so
			// this text can differ between machine settings.
			AddItem("Applied on", logEntry.AppliedDate.ToString("dd/MM/yyyy HH:mm"));
			AddItem("Applied by", logEntry.AppliedBy);
			AddItem("Tax year end", logEntry.TaxYearEnd);
			AddItem("Name", logEntry.Fullname);
			AddItem("Works number", logEntry.WorksNumber);
			AddItem("Payroll ID", logEntry.PayrollID);
			AddItem("NI number", logEntry.Nino);

			// The goto case lines make P6 add the P9 rows after its own, and make SL1 add the PGL1
			// start date. Any category not listed keeps only the seven common rows.
			switch (logEntry.Category)
			{
				case FormCategory.P6:
					AddItem("Previous pay", logEntry.PreviousPay);
					AddItem("Previous tax", logEntry.PreviousTax);
					goto case FormCategory.P9;
				case FormCategory.P9:
					AddItem("Tax code", logEntry.TaxCode);
					AddItem("Week 1/Month 1", Converter.Convert(logEntry.W1M1));
					AddItem("Tax regime", logEntry.TaxRegime);
					break;
				case FormCategory.SL1:
					AddItem("Plan type", logEntry.PlanType);
					goto case FormCategory.PGL1;
				case FormCategory.PGL1:
					AddDate("Start date", logEntry.LoanStartDate, logEntry.LoanStartDateSpecified);
					break;
				case FormCategory.SL2:
				case FormCategory.PGL2:
					AddDate("Stop date", logEntry.LoanStopDate, logEntry.LoanStopDateSpecified);
					break;
				case FormCategory.RTI:
					AddItem("Previous NI number", logEntry.OldNino);
					break;
			}
		}

		public string CompanyName { get; private set; }

		public string Title { get; private set; }

		public List<Data> DataItems { get; private set; }

		private void AddItem(string name, string value)
		{
			DataItems.Add(new Data { Name = name, Value = value });
		}

		/// <summary>
		/// An unspecified date still gets its row, with an empty value, so the label is always
		/// listed for that category.
		/// </summary>
		private void AddDate(string name, DateTime date, bool specified)
		{
			AddItem(name, specified ? date.ToString("dd/MM/yyyy") : string.Empty);
		}

		/// <summary>
		/// One row of the details.
		/// </summary>
		public class Data
		{
			public string Name { get; set; }
			public string Value { get; set; }
		}
	}
}
