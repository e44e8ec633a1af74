namespace ESubs.Model
{
	using EXB;
	using ESubs.Model.Interfaces;
	using System.Collections.Generic;
	using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
	using System.Xml;

	/// <summary>
	/// Form Validator for VAT Declaration.
	/// </summary>
	/// <seealso cref="ESubs.Model.HmrcFormValidator" />
	/// <seealso cref="ESubs.Model.IHmrcFormValidator" />
	public class VATRequestFormValidator : HmrcFormValidator
	{
		
		/// <summary>
		/// Initialises a new instance of the <see cref="VATRequestFormValidator"/> class.
		/// </summary>
		/// <param name="govTalkHeaderValidator">The gov talk header validator.</param>
		public VATRequestFormValidator(
			IGovTalkHeaderValidator govTalkHeaderValidator)
			: base(govTalkHeaderValidator)
		{
		}

		/// <summary>
		/// Registers the schema error handlers.
		/// </summary>
		/// <param name="errorCodes">The error codes.</param>
		protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorCodes)
		{
		}

		/// <summary>
		/// Gets the schema data list.
		/// </summary>
		/// <value>
		/// The schema data list.
		/// </value>
		protected override List<SchemaData> SchemaDataList
		{
			get
			{
				// The namespace string is the target namespace the validator matches the request
				// body against; it has to match the namespace declared in the embedded schema
				// resource, or the body will not be checked against this schema.
				SchemaData sdSubmit = new SchemaData(
					"http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2",
					SchemaResources.VATDeclarationRequest_v2_2);
				// A new list is built on every read, so callers can change the returned list
				// without affecting later reads. Only the declaration request schema is
				// registered.
				List<SchemaData> schemaList = new List<SchemaData> 
                {
                   sdSubmit
                };
				return schemaList;
			}
		}

		/// <summary>
		/// All validation to be performed against an XML document encapsulated in the specified form validator's
		/// XML message. The XML document should be checked for correct business vocabulary, relationships,
		/// and correctness.
		/// When errors are found, the corresponding error codes dictionary KeyValuePair should be added as an
		/// error to the specified validationResults list.
		/// </summary>
		/// <param name="body">The form body placed in the form validator.</param>
		/// <param name="errorCodes">The error messages dictionary to be used to provide detail on any errors
		/// found.</param>
		/// <param name="validationResults">An IValidationResults, which at this point will have had its IsValid
		/// property set to false and its Results list cleared. Any errors found should be added to this list.
		/// </param>
		protected override void ValidateAgainstBusinessRules(
			ref XmlElement body,
			ErrorInfoDictionary errorCodes,
			IValidationResults validationResults)
		{
		}
	}
}
