/*
 * Defines the root IRenvelope element and the return it carries. The return keeps its parts in one
 * ordered Items array, and the parallel ItemsElementName array names the element for each part.
 * This lets P14 records, P35 summaries, counts and base64 compressed parts be mixed in a single
 * sequence.
 */
namespace P35P14
{
    using System.Xml.Serialization;

    /// <summary>
    /// The end-of-year return's envelope. A new envelope holds an empty return for the builder to
    /// fill; the form builder writes the year's namespace in place of the unversioned one.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="P35P14", IsNullable=false)]
    public class IRenvelope {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public const string NS = "P35P14";

        /// <summary>
        /// The header is left null, so a new envelope writes no IRheader element until one is
        /// assigned.
        /// </summary>
        public IRenvelope() {
            this.EndOfYearReturn = new IRenvelopeEndOfYearReturn();
        }

        public IRheader IRheader { get; set; }

        public IRenvelopeEndOfYearReturn EndOfYearReturn { get; set; }

        /// <summary>
        /// The element must already carry an xmlns attribute, or this throws.
        /// </summary>
        public static void InsertUnversionedNamespace(System.Xml.XmlElement xmlElement) {
            // Only this element's own default-namespace declaration is changed. Descendants that
            // declare their own xmlns keep theirs.
            xmlElement.Attributes["xmlns"].Value = NS;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class IRenvelopeEndOfYearReturn {
        
        public IRenvelopeEndOfYearReturnReturnType ReturnType { get; set; }
        
        public IRenvelopeEndOfYearReturnSubmissionType SubmissionType { get; set; }
        
        /// <summary>
        /// Items and ItemsElementName must have equal length and match by index: entry i of
        /// ItemsElementName names the element for Items[i]. This is needed because NumberOfParts,
        /// P14Count and UniqueID all hold strings, so the type alone cannot pick the element. For
        /// example, Items {"2", p14} with names {NumberOfParts, P14} writes a NumberOfParts element
        /// holding 2, then a P14 element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CompressedPart", typeof(CompressedPart))]
        [System.Xml.Serialization.XmlElementAttribute("NumberOfParts", typeof(string), DataType="integer")]
        [System.Xml.Serialization.XmlElementAttribute("P14", typeof(P14))]
        [System.Xml.Serialization.XmlElementAttribute("P14Amended", typeof(P14Amended))]
        [System.Xml.Serialization.XmlElementAttribute("P14Count", typeof(string), DataType="integer")]
        [System.Xml.Serialization.XmlElementAttribute("P35", typeof(P35))]
        [System.Xml.Serialization.XmlElementAttribute("P35Amended", typeof(P35Amended))]
        [System.Xml.Serialization.XmlElementAttribute("PartTotals", typeof(PartTotals))]
        [System.Xml.Serialization.XmlElementAttribute("PartTotalsAmended", typeof(PartTotalsAmended))]
        [System.Xml.Serialization.XmlElementAttribute("UniqueID", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items { get; set; }
        
        /// <summary>
        /// XmlIgnore keeps this array out of the XML. The serializer fills it on reading so that it
        /// lines up with Items.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute("CompressedPart", Namespace="P35P14", IsNullable=false)]
    public class CompressedPart {
        
        public CompressedPart() {
            this.Type = CompressedPartType.gzip;
        }
        
        /// <summary>
        /// The attribute is left out when Type is gzip, and the constructor restores gzip when the
        /// attribute is absent, so the two defaults must stay equal.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(CompressedPartType.gzip)]
        public CompressedPartType Type { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value { get; set; }
    }
}
