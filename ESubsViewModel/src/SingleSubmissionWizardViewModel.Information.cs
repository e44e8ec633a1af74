using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	public abstract partial class SingleSubmissionWizardViewModel
	{
		/// <summary>
		/// Hands the build result to the information page registered for the page given, when the
		/// result is of that page's form (TArgs); other pages and results are passed over.
		/// </summary>
		private void SetInformationViewModelData<TArgs, TViewModel>(BuildFormCompleteArgs e, WizardPage page)
			where TArgs : BuildFormCompleteArgs
			where TViewModel : InformationViewModel<TArgs>
		{
			var viewModel = GetViewModel(page) as TViewModel;
			if (e is TArgs && viewModel != null)
				viewModel.SetData(e);
		}
	}
}
