using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model.MOVErrors
{
	/// <summary>
	/// This handles errors related to the JobTitle element
	/// </summary>    
	public class ErrorHandlerJobTitle : SchemaErrorHandlerEmployee
	{
		/// <summary>
		/// Creates an ErrorHandlerJobTitle to handle MOV errors which involve the JobTitle element
		/// </summary>
		/// <param name="rootNodeName">The expected local name of the invalid node's closest ancestor submission element.</param>
		public ErrorHandlerJobTitle(String rootNodeName)
			: base(rootNodeName)
		{ }

		/// <summary>
		/// Indicates whether the ErrorHandlerJobTitle deals with the invalid schema node
		/// </summary>
		/// <returns>True if the invalid node is JobTitle, false otherwise</returns>
		protected override bool HandlesInvalidNode()
		{
			// Matches on the local name alone. The namespace and parent are not checked.
			return InvalidNode.LocalName == "JobTitle";
		}

		/// <summary>
		/// Lower-case text shown to the user in place of the element name.
		/// </summary>
		protected override string DisplayName
		{
			get { return "job title"; }
		}

		/// <summary>
		/// The error code reported with the job title message.
		/// </summary>
		protected override string Code
		{
			get { return "sgs0009"; }
		}
	}
}
