/*
 * Supplies leaver (P45) data for the employee reader base. Configurable data, the iterator and
 * common employee data all come from one provider, and ReadDerivedData copies twelve
 * leaver-specific values from that same provider onto each P45LeaverData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P45LeaverDataReader : EmployeeDataReader<P45LeaverData>
    {
        private readonly IP45LeaverDataProvider2 _provider2;

        public P45LeaverDataReader(IP45LeaverDataProvider2 provider2)
        {
            // The provider is stored without a null check, so a null argument only surfaces when
            // the first override reads from it.
            _provider2 = provider2;
        }

        public override IEmployeeConfigurableDataProvider1 ReadConfigurableData()
        {
            return _provider2.ConfigurableData;
        }

        protected override IIterator1 GetIterator()
        {
            return _provider2.Iterator;
        }

        protected override IEmployeeDataProvider1 GetEmployeeData()
        {
            return _provider2.EmployeeData;
        }

        protected override void ReadDerivedData(P45LeaverData p45LeaverData)
        {
            // Values are copied one to one with no conversion; unlike the starter and P46 readers,
            // nothing here goes through SetEmptyToNull.
            p45LeaverData.TaxCode = _provider2.TaxCode;
            p45LeaverData.TaxCodeW1M1 = _provider2.TaxCodeW1M1;
            p45LeaverData.PayFrequency = _provider2.PayFrequency;
            p45LeaverData.LeaveDate = _provider2.LeaveDate;
            p45LeaverData.LastUpdatePeriod = _provider2.LastUpdatePeriod;
            p45LeaverData.TotalPayTD = _provider2.TotalPayTD;
            p45LeaverData.TotalTaxTD = _provider2.TotalTaxTD;
            p45LeaverData.TotalPayThisEmployment = _provider2.TotalPayThisEmployment;
            p45LeaverData.TotalTaxThisEmployment = _provider2.TotalTaxThisEmployment;
            p45LeaverData.IsEmployeeDeceased = _provider2.IsEmployeeDeceased;
            p45LeaverData.PreviousSubmissionCount = _provider2.PreviousSubmissionCount;
            p45LeaverData.StudentLoanIndicator = _provider2.StudentLoanIndicator;
        }
    }
}
