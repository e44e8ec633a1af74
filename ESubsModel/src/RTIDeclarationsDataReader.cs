/*
 * Copies the six declaration answers from the injected provider into an RTIDeclarations object.
 * When no provider was given, it returns null.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class RTIDeclarationsDataReader : DataReader<RTIDeclarations>
    {
        private readonly IRTIDeclarationsDataProvider1 _provider;

        public RTIDeclarationsDataReader(IRTIDeclarationsDataProvider1 provider)
        {
            _provider = provider;
        }

        public override RTIDeclarations ReadData()
        {
            // A null provider gives a null result. Callers that read the declarations must allow
            // for this.
            if (_provider != null)
            {
                return new RTIDeclarations()
                {
                    ExpensesVouchersOrBenefitsFromOthers = _provider.ExpensesVouchersOrBenefitsFromOthers,
                    FreeOfTaxPaymentsMadeToEmployee = _provider.FreeOfTaxPaymentsMadeToEmployee,
                    P11DFormsDue = _provider.P11DFormsDue,
                    PayToSomeoneElse = _provider.PayToSomeoneElse,
                    PersonEmployedOutsideUKWorkedFor30DaysOrMore = _provider.PersonEmployedOutsideUKWorkedFor30DaysOrMore,
                    ServiceCompany = _provider.ServiceCompany
                };
            }

            return null;
        }
    }
}
