namespace MOV {
    using System.Xml.Serialization;

    // Enumerations of the in-year movements schema. The P45 and P46 builders name one schema value
    // differently (yes and true; X, true and Item1; M and monthNo); those names are aliases of it.

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum mov_YesType {
        yes,
        @true = yes,
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum mov_YesNoType {
        yes, no,
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum mov_WorkHomeType {
        work, home,
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum mov_GenderType {
        [XmlEnum("male")] Male,
        [XmlEnum("female")] Female,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum mov_TaxCodeStructureWeek1Month1Indicator {
        X,
        @true = X, Item1 = X,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum mov_WeekOrMonthNumberStructureType {
        W, M,
        weekNo = W, monthNo = M,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum P46Statement {
        [XmlEnum("A")] StarterA,
        [XmlEnum("B")] StarterB,
        [XmlEnum("C")] StarterC,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public enum IRheaderSender {
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
