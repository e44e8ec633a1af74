/*
 * FPSDataReader builds one FPSData from a version 10 or version 9 host provider. It hands the
 * employees to FPSEmployeeDataReader and the final submission and declarations to their own
 * readers. It relays the employee reader's progress events to its own listeners, subscribing only
 * while the employees are read. FPSEmployeeDataReader supplies its base reader with the iterator
 * and common employee data of whichever provider it was built with. Its ReadDerivedData adds the
 * FPS-only fields, the employments and the summed liabilities for each employee.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Reads the full payment submission data from the host: the employees with their employments,
    /// the final submission flags and the declarations.
    /// </summary>
    public class FPSDataReader : DataReader<FPSData>
    {
        /// <summary>
        /// The constructor creates this reader from the provider's employee data, so every ReadData
        /// call reuses it.
        /// </summary>
        private readonly FPSEmployeeDataReader _dataReader;
        private readonly IRTIFinalSubmissionDataProvider3 _finalSubmission;
        private readonly IRTIDeclarationsDataProvider1 _declarations;

        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;

        /// <summary>
        /// The two constructors differ only in which employee provider they pass on; the final
        /// submission and declaration providers have the same types in both versions.
        /// </summary>
        public FPSDataReader(IFPSDataProvider10 provider)
        {
            _dataReader = new FPSEmployeeDataReader(provider.FPSEmployeeData10);
            _finalSubmission = provider.FinalSubmission;
            _declarations = provider.Declarations;
        }

        public FPSDataReader(IFPSDataProvider9 provider)
        {
            _dataReader = new FPSEmployeeDataReader(provider.FPSEmployeeData9);
            _finalSubmission = provider.FinalSubmission;
            _declarations = provider.Declarations;
        }

        /// <summary>
        /// The final submission is always set, with both flags off when the host gives none.
        /// </summary>
        public override FPSData ReadData()
        {
            // Initialisers run in order, so all employee progress events are raised before the
            // final submission and declarations are read.
            return new FPSData
            {
                Employees = ReadEmployeeData(),
                FinalSubmission = _finalSubmission != null ? new RTIFinalSubmissionDataReader(_finalSubmission).ReadData() : new RTIFinalSubmission(),
                Declarations = new RTIDeclarationsDataReader(_declarations).ReadData()
            };
        }

        private List<FPSEmployeeData> ReadEmployeeData()
        {
            // The relay is attached only for this read and removed afterwards, so repeated reads
            // don't stack handlers and raise each message twice.
            _dataReader.GatherDataProgress += OnGatherDataProgress;
            var employeeData = _dataReader.ReadData();
            _dataReader.GatherDataProgress -= OnGatherDataProgress;
            return employeeData;
        }

        private void OnGatherDataProgress(object sender, GatherDataProgressArgs gatherDataProgressArgs)
        {
            // The original sender, the employee reader, is passed on unchanged; with no listeners
            // nothing is raised.
            GatherDataProgress?.Invoke(sender, gatherDataProgressArgs);
        }
    }

    /// <summary>
    /// Reads one FPS employee per iterator step from a version 10 provider (whose employments are
    /// version 9) or a version 9 provider (version 8 employments). The employee's liabilities are
    /// the totals of its employments'.
    /// </summary>
    public class FPSEmployeeDataReader : EmployeeDataReader<FPSEmployeeData>
    {
        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;
        /// <summary>
        /// Only one of the two providers is set, by whichever constructor ran; each override checks
        /// _provider10 first to choose between them.
        /// </summary>
        private readonly IFPSEmployeeDataProvider10 _provider10;
        private readonly IFPSEmployeeDataProvider9 _provider9;
        /// <summary>
        /// For example, the third employee of ten gives "Building data for employee 3 of 10".
        /// </summary>
        private const string ProgressMessage = "Building data for employee {0} of {1}";
        /// <summary>
        /// The count starts at 1 so messages show positions from 1; it is advanced at the end of
        /// ReadDerivedData.
        /// </summary>
        private int _index = 1;
        private readonly int _employeeCount;

        public FPSEmployeeDataReader(IFPSEmployeeDataProvider10 provider)
        {
            _provider10 = provider;
            // The employee count is read once here and used as the total in every progress
            // message.
            _employeeCount = provider.EmployeeCount.Count;
        }

        public FPSEmployeeDataReader(IFPSEmployeeDataProvider9 provider)
        {
            _provider9 = provider;
            _employeeCount = provider.EmployeeCount.Count;
        }

        public override IEmployeeConfigurableDataProvider1 ReadConfigurableData()
        {
            return null;
        }

        protected override IIterator1 GetIterator()
        {
            return _provider10 != null ? _provider10.Iterator : _provider9.Iterator;
        }

        protected override IEmployeeDataProvider1 GetEmployeeData()
        {
            return _provider10 != null ? _provider10.EmployeeData : _provider9.EmployeeData;
        }

        protected override void ReadDerivedData(FPSEmployeeData data)
        {
            // The message is raised before this employee's fields are read, so it reports the
            // employee now being built.
            GatherDataProgress?.Invoke(this, new GatherDataProgressArgs { Message = string.Format(ProgressMessage, _index, _employeeCount) });
            if (_provider10 != null)
            {
                // Empty passport, partner forename and partner NINO values become null, while
                // PartnerSurname is copied as it is.
                data.PassportNumber = SetEmptyToNull(_provider10.PassportNumber);
                data.PartnerSurname = _provider10.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider10.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider10.PartnerNINO);
                // A version 10 employee provider gives version 9 employments; the version 9 branch
                // below gives version 8.
                data.Employments = new FPSEmploymentDataReader(_provider10.FPSEmploymentData9).ReadData();
            }
            else
            {
                data.PassportNumber = SetEmptyToNull(_provider9.PassportNumber);
                data.PartnerSurname = _provider9.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider9.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider9.PartnerNINO);
                data.Employments = new FPSEmploymentDataReader(_provider9.FPSEmploymentData8).ReadData();
            }

            // Each employment's figures are added to the employee's own. For example, employments
            // with PAYE liabilities of 100 and 50 add 150 to the employee's PAYE liability.
            foreach (var employment in data.Employments)
            {
                data.PAYELiability += employment.PAYELiability;
                data.NICLiability += employment.NICLiability;
                data.NonSubmittedData.Class1ANICLiability += employment.NonSubmittedData.Class1ANICLiability;
            }

            _index++;
        }
    }
}
