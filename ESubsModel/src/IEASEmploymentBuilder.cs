/*
 * Contract that converts EASEmploymentData into an EAS employee employment object.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEASEmploymentBuilder
    {
        EAS.EmployerAlignmentSubmissionEmployeeEmployment Build(ESubs.Model.Interfaces.EASEmploymentData employment);
    }
}
