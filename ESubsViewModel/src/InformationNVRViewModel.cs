/*
 * Fills the NVR information page. The employee list from the build-form arguments goes into an
 * observable collection for binding, and the count is recorded; the base class sets the company
 * and tax details.
 */
using ESubs.Model.Interfaces;
using System.Collections.ObjectModel;

namespace ESubs.ViewModel
{
    public class InformationNVRViewModel : InformationViewModel<NVRBuildFormCompleteArgs>
    {
        #region Properties

        public ObservableCollection<EmployeeData> EmployeeData { get; private set; }
        public int EmployeeCount { get; private set; }

        #endregion

        #region Implementation

        protected override void SetDerivedData(NVRBuildFormCompleteArgs args)
        {
            EmployeeData = new ObservableCollection<EmployeeData>(args.Employees);
            EmployeeCount = args.Employees.Count;
        }

        #endregion
    }
}
