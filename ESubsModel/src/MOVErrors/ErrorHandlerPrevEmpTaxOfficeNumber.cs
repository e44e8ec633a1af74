using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model.MOVErrors
{
	/// <summary>
	/// This handles errors related to the Number element
	/// </summary>    
	public class ErrorHandlerPrevEmpTaxOfficeNumber : SchemaErrorHandlerEmployee
	{
		/// <summary>
		/// Creates an ErrorHandlerPrevEmpTaxOfficeNumber to handle MOV errors which involve the Number element
		/// </summary>
		/// <param name="rootNodeName">The expected local name of the invalid node's closest ancestor submission element.</param>
		public ErrorHandlerPrevEmpTaxOfficeNumber(String rootNodeName) 
            : base(rootNodeName) { }

		/// <summary>
		/// Indicates whether the ErrorHandler deals with the invalid schema node
		/// </summary>
		/// <returns>True if the invalid node is Number, false otherwise</returns>
		protected override bool HandlesInvalidNode()
		{
			// Number is a generic local name, so any element named Number that reaches this
			// handler matches, not only the previous employer's.
			return InvalidNode.LocalName == "Number";
		}

		/// <summary>
		/// There is no Code override, so the base class code applies.
		/// </summary>
		protected override string DisplayName
		{
			get { return "previous employer's Tax Office Number"; }
		}
	}
}
