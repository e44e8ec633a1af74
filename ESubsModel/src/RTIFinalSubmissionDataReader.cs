/*
 * Reads final-submission flags from one of three provider interfaces. Each constructor fills only
 * the provider field for its own type, and ReadData tries provider 3 first, then 2, then 1. Only
 * the type-1 provider supplies ECON. Only types 2 and 3 supply a scheme-ceased date, and they pass
 * it through FilterMinDateValue. ResponsesIncluded comes from the provider only for type 3 and is
 * set to true otherwise.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class RTIFinalSubmissionDataReader : DataReader<RTIFinalSubmission>
    {
        private readonly IRTIFinalSubmissionDataProvider1 _provider;
        private readonly IRTIFinalSubmissionDataProvider2 _provider2;
        private readonly IRTIFinalSubmissionDataProvider3 _provider3;

        /// <summary>
        /// Each constructor sets only its own field, so the other two stay null. ReadData uses that
        /// to pick the branch.
        /// </summary>
        public RTIFinalSubmissionDataReader(IRTIFinalSubmissionDataProvider1 provider)
        {
            _provider = provider;
        }

        public RTIFinalSubmissionDataReader(IRTIFinalSubmissionDataProvider2 provider)
        {
            _provider2 = provider;
        }

        public RTIFinalSubmissionDataReader(IRTIFinalSubmissionDataProvider3 provider)
        {
            _provider3 = provider;
        }

        public override RTIFinalSubmission ReadData()
        {
            RTIFinalSubmission retVal = new RTIFinalSubmission();

            if (_provider3 != null)
            {
                retVal.FinalSubmissionForYear = _provider3.FinalSubmissionForYear;
                retVal.FinalSubmissionSchemeCeased = _provider3.FinalSubmissionSchemeCeased;
                // Dates before 1900 and DateTime.MaxValue become MinValue. For example, 1899-12-31
                // maps to MinValue.
                retVal.DateSchemeCeased = FilterMinDateValue(_provider3.DateSchemeCeased);
                retVal.ResponsesIncluded = _provider3.ResponsesIncluded;
            }
            else if (_provider2 != null)
            {
                retVal.FinalSubmissionForYear = _provider2.FinalSubmissionForYear;
                retVal.FinalSubmissionSchemeCeased = _provider2.FinalSubmissionSchemeCeased;
                retVal.DateSchemeCeased = FilterMinDateValue(_provider2.DateSchemeCeased);
                retVal.ResponsesIncluded = true;
            }
            else
            {
                retVal.FinalSubmissionForYear = _provider.FinalSubmissionForYear;
                retVal.FinalSubmissionSchemeCeased = _provider.FinalSubmissionSchemeCeased;
                // An ECON made only of whitespace, such as "  ", is stored as null.
                retVal.ECON = SetEmptyToNull(_provider.ECON);
                retVal.ResponsesIncluded = true;
            }

            return retVal;
        }
    }
}
