/*
 * Abstract base for building end-of-year P35/P14 GovTalk submissions. BuildBody works out
 * YearEndDate from the submission's PertainsToDate, builds the IRenvelope header, and has the
 * subclass add its choice items. It then serializes the body into the message under a namespace
 * chosen by year. The same YearEndDate sets the tax year and namespace given to the validator, so
 * BuildBody must run before either is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using ESubs.Model;
using ESubs.Model.Interfaces;

using P35P14;

namespace ESubs.Model
{
    public abstract class P35P14FormBuilder<T> : HmrcFormBuilder<T> where T:BuildFormCompleteArgs, new()
    {
        private const string ECONcategories = "DEFGHKLNOSV";
        
        protected abstract P35P14Data Data { get; }
        protected abstract string FormTypeDescription { get; }
        protected abstract IRenvelopeEndOfYearReturnSubmissionType SubmissionType { get; }

        /// <summary>
        /// Subclasses append to both lists in step, so each item sits at the same index as its
        /// ItemsChoiceType. The return value becomes the record count from BuildBody.
        /// </summary>
        protected abstract int AddAdditionalChoiceItems(List<object> items, List<ItemsChoiceType> itemsChoiceTypes);

        protected P35P14FormBuilder()
        {
            // Each form builder has its own P35Builder, because P35Builder keeps per-call state in
            // SubmissionTaxYear and TotalAmountPayable.
            P35Builder = new P35Builder( new P35CombinedAmountsBuilder());
            P14Builder = new P14Builder();
        }

        protected P35Builder P35Builder { get; private set; }
        protected P14Builder P14Builder { get; private set; }

        public override bool IsXmlFileNameTimeStamped
        {
            get { return true; }
        }

        public override string MessageClass
        {
            get { return "IR-PAYE-EOY"; }
        }

        /// <summary>
        /// Builds two keys from the employer's tax district and tax reference. Neither value is
        /// checked for null here.
        /// </summary>
        public override GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
        {
            return new[]
            {
                new GovTalkMessageGovTalkDetailsKey()
                {
                    Type = "TaxOfficeNumber",
                    Value = submissionData.ClientData.EmployerData.TaxDistrict
                },
                new GovTalkMessageGovTalkDetailsKey()
                {
                    Type = "TaxOfficeReference",
                    Value = submissionData.ClientData.EmployerData.TaxReference
                }
            };
        }

        protected override string FormFileNameRoot
        {
            get { return string.Format("Zalretia{0}", FormTypeDescription); }
        }

        /// <summary>
        /// If BuildBody has not run, YearEndDate is still default(DateTime), whose year is 1. The
        /// validator would then get tax year 1 and the pre-2005 namespace.
        /// </summary>
        protected override IHmrcFormValidator GetValidator()
        {
            return new P35P14FormValidator(YearEndDate.Year, XmlNamespace, new GovTalkHeaderValidator());
        }

        protected override int BuildBody(GovTalkMessage message)
        {

            this.SetSubmissionData(SubmissionData);
            // YearEndDate must be set here, before AddBodyToMessage reads XmlNamespace, which
            // depends on it.
            YearEndDate = DateCalculator.YearEndDateForDate(SubmissionData.PertainsToDate);

            P35P14IRHeaderBuilder bodyBuilder = new P35P14IRHeaderBuilder();
            IRenvelope body = bodyBuilder.Build(SubmissionData.PertainsToDate, SubmissionData.ClientData.EmployerData, SubmissionData.ClientData.Credentials);
            int noOfRecords = BuildEndOfYearReturn(body.EndOfYearReturn);

            AddBodyToMessage(message, body);
            return noOfRecords;
        }

        protected override void PerformPostValidationActions(GovTalkMessage message, XmlDocument messageXml)
        {
        }

        protected DateTime YearEndDate { get; private set; }

        private EmployerData EmployerData
        {
            get { return SubmissionClientData.EmployerData; }
        }
        
        /// <summary>
        /// The two parallel lists become Items and ItemsElementName. Their matching indexes pair
        /// each item with its element name. ReturnType is always NonRepayment.
        /// </summary>
        private int BuildEndOfYearReturn(IRenvelopeEndOfYearReturn endOfYearReturn)
        {
            endOfYearReturn.ReturnType = IRenvelopeEndOfYearReturnReturnType.NonRepayment;
            endOfYearReturn.SubmissionType = SubmissionType;

            List<object> items = new List<object>();
            List<ItemsChoiceType> itemsChoiceTypes = new List<ItemsChoiceType>();

            var noOfRecords = AddAdditionalChoiceItems(items, itemsChoiceTypes);

            endOfYearReturn.Items = items.ToArray();
            endOfYearReturn.ItemsElementName = itemsChoiceTypes.ToArray();

            return noOfRecords;
        }

        /// <summary>
        /// Serializes the envelope and overwrites its existing xmlns attribute with the namespace
        /// for this year. The attribute must already be on the element, or the indexer returns
        /// null.
        /// </summary>
        private void AddBodyToMessage(GovTalkMessage message, IRenvelope body)
        {
            var xmlBody = XmlUtilities.ToXmlElement(body);
            xmlBody.Attributes["xmlns"].Value = XmlNamespace;
            message.Body.Any = new[] { xmlBody };
        }

        /// <summary>
        /// Maps the year-end year to a schema namespace. Years 2005, 2006 and anything earlier
        /// share one unversioned namespace. An unknown later year logs a warning and falls back to
        /// the 2013 namespace, so 2014 logs a warning and 2004 does not.
        /// </summary>
        private string XmlNamespace
        {
            get
            {
                var defaultNamespace = "http://www.govtalk.gov.uk/taxation/EOY/12-13/1";
                switch (YearEndDate.Year)
                {
                    case 2013:
                        return defaultNamespace;
                    case 2012:
                        return "http://www.govtalk.gov.uk/taxation/EOY/11-12/1";
                    case 2011:
                        return "http://www.govtalk.gov.uk/taxation/EOY/10-11/1";
                    case 2010:
                        return "http://www.govtalk.gov.uk/taxation/EOY/09-10/1";
                    case 2009:
                        return "http://www.govtalk.gov.uk/taxation/EOY/08-09/1";
                    case 2008:
                        return "http://www.govtalk.gov.uk/taxation/EOY/07-08/1";
                    case 2007:
                        return "http://www.govtalk.gov.uk/taxation/EOY/06-07/1";
                    case 2005:
                    case 2006:
                        return "http://www.govtalk.gov.uk/taxation/EOY";
                }
                if (YearEndDate.Year < 2005)
                {
                    return "http://www.govtalk.gov.uk/taxation/EOY";
                }
                Logger.Log(LogEntryType.Warning, "P35P14 namespace not found for InYearSchema version " + YearEndDate.Year);
                return defaultNamespace;
            }
        }

    }
}
