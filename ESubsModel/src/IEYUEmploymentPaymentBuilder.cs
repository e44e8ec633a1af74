/*
 * Contract building an EYU payment element from one EYUEmploymentData, with the employee's gender
 * supplied separately.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;
namespace ESubs.Model
{
    public interface IEYUEmploymentPaymentBuilder
    {
        EYU.EarlierYearUpdateEmployeeEmploymentPayment Build(EYUEmploymentData employment, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender);
    }
}
