/*
 * Assembles the full payment submission body for a GovTalk message from the submission's client
 * data. It also supplies the base form builder with completion totals, the IR mark insertion and
 * the schema year. BuildBody builds the IR header, fills in employer references, tax year,
 * employees, final submission and declarations through injected builders, then attaches the
 * envelope to the message. Each injected builder is optional: when one is null, its section is
 * left null. The employee count that BuildBody returns also decides whether the form may be
 * submitted.
 */
namespace ESubs.Model
{
	#region Namespaces

	using System.Linq;

	using FPS;

	#endregion

	#region Namespaces

	using Interfaces;

	#endregion

	public class FPSFormBuilder : RTIFormBuilder<FPSBuildFormCompleteArgs>
	{
		private readonly IFPSEmployerRefsBuilder _employerRefsBuilder;
		private readonly IFPSEmployeeBuilder _employeeBuilder;
		private readonly IFPSDeclarationsBuilder _declarationsBuilder;
		private readonly IFinalSubmissionBuilder<FPS.FullPaymentSubmissionFinalSubmission> _finalSubmissionBuilder;


		#region Constructor

		/// <summary>
		/// Passes a null declarations builder, so forms built this way carry no
		/// questions-and-declarations section.
		/// </summary>
		public FPSFormBuilder(SchemaData schemaData, 
			IFPSEmployerRefsBuilder employerRefsBuilder, 
			IFPSEmployeeBuilder employeeBuilder, 
			IFinalSubmissionBuilder<FPS.FullPaymentSubmissionFinalSubmission> finalSubmissionBuilder,
			IHmrcFormValidator formValidator)
			: this(schemaData, 
				employerRefsBuilder, 
				employeeBuilder, 
				finalSubmissionBuilder, 
				default(IFPSDeclarationsBuilder),
				formValidator)
		{
		}

		public FPSFormBuilder(SchemaData schemaData,
			IFPSEmployerRefsBuilder employerRefsBuilder,
			IFPSEmployeeBuilder employeeBuilder,
			IFinalSubmissionBuilder<FPS.FullPaymentSubmissionFinalSubmission> finalSubmissionBuilder,
			IFPSDeclarationsBuilder fpsDeclarationsBuilder,
			IHmrcFormValidator formValidator)
			: base(formValidator, schemaData)
		{
			this._employerRefsBuilder = employerRefsBuilder;
			this._employeeBuilder = employeeBuilder;
			this._declarationsBuilder = fpsDeclarationsBuilder;
			this._finalSubmissionBuilder = finalSubmissionBuilder;
		}

		#endregion

		#region Properties

		public override string MessageClass
		{
			get { return "HMRC-PAYE-RTI-FPS"; }
		}

		#endregion

		public override void GatherData()
		{
			ESubs.Model.Interfaces.FPSData fpsData = this.SubmissionData.ClientData.FPSData;
		}


		protected override string FormFileNameRoot
		{
			get
			{
				return "ZalretiaFPS";
			}
		}

		/// <summary>
		/// Returns the number of employees in the FPS data. When that number is zero the body is
		/// still added to the message, but CanSubmit is cleared and a reason is set.
		/// </summary>
		protected override int BuildBody(GovTalkMessage message)
		{
			// Build the header.
			FPSIRHeaderBuilder headerBuilder = new FPSIRHeaderBuilder();
			FPS.IRenvelope header = headerBuilder.Build(this.SubmissionData.PertainsToDate, this.SubmissionData.ClientData.EmployerData,
				this.SubmissionData.ClientData.Credentials);

			// Fill in the body
			FullPaymentSubmission fpsFullPaymentSubmission = new FullPaymentSubmission()
			{
				EmpRefs = this.BuildEmployerReferences(this.SubmissionData.ClientData.EmployerData),
				RelatedTaxYear = BuildRelatedTaxYear(this.SubmissionData.PertainsToDate),
				Items = this.BuildEmployees(this.SubmissionData.ClientData.FPSData),
				FinalSubmission = this.BuildFinalSubmission(this.SubmissionData.ClientData.FPSData.FinalSubmission),
				QuestionsAndDeclarations = this.BuildQuestionsAndDeclarations(this.SubmissionData.ClientData.FPSData)
			};

			header.FullPaymentSubmission = fpsFullPaymentSubmission;

			int numEmployees = this.SubmissionData.ClientData.FPSData.Employees.Count;
			this.CanSubmit = numEmployees > 0;
			if (!this.CanSubmit)
			{
				this.CanSubmitMessage = "This company has no employees that currently require a submission.";
			}
			
			// Add the complete body to the GovTalk message.
			this.AddBodyToMessage(header.ToXmlElement(), message);

			return numEmployees;
		}


