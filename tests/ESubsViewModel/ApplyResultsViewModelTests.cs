using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.ViewModel;
using Xunit;

namespace Tests.ESubsViewModel
{
    /// <summary>The results shown once mail has been applied to the employees.</summary>
    public class ApplyResultsViewModelTests
    {
        private class Result : IMailActionResult
        {
            public MailItem Mail { get; set; }
            public MailLogEntry LogEntry { get; set; }
            public bool Success { get; set; }
            public string ErrorDescription { get; set; }
        }

        [Fact]
        public void OneSuccessfulResultShowsTheSingularSuccessAndNoErrorColumn()
        {
            var viewModel = new ApplyResultsViewModel
            {
                Results = new List<IMailActionResult> { new Result { Mail = new SL2MailItem(), Success = true } }
            };

            Assert.Equal("The employee's record has been updated successfully.", viewModel.Footer);
            Assert.Equal(viewModel.Footer, viewModel.PrintSummary);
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

            viewModel.Results = new List<IMailActionResult>
            {
                new Result { Mail = new P6MailItem(), Success = true },
                new Result { Mail = new P6MailItem(), Success = false, ErrorDescription = "Employee not found" }
            };

            Assert.Equal(new[] { "Results", "Footer", "EffectiveDateText" }, changed);
            Assert.StartsWith("Not all of the employees' records could be updated.", viewModel.Footer);
            Assert.EndsWith("shown against the employees below.", viewModel.PrintSummary);
            Assert.Equal(170, viewModel.ErrorDescriptionWidth);
            Assert.Equal("Effective From", viewModel.EffectiveDateText);
            Assert.Equal(MailItemSettings.DateWidth - 20, viewModel.PrevPayAndTaxWidth);
            Assert.Equal("Multiple notifications displayed", viewModel.Subject);
        }
    }
}
