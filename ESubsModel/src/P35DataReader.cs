/*
 * Fills a new P35Data from one provider, out of five provider interfaces that differ in which
 * fields they expose. Each constructor stores only its own provider, so an instance has at most
 * one source; ReadData returns null when that source was null, and otherwise picks the matching
 * copy method. Each copy method assigns the provider's properties one by one onto the new object,
 * and any field a provider lacks keeps whatever value a new P35Data starts with. The cessation
 * date is then passed through the inherited FilterMinDateValue before the result is returned.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	/// <summary>
	/// Besides the constructors, the only public member is the ReadData override from
	/// DataReader&lt;P35Data&gt;, so each reader is built around a single provider and read through
	/// ReadData.
	/// </summary>
	public class P35DataReader : DataReader<P35Data>
	{
		/// <summary>
		/// Only one of these five fields is assigned, by whichever constructor ran; the rest stay
		/// null, and being readonly they cannot be set later.
		/// </summary>
		private readonly IP35DataProvider1 _provider1;
		private readonly IP35DataProvider2 _provider2;
		private readonly IP35DataProvider3 _provider3;
		private readonly IP35PartDataProvider1 _partProvider1;
		private readonly IP35PartDataProvider2 _partProvider2;

		/// <summary>
		/// Each overload takes a different provider interface, and the compiler picks one from the
		/// argument's static type; a null provider gives a reader whose ReadData returns null.
		/// </summary>
		public P35DataReader(IP35DataProvider1 provider1)
		{
			_provider1 = provider1;
		}

		public P35DataReader(IP35DataProvider2 provider2)
		{
			_provider2 = provider2;
		}

		public P35DataReader(IP35DataProvider3 provider3)
		{
			_provider3 = provider3;
		}

		/// <summary>
		/// The part-provider constructors name their parameters like the full-provider ones, but
		/// they store into the _partProvider fields.
		/// </summary>
		public P35DataReader(IP35PartDataProvider1 provider1)
		{
			_partProvider1 = provider1;
		}

		public P35DataReader(IP35PartDataProvider2 provider2)
		{
			_partProvider2 = provider2;
		}

		/// <summary>
		/// Returns a newly created P35Data on each call that finds a provider.
		/// </summary>
		public override P35Data ReadData()
		{
			// All fields are null only when the one provider passed to the constructor was null;
			// then no P35Data is created.
			if (_provider1 == null && _provider2 == null && _provider2 == null && _provider3 == null && _partProvider1 == null && _partProvider2 == null)
			{
				return null;
			}
			// Fields not assigned by the chosen copy method keep the defaults of a fresh P35Data.
			var result = new P35Data();
			// Order of tests: provider3, provider2, provider1, partProvider2, then partProvider1.
			// With one field set per instance, the order only routes to the right copy method; the
			// final else is reached only when the four others are null, and the check above
			// ensures partProvider1 is set there.
			if (_provider3 != null)
			{
				ReadDataFromProvider3(result);
			}
			else if (_provider2 != null)
			{
				ReadDataFromProvider2(result);
			}
			else if (_provider1 != null)
			{
				ReadDataFromProvider1(result);
			}
			else if (_partProvider2 != null)
			{
				ReadDataFromPartProvider2(result);
			}
			else 
			{
				ReadDataFromPartProvider1(result);
			}
			// Runs after every branch, including the provider1 path that writes DateTime.MinValue,
			// so the returned cessation date has always been through FilterMinDateValue.
			result.CessationDate = FilterMinDateValue(result.CessationDate);
			return result;
		}

		/// <summary>
		/// Copies the common summary fields plus CessationDate and NumberOfParts; the ASPP and OSPP
		/// totals are not read from this provider.
		/// </summary>
		private void ReadDataFromPartProvider1(P35Data data)
		{
			// The summary assignments below appear in the same order in all five copy methods; a
			// field added to P35Data must be added to each copy method whose provider exposes it,
			// or it keeps its default.
			data.BuildP35Values = _partProvider1.BuildP35Values;
			data.CompletedEndOfYearSummary = _partProvider1.CompletedEndOfYearSummary;
			data.ECON = _partProvider1.ECON;
			data.EmployeeOutOfUK = _partProvider1.EmployeeOutOfUK;
			data.EmployeeOutOfUKIsIncluded = _partProvider1.EmployeeOutOfUKIsIncluded;
			data.EmployeesPayToThirdParty = _partProvider1.EmployeesPayToThirdParty;
			data.EmployeesPayToThirdPartyIsIncluded = _partProvider1.EmployeesPayToThirdPartyIsIncluded;
			data.ExpensesOrBenefits = _partProvider1.ExpensesOrBenefits;
			data.FreeOfTaxPayments = _partProvider1.FreeOfTaxPayments;
			data.P11DDeclaration = _partProvider1.P11DDeclaration;
			data.P14Declaration = _partProvider1.P14Declaration;
			data.P35CISDeductions = _partProvider1.P35CISDeductions;
			data.P35EndOfTaxYear = _partProvider1.P35EndOfTaxYear;
			data.P35IncentivePmtRecd = _partProvider1.P35IncentivePmtRecd;
			data.P35NICHoliday = _partProvider1.P35NICHoliday;
			data.P35PmtsAlreadyMade = _partProvider1.P35PmtsAlreadyMade;
			data.P35SubcontractorTax = _partProvider1.P35SubcontractorTax;
			data.P35TaxCreditFundingRecd = _partProvider1.P35TaxCreditFundingRecd;
			data.P35TaxCreditsPaid = _partProvider1.P35TaxCreditsPaid;
			data.P35TaxFundingRecd = _partProvider1.P35TaxFundingRecd;
			data.P35TotalNIC = _partProvider1.P35TotalNIC;
			data.P35TotalP14Tax = _partProvider1.P35TotalP14Tax;
			data.P35TotalSAPCompensation = _partProvider1.P35TotalSAPCompensation;
			data.P35TotalSAPRecovd = _partProvider1.P35TotalSAPRecovd;
			data.P35TotalSMPCompensation = _partProvider1.P35TotalSMPCompensation;
			data.P35TotalSMPRecovd = _partProvider1.P35TotalSMPRecovd;
			data.P35TotalSPPCompensation = _partProvider1.P35TotalSPPCompensation;
			data.P35TotalSPPRecovd = _partProvider1.P35TotalSPPRecovd;
			data.P35TotalSSPRecovd = _partProvider1.P35TotalSSPRecovd;
			data.P35TotalStatutoryFunding = _partProvider1.P35TotalStatutoryFunding;
			data.P35TotalStudentLoans = _partProvider1.P35TotalStudentLoans;
			data.P38ADeclaration = _partProvider1.P38ADeclaration;
			data.ServicePayments = _partProvider1.ServicePayments;
			data.ServicePaymentsIsIncluded = _partProvider1.ServicePaymentsIsIncluded;
			data.CessationDate = _partProvider1.CessationDate;
			// NumberOfParts is set only by the two part providers; the other three paths leave it
			// at its default.
			data.NumberOfParts = _partProvider1.NumberOfParts;
		}

		/// <summary>
		/// Same as ReadDataFromPartProvider1, with the ASPP and OSPP recovery and compensation
		/// totals added at the end.
		/// </summary>
		private void ReadDataFromPartProvider2(P35Data data)
		{
			data.BuildP35Values = _partProvider2.BuildP35Values;
			data.CompletedEndOfYearSummary = _partProvider2.CompletedEndOfYearSummary;
			data.ECON = _partProvider2.ECON;
			data.EmployeeOutOfUK = _partProvider2.EmployeeOutOfUK;
			data.EmployeeOutOfUKIsIncluded = _partProvider2.EmployeeOutOfUKIsIncluded;
			data.EmployeesPayToThirdParty = _partProvider2.EmployeesPayToThirdParty;
			data.EmployeesPayToThirdPartyIsIncluded = _partProvider2.EmployeesPayToThirdPartyIsIncluded;
			data.ExpensesOrBenefits = _partProvider2.ExpensesOrBenefits;
			data.FreeOfTaxPayments = _partProvider2.FreeOfTaxPayments;
			data.P11DDeclaration = _partProvider2.P11DDeclaration;
			data.P14Declaration = _partProvider2.P14Declaration;
			data.P35CISDeductions = _partProvider2.P35CISDeductions;
			data.P35EndOfTaxYear = _partProvider2.P35EndOfTaxYear;
			data.P35IncentivePmtRecd = _partProvider2.P35IncentivePmtRecd;
			data.P35NICHoliday = _partProvider2.P35NICHoliday;
			data.P35PmtsAlreadyMade = _partProvider2.P35PmtsAlreadyMade;
			data.P35SubcontractorTax = _partProvider2.P35SubcontractorTax;
			data.P35TaxCreditFundingRecd = _partProvider2.P35TaxCreditFundingRecd;
			data.P35TaxCreditsPaid = _partProvider2.P35TaxCreditsPaid;
			data.P35TaxFundingRecd = _partProvider2.P35TaxFundingRecd;
			data.P35TotalNIC = _partProvider2.P35TotalNIC;
			data.P35TotalP14Tax = _partProvider2.P35TotalP14Tax;
			data.P35TotalSAPCompensation = _partProvider2.P35TotalSAPCompensation;
			data.P35TotalSAPRecovd = _partProvider2.P35TotalSAPRecovd;
			data.P35TotalSMPCompensation = _partProvider2.P35TotalSMPCompensation;
			data.P35TotalSMPRecovd = _partProvider2.P35TotalSMPRecovd;
			data.P35TotalSPPCompensation = _partProvider2.P35TotalSPPCompensation;
			data.P35TotalSPPRecovd = _partProvider2.P35TotalSPPRecovd;
			data.P35TotalSSPRecovd = _partProvider2.P35TotalSSPRecovd;
			data.P35TotalStatutoryFunding = _partProvider2.P35TotalStatutoryFunding;
			data.P35TotalStudentLoans = _partProvider2.P35TotalStudentLoans;
			data.P38ADeclaration = _partProvider2.P38ADeclaration;
			data.ServicePayments = _partProvider2.ServicePayments;
			data.ServicePaymentsIsIncluded = _partProvider2.ServicePaymentsIsIncluded;
			data.CessationDate = _partProvider2.CessationDate;
			data.NumberOfParts = _partProvider2.NumberOfParts;
			// Only this method and ReadDataFromProvider3 set these four totals.
			data.P35TotalASPPRecovd = _partProvider2.P35TotalASPPRecovd;
			data.P35TotalASPPCompensation = _partProvider2.P35TotalASPPCompensation;
			data.P35TotalOSPPRecovd = _partProvider2.P35TotalOSPPRecovd;
			data.P35TotalOSPPCompensation = _partProvider2.P35TotalOSPPCompensation;
		}

		/// <summary>
		/// Copies the common summary fields only: this provider has no cessation date, no part
		/// count and no ASPP or OSPP totals.
		/// </summary>
		private void ReadDataFromProvider1(P35Data data)
		{
			data.BuildP35Values = _provider1.BuildP35Values;
			data.CompletedEndOfYearSummary = _provider1.CompletedEndOfYearSummary;
			data.ECON = _provider1.ECON;
			data.EmployeeOutOfUK = _provider1.EmployeeOutOfUK;
			data.EmployeeOutOfUKIsIncluded = _provider1.EmployeeOutOfUKIsIncluded;
			data.EmployeesPayToThirdParty = _provider1.EmployeesPayToThirdParty;
			data.EmployeesPayToThirdPartyIsIncluded = _provider1.EmployeesPayToThirdPartyIsIncluded;
			data.ExpensesOrBenefits = _provider1.ExpensesOrBenefits;
			data.FreeOfTaxPayments = _provider1.FreeOfTaxPayments;
			data.P11DDeclaration = _provider1.P11DDeclaration;
			data.P14Declaration = _provider1.P14Declaration;
			data.P35CISDeductions = _provider1.P35CISDeductions;
			data.P35EndOfTaxYear = _provider1.P35EndOfTaxYear;
			data.P35IncentivePmtRecd = _provider1.P35IncentivePmtRecd;
			data.P35NICHoliday = _provider1.P35NICHoliday;
			data.P35PmtsAlreadyMade = _provider1.P35PmtsAlreadyMade;
			data.P35SubcontractorTax = _provider1.P35SubcontractorTax;
			data.P35TaxCreditFundingRecd = _provider1.P35TaxCreditFundingRecd;
			data.P35TaxCreditsPaid = _provider1.P35TaxCreditsPaid;
			data.P35TaxFundingRecd = _provider1.P35TaxFundingRecd;
			data.P35TotalNIC = _provider1.P35TotalNIC;
			data.P35TotalP14Tax = _provider1.P35TotalP14Tax;
			data.P35TotalSAPCompensation = _provider1.P35TotalSAPCompensation;
			data.P35TotalSAPRecovd = _provider1.P35TotalSAPRecovd;
			data.P35TotalSMPCompensation = _provider1.P35TotalSMPCompensation;
			data.P35TotalSMPRecovd = _provider1.P35TotalSMPRecovd;
			data.P35TotalSPPCompensation = _provider1.P35TotalSPPCompensation;
			data.P35TotalSPPRecovd = _provider1.P35TotalSPPRecovd;
			data.P35TotalSSPRecovd = _provider1.P35TotalSSPRecovd;
			data.P35TotalStatutoryFunding = _provider1.P35TotalStatutoryFunding;
			data.P35TotalStudentLoans = _provider1.P35TotalStudentLoans;
			data.P38ADeclaration = _provider1.P38ADeclaration;
			data.ServicePayments = _provider1.ServicePayments;
			data.ServicePaymentsIsIncluded = _provider1.ServicePaymentsIsIncluded;
			// No cessation date is read from this provider, so DateTime.MinValue is written and
			// then handed to FilterMinDateValue in ReadData.
			data.CessationDate = (DateTime.MinValue);
		}

		/// <summary>
		/// Copies the common summary fields plus CessationDate, without NumberOfParts or the ASPP
		/// and OSPP totals.
		/// </summary>
		private void ReadDataFromProvider2(P35Data data)
		{
			data.BuildP35Values = _provider2.BuildP35Values;
			data.CompletedEndOfYearSummary = _provider2.CompletedEndOfYearSummary;
			data.ECON = _provider2.ECON;
			data.EmployeeOutOfUK = _provider2.EmployeeOutOfUK;
			data.EmployeeOutOfUKIsIncluded = _provider2.EmployeeOutOfUKIsIncluded;
			data.EmployeesPayToThirdParty = _provider2.EmployeesPayToThirdParty;
			data.EmployeesPayToThirdPartyIsIncluded = _provider2.EmployeesPayToThirdPartyIsIncluded;
			data.ExpensesOrBenefits = _provider2.ExpensesOrBenefits;
			data.FreeOfTaxPayments = _provider2.FreeOfTaxPayments;
			data.P11DDeclaration = _provider2.P11DDeclaration;
			data.P14Declaration = _provider2.P14Declaration;
			data.P35CISDeductions = _provider2.P35CISDeductions;
			data.P35EndOfTaxYear = _provider2.P35EndOfTaxYear;
			data.P35IncentivePmtRecd = _provider2.P35IncentivePmtRecd;
			data.P35NICHoliday = _provider2.P35NICHoliday;
			data.P35PmtsAlreadyMade = _provider2.P35PmtsAlreadyMade;
			data.P35SubcontractorTax = _provider2.P35SubcontractorTax;
			data.P35TaxCreditFundingRecd = _provider2.P35TaxCreditFundingRecd;
			data.P35TaxCreditsPaid = _provider2.P35TaxCreditsPaid;
			data.P35TaxFundingRecd = _provider2.P35TaxFundingRecd;
			data.P35TotalNIC = _provider2.P35TotalNIC;
			data.P35TotalP14Tax = _provider2.P35TotalP14Tax;
			data.P35TotalSAPCompensation = _provider2.P35TotalSAPCompensation;
			data.P35TotalSAPRecovd = _provider2.P35TotalSAPRecovd;
			data.P35TotalSMPCompensation = _provider2.P35TotalSMPCompensation;
			data.P35TotalSMPRecovd = _provider2.P35TotalSMPRecovd;
			data.P35TotalSPPCompensation = _provider2.P35TotalSPPCompensation;
			data.P35TotalSPPRecovd = _provider2.P35TotalSPPRecovd;
			data.P35TotalSSPRecovd = _provider2.P35TotalSSPRecovd;
			data.P35TotalStatutoryFunding = _provider2.P35TotalStatutoryFunding;
			data.P35TotalStudentLoans = _provider2.P35TotalStudentLoans;
			data.P38ADeclaration = _provider2.P38ADeclaration;
			data.ServicePayments = _provider2.ServicePayments;
			data.ServicePaymentsIsIncluded = _provider2.ServicePaymentsIsIncluded;
			// Read from the provider, unlike the provider1 path.
			data.CessationDate = _provider2.CessationDate;
		}

		/// <summary>
		/// Copies the common summary fields plus CessationDate and the ASPP and OSPP totals; unlike
		/// the part providers, it sets no NumberOfParts.
		/// </summary>
		private void ReadDataFromProvider3(P35Data data)
		{
			data.BuildP35Values = _provider3.BuildP35Values;
			data.CompletedEndOfYearSummary = _provider3.CompletedEndOfYearSummary;
			data.ECON = _provider3.ECON;
			data.EmployeeOutOfUK = _provider3.EmployeeOutOfUK;
			data.EmployeeOutOfUKIsIncluded = _provider3.EmployeeOutOfUKIsIncluded;
			data.EmployeesPayToThirdParty = _provider3.EmployeesPayToThirdParty;
			data.EmployeesPayToThirdPartyIsIncluded = _provider3.EmployeesPayToThirdPartyIsIncluded;
			data.ExpensesOrBenefits = _provider3.ExpensesOrBenefits;
			data.FreeOfTaxPayments = _provider3.FreeOfTaxPayments;
			data.P11DDeclaration = _provider3.P11DDeclaration;
			data.P14Declaration = _provider3.P14Declaration;
			data.P35CISDeductions = _provider3.P35CISDeductions;
			data.P35EndOfTaxYear = _provider3.P35EndOfTaxYear;
			data.P35IncentivePmtRecd = _provider3.P35IncentivePmtRecd;
			data.P35NICHoliday = _provider3.P35NICHoliday;
			data.P35PmtsAlreadyMade = _provider3.P35PmtsAlreadyMade;
			data.P35SubcontractorTax = _provider3.P35SubcontractorTax;
			data.P35TaxCreditFundingRecd = _provider3.P35TaxCreditFundingRecd;
			data.P35TaxCreditsPaid = _provider3.P35TaxCreditsPaid;
			data.P35TaxFundingRecd = _provider3.P35TaxFundingRecd;
			data.P35TotalNIC = _provider3.P35TotalNIC;
			data.P35TotalP14Tax = _provider3.P35TotalP14Tax;
			data.P35TotalSAPCompensation = _provider3.P35TotalSAPCompensation;
			data.P35TotalSAPRecovd = _provider3.P35TotalSAPRecovd;
			data.P35TotalSMPCompensation = _provider3.P35TotalSMPCompensation;
			data.P35TotalSMPRecovd = _provider3.P35TotalSMPRecovd;
			data.P35TotalSPPCompensation = _provider3.P35TotalSPPCompensation;
			data.P35TotalSPPRecovd = _provider3.P35TotalSPPRecovd;
			data.P35TotalSSPRecovd = _provider3.P35TotalSSPRecovd;
			data.P35TotalStatutoryFunding = _provider3.P35TotalStatutoryFunding;
			data.P35TotalStudentLoans = _provider3.P35TotalStudentLoans;
			data.P38ADeclaration = _provider3.P38ADeclaration;
			data.ServicePayments = _provider3.ServicePayments;
			data.ServicePaymentsIsIncluded = _provider3.ServicePaymentsIsIncluded;
			data.CessationDate = _provider3.CessationDate;
			data.P35TotalASPPRecovd = _provider3.P35TotalASPPRecovd;
			data.P35TotalASPPCompensation = _provider3.P35TotalASPPCompensation;
			data.P35TotalOSPPRecovd = _provider3.P35TotalOSPPRecovd;
			data.P35TotalOSPPCompensation = _provider3.P35TotalOSPPCompensation;
		}
	}
}
