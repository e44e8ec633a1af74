/*
 * Follows the same flow as the 2015 employment allowance loader, but against the 2021 schema data,
 * and also records de minimis state aid data. The EPS using directive lets the generated types be
 * named without their prefix.
 */
using ESubs.Model.Interfaces;
using EPS;

namespace ESubs.Model
{
    public class EPSEmpAllowanceFileLoader_2021 : SubmissionFileLoader<EPSLogDetails>
    {

        public EPSEmpAllowanceFileLoader_2021()
            : base(Xml.EPSSchemaData2021)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EPSLogDetails logDetails)
        {
            // Must precede FromXmlElement so that its effect on the message is in place before the
            // body element is deserialised.
            EPS.IRenvelope.InsertUnversionedNamespace(message);
            var envelope = XmlUtilities.FromXmlElement<EPS.IRenvelope>(message.Body.Any[0]);
            var summary = envelope.EmployerPaymentSummary;
            if (summary != null)
            {
                logDetails.RelatedTaxYear = summary.RelatedTaxYear;
                logDetails.EmploymentAllowance = BuildEmploymentAllowance(summary);
                // StateAidData stays null when the summary has no DeMinimisStateAid element.
                logDetails.StateAidData = BuildStateAid(summary.DeMinimisStateAid);
            }
        }

        private EPSEmploymentAllowanceIndicator BuildEmploymentAllowance(EPS.EmployerPaymentSummary eps)
        {
            return eps.EmpAllceIndSpecified
                ? new EPSEmploymentAllowanceIndicator
                {
                    On = eps.EmpAllceInd == EPS_YesNoType.Item1,
                }
                : null;
        }
        /// <summary>
        /// Each sector flag records whether that element was present in the XML, not what it
        /// contains. A missing Aid gives 0m, and a missing DeMinimisStateAid gives null.
        /// </summary>
        private EPSDeMinimisStateAidData BuildStateAid(DeMinimisStateAid stateAid)
        {
            return stateAid != null
                ? new EPSDeMinimisStateAidData
                {
                    Agri = stateAid.AgriSpecified,
                    FisheriesAqua = stateAid.FisheriesAquaSpecified,
                    Indust = stateAid.IndustSpecified,
                    RoadTrans = stateAid.RoadTransSpecified,
                    NA = stateAid.NASpecified,
                    Aid = stateAid.Aid?.Value ?? 0m,
                }
                : null;
        }
    }
}
