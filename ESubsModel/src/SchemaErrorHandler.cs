/*
 * Base for handlers that turn a schema-invalid XML node into an ErrorInfo. GetErrorInfo stores the
 * node in InvalidNode and asks the subclass, through HandlesInvalidNode, whether it applies. If it
 * does, the result is filled from the virtual Code, Location, DisplayName, Description and Ignore
 * properties, which subclasses can compute from InvalidNode. The protected helpers search
 * ancestors, descendants and preceding siblings by name for use in those overrides.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace ESubs.Model
{
    public abstract class SchemaErrorHandler : ISchemaErrorHandler
    {
        protected XmlNode InvalidNode { get; private set; }

        protected virtual string DisplayName
        {
            get { return null; }
        }

        protected virtual string Code
        {
            get { return null; }
        }

        protected virtual string Location
        {
            get { return null; }
        }

        protected virtual string Description
        {
            get { return null; }
        }

        protected virtual bool Ignore
        {
            get { return false; }
        } 

        public ErrorInfo GetErrorInfo(XmlNode invalidNode)
        {
            try
            {
                // Set before HandlesInvalidNode and the property getters run, because overrides
                // read the node from here; it holds the last node passed in.
                InvalidNode = invalidNode;
                if (InvalidNode != null && HandlesInvalidNode())
                {
                    return new ErrorInfo
                    {
                        Code = Code,
                        Location = Location,
                        DisplayName = DisplayName,
                        Description = Description,
                        Ignore = Ignore
                    };
                }
            }
            catch (Exception ex)
            {
                // Exceptions from subclass code are logged and give a null result, the same as a
                // node the handler does not claim.
                Logger.Log(ex, "Error getting error info for invalid node " + ((invalidNode != null) ? invalidNode.Name : ""));
            }
            return null;
        }

        protected abstract bool HandlesInvalidNode();

        public virtual bool Cleanse()
        {
            return false;
        }

        /// <summary>
        /// The search starts at the parent, or for an attribute at its owner element's parent, so
        /// the owner element itself is never tested. With includeAncestorPreviousSiblings, each
        /// ancestor's earlier siblings are checked nearest first before moving up. Names are
        /// compared by LocalName, ignoring any prefix.
        /// </summary>
        protected XmlNode ClosestAncestorWithName(XmlNode node, string ancestorName, bool includeAncestorPreviousSiblings)
        {
            XmlNode currentAncestor = node is XmlAttribute
                                ? (node as XmlAttribute).OwnerElement.ParentNode
                                : node.ParentNode;
            while (currentAncestor != null)
            {
                if (currentAncestor.LocalName == ancestorName)
                {
                    return currentAncestor;
                }

                if (includeAncestorPreviousSiblings)
                {
                    for (XmlNode ancestorPreviousSibling = currentAncestor.PreviousSibling;
                         ancestorPreviousSibling != null;
                         ancestorPreviousSibling = ancestorPreviousSibling.PreviousSibling)
                    {
                        if (ancestorPreviousSibling.LocalName == ancestorName)
                        {
                            return ancestorPreviousSibling;
                        }
                    }
                }

                currentAncestor = currentAncestor.ParentNode;
            }
            return null;
        }

        /// <summary>
        /// Checks ancestors only, not their siblings.
        /// </summary>
        protected bool HasAncestorWithName(XmlNode node, string ancestorName)
        {
            return ClosestAncestorWithName(node, ancestorName, false) != null;
        }

        /// <summary>
        /// Depth-first in document order; matches nested inside other matches are included too.
        /// </summary>
        protected List<XmlNode> DescendantsWithName(XmlNode node, string descendantName)
        {
            var descendants = new List<XmlNode>();
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.LocalName == descendantName)
                {
                    descendants.Add(childNode);
                }
                descendants.AddRange(DescendantsWithName(childNode, descendantName));
            }
            return descendants;
        }

        /// <summary>
        /// Builds the full list first, so the result is the first match in document order.
        /// </summary>
        protected XmlNode FirstDescendantWithName(XmlNode node, string descendantName)
        {
            List<XmlNode> descendants = DescendantsWithName(node, descendantName);
            return (descendants.Count > 0) ? descendants[0] : null;
        }

        /// <summary>
        /// Counts only the unbroken run of same-named siblings just before node, compared by
        /// qualified Name. For siblings A, B, B, node and name B, the count is 2.
        /// </summary>
        protected int GetPreviousSiblingCount(XmlNode node, string siblingName)
        {
            int siblingCount = 0;
            for (XmlNode previousSibling = node.PreviousSibling;
                 previousSibling != null && previousSibling.Name == siblingName;
                 previousSibling = previousSibling.PreviousSibling)
            {
                siblingCount++;
            }
            return siblingCount;
        }
    }
}
