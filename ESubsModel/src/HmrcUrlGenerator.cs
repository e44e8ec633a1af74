/*
 * Maps each outgoing form type to a test and a live submission URL from the configuration, grouped
 * into PAYE, EXB, VAT and CIS pairs. The map is built lazily on the first GetUrl call. Each call
 * then picks the test or live entry using that call's TestSubmission flag, and form types missing
 * from the map give null.
 */
using ESubs.Model.Interfaces;
using System.Collections.Generic;

namespace ESubs.Model
{
    public class HmrcUrlGenerator : IHmrcUrlGenerator
    {
        /// <summary>
        /// Null until the first GetUrl and never rebuilt afterwards. URL values therefore come from
        /// the configuration passed on that first call, while TestSubmission is read fresh on every
        /// call.
        /// </summary>
        private Dictionary<OutgoingFormType, UrlPair> _urls;

        public string GetUrl(OutgoingFormType formType, IConfigurationData configurationData)
        {
            // Must run before the lookup, because _urls is null on the first call.
            RegisterUrls(configurationData);

            // Check if the FormType is one of those to register to avoid KeyNotFoundException
            if (_urls.ContainsKey(formType))
            {
                var urlPair = _urls[formType];

                // TestSubmission true selects the test URL and false the live one. Example: FPS
                // with TestSubmission true returns PayeUrlTest as it was read when the map was
                // built.
                if (!configurationData.TestSubmission)
                {
                    return urlPair.LiveUrl;
                }

                return urlPair.TestUrl;
            }
            // Callers get null rather than an exception for unregistered form types.
            return null;
        }

        private void RegisterUrls(IConfigurationData configurationData)
        {
            if (_urls == null)
            {
                _urls = new Dictionary<OutgoingFormType, UrlPair>();
                Register(OutgoingFormType.FPS, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.EPS, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.EYU, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.DPS, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.SPPSMP, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.AMEND, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.PAYE_EOYEnhanced, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.PAYE_EOYBasic, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.EPSNonPayment, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.ContractorSummary, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.P46Car, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                Register(OutgoingFormType.P46CarIndividual, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                // EarlyYearEnhanced is the only form type here that uses the EXB pair.
                Register(OutgoingFormType.EarlyYearEnhanced, configurationData.ExbUrlTest, configurationData.ExbUrlLive);
                Register(OutgoingFormType.VatMonthly, configurationData.VatUrlTest, configurationData.VatUrlLive);
                Register(OutgoingFormType.VatQuarterly, configurationData.VatUrlTest, configurationData.VatUrlLive);
                Register(OutgoingFormType.CISPartnerReturnMonthly, configurationData.CisUrlTest, configurationData.CisUrlLive);
                Register(OutgoingFormType.CISPartnerReturnQuarterly, configurationData.CisUrlTest, configurationData.CisUrlLive);
                // The other forms the message factory builds take the pair of their family.
                foreach (var formType in new[] { OutgoingFormType.EAS, OutgoingFormType.NVR, OutgoingFormType.P35, OutgoingFormType.P35Part, OutgoingFormType.P14Part, OutgoingFormType.P38A, OutgoingFormType.P45Starter, OutgoingFormType.P45Leaver, OutgoingFormType.P46 })
                {
                    Register(formType, configurationData.PayeUrlTest, configurationData.PayeUrlLive);
                }
                Register(OutgoingFormType.VATReturn, configurationData.VatUrlTest, configurationData.VatUrlLive);
                Register(OutgoingFormType.ECSL, configurationData.VatUrlTest, configurationData.VatUrlLive);
                Register(OutgoingFormType.CISRequest, configurationData.CisUrlTest, configurationData.CisUrlLive);
                Register(OutgoingFormType.CISReturn, configurationData.CisUrlTest, configurationData.CisUrlLive);
            }
        }

        private void Register(OutgoingFormType formType, string urlTest, string urlLive)
        {
            // The indexer replaces any existing entry, so registering a form type twice keeps the
            // later pair instead of throwing.
            _urls[formType] = new UrlPair
            {
                TestUrl = urlTest,
                LiveUrl = urlLive
            };
        }

        private class UrlPair
        {
            public string TestUrl { get; set; }
            public string LiveUrl { get; set; }
        }
    }
}
