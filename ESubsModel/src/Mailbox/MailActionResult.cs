/*
 * Holds the outcome of actioning one mail item and receives errors reported against it. Receives
 * accepts six error interface names. Apply gives such an error a short readable description and
 * keeps it, and ErrorDescription reads that description back, or null when no error was applied.
 */
namespace ESubs.Model.Mailbox
{
	using System;
	using ESubs.Model.Interfaces;
	using ESubs.Model.Interfaces.Mailbox;

	public class MailActionResult : IMailActionResult, IIncomingNotifActionErrorReceiver
	{
		/// <summary>
		/// Leaves Mail null.
		/// </summary>
		public MailActionResult() : this(null)
		{
		}

		public MailActionResult(MailItem mailItem)
		{
			Mail = mailItem;
		}

		/// <summary>
		/// Set only by Apply.
		/// </summary>
		private IIncomingNotifActionError Error { get; set; }

		#region IMailActionResult Members

		public MailItem Mail { get; private set; }
		public MailLogEntry LogEntry { get; set;  }

		public string ErrorDescription 
		{
			get { return Error != null ? Error.Description : null; }
		}

		public bool Success { get; set; }
		public int TaxYear { get; set; }
		public long Reference { get; set; }
		public string WorksNumber { get; set; }
		public DateTime DateOfBirth { get; set; }
		public string ActionedBy { get; set; }

		#endregion

		#region IIncomingNotifActionErrorReceiver Members

		/// <summary>
		/// Accepts the same six names that Apply describes.
		/// </summary>
		public bool	Receives(ref string errorInterface)
		{
			if (errorInterface == "IActionErrEmployeeNotFound1")
			{
				return true;
			}
			if (errorInterface == "IActionErrEmployeeIsLeaver1")
			{
				return true;
			}
			if (errorInterface == "IActionErrDuplicateEmployeesFound1")
			{
				return true;
			}
			if (errorInterface == "IActionErrInvalidTaxCode1")
			{
				return true;
			}
			if (errorInterface == "IActionErrNoActiveStudentLoan1")
			{
				return true;
			}
			if (errorInterface == "IActionErrNoYTDValues1")
			{
				return true;
			}
			// Any other name is logged and refused.
			Logger.Log(LogEntryType.Information, "NotifErrorReceiver - does not support type " + errorInterface);
			return false;
		}

		public void	Apply(ref string errorInterface, ref IIncomingNotifActionError error)
		{
			if (errorInterface == "IActionErrEmployeeNotFound1")
			{
				error.Description = "Employee not found";
			}
			else if (errorInterface == "IActionErrEmployeeIsLeaver1")
			{
				error.Description = "Leaver";
			}
			else if (errorInterface == "IActionErrDuplicateEmployeesFound1")
			{
				error.Description = "Duplicate employees found";
			}
			else if (errorInterface == "IActionErrInvalidTaxCode1")
			{
				error.Description = "Invalid Tax Code";
			}
			else if (errorInterface == "IActionErrNoYTDValues1")
			{
				error.Description = "No YTD figures for this year";
			}
			else if (errorInterface == "IActionErrNoActiveStudentLoan1")
			{
				error.Description = "No active Loan";
			}
			else
			{
				// An unknown name keeps whatever description the error already has, and the error
				// is still stored below, so ErrorDescription returns that description.
				Logger.Log(LogEntryType.Information, "NotifErrorReceiver - does not support type " + errorInterface);
			}
			Error = error;
		}
		#endregion
	}
}
