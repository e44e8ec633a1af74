/*
 * Handles schema errors on the employer name. Each error is labelled with the company name found
 * under the configured root element.
 */
using System;
using System.Xml;

namespace ESubs.Model
{
    public abstract class SchemaErrorHandlerEmployer : SchemaErrorHandler
    {
        readonly string _rootNodeName;

        protected SchemaErrorHandlerEmployer(string rootNodeName)
        {
            _rootNodeName = rootNodeName;
        }

        protected override string Location
        {
            get
            {
                // The name is looked up first as an EmployerName descendant of the nearest root
                // ancestor, and then as Name under the first Employer descendant.
                XmlNode rootNode = ClosestAncestorWithName(InvalidNode, _rootNodeName, false);
                XmlNode nameNode = null;

                try
                {
                    // Exceptions from the first lookup are ignored, so a failure there falls
                    // through to the Employer/Name path.
                    nameNode = FirstDescendantWithName(rootNode, "EmployerName");
                }
                catch (Exception) { /* no action required */ }


                if (nameNode == null)
                {
                    XmlNode employerNode =  FirstDescendantWithName(rootNode, "Employer");
                    nameNode = FirstDescendantWithName(employerNode, "Name");
                }

                // For example, a name node with text "Acme Ltd" gives "Company Acme Ltd:".
                return "Company " + nameNode.InnerText + ":";
            }
        }
    }

    public class ErrorHandlerEmployerName : SchemaErrorHandlerEmployer
    {
        public ErrorHandlerEmployerName(string rootNodeName) : base(rootNodeName) { }

        protected override bool HandlesInvalidNode()
        {
            // Matches an EmployerName element, or a Name element whose parent is Employer. Both
            // comparisons ignore case.
            return (InvalidNode.LocalName.ToLowerInvariant() == "employername")
                || ((InvalidNode.LocalName.ToLowerInvariant() == "name")
                    && (InvalidNode.ParentNode.LocalName.ToLowerInvariant() == "employer"));
        }

        protected override string Code { get { return "sgc0003"; } }
        protected override string DisplayName { get { return "employer name"; } }
    }
}
