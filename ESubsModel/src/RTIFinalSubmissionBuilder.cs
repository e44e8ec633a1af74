using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Turns final-submission answers into a schema-specific section, or default(T) when the period
    /// is neither final for the year nor a ceased scheme.
    /// </summary>
    public abstract class RTIFinalSubmissionBuilder<T> : IFinalSubmissionBuilder<T>
    {
        protected abstract T Build(bool finalForYear, bool schemeCeased, string econ, DateTime dtSchemeCeased);

        public T Build(RTIFinalSubmission data)
        {
            // Note: if the scheme has ceased, finalForYear should be false even if the data indicates it is true

            T retVal = default(T);
            bool schemeCeased = data.FinalSubmissionSchemeCeased;
            bool finalForYear = data.FinalSubmissionForYear;

            if (finalForYear || schemeCeased)
            {
                // A ceased scheme takes precedence: both flags are never passed as true together.
                if (schemeCeased)
                    finalForYear = false;

                retVal = Build(finalForYear, schemeCeased, data.ECON, data.DateSchemeCeased);
            }

            return retVal;
        }
    }
}
