/*
 * Turns one employee's employment provider into the EYUEmploymentData list returned by ReadData,
 * for whichever of seven provider interface versions the constructor received. GetIterator and
 * ReadDataItem override IteratingDataReader, and each tests the provider fields from 7 down to 1.
 * ReadDataItem calls the ReadEmploymentData overload for that version. The overload copies scalar
 * fields and passes nested parts to the starter, trivial commutation, NIC and flexible drawdown
 * readers. CalculateLiability then derives the PAYE and NIC liabilities for the employment, and
 * EYUEmployeeDataReader later sums those.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentDataReader : IteratingDataReader<EYUEmploymentData>
    {
        /// <summary>
        /// As in the employee reader, the constructor that ran sets one of these fields and the
        /// others stay null. Every dispatching method checks them from 7 down to 1.
        /// </summary>
        private readonly IEYUEmploymentDataProvider7 _provider7;
        private readonly IEYUEmploymentDataProvider6 _provider6;
        private readonly IEYUEmploymentDataProvider5 _provider5;
        private readonly IEYUEmploymentDataProvider4 _provider4;
        private readonly IEYUEmploymentDataProvider3 _provider3;
        private readonly IEYUEmploymentDataProvider2 _provider2;
        private readonly IEYUEmploymentDataProvider1 _provider1;

        /// <summary>
        /// Unlike EYUEmployeeDataReader, the constructors only store the provider and read nothing
        /// from it.
        /// </summary>
        public EYUEmploymentDataReader(IEYUEmploymentDataProvider7 provider)
        {
            _provider7 = provider;
        }

        public EYUEmploymentDataReader(IEYUEmploymentDataProvider6 provider)
        {
            _provider6 = provider;
        }

        public EYUEmploymentDataReader(IEYUEmploymentDataProvider5 provider)
        {
            _provider5 = provider;
        }

        public EYUEmploymentDataReader(IEYUEmploymentDataProvider4 provider)
        {
            _provider4 = provider;
        }

        public EYUEmploymentDataReader(IEYUEmploymentDataProvider3 provider)
        {
            _provider3 = provider;
        }

        public EYUEmploymentDataReader(IEYUEmploymentDataProvider2 provider)
        {
            _provider2 = provider;
        }

        public EYUEmploymentDataReader(IEYUEmploymentDataProvider1 provider)
        {
            _provider1 = provider;
        }

        /// <summary>
        /// Returns the set provider's iterator, or null when every field is null. The check order
        /// matches ReadDataItem, so both use the same provider.
        /// </summary>
        protected override IIterator1 GetIterator()
        {
            if (_provider7 != null)
            {
                return _provider7.Iterator;
            }

            if (_provider6 != null)
            {
                return _provider6.Iterator;
            }

            if (_provider5 != null)
            {
                return _provider5.Iterator;
            }

            if (_provider4 != null)
            {
                return _provider4.Iterator;
            }

            if (_provider3 != null)
            {
                return _provider3.Iterator;
            }

            if (_provider2 != null)
            {
                return _provider2.Iterator;
            }

            if (_provider1 != null)
            {
                return _provider1.Iterator;
            }

            return null;
        }

        /// <summary>
        /// Builds the current employment from the selected provider. The record is returned with
        /// PAYELiability and NICLiability already derived, ready for the employee-level sum.
        /// </summary>
        protected override EYUEmploymentData ReadDataItem()
        {
            EYUEmploymentData employmentData = null;
            if (_provider7 != null)
            {
                employmentData = ReadEmploymentData(_provider7);
            }
            else if (_provider6 != null)
            {
                employmentData = ReadEmploymentData(_provider6);
            }
            else if (_provider5 != null)
            {
                employmentData = ReadEmploymentData(_provider5);
            }
            else if (_provider4 != null)
            {
                employmentData = ReadEmploymentData(_provider4);
            }
            else if (_provider3 != null)
            {
                employmentData = ReadEmploymentData(_provider3);
            }
            else if (_provider2 != null)
            {
                employmentData = ReadEmploymentData(_provider2);
            }
            else if (_provider1 != null)
            {
                employmentData = ReadEmploymentData(_provider1);
            }

            // Must run after the record is fully built, because it reads Tax, the two loan fields
            // and the NICData list set by the initializer.
            CalculateLiability(employmentData);
            return employmentData;
        }

        /// <summary>
        /// Version 7 has the fullest mapping. It alone reads StarterData2, which goes to the 2020
        /// starter reader, and it alone sets PostgradLoanRecovered, which CalculateLiability adds
        /// into PAYE liability. Any EYUEmploymentData property not named in this initializer or
        /// those below keeps the value a new instance holds.
        /// </summary>
        private EYUEmploymentData ReadEmploymentData(IEYUEmploymentDataProvider7 provider)
        {
            return new EYUEmploymentData
            {
                Starter = ReadStarterData(provider.StarterData2),
                PayrollID = SetEmptyToNull(provider.PayrollID),
                PaymentToANonIndividual = provider.PaymentToANonIndividual,
                LeaveDate = FilterMinDateValue(provider.LeaveDate),
                TaxCode = provider.TaxCode,
                BasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                TaxCodeRegime = provider.TaxCodeRegime,
                TaxablePay = provider.TaxablePay,
                BenefitsTaxedViaPayroll = provider.BenefitsTaxedViaPayrollYTD,
                EmployeePensionContributionsPaid = provider.EmployeePenContributionsPaid,
                EmployeePensionContributionsNotPaid = provider.EmployeePenContributionsNotPaid,
                Tax = provider.Tax,
                StudentLoanRecovered = provider.StudentLoanRecovered,
                SSP = provider.SSP,
                SMP = provider.SMP,
                SAP = provider.SAP,
                SPP = provider.SPP,
                ShPP = provider.ShPP,
                DRincome = provider.DRincome,
                TrivialCommutationPaymentData = ReadTrivialCommutationData(provider),
                NICData = ReadNICData(provider.NICData4),
                FlexibleDrawdownData = ReadFlexibleDrawdownData(provider),
                PostgradLoanRecovered = provider.PostgradLoanRecovered,
            };
        }

        /// <summary>
        /// Same as version 7, except the starter comes from StarterData through the older starter
        /// reader and PostgradLoanRecovered is not set.
        /// </summary>
        private EYUEmploymentData ReadEmploymentData(IEYUEmploymentDataProvider6 provider)
        {
            return new EYUEmploymentData
            {
                Starter = ReadStarterData(provider.StarterData),
                PayrollID = SetEmptyToNull(provider.PayrollID),
                PaymentToANonIndividual = provider.PaymentToANonIndividual,
                LeaveDate = FilterMinDateValue(provider.LeaveDate),
                TaxCode = provider.TaxCode,
                BasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                TaxCodeRegime = provider.TaxCodeRegime,
                TaxablePay = provider.TaxablePay,
                BenefitsTaxedViaPayroll = provider.BenefitsTaxedViaPayrollYTD,
                EmployeePensionContributionsPaid = provider.EmployeePenContributionsPaid,
                EmployeePensionContributionsNotPaid = provider.EmployeePenContributionsNotPaid,
                Tax = provider.Tax,
                StudentLoanRecovered = provider.StudentLoanRecovered,
                SSP = provider.SSP,
                SMP = provider.SMP,
                SAP = provider.SAP,
                SPP = provider.SPP,
                ShPP = provider.ShPP,
                DRincome = provider.DRincome,
                TrivialCommutationPaymentData = ReadTrivialCommutationData(provider),
                NICData = ReadNICData(provider.NICData4),
                FlexibleDrawdownData = ReadFlexibleDrawdownData(provider)
            };
        }

        /// <summary>
        /// Same as version 6, but without DRincome.
        /// </summary>
        private EYUEmploymentData ReadEmploymentData(IEYUEmploymentDataProvider5 provider)
        {
            return new EYUEmploymentData
            {
                Starter = ReadStarterData(provider.StarterData),
                PayrollID = SetEmptyToNull(provider.PayrollID),
                PaymentToANonIndividual = provider.PaymentToANonIndividual,
                LeaveDate = FilterMinDateValue(provider.LeaveDate),
                TaxCode = provider.TaxCode,
                BasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                TaxCodeRegime = provider.TaxCodeRegime,
                TaxablePay = provider.TaxablePay,
                BenefitsTaxedViaPayroll = provider.BenefitsTaxedViaPayrollYTD,
                EmployeePensionContributionsPaid = provider.EmployeePenContributionsPaid,
                EmployeePensionContributionsNotPaid = provider.EmployeePenContributionsNotPaid,
                Tax = provider.Tax,
                StudentLoanRecovered = provider.StudentLoanRecovered,
                SSP = provider.SSP,
                SMP = provider.SMP,
                SAP = provider.SAP,
                SPP = provider.SPP,
                ShPP = provider.ShPP,
                TrivialCommutationPaymentData = ReadTrivialCommutationData(provider),
                NICData = ReadNICData(provider.NICData4),
                FlexibleDrawdownData = ReadFlexibleDrawdownData(provider)
            };
        }

        /// <summary>
        /// Same as version 5, except flexible drawdown is read from FlexibleDrawDown1 rather than
        /// FlexibleDrawDown2.
        /// </summary>
        private EYUEmploymentData ReadEmploymentData(IEYUEmploymentDataProvider4 provider)
        {
            return new EYUEmploymentData
            {
                Starter = ReadStarterData(provider.StarterData),
                PayrollID = SetEmptyToNull(provider.PayrollID),
                PaymentToANonIndividual = provider.PaymentToANonIndividual,
                LeaveDate = FilterMinDateValue(provider.LeaveDate),
                TaxCode = provider.TaxCode,
                BasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                TaxCodeRegime = provider.TaxCodeRegime,
                TaxablePay = provider.TaxablePay,
                BenefitsTaxedViaPayroll = provider.BenefitsTaxedViaPayrollYTD,
                EmployeePensionContributionsPaid = provider.EmployeePenContributionsPaid,
                EmployeePensionContributionsNotPaid = provider.EmployeePenContributionsNotPaid,
                Tax = provider.Tax,
                StudentLoanRecovered = provider.StudentLoanRecovered,
                SSP = provider.SSP,
                SMP = provider.SMP,
                SAP = provider.SAP,
                SPP = provider.SPP,
                ShPP = provider.ShPP,
                TrivialCommutationPaymentData = ReadTrivialCommutationData(provider),
                NICData = ReadNICData(provider.NICData4),
                FlexibleDrawdownData = ReadFlexibleDrawdownData(provider)
            };
        }

        /// <summary>
        /// Compared with version 4, this mapping drops TaxCodeRegime and flexible drawdown and
        /// reads NIC data from NICData3.
        /// </summary>
        private EYUEmploymentData ReadEmploymentData(IEYUEmploymentDataProvider3 provider)
        {
            return new EYUEmploymentData
            {
                Starter = ReadStarterData(provider.StarterData),
                PayrollID = SetEmptyToNull(provider.PayrollID),
                PaymentToANonIndividual = provider.PaymentToANonIndividual,
                LeaveDate = FilterMinDateValue(provider.LeaveDate),
                TaxCode = provider.TaxCode,
                BasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                TaxablePay = provider.TaxablePay,
                BenefitsTaxedViaPayroll = provider.BenefitsTaxedViaPayrollYTD,
                EmployeePensionContributionsPaid = provider.EmployeePenContributionsPaid,
                EmployeePensionContributionsNotPaid = provider.EmployeePenContributionsNotPaid,
                Tax = provider.Tax,
                StudentLoanRecovered = provider.StudentLoanRecovered,
                SSP = provider.SSP,
                SMP = provider.SMP,
                SAP = provider.SAP,
                SPP = provider.SPP,
                ShPP = provider.ShPP,
                TrivialCommutationPaymentData = ReadTrivialCommutationData(provider),
                NICData = ReadNICData(provider.NICData3)
            };
        }

        /// <summary>
        /// Differs from version 3 by setting OSPP and ASPP instead of SPP and ShPP, and by reading
        /// NIC data from NICData.
        /// </summary>
        private EYUEmploymentData ReadEmploymentData(IEYUEmploymentDataProvider2 provider)
        {
            return new EYUEmploymentData
            {
                Starter = ReadStarterData(provider.StarterData),
                PayrollID = SetEmptyToNull(provider.PayrollID),
                PaymentToANonIndividual = provider.PaymentToANonIndividual,
                LeaveDate = FilterMinDateValue(provider.LeaveDate),
                TaxCode = provider.TaxCode,
                BasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                TaxablePay = provider.TaxablePay,
                BenefitsTaxedViaPayroll = provider.BenefitsTaxedViaPayrollYTD,
                EmployeePensionContributionsPaid = provider.EmployeePenContributionsPaid,
                EmployeePensionContributionsNotPaid = provider.EmployeePenContributionsNotPaid,
                Tax = provider.Tax,
                StudentLoanRecovered = provider.StudentLoanRecovered,
                SSP = provider.SSP,
                SMP = provider.SMP,
                OSPP = provider.OSPP,
                SAP = provider.SAP,
                ASPP = provider.ASPP,
                TrivialCommutationPaymentData = ReadTrivialCommutationData(provider),
                NICData = ReadNICData(provider.NICData)
            };
        }

        /// <summary>
        /// The narrowest mapping. It sets no PaymentToANonIndividual, benefits, pension
        /// contribution or trivial commutation fields, so those keep their new-instance values.
        /// </summary>
        private EYUEmploymentData ReadEmploymentData(IEYUEmploymentDataProvider1 provider)
        {
            return new EYUEmploymentData
            {
                Starter = ReadStarterData(provider.StarterData),
                PayrollID = SetEmptyToNull(provider.PayrollID),
                LeaveDate = FilterMinDateValue(provider.LeaveDate),
                TaxCode = provider.TaxCode,
                BasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                TaxablePay = provider.TaxablePay,
                Tax = provider.Tax,
                StudentLoanRecovered = provider.StudentLoanRecovered,
                SSP = provider.SSP,
                SMP = provider.SMP,
                OSPP = provider.OSPP,
                SAP = provider.SAP,
                ASPP = provider.ASPP,
                NICData = ReadNICData(provider.NICData)
            };
        }

        /// <summary>
        /// Overloads exist only for versions 4 to 7. Version 4 reads FlexibleDrawDown1, versions 5
        /// to 7 read FlexibleDrawDown2, and each wraps its source in a new
        /// FPSFlexibleDrawdownDataReader.
        /// </summary>
        private FPSFlexibleDrawdownData ReadFlexibleDrawdownData(IEYUEmploymentDataProvider7 provider)
        {
            var reader = new FPSFlexibleDrawdownDataReader(provider.FlexibleDrawDown2);
            return reader.ReadData();
        }

        private FPSFlexibleDrawdownData ReadFlexibleDrawdownData(IEYUEmploymentDataProvider6 provider)
        {
            var reader = new FPSFlexibleDrawdownDataReader(provider.FlexibleDrawDown2);
            return reader.ReadData();
        }

        private FPSFlexibleDrawdownData ReadFlexibleDrawdownData(IEYUEmploymentDataProvider5 provider)
        {
            var reader = new FPSFlexibleDrawdownDataReader(provider.FlexibleDrawDown2);
            return reader.ReadData();
        }

        private FPSFlexibleDrawdownData ReadFlexibleDrawdownData(IEYUEmploymentDataProvider4 provider)
        {
            var reader = new FPSFlexibleDrawdownDataReader(provider.FlexibleDrawDown1);
            return reader.ReadData();
        }

        /// <summary>
        /// The overload is chosen at compile time from the declared type of the starter property.
        /// Version 1 starter providers go to EYUEmploymentStarterDataReader, and version 2
        /// providers go to the 2020 reader, which adds PostgradLoanIndicator.
        /// </summary>
        private EYUEmploymentStarterData ReadStarterData(IEYUEmploymentStarterDataProvider1 provider)
        {
            var starterDataReader = new EYUEmploymentStarterDataReader(provider);
            return starterDataReader.ReadData();
        }

        private EYUEmploymentStarterData ReadStarterData(IEYUEmploymentStarterDataProvider2 provider)
        {
            var starterDataReader = new EYUEmploymentStarterDataReader2020(provider);
            return starterDataReader.ReadData();
        }

        /// <summary>
        /// There is one overload for each provider version from 2 to 7, and all read
        /// TrivialCommutationPayments through FPSTrivialCommutationPaymentDataReader. Version 1
        /// needs none, because its mapping sets no trivial commutation list.
        /// </summary>
        private List<FPSTrivialCommutationPaymentData> ReadTrivialCommutationData(IEYUEmploymentDataProvider2 provider)
        {
            var reader = new FPSTrivialCommutationPaymentDataReader(provider.TrivialCommutationPayments);
            return reader.ReadData();
        }

        private List<FPSTrivialCommutationPaymentData> ReadTrivialCommutationData(IEYUEmploymentDataProvider3 provider)
        {
            var reader = new FPSTrivialCommutationPaymentDataReader(provider.TrivialCommutationPayments);
            return reader.ReadData();
        }

        private List<FPSTrivialCommutationPaymentData> ReadTrivialCommutationData(IEYUEmploymentDataProvider4 provider)
        {
            var reader = new FPSTrivialCommutationPaymentDataReader(provider.TrivialCommutationPayments);
            return reader.ReadData();
        }

        private List<FPSTrivialCommutationPaymentData> ReadTrivialCommutationData(IEYUEmploymentDataProvider5 provider)
        {
            var reader = new FPSTrivialCommutationPaymentDataReader(provider.TrivialCommutationPayments);
            return reader.ReadData();
        }

        private List<FPSTrivialCommutationPaymentData> ReadTrivialCommutationData(IEYUEmploymentDataProvider6 provider)
        {
            var reader = new FPSTrivialCommutationPaymentDataReader(provider.TrivialCommutationPayments);
            return reader.ReadData();
        }

        private List<FPSTrivialCommutationPaymentData> ReadTrivialCommutationData(IEYUEmploymentDataProvider7 provider)
        {
            var reader = new FPSTrivialCommutationPaymentDataReader(provider.TrivialCommutationPayments);
            return reader.ReadData();
        }

        /// <summary>
        /// Each overload selects the EYUNICDataReader constructor for one NIC provider version. The
        /// list it returns is what CalculateLiability iterates.
        /// </summary>
        private List<NicData> ReadNICData(IEYUNicDataProvider1 provider)
        {
            var reader = new EYUNICDataReader(provider);
            return reader.ReadData();
        }

        private List<NicData> ReadNICData(IEYUNicDataProvider2 provider)
        {
            var reader = new EYUNICDataReader(provider);
            return reader.ReadData();
        }

        private List<NicData> ReadNICData(IEYUNicDataProvider3 provider)
        {
            var reader = new EYUNICDataReader(provider);
            return reader.ReadData();
        }

        private List<NicData> ReadNICData(IEYUNicDataProvider4 provider)
        {
            var reader = new EYUNICDataReader(provider);
            return reader.ReadData();
        }

        /// <summary>
        /// PAYE liability is assigned outright, while NIC liability is added entry by entry to the
        /// record's existing value. Example: Tax 100, StudentLoanRecovered 20 and
        /// PostgradLoanRecovered 5 give PAYELiability 125. NIC entries of TotalEmpNIC 30 with
        /// EmpeeContribns 20, and 10 with 5, add 65 to NICLiability. Versions 1 to 6 never set
        /// PostgradLoanRecovered, so its new-instance value is what gets added for them.
        /// </summary>
        private static void CalculateLiability(EYUEmploymentData employmentData)
        {
            employmentData.PAYELiability = employmentData.Tax + employmentData.StudentLoanRecovered + employmentData.PostgradLoanRecovered;
            foreach (var nicData in employmentData.NICData)
            {
                employmentData.NICLiability += nicData.TotalEmpNIC + nicData.EmpeeContribns;
            }
        }
    }
}
