/*
 * Handles schema errors on agent name, address and postcode elements. The base check requires an
 * Agent ancestor and an exact local-name match, and every error is reported under the fixed
 * location "Agent details".
 */
using System.Xml;

namespace ESubs.Model
{
    public abstract class SchemaErrorHandlerAgent : SchemaErrorHandler
    {
        protected abstract string NodeName { get; }

        protected override bool HandlesInvalidNode()
        {
            // The NodeName comparison is case-sensitive, unlike several employee handlers, which
            // lower-case the name first.
            return HasAncestorWithName(InvalidNode, "Agent") && (NodeName == InvalidNode.LocalName);
        }

        protected override string Location
        {
            get { return "Agent details"; }
        }
    }

    public class ErrorHandlerAgentForenames : SchemaErrorHandlerAgent
    {
        protected override string NodeName { get { return "Fore"; } }
        protected override string DisplayName { get { return "forename"; } }
        protected override string Code { get { return "sgs0192"; } }
    }

    public class ErrorHandlerAgentSurname : SchemaErrorHandlerAgent
    {
        protected override string NodeName { get { return "Sur"; } }
        protected override string DisplayName { get { return "surname"; } }
        protected override string Code { get { return "sgs0193"; } }
    }

    public class ErrorHandlerAgentAddressLine : SchemaErrorHandlerAgent
    {
        protected override string NodeName { get { return "Line"; } }
        protected override string Code { get { return "sgc0199"; } }

        /// <summary>
        /// The first Line under an element named address (any case) is labelled "first". A Line
        /// that follows another Line element is labelled "second". Anything else gets an empty
        /// label, which gives " address line".
        /// </summary>
        protected override string DisplayName
        {
            get
            {
                string displayName = "";

                if (InvalidNode.PreviousSibling == null)
                {
                    if (InvalidNode.ParentNode.LocalName.ToLowerInvariant() == "address")
                        displayName = "first";
                }
                else if (InvalidNode.PreviousSibling.NodeType == XmlNodeType.Element)
                {
                    if (((XmlElement)InvalidNode.PreviousSibling).LocalName == "Line")
                        displayName = "second";
                }

                return string.Format("{0} address line", displayName);
            }
        }
    }

    public class ErrorHandlerAgentPostCode : SchemaErrorHandlerAgent
    {
        protected override string NodeName { get { return "PostCode"; } }
        protected override string DisplayName { get { return "postcode"; } }
    }
}