		/// <summary>
		/// Reports the final-submission flags, the employee list as read-only and liability totals
		/// summed over all employees; with no employees, each total is zero.
		/// </summary>
		protected override void FillBuildFormCompleteArgs(FPSBuildFormCompleteArgs args)
		{
			var fpsData = this.SubmissionClientData.FPSData;

			args.FinalSubmissionForYear = fpsData.FinalSubmission.FinalSubmissionForYear;
			args.FinalSubmissionCeased = fpsData.FinalSubmission.FinalSubmissionSchemeCeased;

			args.Employees = fpsData.Employees.AsReadOnly();

			args.TotalPAYELiability = fpsData.Employees.Sum(e => e.PAYELiability);
			args.TotalNICLiability = fpsData.Employees.Sum(e => e.NICLiability);
			// Class 1A liability is read from each employee's NonSubmittedData rather than from a
			// top-level liability field.
			args.TotalClass1ANICLiability = fpsData.Employees.Sum(e => e.NonSubmittedData.Class1ANICLiability);
		}


		/// <summary>
		/// Inserts the unversioned namespace before deserializing into the FPS envelope type. The
		/// mark is then written into the header and the envelope is serialized again, so a new
		/// element is returned rather than the input.
		/// </summary>
		protected override System.Xml.XmlElement InsertIRMark(System.Xml.XmlElement body, string irMark)
		{
			FPS.IRenvelope.InsertUnversionedNamespace(body);
			var irEnvelope = body.FromXmlElement<FPS.IRenvelope>();
			irEnvelope.IRheader.IRmark.Value = irMark;
			return irEnvelope.ToXmlElement();
		}

		protected override int SchemaYear
		{
			get
			{
				// Uses the calendar year of the tax-year end that DateCalculator gives for the
				// date the submission pertains to.
				return DateCalculator.YearEndDateForDate(this.SubmissionData.PertainsToDate).Year;
			}
		}

		#region Private

		private FullPaymentSubmissionEmpRefs BuildEmployerReferences(Interfaces.EmployerData employerData)
		{
			if (this._employerRefsBuilder != null)
			{
				return this._employerRefsBuilder.Build(employerData);
			}

			return null;
		}

		/// <summary>
		/// Produces one entry per employee in source order; entries are null when no employee
		/// builder was supplied.
		/// </summary>
		private FullPaymentSubmissionEmployee[] BuildEmployees(Interfaces.FPSData data)
		{
			var results = new System.Collections.Generic.List<FullPaymentSubmissionEmployee>(data.Employees.Count);
			foreach (Interfaces.FPSEmployeeData employeeData in data.Employees)
			{
				results.Add(this.BuildEmployee(employeeData));
			}
			
			return results.ToArray();
		}

		private FullPaymentSubmissionEmployee BuildEmployee(Interfaces.FPSEmployeeData employee)
		{
			if (this._employeeBuilder != null)
			{
				return this._employeeBuilder.Build(employee);
			}
			return null;
		}

		/// <summary>
		/// Both the final-submission data and the declarations go to the declarations builder.
		/// </summary>
		private FullPaymentSubmissionQuestionsAndDeclarations BuildQuestionsAndDeclarations(Interfaces.FPSData data)
		{
			if (this._declarationsBuilder != null)
			{
				return this._declarationsBuilder.Build(data.FinalSubmission, data.Declarations);
			}
			return null;
		}

		private FullPaymentSubmissionFinalSubmission BuildFinalSubmission(Interfaces.RTIFinalSubmission data)
		{
			if (this._finalSubmissionBuilder != null)
			{
				return this._finalSubmissionBuilder.Build(data);
			}
			return null;
		}


		#endregion
	}
}
