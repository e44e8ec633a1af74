using System;

namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P14 SxP elements
	/// </summary>   
	public class ErrorHandlerP14SxP : SchemaErrorHandlerP14
	{
        /// <summary>
        /// Only HandlesInvalidNode sets this field. Ignore reads false until a negative value has
        /// been seen.
        /// </summary>
        private bool _ignore = false;

		/// <summary>
		/// Indicates whether this ErrorHandler deals with the invalid schema node
		/// </summary>
		/// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
		protected override bool HandlesInvalidNode()
		{
            // Only SMP, SAP, SPP, SSP, OSPP and ASPP directly under P14 match. The same names
            // under NIC go to ErrorHandlerP35SxPRecovered.
            if (InvalidNode.ParentNode.LocalName == "P14" &&
                (InvalidNode.LocalName == "SMP" || InvalidNode.LocalName == "SAP" || 
                InvalidNode.LocalName == "SPP" || InvalidNode.LocalName == "SSP" || 
                InvalidNode.LocalName == "OSPP" || InvalidNode.LocalName == "ASPP"))
            {
                // GWW-1977 If the value is negative, ignore the error
                decimal val;
                bool parsed = Decimal.TryParse(InvalidNode.InnerText, out val);
                // A negative amount such as -10.00 is suppressed. Zero and positive amounts stay
                // reportable.
                if (parsed && val < 0.0M)
                {
                    _ignore = true;
                }
                return true;
            }

	        return false;

		}

		protected override string DisplayName
		{
            // The raw element name, such as SMP, is used as the display name.
            get { return this.InvalidNode.LocalName; }
		}

		/// <summary>
		/// Indicates whether the error is suppressed, which happens when the value is negative.
		/// </summary>
		protected override bool Ignore
		{
			get { return _ignore; }
		}
	}
}
