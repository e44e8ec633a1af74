/*
 * Checks that each log filter changes the list it is given in place, keeping only matching entries
 * in their original order. The cases cover date windows, status and form type for submissions, and
 * applied date and tax year for mail.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;
using Xunit;

namespace Tests.ESubsViewModel
{
    /// <summary>The filters of the submission and applied-mail logs.</summary>
    public class LogFilterTests
    {
        /// <summary>
        /// A fresh list is needed for each run, because ApplySelectedFilter removes entries from
        /// the list it is given.
        /// </summary>
        private static List<SubmissionStateData> Submissions(params SubmissionStateData[] items)
        {
            return new List<SubmissionStateData>(items);
        }

        [Fact]
        public void DateFilterKeepsTheLastSevenDaysOrOnlyThoseOlderThanThirty()
        {
            var today = DateTime.Today;
            // Six days back plus 23 hours is still inside the last week, while exactly seven days
            // back at midnight falls outside it.
            var sixDaysAgo = new SubmissionStateData { Date = today.AddDays(-6).AddHours(23) };
            var weekAgo = new SubmissionStateData { Date = today.AddDays(-7) };
            // Thirty days back is the only entry that the Expired filter keeps.
            var monthAgo = new SubmissionStateData { Date = today.AddDays(-30) };
            var filter = new SubmissionDateFilter();
            // A new filter starts with AnyTime selected.
            Assert.Equal(SubmissionDateFilter.AnyTime, filter.SelectedFilterValue);

            var items = Submissions(sixDaysAgo, weekAgo, monthAgo);
            filter.SelectedFilterValue = SubmissionDateFilter.LastWeek;
            filter.ApplySelectedFilter(items);
            Assert.Equal(new[] { sixDaysAgo }, items);

            items = Submissions(sixDaysAgo, weekAgo, monthAgo);
            filter.SelectedFilterValue = SubmissionDateFilter.Expired;
            filter.ApplySelectedFilter(items);
            Assert.Equal(new[] { monthAgo }, items);
        }

        [Fact]
        public void StatusFilterKeepsOnlyTheChosenOutcome()
        {
            var success = new SubmissionStateData { Status = SubmissionResult.Success };
            var unknown = new SubmissionStateData { Status = SubmissionResult.Unknown };
            var govError = new SubmissionStateData { Status = SubmissionResult.GovError };
            var items = Submissions(success, unknown, govError);

            // Of Success, Unknown and GovError, only Unknown counts as in progress.
            var filter = new SubmissionStatusFilter { SelectedFilterValue = SubmissionStatusFilter.InProgress };
            filter.ApplySelectedFilter(items);

            Assert.Equal(new[] { unknown }, items);
        }

        [Fact]
        public void TypeFilterOffersAllThenTheLogsFormTypesAndMatchesTheirSubTypes()
        {
            var fps = new SubmissionStateData { FormType = OutgoingFormType.FPS };
            // The subtype is stored as an int and must be matched against the FPS (Adjustment)
            // entry rather than plain FPS.
            var adjustment = new SubmissionStateData { FormType = OutgoingFormType.FPS, FormSubType = (int)OutgoingFormSubType.FPSA };
            var filter = new SubmissionTypeFilter();
            // All must come first, followed by labels that include subtypes.
            Assert.Equal(SubmissionTypeFilter.All, filter.FilterValues[0]);
            Assert.Contains("FPS (Adjustment)", filter.FilterValues);

            var items = Submissions(fps, adjustment);
            filter.SelectedFilterValue = "FPS (Adjustment)";
            filter.ApplySelectedFilter(items);

            Assert.Equal(new[] { adjustment }, items);
        }

        [Fact]
        public void MailAppliedDateFilterKeepsTheMailAppliedInThePeriodInItsOrder()
        {
            var today = DateTime.Today;
            var yesterday = new MailLogEntry { AppliedDate = today.AddDays(-1) };
            // Thirteen months back falls outside the last month, while 09:00 today falls inside
            // it.
            var lastYear = new MailLogEntry { AppliedDate = today.AddMonths(-13) };
            var thisMorning = new MailLogEntry { AppliedDate = today.AddHours(9) };
            var items = new List<MailLogEntry> { yesterday, lastYear, thisMorning };
            var filter = new MailAppliedDateFilter();
            // The applied-mail date filter must not offer Expired, even though it reuses the
            // submission filter's values.
            Assert.DoesNotContain(SubmissionDateFilter.Expired, filter.FilterValues);

            filter.SelectedFilterValue = SubmissionDateFilter.LastMonth;
            filter.ApplySelectedFilter(items);

            Assert.Equal(new[] { yesterday, thisMorning }, items);
        }

        [Fact]
        public void MailTaxYearFilterOffersTheCurrentTaxYearFirstAndKeepsItsMail()
        {
            var today = DateTime.Today;
            // A UK tax year runs from 6 April and is named by the year it ends: on 5 April 2024
            // this gives 2024, and on 6 April 2024 it gives 2025.
            var currentYearEnd = (today.Month > 4 || (today.Month == 4 && today.Day >= 6) ? today.Year + 1 : today.Year).ToString();
            var current = new MailLogEntry { TaxYearEnd = currentYearEnd };
            var earlier = new MailLogEntry { TaxYearEnd = "2015" };
            var items = new List<MailLogEntry> { current, earlier };
            var filter = new MailTaxYearFilter();
            // After All, the current tax year must be the first year offered.
            Assert.Equal(new[] { MailTaxYearFilter.All, currentYearEnd }, filter.FilterValues.GetRange(0, 2));

            filter.SelectedFilterValue = currentYearEnd;
            filter.ApplySelectedFilter(items);

            Assert.Equal(new[] { current }, items);
        }
    }
}
