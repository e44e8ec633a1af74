/*
 * Checks the text, widths and change notifications the apply-results view model derives once its
 * Results list is set. A single success must give the singular message and no error column. A
 * success mixed with one failure must give the plural message, a 170-wide error column and a
 * summary subject.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.Model.Mailbox;
using ESubs.ViewModel;
using ESubsHost;
using Xunit;

namespace Tests.ESubsViewModel
{
    /// <summary>The results shown once mail has been applied to the employees, as the engine reports them.</summary>
    public class ApplyResultsViewModelTests
    {
        [Fact]
        public void OneSuccessfulResultShowsTheSingularSuccessAndNoErrorColumn()
        {
            // Results set through the initializer; Footer, Category and EffectiveDateText are all
            // derived from this one SL2 result.
            var viewModel = new ApplyResultsViewModel
            {
                Results = new List<IMailActionResult> { new MailActionResult(new SL2MailItem()) { Success = true } }
            };

            Assert.Equal("The employee's record has been updated successfully.", viewModel.Footer);
            Assert.Equal(viewModel.Footer, viewModel.PrintSummary);
            // The error column stays hidden at width 0 while every result succeeded.
            Assert.Equal(0, viewModel.ErrorDescriptionWidth);
            Assert.Equal(FormCategory.SL2, viewModel.Category);
            Assert.Equal("Stop Date", viewModel.EffectiveDateText);
        }

        [Fact]
        public void OneFailureAmongSeveralShowsThePluralFailureAndTheErrorColumn()
        {
            var changed = new List<string>();
            var viewModel = new ApplyResultsViewModel();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            var failure = new MailActionResult(new P6MailItem());
            var name = "IActionErrEmployeeNotFound1";
            IIncomingNotifActionError error = new HostActionError();
            // The error name and object go in by ref; the result they are applied to is expected
            // to end unsuccessful.
            failure.Apply(ref name, ref error);

            viewModel.Results = new List<IMailActionResult> { new MailActionResult(new P6MailItem()) { Success = true }, failure };

            // Setting Results must raise exactly these three notifications, in this order.
            Assert.Equal(new[] { "Results", "Footer", "EffectiveDateText" }, changed);
            Assert.StartsWith("Not all of the employees' records could be updated.", viewModel.Footer);
            Assert.EndsWith("shown against the employees below.", viewModel.PrintSummary);
            Assert.Equal(170, viewModel.ErrorDescriptionWidth);
            Assert.Equal("Effective From", viewModel.EffectiveDateText);
            // For P6 mail, the previous pay and tax column is the shared date width less 20.
            Assert.Equal(MailItemSettings.DateWidth - 20, viewModel.PrevPayAndTaxWidth);
            Assert.Equal("Multiple notifications displayed", viewModel.Subject);
        }
    }
}
