/*
 * Turns whichever EPS provider interface the reader was built with into one EPSData record, then
 * classifies a record into an OutgoingFormSubType. Each constructor stores a single provider;
 * ReadData checks them from the newest interface (7) down to the oldest (1) and copies that
 * provider's fields. Nested parts (payments, final submission, declarations) are handed to their
 * own readers, while account, employer allowance, apprenticeship levy and de minimis state aid are
 * built inline, each null when its provider is null. GetFormSubType reads only the finished
 * EPSData, through small predicate helpers whose order of testing fixes which subtype wins.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSDataReader : DataReader<EPSData>
    {
        /// <summary>
        /// Each constructor sets exactly one of these seven fields and leaves the others null, so
        /// one instance reads one provider shape only.
        /// </summary>
        private readonly IEPSDataProvider1 _provider1;
        private readonly IEPSDataProvider3 _provider3;
        private readonly IEPSDataProvider4 _provider4;
        private readonly IEPSDataProvider4a _provider4A;
        private readonly IEPSDataProvider5 _provider5;
        private readonly IEPSDataProvider6 _provider6;
        private readonly IEPSDataProvider7 _provider7;

        /// <summary>
        /// The overload is picked by the argument's static type; passing null leaves all seven
        /// fields null, and ReadData then returns null.
        /// </summary>
        public EPSDataReader(IEPSDataProvider1 provider)
        {
            _provider1 = provider;
        }

        public EPSDataReader(IEPSDataProvider3 provider)
        {
            _provider3 = provider;
        }

        public EPSDataReader(IEPSDataProvider4 provider)
        {
            _provider4 = provider;
        }

        public EPSDataReader(IEPSDataProvider4a provider)
        {
            _provider4A = provider;
        }

        public EPSDataReader(IEPSDataProvider5 provider)
        {
            _provider5 = provider;
        }

        public EPSDataReader(IEPSDataProvider6 provider)
        {
            _provider6 = provider;
        }

        public EPSDataReader(IEPSDataProvider7 provider)
        {
            _provider7 = provider;
        }

        /// <summary>
        /// Checks the fields newest first and returns from the first non-null one, so later
        /// branches are only reached when every newer field is null.
        /// </summary>
        public override EPSData ReadData()
        {
            // Version 7 is the only shape that fills DeMinimisStateAidData; payments come from
            // EPSPayments4.
            if (_provider7 != null)
            {
                return new EPSData
                {
                    NoPaymentForPeriod = _provider7.NoPaymentForPeriod,
                    NoPaymentFrom = FilterMinDateValue(_provider7.NoPaymentFrom),
                    NoPaymentTo = FilterMinDateValue(_provider7.NoPaymentTo),
                    PeriodOfInactivityFrom = FilterMinDateValue(_provider7.PeriodOfInactivityFrom),
                    PeriodOfInactivityTo = FilterMinDateValue(_provider7.PeriodOfInactivityTo),
                    EmploymentAllowance = ReadEmployerAllowance(_provider7.EmployerAllowanceIndicator),
                    PaymentData = ReadPayments(_provider7.EPSPayments4),
                    FinalSubmission = ReadFinalSubmission(_provider7.FinalSubmission),
                    AccountData = ReadAccountData(_provider7.Account),
                    Declarations = ReadDeclarations(_provider7.Declarations),
                    ApprenticeshipLevyData = ReadApprenticeshipLevyData(_provider7.ApprenticeshipLevy),
                    DeMinimisStateAidData = ReadDeMinimisStateAidData(_provider7.DeMinimisStateAidDataProvider1)
                };
            }
            // Same as version 7 but without de minimis state aid, and payments come from
            // EPSPayments3.
            if (_provider6 != null)
            {
                return new EPSData
                {
                    NoPaymentForPeriod = _provider6.NoPaymentForPeriod,
                    NoPaymentFrom = FilterMinDateValue(_provider6.NoPaymentFrom),
                    NoPaymentTo = FilterMinDateValue(_provider6.NoPaymentTo),
                    PeriodOfInactivityFrom = FilterMinDateValue(_provider6.PeriodOfInactivityFrom),
                    PeriodOfInactivityTo = FilterMinDateValue(_provider6.PeriodOfInactivityTo),
                    EmploymentAllowance = ReadEmployerAllowance(_provider6.EmployerAllowanceIndicator),
                    PaymentData = ReadPayments(_provider6.EPSPayments3),
                    FinalSubmission = ReadFinalSubmission(_provider6.FinalSubmission),
                    AccountData = ReadAccountData(_provider6.Account),
                    Declarations = ReadDeclarations(_provider6.Declarations),
                    ApprenticeshipLevyData = ReadApprenticeshipLevyData(_provider6.ApprenticeshipLevy)
                };
            }
            // Version 5 drops ApprenticeshipLevyData, which stays unset, so HasApprenticeshipLevy
            // is false for records read here.
            if (_provider5 != null)
            {
                return new EPSData
                {
                    NoPaymentForPeriod = _provider5.NoPaymentForPeriod,
                    NoPaymentFrom = FilterMinDateValue(_provider5.NoPaymentFrom),
                    NoPaymentTo = FilterMinDateValue(_provider5.NoPaymentTo),
                    PeriodOfInactivityFrom = FilterMinDateValue(_provider5.PeriodOfInactivityFrom),
                    PeriodOfInactivityTo = FilterMinDateValue(_provider5.PeriodOfInactivityTo),
                    EmploymentAllowance = ReadEmployerAllowance(_provider5.EmployerAllowanceIndicator),
                    PaymentData = ReadPayments(_provider5.EPSPayments3),
                    FinalSubmission = ReadFinalSubmission(_provider5.FinalSubmission),
                    AccountData = ReadAccountData(_provider5.Account),
                    Declarations = ReadDeclarations(_provider5.Declarations)
                };
            }
            // Versions 4a and 4 have the same fields and differ only in the payment source
            // (EPSPayments2 against EPSPayments).
            if (_provider4A != null)
            {
                return new EPSData
                {
                    NoPaymentForPeriod = _provider4A.NoPaymentForPeriod,
                    NoPaymentFrom = FilterMinDateValue(_provider4A.NoPaymentFrom),
                    NoPaymentTo = FilterMinDateValue(_provider4A.NoPaymentTo),
                    PeriodOfInactivityFrom = FilterMinDateValue(_provider4A.PeriodOfInactivityFrom),
                    PeriodOfInactivityTo = FilterMinDateValue(_provider4A.PeriodOfInactivityTo),
                    EmploymentAllowance = ReadEmployerAllowance(_provider4A.EmployerAllowanceIndicator),
                    PaymentData = ReadPayments(_provider4A.EPSPayments2),
                    FinalSubmission = ReadFinalSubmission(_provider4A.FinalSubmission),
                    AccountData = ReadAccountData(_provider4A.Account),
                    Declarations = ReadDeclarations(_provider4A.Declarations)
                };
            }
            if (_provider4 != null)
            {
                return new EPSData
                {
                    NoPaymentForPeriod = _provider4.NoPaymentForPeriod,
                    NoPaymentFrom = FilterMinDateValue(_provider4.NoPaymentFrom),
                    NoPaymentTo = FilterMinDateValue(_provider4.NoPaymentTo),
                    PeriodOfInactivityFrom = FilterMinDateValue(_provider4.PeriodOfInactivityFrom),
                    PeriodOfInactivityTo = FilterMinDateValue(_provider4.PeriodOfInactivityTo),
                    EmploymentAllowance = ReadEmployerAllowance(_provider4.EmployerAllowanceIndicator),
                    PaymentData = ReadPayments(_provider4.EPSPayments),
                    FinalSubmission = ReadFinalSubmission(_provider4.FinalSubmission),
                    AccountData = ReadAccountData(_provider4.Account),
                    Declarations = ReadDeclarations(_provider4.Declarations)
                };
            }
            // Version 3 has no employer allowance indicator or account, so EmploymentAllowance and
            // AccountData keep EPSData's defaults.
            if (_provider3 != null)
            {
                return new EPSData
                {
                    NoPaymentForPeriod = _provider3.NoPaymentForPeriod,
                    NoPaymentFrom = FilterMinDateValue(_provider3.NoPaymentFrom),
                    NoPaymentTo = FilterMinDateValue(_provider3.NoPaymentTo),
                    PeriodOfInactivityFrom = FilterMinDateValue(_provider3.PeriodOfInactivityFrom),
                    PeriodOfInactivityTo = FilterMinDateValue(_provider3.PeriodOfInactivityTo),
                    PaymentData = ReadPayments(_provider3.EPSPayments),
                    FinalSubmission = ReadFinalSubmission(_provider3.FinalSubmission),
                    Declarations = ReadDeclarations(_provider3.Declarations)
                };
            }
            // The oldest shape copies the payment amounts straight into EPSPaymentData instead of
            // going through EPSPaymentDataReader, and sets no payment or inactivity dates.
            if (_provider1 != null)
            {
                var epsData =  new EPSData
                {
                    PaymentData = new EPSPaymentData
                    {
                        Advance = _provider1.Advance,
                        CISDeductionsSuffered = _provider1.CISDeductionsSuffered,
                        NICCompensationOnASPP = _provider1.NICCompensationOnASPP,
                        NICCompensationOnOSPP = _provider1.NICCompensationOnOSPP,
                        NICCompensationOnSAP = _provider1.NICCompensationOnSAP,
                        NICCompensationOnSMP = _provider1.NICCompensationOnSMP,
                        NICsHoliday = _provider1.NICsHoliday,
                        OSPPRecovered = _provider1.OSPPRecovered,
                        ASPPRecovered = _provider1.ASPPRecovered,
                        SAPRecovered = _provider1.SAPRecovered,
                        SMPRecovered = _provider1.SMPRecovered,
                        SSPRecovered = _provider1.SSPRecovered
                    },
                    FinalSubmission = ReadFinalSubmission(_provider1.FinalSubmission),
                    Declarations = ReadDeclarations(_provider1.Declarations)
                };

                // NoPaymentForPeriod is read only when the same object also implements
                // IEPSDataProvider2; otherwise it keeps its default.
                var provider2 = _provider1 as IEPSDataProvider2;
                if (provider2 != null)
                {
                    epsData.NoPaymentForPeriod = provider2.NoPaymentForPeriod;
                }

                return epsData;
            }

            // Reached only when every provider field is null.
            return null;
        }

        /// <summary>
        /// Returns Invalid for a null record or when no test matches; the if order is the
        /// precedence, so an end-of-year submission wins over everything and a present employment
        /// allowance wins over levy and adjustments.
        /// </summary>
        public OutgoingFormSubType GetFormSubType(EPSData epsData)
        {
            if (epsData != null)
            {
                // All flags are worked out up front; IsAdjustment and HasNoPayFuture are only read
                // once the earlier tests have failed.
                var isFinalSubmission = IsEndOfYear(epsData);
                var hasEmploymentAllowance = HasEmploymentAllowance(epsData);
                var hasApprenticeshipLevy = HasApprenticeshipLevy(epsData);
                var hasNoPaymentDue = HasNoPaymentDue(epsData);
                var isAdjustment = IsAdjustment(epsData);
                var hasNoPaymentFuture = HasNoPayFuture(epsData);

                if (isFinalSubmission)
                {
                    return OutgoingFormSubType.EPSEndOfYear;
                }
                if (hasEmploymentAllowance)
                {
                    return OutgoingFormSubType.EPSEmploymentAllowance;
                }
                // Any levy record without adjustments returns here, so the next test can only
                // match when levy and adjustment are both true.
                if (hasApprenticeshipLevy && !isAdjustment)
                {
                    return OutgoingFormSubType.EPSApprenticeshipLevyOnly;
                }
                // Example: levy present, payment amounts present and NoPaymentForPeriod true gives
                // EPSApprenticeshipLevyNoPaymentFormDue.
                if (hasApprenticeshipLevy && hasNoPaymentDue)
                {
                    return OutgoingFormSubType.EPSApprenticeshipLevyNoPaymentFormDue;
                }
                // Levy with adjustment and no-payment has already returned, so this matches only
                // records without levy.
                if (isAdjustment && hasNoPaymentDue)
                {
                    return OutgoingFormSubType.EPSAdjustmentsNoPaymentDue;
                }
                // At this point levy implies adjustment is true and no-payment is false.
                if (hasApprenticeshipLevy)
                {
                    return OutgoingFormSubType.EPSApprenticeshipLevy;
                }
                if (isAdjustment)
                {
                    return OutgoingFormSubType.EPSAdjustments;
                }
                // Reached with no levy and no adjustment; a plain no-payment flag maps to the
                // basic EPS subtype.
                if (hasNoPaymentDue)
                {
                    return OutgoingFormSubType.EPS;
                }
                // Tested last, so an inactivity start date only decides the subtype when none of
                // the other flags is set.
                if (hasNoPaymentFuture)
                {
                    return OutgoingFormSubType.EPSNoPaymentForFuture;
                }
            }
            return OutgoingFormSubType.Invalid;
        }

        /// <summary>
        /// Five overloads differing only in the payment interface type; the compiler picks one from
        /// the provider property's static type, and each wraps it in a new EPSPaymentDataReader.
        /// </summary>
        private EPSPaymentData ReadPayments(IEPSPaymentDataProvider1 paymentDataProvider)
        {
            return new EPSPaymentDataReader(paymentDataProvider).ReadData();
        }

        private EPSPaymentData ReadPayments(IEPSPaymentDataProvider2 paymentDataProvider)
        {
            return new EPSPaymentDataReader(paymentDataProvider).ReadData();
        }

        private EPSPaymentData ReadPayments(IEPSPaymentDataProvider2a paymentDataProvider)
        {
            return new EPSPaymentDataReader(paymentDataProvider).ReadData();
        }

        private EPSPaymentData ReadPayments(IEPSPaymentDataProvider3 paymentDataProvider)
        {
            return new EPSPaymentDataReader(paymentDataProvider).ReadData();
        }

        private EPSPaymentData ReadPayments(IEPSPaymentDataProvider4 paymentDataProvider)
        {
            return new EPSPaymentDataReader(paymentDataProvider).ReadData();
        }

        /// <summary>
        /// Three final-submission overloads, chosen like ReadPayments by the static interface type
        /// of the provider property.
        /// </summary>
        private RTIFinalSubmission ReadFinalSubmission(IRTIFinalSubmissionDataProvider3 finalSubmissionDataProvider)
        {
            return new RTIFinalSubmissionDataReader(finalSubmissionDataProvider).ReadData();
        }

        private RTIFinalSubmission ReadFinalSubmission(IRTIFinalSubmissionDataProvider2 finalSubmissionDataProvider)
        {
            return new RTIFinalSubmissionDataReader(finalSubmissionDataProvider).ReadData();
        }

        private RTIDeclarations ReadDeclarations(IRTIDeclarationsDataProvider1 declarationsDataProvider)
        {
            return new RTIDeclarationsDataReader(declarationsDataProvider).ReadData();
        }

        private RTIFinalSubmission ReadFinalSubmission(IRTIFinalSubmissionDataProvider1 finalSubmissionDataProvider)
        {
            return new RTIFinalSubmissionDataReader(finalSubmissionDataProvider).ReadData();
        }

        /// <summary>
        /// A null account provider yields null AccountData; only BuildingSocRef goes through
        /// SetEmptyToNull, the other three values are copied as given.
        /// </summary>
        private EPSAccountData ReadAccountData(IEPSAccountProvider1 accountProvider)
        {
            if (accountProvider != null)
            {
                return new EPSAccountData
                {
                    AccountNumber = accountProvider.AccountNumber,
                    AccountHoldersName = accountProvider.AccountHoldersName,
                    BuildingSocRef = SetEmptyToNull(accountProvider.BuildingSocRef),
                    SortCode = accountProvider.SortCode
                };
            }
            return null;
        }

        /// <summary>
        /// Aid is cast to decimal and the sector values are copied unchanged; a null provider gives
        /// null.
        /// </summary>
        private EPSDeMinimisStateAidData ReadDeMinimisStateAidData(IEPSDeMinimisStateAidDataProvider1 deMinimisStateAidDataProvider1)
        {
            if (deMinimisStateAidDataProvider1 != null)
            {
                return new EPSDeMinimisStateAidData
                {
                    Agri = deMinimisStateAidDataProvider1.Agri,
                    Aid = (decimal)deMinimisStateAidDataProvider1.Aid,
                    FisheriesAqua = deMinimisStateAidDataProvider1.FisheriesAqua,
                    NA = deMinimisStateAidDataProvider1.NA,
                    Indust = deMinimisStateAidDataProvider1.Indust,
                    RoadTrans = deMinimisStateAidDataProvider1.RoadTrans
                };
            }
            return null;
        }

        /// <summary>
        /// Any non-null indicator yields an object even when On is false, and GetFormSubType treats
        /// any non-null EmploymentAllowance as present.
        /// </summary>
        private EPSEmployerAllowanceData ReadEmployerAllowance(IEPSEmployerAllowanceIndicator1 allowanceIndicator)
        {
            if (allowanceIndicator != null)
            {
                return new EPSEmployerAllowanceData
                {
                    On = allowanceIndicator.On
                };
            }
            return null;
        }

        /// <summary>
        /// Maps the App-prefixed provider names onto the shorter EPSApprenticeshipLevyData names;
        /// as with the allowance, a non-null provider alone makes HasApprenticeshipLevy true.
        /// </summary>
        private static EPSApprenticeshipLevyData ReadApprenticeshipLevyData(IEPSApprenticeshipLevyDataProvider1 apprenticeshipLevyProvider)
        {
            if (apprenticeshipLevyProvider != null)
            {
                return new EPSApprenticeshipLevyData
                {
                    LevyDueYTD = apprenticeshipLevyProvider.AppLevyDueYTD,
                    TaxMonth = apprenticeshipLevyProvider.AppLevyTaxMonth,
                    AnnualAllce = apprenticeshipLevyProvider.AppLevyAnnualAllowance
                };
            }
            return null;
        }

        /// <summary>
        /// True whenever PeriodOfInactivityFrom differs from default(DateTime), the same value as
        /// DateTime.MinValue.
        /// </summary>
        private static bool HasNoPayFuture(EPSData epsData)
        {
            return epsData.PeriodOfInactivityFrom != default(System.DateTime);
        }

        private static bool HasNoPaymentDue(EPSData epsData)
        {
            return epsData.NoPaymentForPeriod;
        }

        /// <summary>
        /// HasPaymentData also checks for null PaymentData, so this is true exactly when
        /// HasPaymentData is.
        /// </summary>
        private static bool IsAdjustment(EPSData epsData)
        {
            return epsData.PaymentData != null && HasPaymentData(epsData);
        }

        private static bool HasEmploymentAllowance(EPSData epsData)
        {
            return epsData.EmploymentAllowance != null;
        }

        /// <summary>
        /// Either flag on the final submission counts; a final submission with both flags false is
        /// not end of year.
        /// </summary>
        private static bool IsEndOfYear(EPSData epsData)
        {
            return epsData.FinalSubmission != null && (epsData.FinalSubmission.FinalSubmissionForYear || epsData.FinalSubmission.FinalSubmissionSchemeCeased);
        }

        private static bool HasApprenticeshipLevy(EPSData epsData)
        {
            return epsData.ApprenticeshipLevyData != null;
        }

        /// <summary>
        /// The amount is rounded with ToNearestPenny before the sign test, so the result depends on
        /// the rounded amount, not the raw double.
        /// </summary>
        private static bool IsPositive(double value)
        {
            return MonetaryCalculator.IsPositive(MonetaryCalculator.ToNearestPenny(value));
        }

        /// <summary>
        /// Null record or null PaymentData gives false.
        /// </summary>
        private static bool HasPaymentData(EPSData epsData)
        {
            if (epsData == null)
            {
                return false;
            }
            var paymentData = epsData.PaymentData;
            if (paymentData == null)
            {
                return false;
            }
            // A tax month from 1 to 12 counts as payment data on its own: TaxMonth 3 with every
            // amount zero is true, while 0 or 13 falls through to the amount checks.
            if ( paymentData.TaxMonth > 0 && paymentData.TaxMonth <= 12)
                return true;
            // Short-circuit OR: the first amount that is positive after rounding makes the result
            // true; all zero or negative gives false.
            return (IsPositive(paymentData.Advance) ||
                    IsPositive(paymentData.SSPRecovered) ||
                    IsPositive(paymentData.SMPRecovered) ||
                    IsPositive(paymentData.OSPPRecovered) ||
                    IsPositive(paymentData.SPPRecovered) ||
                    IsPositive(paymentData.SAPRecovered) ||
                    IsPositive(paymentData.ASPPRecovered) ||
                    IsPositive(paymentData.ShPPRecovered) ||
                    IsPositive(paymentData.SPBPRecovered) ||
                    IsPositive(paymentData.NICCompensationOnSMP) ||
                    IsPositive(paymentData.NICCompensationOnOSPP) ||
                    IsPositive(paymentData.NICCompensationOnSPP) ||
                    IsPositive(paymentData.NICCompensationOnSAP) ||
                    IsPositive(paymentData.NICCompensationOnASPP) ||
                    IsPositive(paymentData.NICCompensationOnShPP) ||
                    IsPositive(paymentData.NICCompensationOnSPBP) ||
                    IsPositive(paymentData.CISDeductionsSuffered) ||
                    IsPositive(paymentData.NICsHoliday));
        }
    }
}
