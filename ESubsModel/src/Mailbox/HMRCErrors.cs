/*
 * Exception types for mailbox failures: an internet connection error with no message, and
 * connection and retrieval errors whose optional message defaults to empty.
 */
namespace ESubs.Model.Mailbox
{
	using System;

	public class InternetConnectionException : Exception
	{
		public InternetConnectionException()
		{
		}
	}

	public class HMRCConnectionException : Exception
	{
		public HMRCConnectionException(string message = ""):base(message)
		{
		}
	}

	public class HMRCRetrieveException : Exception
	{
		public HMRCRetrieveException(string message = "") : base(message)
		{
		}
	}
}
