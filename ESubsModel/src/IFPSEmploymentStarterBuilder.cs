/*
 * Contract mapping FPSEmploymentStarterData onto an FPS employment starter element.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmploymentStarterBuilder
    {
        FPS.FullPaymentSubmissionEmployeeEmploymentStarter Build(FPSEmploymentStarterData starter);
    }
}
