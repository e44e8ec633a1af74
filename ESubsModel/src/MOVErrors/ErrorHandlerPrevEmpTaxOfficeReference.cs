using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model.MOVErrors
{
	/// <summary>
	/// This handles errors related to the Reference element
	/// </summary>    
	public class ErrorHandlerPrevEmpTaxOfficeReference : SchemaErrorHandlerEmployee
	{
		/// <summary>
		/// Creates an ErrorHandler to handle MOV errors which involve the Reference element
		/// </summary>
		/// <param name="rootNodeName">The expected local name of the invalid node's closest ancestor submission element.</param>
		public ErrorHandlerPrevEmpTaxOfficeReference(String rootNodeName) 
            : base(rootNodeName) { }

		/// <summary>
		/// Indicates whether the ErrorHandlerPrevEmpTaxOfficeReference deals with the invalid schema node
		/// </summary>
		/// <returns>True if the invalid node is Reference, false otherwise</returns>
		protected override bool HandlesInvalidNode()
		{
			// Reference is a generic local name, so any element named Reference that reaches this
			// handler matches.
			return InvalidNode.LocalName == "Reference";
		}

		/// <summary>
		/// There is no Code override, so the base class code applies.
		/// </summary>
		protected override string DisplayName
		{
			get { return "previous employer's Tax Office Reference"; }
		}
	}
}
