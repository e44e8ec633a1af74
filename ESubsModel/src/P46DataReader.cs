/*
 * Supplies P46 starter data for the employee reader base from a single provider, which also gives
 * the configurable data, common employee data and iterator. ReadDerivedData copies nine
 * P46-specific values onto each P46Data.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P46DataReader : EmployeeDataReader<P46Data>
    {
        private readonly IP46DataProvider2 _provider2;

        public P46DataReader(IP46DataProvider2 provider2)
        {
            _provider2 = provider2;
        }

        public override IEmployeeConfigurableDataProvider1 ReadConfigurableData()
        {
            return _provider2.ConfigurableData;
        }

        protected override IEmployeeDataProvider1 GetEmployeeData()
        {
            return _provider2.EmployeeData;
        }

        protected override IIterator1 GetIterator()
        {
            return _provider2.Iterator;
        }

        protected override void ReadDerivedData(P46Data p46Data)
        {
            // Only the job title is passed through SetEmptyToNull; the rest are copied as they
            // are.
            p46Data.JobTitle = SetEmptyToNull(_provider2.JobTitle);
            p46Data.StartDate = _provider2.StartDate;
            p46Data.TaxCode = _provider2.TaxCode;
            p46Data.TaxCodeW1M1 = _provider2.TaxCodeW1M1;
            p46Data.IsDirector = _provider2.IsDirector;
            p46Data.PayFrequency = _provider2.PayFrequency;
            p46Data.PreviousSubmissionCount = _provider2.PreviousSubmissionCount;
            // The provider's P46Class property lands in the P46Class2 field.
            p46Data.P46Class2 = _provider2.P46Class;
            p46Data.StudentLoanIndicator = _provider2.StudentLoanIndicator;
        }
    }
}
