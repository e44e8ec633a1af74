/*
 * Adapts one of two car-data provider versions to the EmployeeDataReader base for P46(Car)
 * records. Every override prefers the fourth version when it is present. The configurable data,
 * iterator and employee data come from that provider, and ReadDerivedData copies the car fields
 * into a P46CarData. The fourth version also supplies ZeroEmissionMileage, which the third leaves
 * untouched.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Forms;

namespace ESubs.Model
{
    public class P46CarDataReader : EmployeeDataReader<P46CarData>
    {
        /// <summary>
        /// Each constructor assigns only one of these; the other stays null.
        /// </summary>
        private readonly IP46CarDataProvider4 _provider4;
        private readonly IP46CarDataProvider3 _provider3;

        public P46CarDataReader(IP46CarDataProvider4 provider)
        {
            _provider4 = provider;
        }
        public P46CarDataReader(IP46CarDataProvider3 provider)
        {
            _provider3 = provider;
        }

        /// <summary>
        /// Requires the constructor's provider to be non-null: when _provider4 is null the third
        /// provider is used unconditionally, so a null one throws NullReferenceException here.
        /// </summary>
        public override IEmployeeConfigurableDataProvider1 ReadConfigurableData()
        {
            return _provider4 == null ? _provider3.ConfigurableData : _provider4.ConfigurableData;
        }

        /// <summary>
        /// Same precedence as ReadConfigurableData, so the iterator and employee data come from the
        /// same provider as the configurable data.
        /// </summary>
        protected override IIterator1 GetIterator()
        {
            return _provider4 == null ? _provider3.Iterator : _provider4.Iterator;
        }

        protected override IEmployeeDataProvider1 GetEmployeeData()
        {
            return _provider4 == null ? _provider3.EmployeeData : _provider4.EmployeeData;
        }

        /// <summary>
        /// Unlike the other overrides, this one tests both fields, so with no provider it leaves
        /// p46CarData unchanged instead of throwing.
        /// </summary>
        protected override void ReadDerivedData(P46CarData p46CarData)
        {
            if (_provider4 != null)
            {
                var provider = _provider4;
                p46CarData.Accessories = provider.Accessories;
                p46CarData.CapitalContribution = provider.CapitalContribution;
                p46CarData.CarPrice = provider.CarPrice;
                p46CarData.CO2Emissions = provider.CO2Emissions;
                p46CarData.DateFirstAvailable = provider.DateFirstAvailable;
                p46CarData.DateFirstRegistered = provider.DateFirstRegistered;
                p46CarData.DateWithdrawn = provider.DateWithdrawn;
                p46CarData.DirectorOrEarnings = provider.DirectorOrEarnings;
                p46CarData.EmpCarRef = provider.EmpCarRef;
                p46CarData.EngineSize = provider.EngineSize;
                p46CarData.FuelReimbursedByEmployee = provider.FuelReimbursedByEmployee;
                p46CarData.FuelType = provider.FuelType;
                p46CarData.MakeAndModel = provider.MakeAndModel;
                p46CarData.NoApprovedCO2 = provider.NoApprovedCO2;
                p46CarData.PreviousSubmissionCount = provider.PreviousSubmissionCount;
                p46CarData.PrivateUseIndicator = provider.PrivateUseIndicator;
                p46CarData.PrivateUsePayment = provider.PrivateUsePayment;
                p46CarData.PrivateUsePaymentInterval = provider.PrivateUsePaymentInterval;
                p46CarData.ProvidedCar = provider.ProvidedCar;
                p46CarData.Registration = provider.Registration;
                p46CarData.ReplacedCar = provider.ReplacedCar;
                p46CarData.ReplacedCarEngineSize = provider.ReplacedCarEngineSize;
                p46CarData.ReplacedCarMakeAndModel = provider.ReplacedCarMakeAndModel;
                p46CarData.SecondCar = provider.SecondCar;
                p46CarData.WithdrawnCar = provider.WithdrawnCar;
                p46CarData.WithdrawnCarEngineSize = provider.WithdrawnCarEngineSize;
                p46CarData.WithdrawnCarMakeAndModel = provider.WithdrawnCarMakeAndModel;
                p46CarData.CashForgone = provider.CashForgone;
                // Only the fourth provider version supplies this value.
                p46CarData.ZeroEmissionMileage = provider.ZeroEmissionsMileage;
            }
            else if (_provider3 != null)
            {
                var provider = _provider3;
                p46CarData.Accessories = provider.Accessories;
                p46CarData.CapitalContribution = provider.CapitalContribution;
                p46CarData.CarPrice = provider.CarPrice;
                p46CarData.CO2Emissions = provider.CO2Emissions;
                p46CarData.DateFirstAvailable = provider.DateFirstAvailable;
                p46CarData.DateFirstRegistered = provider.DateFirstRegistered;
                p46CarData.DateWithdrawn = provider.DateWithdrawn;
                p46CarData.DirectorOrEarnings = provider.DirectorOrEarnings;
                p46CarData.EmpCarRef = provider.EmpCarRef;
                p46CarData.EngineSize = provider.EngineSize;
                p46CarData.FuelReimbursedByEmployee = provider.FuelReimbursedByEmployee;
                p46CarData.FuelType = provider.FuelType;
                p46CarData.MakeAndModel = provider.MakeAndModel;
                p46CarData.NoApprovedCO2 = provider.NoApprovedCO2;
                p46CarData.PreviousSubmissionCount = provider.PreviousSubmissionCount;
                p46CarData.PrivateUseIndicator = provider.PrivateUseIndicator;
                p46CarData.PrivateUsePayment = provider.PrivateUsePayment;
                p46CarData.PrivateUsePaymentInterval = provider.PrivateUsePaymentInterval;
                p46CarData.ProvidedCar = provider.ProvidedCar;
                p46CarData.Registration = provider.Registration;
                p46CarData.ReplacedCar = provider.ReplacedCar;
                p46CarData.ReplacedCarEngineSize = provider.ReplacedCarEngineSize;
                p46CarData.ReplacedCarMakeAndModel = provider.ReplacedCarMakeAndModel;
                p46CarData.SecondCar = provider.SecondCar;
                p46CarData.WithdrawnCar = provider.WithdrawnCar;
                p46CarData.WithdrawnCarEngineSize = provider.WithdrawnCarEngineSize;
                p46CarData.WithdrawnCarMakeAndModel = provider.WithdrawnCarMakeAndModel;
                p46CarData.CashForgone = provider.CashForgone;
            }
        }
    }
}
