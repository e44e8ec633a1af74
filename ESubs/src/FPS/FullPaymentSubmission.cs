namespace FPS {
    using System.Xml.Serialization;

    /// <summary>
    /// The full payment submission: the employer's references, the tax year, one Employee element
    /// per employee, then the final submission flags and the declarations.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmission {
        public FullPaymentSubmissionEmpRefs EmpRefs { get; set; }

        public string RelatedTaxYear { get; set; }

        [XmlElement("Employee", typeof(FullPaymentSubmissionEmployee))]
        public object[] Items { get; set; }

        public FullPaymentSubmissionFinalSubmission FinalSubmission { get; set; }

        public FullPaymentSubmissionQuestionsAndDeclarations QuestionsAndDeclarations { get; set; }
    }

    /// <summary>
    /// The employer's references; Item is the scheme contract or unique reference number, as
    /// ItemElementName says.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmpRefs {
        public string OfficeNo { get; set; }

        public string PayeRef { get; set; }

        public string AORef { get; set; }

        [XmlElement("SCN", typeof(string))]
        [XmlElement("UARN", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    [XmlType(Namespace="FPS", IncludeInSchema=false)]
    public enum ItemChoiceType {
        [XmlEnum("SCN")] Scn,
        UARN,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployee {
        public FullPaymentSubmissionEmployeeEmployeeDetails EmployeeDetails { get; set; }

        [XmlElement("Employment")]
        public FullPaymentSubmissionEmployeeEmployment[] Employment { get; set; }
    }
}
