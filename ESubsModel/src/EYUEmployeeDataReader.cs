/*
 * Builds one EYUEmployeeData record per employee from whichever of seven provider interface
 * versions the constructor received, and raises a GatherDataProgress event for each employee.
 * GetIterator, GetEmployeeData, ReadDataItem and ReadDerivedData override EmployeeDataReader, and
 * each one tests the provider fields from 7 down to 1 and uses the first that is set.
 * ReadDerivedData fills the passport and partner fields and hands the employment list to
 * EYUEmploymentDataReader. It then adds each employment's PAYE and NIC liabilities to the
 * employee's totals.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmployeeDataReader : EmployeeDataReader<EYUEmployeeData>
    {
        /// <summary>
        /// Raised once at the start of every ReadDerivedData call, before any field is read, with a
        /// message such as "Building data for employee 3 of 10".
        /// </summary>
        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;
        /// <summary>
        /// Each constructor sets exactly one of these seven fields and leaves the rest null. Every
        /// method below picks its branch by testing them in the same order, _provider7 first and
        /// _provider1 last, so all of them read from the same provider.
        /// </summary>
        private readonly IEYUEmployeeDataProvider7 _provider7;
        private readonly IEYUEmployeeDataProvider6 _provider6;
        private readonly IEYUEmployeeDataProvider5 _provider5;
        private readonly IEYUEmployeeDataProvider4 _provider4;
        private readonly IEYUEmployeeDataProvider3 _provider3;
        private readonly IEYUEmployeeDataProvider2 _provider2;
        private readonly IEYUEmployeeDataProvider1 _provider1;
        /// <summary>
        /// Gives the 1-based position shown in the progress message. It goes up by one at the end
        /// of every ReadDerivedData call and is never reset, so it counts calls over the whole life
        /// of this instance.
        /// </summary>
        private int _index = 1;
        private const string ProgressMessage = "Building data for employee {0} of {1}";

        /// <summary>
        /// Read once at construction from the provider's EmployeeCount collection. It supplies the
        /// "of {1}" total in every progress message, even if that collection changes later.
        /// </summary>
        private int EmployeeCount { get; set; }

        /// <summary>
        /// The provider is dereferenced here to read the count, so it must not be null. The same
        /// holds for each constructor below.
        /// </summary>
        public EYUEmployeeDataReader(IEYUEmployeeDataProvider7 provider)
        {
            _provider7 = provider;
            EmployeeCount = _provider7.EmployeeCount.Count;
        }

        public EYUEmployeeDataReader(IEYUEmployeeDataProvider6 provider)
        {
            _provider6 = provider;
            EmployeeCount = _provider6.EmployeeCount.Count;
        }

        public EYUEmployeeDataReader(IEYUEmployeeDataProvider5 provider)
        {
            _provider5 = provider;
            EmployeeCount = _provider5.EmployeeCount.Count;
        }

        public EYUEmployeeDataReader(IEYUEmployeeDataProvider4 provider)
        {
            _provider4 = provider;
            EmployeeCount = _provider4.EmployeeCount.Count;
        }

        public EYUEmployeeDataReader(IEYUEmployeeDataProvider3 provider)
        {
            _provider3 = provider;
            EmployeeCount = _provider3.EmployeeCount.Count;
        }

        public EYUEmployeeDataReader(IEYUEmployeeDataProvider2 provider)
        {
            _provider2 = provider;
            EmployeeCount = _provider2.EmployeeCount.Count;
        }

        public EYUEmployeeDataReader(IEYUEmployeeDataProvider1 provider)
        {
            _provider1 = provider;
            EmployeeCount = _provider1.EmployeeCount.Count;
        }

        /// <summary>
        /// This reader supplies no configurable data, so callers always get null.
        /// </summary>
        public override IEmployeeConfigurableDataProvider1 ReadConfigurableData()
        {
            return null;
        }

        /// <summary>
        /// Returns the iterator of the one provider that is set, or null if none is.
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
        /// Also called by ReadDataItem below to get DateOfBirth, so it must follow the same
        /// provider order as GetIterator.
        /// </summary>
        protected override IEmployeeDataProvider1 GetEmployeeData()
        {
            if (_provider7 != null)
            {
                return _provider7.EmployeeData;
            }

            if (_provider6 != null)
            {
                return _provider6.EmployeeData;
            }

            if (_provider5 != null)
            {
                return _provider5.EmployeeData;
            }

            if (_provider4 != null)
            {
                return _provider4.EmployeeData;
            }

            if (_provider3 != null)
            {
                return _provider3.EmployeeData;
            }

            if (_provider2 != null)
            {
                return _provider2.EmployeeData;
            }

            if (_provider1 != null)
            {
                return _provider1.EmployeeData;
            }

            return null;
        }

        /// <summary>
        /// Fills the EYU-specific fields of data for the current employee. Example: with
        /// EmployeeCount 10 and _index 3, the event carries "Building data for employee 3 of 10",
        /// and _index is 4 on exit.
        /// </summary>
        protected override void ReadDerivedData(EYUEmployeeData data)
        {
            // Progress is reported before the provider is read, so a subscriber sees the message
            // even if reading this employee then throws.
            OnGatherDataProgress(new GatherDataProgressArgs { Message = string.Format(ProgressMessage, _index, EmployeeCount) });
            if (_provider7 != null)
            {
                data.PassportNumber = SetEmptyToNull(_provider7.PassportNumber);
                // PartnerSurname is copied as given, while the forenames and NINO go through
                // SetEmptyToNull. Every branch below splits them the same way.
                data.PartnerSurname = _provider7.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider7.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider7.PartnerNINO);
                // Employments must be assigned before CalculateLiability runs, because that method
                // loops over this list to build the totals.
                data.Employments = ReadEmployments(_provider7);
                CalculateLiability(data);
            }
            else if (_provider6 != null)
            {
                data.PassportNumber = SetEmptyToNull(_provider6.PassportNumber);
                data.PartnerSurname = _provider6.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider6.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider6.PartnerNINO);
                data.Employments = ReadEmployments(_provider6);
                CalculateLiability(data);
            }
            else if (_provider5 != null)
            {
                data.PassportNumber = SetEmptyToNull(_provider5.PassportNumber);
                data.PartnerSurname = _provider5.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider5.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider5.PartnerNINO);
                data.Employments = ReadEmployments(_provider5);
                CalculateLiability(data);
            }
            else if (_provider4 != null)
            {
                data.PassportNumber = SetEmptyToNull(_provider4.PassportNumber);
                data.PartnerSurname = _provider4.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider4.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider4.PartnerNINO);
                data.Employments = ReadEmployments(_provider4);
                CalculateLiability(data);
            }
            else if (_provider3 != null)
            {
                data.PassportNumber = SetEmptyToNull(_provider3.PassportNumber);
                data.PartnerSurname = _provider3.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider3.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider3.PartnerNINO);
                data.Employments = ReadEmployments(_provider3);
                CalculateLiability(data);
            }
            else if (_provider2 != null)
            {
                data.PassportNumber = SetEmptyToNull(_provider2.PassportNumber);
                data.PartnerSurname = _provider2.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider2.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider2.PartnerNINO);
                data.Employments = ReadEmployments(_provider2);
                CalculateLiability(data);
            }
            else if (_provider1 != null)
            {
                // This branch reads the same fields but makes no CalculateLiability call, so
                // PAYELiability and NICLiability keep whatever values data already held.
                data.PassportNumber = SetEmptyToNull(_provider1.PassportNumber);
                data.PartnerSurname = _provider1.PartnerSurname;
                data.PartnerForenames = SetEmptyToNull(_provider1.PartnerForenames);
                data.PartnerNINO = SetEmptyToNull(_provider1.PartnerNINO);
                data.Employments = ReadEmployments(_provider1);
            }
            // Incremented whichever branch ran, including when no provider is set.
            _index++;
        }

        /// <summary>
        /// Each overload picks the EYUEmploymentDataReader constructor for its version. Versions 2
        /// and 1 both read a property named EYUEmploymentData, so the constructor is chosen by that
        /// property's declared type on each interface.
        /// </summary>
        private List<EYUEmploymentData> ReadEmployments(IEYUEmployeeDataProvider7 provider)
        {
            var employmentDataReader = new EYUEmploymentDataReader(provider.EYUEmploymentData7);
            return employmentDataReader.ReadData();
        }

        private List<EYUEmploymentData> ReadEmployments(IEYUEmployeeDataProvider6 provider)
        {
            var employmentDataReader = new EYUEmploymentDataReader(provider.EYUEmploymentData6);
            return employmentDataReader.ReadData();
        }

        private List<EYUEmploymentData> ReadEmployments(IEYUEmployeeDataProvider5 provider)
        {
            var employmentDataReader = new EYUEmploymentDataReader(provider.EYUEmploymentData5);
            return employmentDataReader.ReadData();
        }

        private List<EYUEmploymentData> ReadEmployments(IEYUEmployeeDataProvider4 provider)
        {
            var employmentDataReader = new EYUEmploymentDataReader(provider.EYUEmploymentData4);
            return employmentDataReader.ReadData();
        }

        private List<EYUEmploymentData> ReadEmployments(IEYUEmployeeDataProvider3 provider)
        {
            var employmentDataReader = new EYUEmploymentDataReader(provider.EYUEmploymentData3);
            return employmentDataReader.ReadData();
        }

        private List<EYUEmploymentData> ReadEmployments(IEYUEmployeeDataProvider2 provider)
        {
            var employmentDataReader = new EYUEmploymentDataReader(provider.EYUEmploymentData);
            return employmentDataReader.ReadData();
        }

        private List<EYUEmploymentData> ReadEmployments(IEYUEmployeeDataProvider1 provider)
        {
            var employmentDataReader = new EYUEmploymentDataReader(provider.EYUEmploymentData);
            return employmentDataReader.ReadData();
        }

        /// <summary>
        /// The null-conditional call skips raising the event when nothing has subscribed.
        /// </summary>
        private void OnGatherDataProgress(GatherDataProgressArgs gatherDataProgressArgs)
        {
            GatherDataProgress?.Invoke(this, gatherDataProgressArgs);
        }

        /// <summary>
        /// Takes the record built by the base reader and overwrites DateOfBirth with the provider's
        /// value passed through FilterMinDateValue, the same filter these readers apply to
        /// LeaveDate and StartDate.
        /// </summary>
        protected override EYUEmployeeData ReadDataItem()
        {
            var data = base.ReadDataItem();
            data.DateOfBirth = FilterMinDateValue(GetEmployeeData().DateOfBirth);

            return (data);
        }

        /// <summary>
        /// Adds each employment's liabilities to the employee totals instead of assigning them, so
        /// any value the totals already held is kept. Example: employments with PAYE 125 and 75 and
        /// NIC 65 and 40 raise the totals by 200 and 105.
        /// </summary>
        private static void CalculateLiability(EYUEmployeeData data)
        {
            foreach (var employmentData in data.Employments)
            {
                data.PAYELiability += employmentData.PAYELiability;
                data.NICLiability += employmentData.NICLiability;
            }
        }
    }
}
