/*
 * Turns a list of P38A employee data into the P38A Employee array for the return. For each
 * employee, small helpers build the section, name, address, NINO, work type and pay, and the start
 * and leave dates are flagged for output only when they fall in the submission tax year.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class P38AEmployeeBuilder
  {
    public P38A.Employee[] Build(List<P38AEmployeeData> employeeData, int submissionTaxYear)
    {
      // An empty list yields null rather than an empty array, so no Employee elements are written;
      // a null list throws NullReferenceException here.
      if (employeeData.Count == 0)
      {
        return null;
      }

      var employees = new List<P38A.Employee>();

      foreach (var data in employeeData)
      {

        IInternationalAddressStructure address = new P38A.InternationalAddressStructure();
        AddressBuilder.BuildInternationalAddress(ref address, data.Address);

        employees.Add(new P38A.Employee
                        {
                          Section = BuildSection(data),
                          Name = BuildName(data),
                          Address = BuildAddress(data),
                          NINO = NinoBuilder.Build(data.NINumber),
                          WorkType = BuildWorkType(data),
                          StartDate = data.StartDate,
                          StartDateSpecified = DateCalculator.DateInTaxYear(data.StartDate, submissionTaxYear),
                          EndDate = data.LeaveDate,
                          EndDateSpecified = DateCalculator.DateInTaxYear(data.LeaveDate, submissionTaxYear),
                          Pay = BuildPay(data)
                        });
      }
      return employees.ToArray();
    }

    private static P38A.InternationalAddressStructure BuildAddress(EmployeeData employeeData)
    {
      IInternationalAddressStructure address = new P38A.InternationalAddressStructure();

      AddressBuilder.BuildInternationalAddress(ref address, employeeData.Address);

      // The builder takes the address by ref; if it leaves something other than a
      // P38A.InternationalAddressStructure there, the "as" cast yields null.
      return address as P38A.InternationalAddressStructure;
    }

    private P38A.EmployeePay BuildPay(P38AEmployeeData data)
    {
      // Total pay is rounded through MonetaryCalculator.ToNearestPenny before it is stored.
      return new P38A.EmployeePay { Value = MonetaryCalculator.ToNearestPenny(data.TotalPay) };
    }

    private string BuildWorkType(P38AEmployeeData data)
    {
      // Null and empty job titles both fall back to "NOT KNOWN".
      if (!String.IsNullOrEmpty(data.JobTitle))
      {
        return data.JobTitle;
      }
      else
      {
        return "NOT KNOWN";
      }
    }

    private static P38A.NameStructure BuildName(EmployeeData employeeData)
    {
      return new P38A.NameStructure
      {
        Ttl = NameBuilder.Title(employeeData.Title),
        Fore = NameBuilder.ForeNames(employeeData.Forenames),
        Sur = NameBuilder.Surname(employeeData.Surname)
      };
    }

    private P38A.EmployeeSection BuildSection(P38AEmployeeData data)
    {
      // Any section other than None maps to E1, and None maps to E.
      return data.P38ASection != P38ASectionType1.None ? P38A.EmployeeSection.E1 : P38A.EmployeeSection.E;
    }
  }
}
