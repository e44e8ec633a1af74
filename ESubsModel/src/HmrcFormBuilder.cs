using ESubs.Model.Interfaces;
using EXB;

namespace ESubs.Model
{
	using System.Xml;
	using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

	/// <summary>
	/// Abstract base class for HMRC form builders.
	/// </summary>
	/// <typeparam name="T">Any type of object derived from BuildFormCompleteArgs.</typeparam>
	public abstract class HmrcFormBuilder<T> : IHmrcFormBuilder
		where T : BuildFormCompleteArgs, new()
	{
		/// <summary>
		/// The timestamp format to be used in the form file name.
		/// </summary>
		private const string TimeStampFormat = "yyyy-MM-dd-HH-mm-ss";

		/// <summary>
		/// Gets a value indicating whether the XML file name is timestamped.
		/// </summary>
		/// <value>
		/// <c>true</c> if the XML file name is timestamped; otherwise, <c>false</c> and will most likely just
		/// be the form type ID number.
		/// </value>
		public abstract bool IsXmlFileNameTimeStamped { get; }

		/// <summary>
		/// Gets the message class.
		/// Overriden by implementing classes to return the correct message class for a form.
		/// </summary>
		/// <value>
		/// The message class defined by HMRC for a specific submission.
		/// </value>
		public abstract string MessageClass { get; }

		/// <summary>
		/// Gets the root file name of the form - excluding time stamp and extension.
		/// </summary>
		/// <value>
		/// The form file name root.
		/// </value>
		protected abstract string FormFileNameRoot { get; }

		/// <summary>
		/// Override this function to return the correct GovTalk keys for your form type.
		/// </summary>
		/// <param name="submissionData">Metadata about submission.</param>
		/// <returns>GovTalk keys as defined by HMRC for the specific form type.</returns>
		public abstract GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData);

		/// <summary>
		/// Returns the correct validator for the form.
		/// </summary>
		/// <returns>IHmrcFormValidator</returns>
		protected abstract IHmrcFormValidator GetValidator();

		/// <summary>
		/// Builds the body of the message and returns a count of forms included in the message.
		/// </summary>
		/// <param name="message">The outer message wrapper.</param>
		/// <returns>Count of forms included.</returns>
		protected abstract int BuildBody(GovTalkMessage message);
		protected abstract void PerformPostValidationActions(GovTalkMessage message, XmlDocument messageXml);

		/// <summary>
		/// Initializes a new instance of the <see cref="HmrcFormBuilder{T}"/> class.
		/// </summary>
		protected HmrcFormBuilder()
		{
			// Forms are submittable by default; derived classes may clear this in
			// PerformPostSetSubmissionDataActions.
			CanSubmit = true;
		}

		/// <summary>
		/// Sets the data to be submitted and brokers any actions based on the data.
		/// </summary>
		/// <param name="submissionData">The data to be submitted.</param>
		public void SetSubmissionData(ISubmissionData submissionData)
		{
			SubmissionData = submissionData;
			// Runs right after the data is stored, so derived actions can read SubmissionData and
			// set CanSubmit or CanSubmitMessage.
			PerformPostSetSubmissionDataActions();
		}

		/// <summary>
		/// Gathers data from underlying SGEngine.
		/// </summary>
		public virtual void GatherData()
		{
			BuildForm();
		}

		/// <summary>
		/// Builds the form.
		/// </summary>
		/// <returns>Returns an IHmrcForm containing BuildFormCompleteArgs and GovTalkMessage.</returns>
		public HmrcForm BuildForm()
		{
			GovTalkMessage message = new GovTalkMessage();
			// The message is built first, because the form count comes from BuildBody and goes
			// into the completion arguments.
			int formCount = BuildMessage(message);

			HmrcForm form = new HmrcForm
			{
				FormType = SubmissionData.FormType,
				CanSubmit = CanSubmit,
				CanSubmitMessage = CanSubmitMessage,
				Message = message,
				BuildFormCompleteArgs = CreateBuildFormCompleteArgs(formCount)
			};
			return form;
		}

		/// <summary>
		/// Builds and validates the form.
		/// </summary>
		/// <returns>Returns an HmrcForm containing BuildFormCompleteArgs and GovTalkMessage - and validation results.</returns>
		public HmrcForm BuildAndValidateForm()
		{
			HmrcForm form = BuildForm();
			GovTalkMessage message = form.Message;
			// Validation may cleanse and replace the message through ref, so the form must keep
			// the returned instance.
			form.BuildFormCompleteArgs.ValidationResults = Validate(message: ref message);
			form.Message = message;
			return form;
		}

		/// <summary>
		/// Builds a form that can be submitted for reconnection.
		/// </summary>
		/// <returns>Reconnectable form.</returns>
		public HmrcForm BuildReconnectionForm()
		{
            // A reconnection form carries only a poll message and the file name and count stored
            // with the earlier submission; no body is built.
            HmrcForm form = new HmrcForm
			{
				Message = BuildReconnectionMessage(),
				BuildFormCompleteArgs = BuildReconnectionArgs()
			};
			return form;
		}

