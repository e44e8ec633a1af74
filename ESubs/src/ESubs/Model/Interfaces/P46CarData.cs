using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Container for details serialisable for a P46 Car submission.
    /// </summary>
    public class P46CarData : EmployeeData
    {
        public bool ProvidedCar { get; set; }
        public bool ReplacedCar { get; set; }
        public string ReplacedCarMakeAndModel { get; set; }
        /// <summary>
        /// Engine sizes are held as short, so values above 32767 cannot be stored.
        /// </summary>
        public short ReplacedCarEngineSize { get; set; }

        public bool SecondCar { get; set; }
        public bool DirectorOrEarnings { get; set; }

        public bool WithdrawnCar { get; set; }
        public DateTime DateWithdrawn { get; set; }
        public string WithdrawnCarMakeAndModel { get; set; }
        public short WithdrawnCarEngineSize { get; set; }

        public string MakeAndModel { get; set; }
        public short EngineSize { get; set; }
        public DateTime DateFirstRegistered { get; set; }
        public P46CarFuelType1 FuelType { get; set; }
        public short CO2Emissions { get; set; }
        /// <summary>
        /// When set, there is no approved CO2 figure, so CO2Emissions is not the value to use.
        /// </summary>
        public bool NoApprovedCO2 { get; set; }

        public double CarPrice { get; set; }
        public double Accessories { get; set; }
        public DateTime DateFirstAvailable { get; set; }
        public double CashForgone { get; set; }
        public double CapitalContribution { get; set; }

        public bool PrivateUseIndicator { get; set; }
        public double PrivateUsePayment { get; set; }
        public P46CarIntervalOfPaymentType1 PrivateUsePaymentInterval { get; set; }
        /// <summary>
        /// Private use payments are given with the interval they are paid at, such as per month.
        /// </summary>
        public bool FuelReimbursedByEmployee { get; set; }

        /// <summary>
        /// Private use of company car - car registration in outgoing data
        /// </summary>
        public string Registration { get; set; }
        public int EmpCarRef { get; set; }
        /// <summary>
        /// The data reference for this form is the car's own reference, not the value the base
        /// class gives.
        /// </summary>
        public override int DataReference { get { return EmpCarRef;} }

        public int ZeroEmissionMileage { get; set; }
    }

    /// <summary>
    /// Container for details serialisable for an ECSales submission.
    /// </summary>
    public class ECSLSaleData
    {
        public string SubmittersReference { get; set; }
        public string CountryCode { get; set; }
        public string CustomerVATRegNumber { get; set; }
        public double TotalValueOfSupplies { get; set; }
        public string TransactionIndicator { get; set; }
    }

    /// <summary>
    /// EC Sales List return. The constructor sets TaxQuarter to 1 and starts with an empty sale
    /// list.
    /// </summary>
    public class ECSLData
    {
        public ECSLData()
        {
            SaleData = new List<ECSLSaleData>();
            TaxQuarter = 1;
        }

        /// <summary>
        /// Turns on stricter checks on the sale lines.
        /// </summary>
        public bool UseStrictValidation { get; set; }

        public int TaxQuarter { get; set; }
        public int TaxYear { get; set; }

        /// <summary>
        /// TaxMonth and TaxPeriod must be set for newer schema versions
        /// </summary>
        public int TaxMonth { get; set; }
        /// <summary>
        /// TaxMonth and TaxPeriod must be set for newer schema versions
        /// </summary>
        public TaxPeriodType TaxPeriod { get; set; }

        /// <summary>
        /// Handles validation responses for the list.
        /// </summary>
        public IECSalesListAction1 ResponseHandler { get; set; }

        public List<ECSLSaleData> SaleData { get; set; }

        /// <summary>
        /// Indicates whether TaxMonth and TaxPeriod have been provided.
        /// </summary>
        public bool TaxMonthAndPeriodProvided { get; set; }
    }

}
