/*
 * Contract that turns one EASEmployeeData record into an EAS submission employee.
 */
namespace ESubs.Model
{
    public interface IEASEmployeeBuilder
    {
        EAS.EmployerAlignmentSubmissionEmployee Build(ESubs.Model.Interfaces.EASEmployeeData employeeData);
    }
}
