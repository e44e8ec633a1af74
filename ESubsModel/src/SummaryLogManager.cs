using System;
using System.Collections.Generic;
using System.IO;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Keeps, per employment and tax year, the year-to-date figures reported so far by FPS and
    /// EYU submissions, so that later submissions can be turned into corrections. The summaries
    /// are read when LogFilePath is set and written back after each update.
    /// </summary>
    public class SummaryLogManager : ISummaryLogManager
    {
        private readonly ISubmissionClientData _clientData;
        private readonly IXmlFileHandler _fileHandler;
        private string _logFilePath;
        private FPSSummaryLog _logData = new FPSSummaryLog();

        public SummaryLogManager() : this(null)
        {
        }

        /// <summary>
        /// The client data gives the tax year of the updates and, as for the other logs, whether
        /// the file is kept in plain text (test submissions) or scrambled.
        /// </summary>
        public SummaryLogManager(ISubmissionClientData clientData)
        {
            _clientData = clientData;
            _fileHandler = XmlFileHandler.Create(clientData != null && clientData.TestSubmission);
        }

        /// <summary>
        /// Setting the path replaces the summaries in memory with the file's; a missing or unreadable
        /// file gives an empty log.
        /// </summary>
        public string LogFilePath
        {
            get { return _logFilePath; }
            set
            {
                _logFilePath = value;
                _logData = Read(value) ?? new FPSSummaryLog();
            }
        }

        /// <summary>
        /// Returns null when nothing was reported for the employment in the tax year of
        /// pertainsToDate.
        /// </summary>
        public FPSEmploymentData GetFPSSummary(int employeeReference, string payrollId, DateTime pertainsToDate)
        {
            var summary = Find(employeeReference, payrollId, TaxYear(pertainsToDate));
            return summary == null ? null : summary.ToEmploymentData();
        }

        /// <summary>
        /// Year-to-date figures and NIC rows replace the stored ones; trivial commutation and
        /// flexible drawdown payments, which an FPS reports for its period, are added to them.
        /// </summary>
        public void AddOrUpdateFPSSummary(FPSData data)
        {
            var taxYear = TaxYear(PertainsToDate);
            foreach (var employee in data.Employees)
            {
                foreach (var employment in employee.Employments)
                {
                    var summary = FindOrAdd(employee.EmployeeReference, employment.PayrollID, taxYear);
                    summary.TotalTaxablePayTD = employment.TotalTaxablePayTD;
                    summary.TotalTaxPaidTD = employment.TotalTaxPaidTD;
                    summary.StudentLoansTD = employment.StudentLoansTD;
                    summary.SSPPaidTD = employment.SSPPaidTD;
                    summary.SMPPaidTD = employment.SMPPaidTD;
                    summary.SAPPaidTD = employment.SAPPaidTD;
                    summary.OSPPPaidTD = employment.OSPPPaidTD;
                    summary.ASPPPaidTD = employment.ASPPPaidTD;
                    summary.DRincome = employment.DRincome;
                    summary.NICData = new List<NicData>(employment.NICData ?? new List<NicData>());
                    summary.AddPayments(employment.TrivialCommutationPaymentData, employment.FlexibleDrawdownData);
                }
            }

            Save();
        }

        /// <summary>
        /// The EYU data holds corrections (differences from the summary), so every figure is added
        /// to the stored one.
        /// </summary>
        public void AddOrUpdateFPSSummary(EYUData data)
        {
            var taxYear = TaxYear(PertainsToDate);
            foreach (var employee in data.Employees)
            {
                foreach (var employment in employee.Employments)
                {
                    var summary = FindOrAdd(employee.EmployeeReference, employment.PayrollID, taxYear);
                    summary.TotalTaxablePayTD += employment.TaxablePay;
                    summary.TotalTaxPaidTD += employment.Tax;
                    summary.StudentLoansTD += employment.StudentLoanRecovered;
                    summary.SSPPaidTD += employment.SSP;
                    summary.SMPPaidTD += employment.SMP;
                    summary.SAPPaidTD += employment.SAP;
                    summary.OSPPPaidTD += employment.OSPP;
                    summary.ASPPPaidTD += employment.ASPP;
                    summary.DRincome += employment.DRincome;
                    summary.AddNicData(employment.NICData);
                    summary.AddPayments(employment.TrivialCommutationPaymentData, employment.FlexibleDrawdownData);
                }
            }

            Save();
        }

        private DateTime PertainsToDate
        {
            get { return _clientData != null ? _clientData.PertainsToDate : DateCalculator.Today; }
        }

        private static int TaxYear(DateTime date)
        {
            return DateCalculator.YearEndDateForDate(date).Year;
        }

        private FPSSummary Find(int employeeReference, string payrollId, int taxYear)
        {
            return _logData.Entries.Find(e => e.EmployeeReference == employeeReference && e.PayrollID == payrollId && e.TaxYear == taxYear);
        }

        private FPSSummary FindOrAdd(int employeeReference, string payrollId, int taxYear)
        {
            var summary = Find(employeeReference, payrollId, taxYear);
            if (summary == null)
            {
                summary = new FPSSummary { EmployeeReference = employeeReference, PayrollID = payrollId, TaxYear = taxYear };
                _logData.Entries.Add(summary);
            }

            return summary;
        }

        private FPSSummaryLog Read(string filePath)
        {
            try
            {
                if (_fileHandler.Exists(filePath))
                {
                    return _fileHandler.Read<FPSSummaryLog>(filePath);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to read the FPS summary log " + filePath);
            }

            return null;
        }

        private void Save()
        {
            if (string.IsNullOrEmpty(LogFilePath) || !_fileHandler.Write(_logData, LogFilePath))
            {
                Logger.Log(LogEntryType.Error, "Failed to write the FPS summary log " + LogFilePath);
            }
        }
    }

    /// <summary>
    /// The file kept by SummaryLogManager.
    /// </summary>
    public class FPSSummaryLog
    {
        public FPSSummaryLog()
        {
            Entries = new List<FPSSummary>();
        }

        public List<FPSSummary> Entries { get; set; }
    }

    /// <summary>
    /// The figures reported for one employment in one tax year.
    /// </summary>
    public class FPSSummary
    {
        public int EmployeeReference { get; set; }
        public string PayrollID { get; set; }
        public int TaxYear { get; set; }
        public double TotalTaxablePayTD { get; set; }
        public double TotalTaxPaidTD { get; set; }
        public double StudentLoansTD { get; set; }
        public double SSPPaidTD { get; set; }
        public double SMPPaidTD { get; set; }
        public double SAPPaidTD { get; set; }
        public double OSPPPaidTD { get; set; }
        public double ASPPPaidTD { get; set; }
        public double DRincome { get; set; }
        public List<NicData> NICData { get; set; } = new List<NicData>();
        public List<FPSTrivialCommutationPaymentData> TrivialCommutationPaymentData { get; set; } = new List<FPSTrivialCommutationPaymentData>();
        public FPSFlexibleDrawdownData FlexibleDrawdownData { get; set; }

        public FPSEmploymentData ToEmploymentData()
        {
            return new FPSEmploymentData
            {
                PayrollID = PayrollID,
                TotalTaxablePayTD = TotalTaxablePayTD,
                TotalTaxPaidTD = TotalTaxPaidTD,
                StudentLoansTD = StudentLoansTD,
                SSPPaidTD = SSPPaidTD,
                SMPPaidTD = SMPPaidTD,
                SAPPaidTD = SAPPaidTD,
                OSPPPaidTD = OSPPPaidTD,
                ASPPPaidTD = ASPPPaidTD,
                DRincome = DRincome,
                NICData = NICData,
                TrivialCommutationPaymentData = TrivialCommutationPaymentData,
                FlexibleDrawdownData = FlexibleDrawdownData
            };
        }

        /// <summary>
        /// NIC rows are matched by table letter; a letter not yet stored is added.
        /// </summary>
        public void AddNicData(List<NicData> nicData)
        {
            foreach (var row in nicData ?? new List<NicData>())
            {
                var stored = NICData.Find(n => n.TableLetter == row.TableLetter);
                if (stored == null)
                {
                    NICData.Add(row);
                    continue;
                }

                stored.GrossEarningsForNICsYTD += row.GrossEarningsForNICsYTD;
                stored.EarningsAtLEL += row.EarningsAtLEL;
                stored.EarningsLELToPT += row.EarningsLELToPT;
                stored.EarningsPTToUAP += row.EarningsPTToUAP;
                stored.EarningsUAPToUEL += row.EarningsUAPToUEL;
                stored.EarningsPTToUEL += row.EarningsPTToUEL;
                stored.EmpeeContribnsYTD += row.EmpeeContribnsYTD;
                stored.TotalEmpNICYTD += row.TotalEmpNICYTD;
            }
        }

        /// <summary>
        /// Trivial commutation payments are added by type. A flexible drawdown payment of the same
        /// types is added to the stored one; one of other types replaces it.
        /// </summary>
        public void AddPayments(List<FPSTrivialCommutationPaymentData> payments, FPSFlexibleDrawdownData drawdown)
        {
            foreach (var payment in payments ?? new List<FPSTrivialCommutationPaymentData>())
            {
                var stored = TrivialCommutationPaymentData.Find(p => p.PaymentType == payment.PaymentType);
                if (stored == null)
                {
                    TrivialCommutationPaymentData.Add(new FPSTrivialCommutationPaymentData { PaymentType = payment.PaymentType, Value = payment.Value });
                }
                else
                {
                    stored.Value += payment.Value;
                }
            }

            if (drawdown == null)
            {
                return;
            }

            if (FlexibleDrawdownData == null
                || FlexibleDrawdownData.FlexiblyAccessingPensionRights != drawdown.FlexiblyAccessingPensionRights
                || FlexibleDrawdownData.PensionDeathBenefit != drawdown.PensionDeathBenefit
                || FlexibleDrawdownData.SeriousIllHealthLumpSum != drawdown.SeriousIllHealthLumpSum)
            {
                FlexibleDrawdownData = new FPSFlexibleDrawdownData
                {
                    FlexiblyAccessingPensionRights = drawdown.FlexiblyAccessingPensionRights,
                    PensionDeathBenefit = drawdown.PensionDeathBenefit,
                    SeriousIllHealthLumpSum = drawdown.SeriousIllHealthLumpSum
                };
            }

            FlexibleDrawdownData.TaxablePayment += drawdown.TaxablePayment;
            FlexibleDrawdownData.NonTaxablePayment += drawdown.NonTaxablePayment;
        }
    }
}
