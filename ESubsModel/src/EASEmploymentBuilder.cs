/*
 * Maps one employment record onto the generated EAS employment element, where each Specified flag
 * decides whether the matching optional value is written out. DateTime.MinValue stands for an
 * unset date: the leaving date is then not emitted and no starter element is built. IrrEmp is
 * always yes, so IrregularEmployment alone controls whether it appears, and the three indicator
 * flags likewise only set their Specified properties.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class EASEmploymentBuilder : IEASEmploymentBuilder
  {
    private readonly EASEmploymentPaymentBuilder _employmentPaymentBuilder = new EASEmploymentPaymentBuilder();

    public EAS.EmployerAlignmentSubmissionEmployeeEmployment Build(EASEmploymentData employmentData)
    {
      EAS.EmployerAlignmentSubmissionEmployeeEmployment employment2012 = new EAS.EmployerAlignmentSubmissionEmployeeEmployment()
      {
        PayId = employmentData.PayrollID,
        IrrEmp = EAS.EmployerAlignmentSubmissionEmployeeEmploymentIrrEmp.yes, // This field is required for v11 backwards compatibility but is actually redundant (since 2011).
        IrrEmpSpecified = employmentData.IrregularEmployment,
        LeavingDate = employmentData.LeaveDate,
        LeavingDateSpecified = (employmentData.LeaveDate != System.DateTime.MinValue),
        Starter = BuildStarter(employmentData),
        Payment = _employmentPaymentBuilder.Build(employmentData.Payment),
        OccPenIndSpecified = employmentData.OccupationPensionIndicator,
        ExpatIndSpecified = employmentData.ExpatIndicator,
        PaymentToANonIndividualSpecified = employmentData.PaymentToANonIndividual
      };

      return employment2012;
    }

    /// <summary>
    /// Returns null for an unset start date, which leaves Starter absent.
    /// </summary>
    private EAS.EmployerAlignmentSubmissionEmployeeEmploymentStarter BuildStarter(EASEmploymentData employment)
    {
      EAS.EmployerAlignmentSubmissionEmployeeEmploymentStarter starter = null;
      if (employment.StartDate != System.DateTime.MinValue)
      {
        starter = new EAS.EmployerAlignmentSubmissionEmployeeEmploymentStarter()
          {
            StartDate = employment.StartDate
          };
      }
      return starter;
    }

  }
}
