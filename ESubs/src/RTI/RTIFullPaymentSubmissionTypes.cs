namespace RTI {
    using System.Xml.Serialization;

    // Parts of the first year's full payment submission that its loader reads back from a
    // logged file; elements not declared here are skipped when a file is read.

    [XmlType(AnonymousType = true, Namespace = "RTI")]
    public class RTIFullPaymentSubmissionEmployeeEmploymentPayment {
        public decimal StudentLoanRecovered { get; set; }

        public decimal TaxDeductedOrRefunded { get; set; }

        public string BacsHashCode { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "RTI")]
    public class RTIFullPaymentSubmissionEmployeeEmploymentNIlettersAndValues {
        public decimal TotalEmpNIC { get; set; }

        public decimal EmpeeContribns { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "RTI")]
    public class RTIFullPaymentSubmissionEmployeeEmploymentNIliability {
    }

    [XmlType(AnonymousType = true, Namespace = "RTI")]
    public class RTIFullPaymentSubmissionFinalSubmission {
    }

    [XmlType(AnonymousType = true, Namespace = "RTI")]
    public class RTIFullPaymentSubmissionQuestionsAndDeclarations {
    }

    [XmlType(AnonymousType = true, Namespace = "RTI")]
    public class RTININOverificationRequest {
    }
}
