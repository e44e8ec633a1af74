using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;
using Xunit;

namespace Tests.ESubsViewModel
{
    /// <summary>Choosing the late reason of an FPS paid late.</summary>
    public class FPSLateReasonViewModelTests
    {
        private class LateReasons : IFPSLateReasonManager
        {
            public List<FPSLateReason> ActiveLateReasons { get; } = new List<FPSLateReason>
            {
                new FPSLateReason(0, "No late reason"),
                new FPSLateReason(5, "E - Micro employer"),
                new FPSLateReason(7, "G - Reasonable excuse")
            };

            public bool QualifiesForOnOrBeforeRelaxation { get; set; }
            public bool FPSLatePaymentDetected { get { return true; } }
            public int FPSLatePaymentEmployeeCount { get { return 3; } }
            public int? Applied { get; private set; }

            public void Initialise(List<FPSEmployeeData> employees, int taxYear) { }

            public void ApplyLateReason(int lateReason) { Applied = lateReason; }
        }

        [Fact]
        public void TheChosenReasonIsAppliedByItsIdAndNoReasonCannotBe()
        {
            var manager = new LateReasons();
            var viewModel = new FPSLateReasonViewModel(manager);
            Assert.Equal(new[] { "No late reason", "E - Micro employer", "G - Reasonable excuse" }, viewModel.LateReasons);
            Assert.Contains("for 3 of your employees", viewModel.LateReasonIntroductionText);
            Assert.False(viewModel.ApplyCommand.CanExecute(null));

            viewModel.SelectedLateReasonIndex = 2;
            Assert.True(viewModel.ApplyCommand.CanExecute(null));
            viewModel.ApplyCommand.Execute(null);

            Assert.Equal(7, manager.Applied);
            Assert.StartsWith("This will differ from employer to employer", viewModel.SelectedLateReasonHelpText);
        }

        [Fact]
        public void MicroEmployerHelpFollowsTheOnOrBeforeRelaxation()
        {
            var relaxed = new FPSLateReasonViewModel(new LateReasons { QualifiesForOnOrBeforeRelaxation = true });
            var notRelaxed = new FPSLateReasonViewModel(new LateReasons());

            relaxed.SelectedLateReasonIndex = 1;
            notRelaxed.SelectedLateReasonIndex = 1;

            Assert.StartsWith("You have chosen reason E Micro Employer", relaxed.SelectedLateReasonHelpText);
            Assert.StartsWith("If you qualify for the", notRelaxed.SelectedLateReasonHelpText);
        }
    }
}