		/// <summary>
		/// Validates the data against within the XML message and against business rules.
		/// </summary>
		/// <param name="message">The payload message.</param>
		/// <returns>Instance of ValidationResults, containing a list of error messages.</returns>
		public IValidationResults Validate(ref GovTalkMessage message)
		{
			IValidationResults returnValue = new ValidationResults();
			IHmrcFormValidator formValidator = GetValidator();
			// A null validator means no validation, and an empty result set is returned.
			if (formValidator != null)
			{
				XmlDocument messageXml;
				returnValue = formValidator.CleanseAndValidate(ref message, out messageXml);
				// Post-validation actions run only after a validator has run, and get the XML
				// document it produced.
				PerformPostValidationActions(message, messageXml);
			}
			return returnValue;
		}

		/// <summary>
		/// Gets the form file name the form would be saved under.
		/// </summary>
		/// <value>
		/// The actual form file name.
		/// </value>
		public string FormFileName
		{
			get
			{
				var returnValue = this.FormFileNameRoot;
				if (this.IsXmlFileNameTimeStamped)
				{
					// A timestamped name has second resolution, e.g.
					// "root-2024-03-15-09-05-07.xml"; two builds in the same second get the same
					// name.
					returnValue = returnValue + "-" + DateCalculator.Now.ToString(TimeStampFormat);
				}
				return returnValue + ".xml";
			}
		}

		/// <summary>
		/// Gets a value indicating whether the form can be submitted. This may be affected by any actions brokered down to
		/// classes implementing PerformPostSetSubmissionDataActions.
		/// </summary>
		/// <value>
		///   <c>true</c> if this form can be submitted; otherwise, <c>false</c>.
		/// </value>
		public bool CanSubmit { get; protected set; }

		/// <summary>
		/// Performs any post-set submission data actions.
		/// </summary>
		/// <remarks>
		/// This is being used to trigger any actions that can be completed after the submission data
		/// has been copied into the class. Some classes may wish to log data held within the submission data associated
		/// with the form. Others may wish to generate PDFs and save them to a specific location
		/// on disc. Some may choose to return false for CanSubmit.
		/// </remarks>
		protected virtual void PerformPostSetSubmissionDataActions()
		{
		}

		/// <summary>
		/// Fills the build form complete arguments.
		/// </summary>
		/// <param name="args">The args.</param>
		protected virtual void FillBuildFormCompleteArgs(T args)
		{
		}

		/// <summary>
		/// Gets the submission data.
		/// </summary>
		/// <value>
		/// The submission data.
		/// </value>
		protected ISubmissionData SubmissionData { get; private set; }

		/// <summary>
		/// Gets the submission client data from the submission data held opaquely within SubmissionData property.
		/// </summary>
		/// <value>
		/// The submission client data.
		/// </value>
		protected ISubmissionClientData SubmissionClientData
		{
			get
			{
				// Returns null until SetSubmissionData has been called.
				if (this.SubmissionData == null) return null;
				return this.SubmissionData.ClientData;
			}
		}

		/// <summary>
		/// Gets or sets can submit message.
		/// </summary>
		/// <value>
		/// The can submit message.
		/// </value>
		protected string CanSubmitMessage { get; set; }

		private int BuildMessage(GovTalkMessage message)
		{
			BuildHeader(message);
			// The header must be built before Class and Keys are set, because those assignments go
			// into its sub-objects.
			message.Header.MessageDetails.Class = this.MessageClass;
			message.GovTalkDetails.Keys = CreateKeys(this.SubmissionData);
			return BuildBody(message);
		}

		private void BuildHeader(GovTalkMessage message)
		{
			GovTalkHeaderBuilder headerBuilder = new GovTalkHeaderBuilder(EnvironmentDetector.AssemblyVersion.ToString());
			headerBuilder.Build(message, this.SubmissionData);
		}

		private T CreateBuildFormCompleteArgs(int formCount)
		{
			// Needs submission data with client and employer data; calling this before
			// SetSubmissionData throws.
			EmployerData employerData = SubmissionClientData.EmployerData;
			T args = new T
			{
				TaxYear = DateCalculator.YearEndDateForDate(this.SubmissionData.PertainsToDate).Year,
				CompanyName = employerData.CompanyName,
				TaxDistrict = employerData.TaxDistrict,
				TaxReference = employerData.TaxReference,
				AORef = employerData.AccountsOfficeReference,
				FileName = this.FormFileName,
				FormCount = formCount,
				ValidationResults = new ValidationResults()
			};
			// Derived classes add their own fields after the common ones are set, and can override
			// them.
			FillBuildFormCompleteArgs(args);
			return args;
		}

		private GovTalkMessage BuildReconnectionMessage()
		{
			var message = new GovTalkMessage
			{
				EnvelopeVersion = "2.0",
				Header =
				{
					MessageDetails =
					{
						Qualifier = GovTalkMessageHeaderMessageDetailsQualifier.poll,
						Function = GovTalkMessageHeaderMessageDetailsFunction.reconnectRetry,
						FunctionSpecified = true,
						CorrelationID = this.SubmissionData.CorrelationID,
						Class = this.MessageClass
					}
				}
			};
			return message;
		}

		private T BuildReconnectionArgs()
		{
			T args = new T
			{
				FileName = this.SubmissionData.FileName,
				FormCount = this.SubmissionData.FormCount,
				ValidationResults = new ValidationResults()
			};
            return args;
        }
    }
}
