using ESubs.Model.Interfaces;
using System.Xml;

namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to any element/attribute in the P35 schema
	/// </summary>
	public abstract class SchemaErrorHandlerP35 : SchemaErrorHandler
    {
        protected override string Location
        {
            get
            {
                // The location is the first EmployerName text found from the P35 ancestor,
                // followed by a colon. It is null when no EmployerName exists.
                XmlNode p35Node = ClosestAncestorWithName(InvalidNode, "P35", false);
                XmlNode empNameNode = FirstDescendantWithName(p35Node, "EmployerName");
                if (empNameNode != null)
	            {
		            return empNameNode.InnerText + ":";
	            }
	
                return null;
            }
        }
    }
}
