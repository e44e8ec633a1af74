/*
 * Builds a late reason manager over three employees whose payments are dated a week before today,
 * then drives the view model's reason list, selection and apply command. The tests check the
 * reasons offered, that the blank entry cannot be applied, that a chosen reason is written to
 * every employee by its id, and which micro employer help text appears for tax year 2016.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESubs.Model;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;
using Xunit;

namespace Tests.ESubsViewModel
{
    /// <summary>Choosing the late reason of an FPS paid late, over the engine's late reason manager.</summary>
    public class FPSLateReasonViewModelTests
    {
        /// <summary>
        /// Manager appends to this list, so a second call on one instance would give six employees;
        /// the second manager in the micro employer test is built on a new test instance for this
        /// reason.
        /// </summary>
        private readonly List<FPSEmployeeData> _employees = new List<FPSEmployeeData>();

        /// <summary>Three employees paid before today, the first with the given late reason.</summary>
        private FPSLateReasonManager Manager(int taxYear, int firstLateReason)
        {
            for (var i = 0; i < 3; i++)
            {
                var employee = new FPSEmployeeData();
                // Being dated seven days back makes every payment late; only the first employment
                // carries the given reason, and the rest get 0.
                employee.Employments.Add(new FPSEmploymentData { PaymentDate = DateTime.Today.AddDays(-7), LateReason = i == 0 ? firstLateReason : 0 });
                _employees.Add(employee);
            }
            var manager = new FPSLateReasonManager();
            manager.Initialise(_employees, taxYear);
            return manager;
        }

        [Fact]
        public void TheChosenReasonIsAppliedByItsIdAndTheBlankReasonCannotBe()
        {
            var viewModel = new FPSLateReasonViewModel(Manager(2021, 0));
            // The list opens with a blank entry and then None, and reason E is absent for tax year
            // 2021.
            Assert.Equal(new[] { "", "None" }, viewModel.LateReasons.Take(2));
            Assert.DoesNotContain(viewModel.LateReasons, r => r.StartsWith("E :"));
            Assert.Contains("for 3 of your employees", viewModel.LateReasonIntroductionText);
            // Nothing is applied while the blank first entry is selected.
            Assert.False(viewModel.ApplyCommand.CanExecute(null));

            viewModel.SelectedLateReasonIndex = viewModel.LateReasons.IndexOf("G : Reasonable excuse");
            Assert.True(viewModel.ApplyCommand.CanExecute(null));
            viewModel.ApplyCommand.Execute(null);

            // Applying G writes its id, 7, to every employee, including those that had 0.
            Assert.All(_employees, e => Assert.Equal(7, e.Employments[0].LateReason));
            Assert.StartsWith("This will differ from employer to employer", viewModel.SelectedLateReasonHelpText);
        }

        [Fact]
        public void MicroEmployerHelpFollowsTheOnOrBeforeRelaxation()
        {
            // The two managers differ only in the first employee's stored reason, 5 versus 0, and
            // the help text for E is expected to differ between them.
            var relaxed = new FPSLateReasonViewModel(Manager(2016, 5));
            var notRelaxed = new FPSLateReasonViewModel(new FPSLateReasonViewModelTests().Manager(2016, 0));

            relaxed.SelectedLateReasonIndex = relaxed.LateReasons.FindIndex(r => r.StartsWith("E :"));
            notRelaxed.SelectedLateReasonIndex = notRelaxed.LateReasons.FindIndex(r => r.StartsWith("E :"));

            Assert.StartsWith("You have chosen reason E Micro Employer", relaxed.SelectedLateReasonHelpText);
            Assert.StartsWith("If you qualify for the", notRelaxed.SelectedLateReasonHelpText);
        }
    }
}
