using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// The window of the batch submission: the wizard's window over the batch wizard.
    /// </summary>
    public class BatchWizard : Wizard
    {
        public BatchWizard(BatchWizardViewModel viewModel) : base(viewModel)
        {
        }
    }
}
