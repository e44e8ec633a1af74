/*
 * Checks a GovTalk message in two passes: business rules on the GovTalk detail keys, then
 * validation of the serialized message against the envelope and XML signature schemas. The key
 * pass runs first and can rewrite key values by removing whitespace, so the document built for the
 * schema pass already holds the cleansed values. Key messages come from a code table filled in the
 * constructor, and warnings and errors both go to the caller's results object. The serialized
 * document is returned whether or not validation found problems.
 */
using ESubs.Model.GovTalkErrors;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

namespace ESubs.Model
{
    public class GovTalkHeaderValidator : IGovTalkHeaderValidator
    {
        /// <summary>
        /// Maps codes to messages; each length message holds a {0} placeholder that
        /// ValidateKeyMaxLength fills with the limit. The same dictionary is handed to the
        /// XmlValidator so it can look up schema errors through it.
        /// </summary>
        private readonly ErrorInfoDictionary _errorCodes = new ErrorInfoDictionary();

        public GovTalkHeaderValidator()
        {
            _errorCodes["sgc1000"] = new ErrorInfo("sgc1000", "The Revenue & Customs Office Tax District contains extra spaces.  The extra spaces have been removed.");
            _errorCodes["sgc1001"] = new ErrorInfo("sgc1001", "The Revenue & Customs Office Reference contains extra spaces.  The extra spaces have been removed.");
            _errorCodes["sgc1002"] = new ErrorInfo("sgc1002", "The Revenue & Customs Office Reference is more than {0} characters. Please correct this reference before you continue.");
            _errorCodes["sgc2001"] = new ErrorInfo("sgc2001", "The VAT Registration Number contains extra spaces.  The extra spaces have been removed.");
            _errorCodes["sgc2002"] = new ErrorInfo("sgc2002", "The VAT Registration Number is longer than {0} characters.  Please correct this before you continue.");
            _errorCodes["sgc2003"] = new ErrorInfo("sgc2003", "The Branch Number contains extra spaces.  The extra spaces have been removed.");
            _errorCodes["sgc2004"] = new ErrorInfo("sgc2004", "The Branch Number is longer than {0} characters.  Please correct this before you continue.");
            _errorCodes["sgc2005"] = new ErrorInfo("sgc2005", "The Branch Postcode contains extra spaces.  The extra spaces have been removed.");
            _errorCodes["sgc2006"] = new ErrorInfo("sgc2006", "The Branch Postcode is longer than {0} characters.  Please correct this before you continue.");

            // Adds an email address schema error handler to the dictionary, where the XmlValidator
            // can reach it through the same object.
            _errorCodes.AddSchemaErrorHandler(new ErrorHandlerEmailAddress());
        }

        public System.Xml.XmlDocument Validate(GovTalkMessage message, IValidationResults validationResults)
        {
            ValidateBusinessRules(message.GovTalkDetails, validationResults);
            return ValidateAgainstSchema(message, validationResults);
        }

        /// <summary>
        /// A new XmlValidator is built on every call, so no validator state carries over between
        /// messages. Its boolean result is not checked, and problems reach the caller only through
        /// validationResults.
        /// </summary>
        private System.Xml.XmlDocument ValidateAgainstSchema(GovTalkMessage message, IValidationResults validationResults)
        {
            var validator = new XmlValidator(_errorCodes, new RegexCleanser());
            validator.AddSchema("http://www.w3.org/2000/09/xmldsig#", SchemaResources.xmldsig_core_schema);
            validator.AddSchema("http://www.govtalk.gov.uk/CM/envelope", SchemaResources.envelope_v2_0_HMRC);

            System.Xml.XmlDocument doc = XmlUtilities.ToXmlDocument(message);
            validator.Validate(doc, validationResults);

            return doc;
        }

        private void ValidateBusinessRules(GovTalkMessageGovTalkDetails details, IValidationResults validationResults)
        {
            // A message without keys passes the business rules and nothing is reported.
            if (details.Keys != null)
            {
                foreach (var key in details.Keys)
                {
                    ValidateKey(key, validationResults);
                }
            }
        }

        private void ValidateKey(GovTalkMessageGovTalkDetailsKey key, IValidationResults validationResults)
        {
            // Each known key type has its own length limit: 10 for the tax office number and
            // reference, 14 for the VAT registration number, 3 for the branch number and 8 for the
            // postcode. Keys of any other type are not checked.
            switch (key.Type)
            {
               case "TaxOfficeNumber":
                   ValidateKey(key, "sgc1000", "sgc1000", 10, validationResults);
                   break;

               case "TaxOfficeReference":
                   ValidateKey(key, "sgc1001", "sgc1002", 10, validationResults);
                   break;

                case "VATRegNo":
                  ValidateKey(key, "sgc2001", "sgc2002", 14, validationResults);
                  break;

                case "BranchNo":
                  ValidateKey(key, "sgc2003", "sgc2004", 3, validationResults);
                  break;

                case "Postcode":
                  ValidateKey(key, "sgc2005", "sgc2006", 8, validationResults);
                  break;

            }
        }

        private void ValidateKey(GovTalkMessageGovTalkDetailsKey key, string extraSpacesCode, string lengthCode, int maxLength, IValidationResults validationResults)
        {
            // A null value skips both checks. Whitespace is handled before length, so the length
            // check measures the value after RemoveWhitespace has been applied to it.
            if(key.Value != null)
            {
                ValidateKeyWhitespace(key, extraSpacesCode, validationResults);
                ValidateKeyMaxLength(key, lengthCode, maxLength, validationResults);
            }
        }

        private void ValidateKeyWhitespace(GovTalkMessageGovTalkDetailsKey key, string extraSpacesCode, IValidationResults validationResults)
        {
            var cleansedKey = RegexCleanser.RemoveWhitespace(key.Value);

            // The key is overwritten and reported only when the cleanser actually changed its
            // value; the report is a warning carrying the code's message and an empty location.
            if (key.Value != cleansedKey)
            {
                key.Value = cleansedKey;

                var errorCode = _errorCodes[extraSpacesCode];
                validationResults.AddWarning(errorCode.DisplayName, "", errorCode.Code);
            }
        }

        private void ValidateKeyMaxLength(GovTalkMessageGovTalkDetailsKey key, string lengthCode, int maxLength, IValidationResults validationResults)
        {
            // The limit is formatted into the message, so a BranchNo over 3 characters gives "The
            // Branch Number is longer than 3 characters.  Please correct this before you
            // continue." This is reported as an error, not a warning.
            if (key.Value.Length > maxLength)
            {
                var errorCode = _errorCodes[lengthCode];
                validationResults.AddError(string.Format(errorCode.DisplayName, maxLength), "", errorCode.Code);
            }
        }
    }
}
