/*
 * Contract for FPS employments: Build maps one FPSEmploymentData plus gender to an employment
 * element, while IsNewStarter and RequiresPartnerDetails each judge the whole list.
 */
using ESubs.Model.Interfaces;
using System.Collections.Generic;

namespace ESubs.Model
{
    public interface IFPSEmploymentBuilder
    {
        FPS.FullPaymentSubmissionEmployeeEmployment Build(FPSEmploymentData employment, FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender gender);
        bool IsNewStarter(List<FPSEmploymentData> employments);
        bool RequiresPartnerDetails(List<FPSEmploymentData> employments);
    }
}
