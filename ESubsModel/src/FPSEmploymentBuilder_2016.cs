/*
 * Builds one employee's FPS employment element. It hands the starter, figures-to-date, payment and
 * NI letters parts to four injected builders. Pay ID change, director NIC method and director
 * appointment week/month it works out locally. The optional schema fields are controlled by their
 * Specified flags, which are set from the employment data. Two list helpers tell the caller
 * whether any employment is a new starter or carries shared parental pay.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentBuilder_2016 : IFPSEmploymentBuilder
    {
        private readonly IFPSEmploymentStarterBuilder _starterBuilder;
        private readonly IFPSEmploymentPaymentBuilder _paymentBuilder;
        private readonly IFPSEmploymentNILettersBuilder _niBuilder;
        private readonly IFPSEmploymentFiguresToDateBuilder _figuresToDateBuilder;

        public FPSEmploymentBuilder_2016(IFPSEmploymentStarterBuilder starterBuilder,
            IFPSEmploymentPaymentBuilder paymentBuilder,
            IFPSEmploymentNILettersBuilder niBuilder,
            IFPSEmploymentFiguresToDateBuilder figuresToDateBuilder)
        {
            _starterBuilder = starterBuilder;
            _paymentBuilder = paymentBuilder;
            _niBuilder = niBuilder;
            _figuresToDateBuilder = figuresToDateBuilder;
        }

        /// <summary>
        /// The gender argument is passed only to the payment builder. LeaveDate equal to
        /// DateTime.MinValue counts as no leaving date and is not emitted.
        /// </summary>
        public FPS.FullPaymentSubmissionEmployeeEmployment Build(FPSEmploymentData employment, FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender gender)
        {
            FPS.FullPaymentSubmissionEmployeeEmployment retVal = new FPS.FullPaymentSubmissionEmployeeEmployment()
            {
                Starter = _starterBuilder.Build(employment.Starter),
                PayId = employment.PayrollID,
                PayIdChgd = BuildPayIDChanged(employment),
                LeavingDate = employment.LeaveDate,
                LeavingDateSpecified = (employment.LeaveDate != DateTime.MinValue),
                FiguresToDate = _figuresToDateBuilder.Build(employment),
                Payment = _paymentBuilder.Build(employment, gender),
                NIlettersAndValues = _niBuilder.Build(employment.NICData),
                IrrEmp = FPS.FullPaymentSubmission_YesType.Item0,
                IrrEmpSpecified = employment.IrregularEmployment,
                DirectorsNICSpecified = (employment.DirectorNIMethod != FPSDirectorNIMethod.NotApplicable),
                DirectorsNIC = BuildDirectorsNIC(employment.DirectorNIMethod),
                TaxWkOfApptOfDirector = BuildWeekMonthAppointmentNumber(employment),
                OccPenIndSpecified = employment.OccPenInd
            };

            // If the starter builder produced an occupational pension, the indicator is forced on,
            // whatever OccPenInd said.
            if ((retVal.Starter != null) && (retVal.Starter.OccPension != null))
                retVal.OccPenIndSpecified = true;

            return retVal;
        }

        /// <summary>
        /// Returns true if at least one employment has starter data. An empty list gives false.
        /// </summary>
        public bool IsNewStarter(List<FPSEmploymentData> employments)
        {
            return employments.Any(employment => employment.Starter != null);
        }

        /// <summary>
        /// Shared parental pay to date is rounded with ToNearestPenny before the comparison. An
        /// empty list gives false.
        /// </summary>
        public bool RequiresPartnerDetails(List<FPSEmploymentData> employments)
        {
            return employments.Any(employment => employment.ShPPPaidTD.ToNearestPenny() > 0.00m);
        }

        /// <summary>
        /// Returns null when the payroll ID has not changed, so that no PayIdChgd element is
        /// written.
        /// </summary>
        private FPS.FullPaymentSubmissionEmployeeEmploymentPayIdChgd BuildPayIDChanged(FPSEmploymentData employment)
        {
            if (employment.PayrollIDChanged)
            {
                return new FPS.FullPaymentSubmissionEmployeeEmploymentPayIdChgd()
                {
                    OldPayrollId = employment.OldPayrollID
                };
            }

            return null;
        }

        /// <summary>
        /// Values of zero or below give null, which leaves the field out. For example, 5 becomes
        /// "5", formatted with the invariant culture.
        /// </summary>
        private string BuildWeekMonthAppointmentNumber(FPSEmploymentData employment)
        {
            if (employment.DirectorWeekMonthAppointment > 0)
            {
                return employment.DirectorWeekMonthAppointment.ToString(CultureInfo.InvariantCulture);
            }

            return null;
        }

        /// <summary>
        /// Only Annual maps to Item1. Every other method, NotApplicable included, maps to Item0.
        /// </summary>
        private FPS.FullPaymentSubmissionEmployeeEmploymentDirectorsNIC BuildDirectorsNIC(FPSDirectorNIMethod fpsDirectorNIMethod)
        {
            if (fpsDirectorNIMethod == FPSDirectorNIMethod.Annual)
                return FPS.FullPaymentSubmissionEmployeeEmploymentDirectorsNIC.Item1;

            return FPS.FullPaymentSubmissionEmployeeEmploymentDirectorsNIC.Item0;
        }
    }
}
