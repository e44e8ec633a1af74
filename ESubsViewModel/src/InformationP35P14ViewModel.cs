/*
 * Shows the summary of a built P35/P14 form: SetDerivedData copies the amount now payable, a
 * bindable collection of the employees and their count from the build-complete arguments.
 */
using System.Collections.ObjectModel;
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	public class InformationP35P14ViewModel : InformationViewModel<P35P14BuildFormCompleteArgs>
	{
		public double AmountPayable { get; set; }

		public ObservableCollection<EmployeeData> EmployeeData { get; private set; }

		public int EmployeeCount { get; private set; }

		#region InformationViewModel

		protected override void SetDerivedData(P35P14BuildFormCompleteArgs args)
		{
			AmountPayable = args.AmountNowPayable;
			EmployeeData = new ObservableCollection<EmployeeData>(args.Employees);
			EmployeeCount = args.Employees.Count;
		}
		#endregion
	}
}
