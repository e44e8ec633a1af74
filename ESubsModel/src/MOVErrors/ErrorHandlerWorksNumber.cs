using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model.MOVErrors
{
    /// <summary>
    /// This handles errors related to the WorksNumber element
    /// </summary>    
    public class ErrorHandlerWorksNumber : SchemaErrorHandlerEmployee
    {
        /// <summary>
        /// Creates an ErrorHandlerWorksNumber to handle MOV errors which involve the WorksNumber element
        /// </summary>
        /// <param name="rootNodeName">The expected local name of the invalid node's closest ancestor submission element.</param>
        public ErrorHandlerWorksNumber(String rootNodeName) 
            : base(rootNodeName) { }

        /// <summary>
        /// Indicates whether the ErrorHandlerWorksNumber deals with the invalid schema node
        /// </summary>
        /// <returns>True if the invalid node is WorksNumber, false otherwise</returns>
        protected override bool HandlesInvalidNode()
        {
            // Matches on the local name alone. The P14 works number element is WkNo, which
            // ErrorHandlerWorkNumber handles.
            return InvalidNode.LocalName == "WorksNumber";
        }

        /// <summary>
        /// Written as one word here, unlike "works number" in the P14 handler.
        /// </summary>
        protected override string DisplayName
        {
            get { return "worksnumber"; }
        }

        /// <summary>
        /// The error code reported with the message for this element.
        /// </summary>
        protected override string Code
        {
            get { return "sgs0026"; }
        }
    }
}
