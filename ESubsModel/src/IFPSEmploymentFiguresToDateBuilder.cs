/*
 * Contract building the FPS figures-to-date element from one FPSEmploymentData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmploymentFiguresToDateBuilder
    {
        FPS.FullPaymentSubmissionEmployeeEmploymentFiguresToDate Build(FPSEmploymentData employment);
    }
}
