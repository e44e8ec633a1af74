using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P35 SxPxxx elements in the NIC section
	/// </summary>
	public class ErrorHandlerP35SxPRecovered : SchemaErrorHandler
    {
        /// <summary>
        /// Stays null unless a negative value was found, so Description is null for non-negative
        /// amounts.
        /// </summary>
        private string _description = null;

        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // Uses the same element names as ErrorHandlerP14SxP, but matches only when the parent
            // is NIC.
            if (InvalidNode.ParentNode.LocalName == "NIC" &&
                (InvalidNode.LocalName == "SMP" || InvalidNode.LocalName == "SAP" ||
                InvalidNode.LocalName == "SPP" || InvalidNode.LocalName == "SSP" ||
                InvalidNode.LocalName == "OSPP" || InvalidNode.LocalName == "ASPP"))
            {
                // GWW-1977 If the value is negative, show an improved error message
                decimal val;
                if (Decimal.TryParse(InvalidNode.InnerText, out val) && val < 0.0M)
                {
                    // DisplayName is the local name here. For example, an SMP of -5.00 gives "The
                    // total SMP recovered must not be negative."
                    _description = "The total " + DisplayName + " recovered must not be negative.";
                }
                return true;
            }
            return false;
        }

        protected override string DisplayName
        {
            get { return this.InvalidNode.LocalName; }
        }

        protected override string Description
        {
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// A fixed prefix. No P35 ancestor lookup is done here, unlike SchemaErrorHandlerP35.
        /// </summary>
        protected override string Location
        {
            get
            {
                return "NIC:";
            }
        }
    }
}
