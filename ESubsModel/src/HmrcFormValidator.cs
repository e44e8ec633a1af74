/*
 * Runs a form submission through a fixed pipeline: header check, schema-driven cleansing, subclass
 * business rules, then final schema validation, with all findings collected in one results object.
 * Subclasses supply the schema list and register error handlers into the shared dictionary, which
 * both XmlValidator instances read.
 */
using System.Collections.Generic;
using System.Xml;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	public abstract class HmrcFormValidator : IHmrcFormValidator
	{
		private readonly IGovTalkHeaderValidator _govTalkHeaderValidator;
		/// <summary>
		/// Cleansing, business rules and final validation all use this dictionary;
		/// RegisterSchemaErrorHandlers fills it at the start of each CleanseAndValidate call.
		/// </summary>
		private readonly ErrorInfoDictionary _errorCodes = new ErrorInfoDictionary();

		protected HmrcFormValidator(IGovTalkHeaderValidator govTalkHeaderValidator)
		{
			_govTalkHeaderValidator = govTalkHeaderValidator;
		}

		protected abstract List<SchemaData> SchemaDataList { get; }

		public IValidationResults CleanseAndValidate(ref GovTalkMessage message, out XmlDocument cleansedXmlDoc)
		{
			RegisterSchemaErrorHandlers(_errorCodes);

			IValidationResults validationResults = new ValidationResults();
			XmlDocument govTalkXmlDoc = _govTalkHeaderValidator.Validate(message, validationResults);
			// The caller's message is replaced by the cleansed version read back from XML, so
			// later steps and the caller see cleansed values.
			message = CleanseAgainstSchema(govTalkXmlDoc, validationResults);
			// Business rules see only the first body element; a message with no body elements
			// skips this step.
			if (message.Body != null && message.Body.Any != null && message.Body.Any.Length > 0)
			{
				XmlElement body = message.Body.Any[0];
				ValidateAgainstBusinessRules(ref body, _errorCodes, validationResults);
				message.Body.Any = new[] { body };
			}
			// Validation runs on the message as the rules left it, and the document handed back is
			// the one that was validated.
			cleansedXmlDoc = ValidateAgainstSchema(message, validationResults);
			return validationResults;
		}

		protected abstract void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorCodes);

		private GovTalkMessage CleanseAgainstSchema(XmlDocument xmlDoc, IValidationResults validationResults)
		{
			XmlValidator validator = new XmlValidator(_errorCodes, new RegexCleanser());
			foreach (var schemaData in SchemaDataList)
			{
				validator.AddSchema(schemaData.XmlNamespace, schemaData.XsdBody);
			}
			validator.Cleanse(xmlDoc, validationResults);
			return XmlUtilities.FromString<GovTalkMessage>(xmlDoc.OuterXml);
		}

		protected abstract void ValidateAgainstBusinessRules(ref XmlElement body, ErrorInfoDictionary errorCodes, IValidationResults validationResults);

		private XmlDocument ValidateAgainstSchema(GovTalkMessage message, IValidationResults validationResults)
		{
			XmlValidator validator = new XmlValidator(_errorCodes, new RegexCleanser());
			foreach (SchemaData schemaData in SchemaDataList)
			{
				validator.AddSchema(schemaData.XmlNamespace, schemaData.XsdBody);
			}
			XmlDocument xmlDocument = XmlUtilities.ToXmlDocument(message);
			validator.Validate(xmlDocument, validationResults);
			return xmlDocument;
		}
	}
}
