/*
 * Handles schema errors on an employee's forename, surname, address line and postcode. Each
 * error's location is described by the employee's name.
 */
using System;
using System.Xml;

namespace ESubs.Model
{
    public abstract class SchemaErrorHandlerEmployee : SchemaErrorHandler
    {
        /// <summary>
        /// Holds the name of the ancestor element whose Name child identifies the employee, as
        /// passed by each concrete handler.
        /// </summary>
        string _nameNodeParentName;
        protected SchemaErrorHandlerEmployee(string nameNodeParentName)
        {
            _nameNodeParentName = nameNodeParentName;
        }

        protected override string Location
        {
            get
            {
                // If no ancestor is found, all four parts stay null and are passed to
                // BuildEmployeeDescription as null.
                XmlNode parentNode = ClosestAncestorWithName(InvalidNode, _nameNodeParentName, true);
                XmlNode title = null;
                XmlNode forename1 = null;
                XmlNode forename2 = null;
                XmlNode surname = null;

                if (parentNode != null)
                {
                    XmlNodeList siblings = parentNode.ChildNodes;

                    foreach (XmlNode node in siblings)
                    {
                        // Only direct children named Name are scanned. If there are several, a
                        // later one overwrites the title and surname, and fills a forename slot
                        // only if it is still empty.
                        if (node.LocalName == "Name")
                        {
                            XmlNodeList nameChildren = node.ChildNodes;

                            foreach (XmlNode nameChild in nameChildren)
                            {
                                if (nameChild.LocalName == "Ttl") title = nameChild;
                                else if (nameChild.LocalName == "Fore")
                                {
                                    // Only the first two Fore elements are kept. A third forename
                                    // is ignored.
                                    if (forename1 == null) forename1 = nameChild;
                                    else if (forename2 == null) forename2 = nameChild;
                                }
                                else if (nameChild.LocalName == "Sur") surname = nameChild;
                            }
                        }
                    }
                }

                return ValidationDescriptionBuilder.BuildEmployeeDescription(title, forename1, forename2, surname);
            }
        }
    }

    public class ErrorHandlerEmployeeForenames : SchemaErrorHandlerEmployee
    {
        public ErrorHandlerEmployeeForenames(string rootNodeName) : base(rootNodeName) { }

        /// <summary>
        /// Matches "fore" in any case, but not under Contact or PartnerDetails, so those names are
        /// left for other handlers.
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            return ((InvalidNode.LocalName.ToLowerInvariant() == "fore")
                && (!HasAncestorWithName(InvalidNode, "Contact")
                && (!HasAncestorWithName(InvalidNode, "PartnerDetails"))));
        }

        protected override string DisplayName { get { return "forename"; } }
        protected override string Code { get { return "sgs0192"; } }
    }

    public class ErrorHandlerEmployeeSurname : SchemaErrorHandlerEmployee
    {
        public ErrorHandlerEmployeeSurname(string rootNodeName) : base(rootNodeName) { }

        /// <summary>
        /// Matches "sur" in any case. The same Contact and PartnerDetails exclusions apply as for
        /// forenames.
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            return ((InvalidNode.LocalName.ToLowerInvariant() == "sur")
                && (!HasAncestorWithName(InvalidNode, "Contact"))
                && (!HasAncestorWithName(InvalidNode, "PartnerDetails")));
        }

        protected override string DisplayName { get { return "surname"; } }
        protected override string Code { get { return "sgs0193"; } }
    }

    public class ErrorHandlerEmployeeAddressLine : SchemaErrorHandlerEmployee
    {
        public ErrorHandlerEmployeeAddressLine(string rootNodeName) : base(rootNodeName) { }

        protected override bool HandlesInvalidNode()
        {
            // The match is case-sensitive and has no ancestor check, so any Line element under an
            // employee root is claimed.
            return (InvalidNode.LocalName == "Line");
        }

        protected override string Code { get { return "sgc0199"; } }

        protected override string DisplayName
        {
            get
            {
                string displayName = "";
                string[] positions = new string[4] { "first", "second", "third", "fourth" };
                // The position comes from the number of earlier Line siblings. For example, 0
                // gives "first" and 3 gives "fourth". A count of 4 or more leaves the label empty,
                // giving " address line".
                int previousSiblingCount = GetPreviousSiblingCount(InvalidNode, "Line");

                if (previousSiblingCount < 4)
                    displayName = positions[previousSiblingCount];

                return string.Format("{0} address line", displayName);
            }
        }
    }

    public class ErrorHandlerEmployeePostCode : SchemaErrorHandlerEmployee
    {
        public ErrorHandlerEmployeePostCode(string rootNodeName) : base(rootNodeName) { }

        protected override bool HandlesInvalidNode()
        {
            // Accepts both postcode and ukpostcode, compared in lower case.
            return ((InvalidNode.LocalName.ToLowerInvariant() == "postcode")
                || (InvalidNode.LocalName.ToLowerInvariant() == "ukpostcode"));
        }

        protected override string DisplayName { get { return "postcode"; } }
    }
}
