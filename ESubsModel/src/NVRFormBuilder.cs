/*
 * Builds the NINO verification request body for a GovTalk message. Employer references come
 * straight from the employer data, each employee comes from the injected employee builder, and the
 * result is wrapped in the NVR IR envelope. The employee count decides whether the form can be
 * submitted and is what BuildBody returns.
 */
namespace ESubs.Model
{
	#region Namespaces

	using System.Collections.ObjectModel;

	using Interfaces;

	#endregion

	public class NVRFormBuilder : RTIFormBuilder<NVRBuildFormCompleteArgs>
	{
		private readonly INVREmployeeBuilder _nvrEmployeeBuilder;

		public NVRFormBuilder(SchemaData supportedSchema, INVREmployeeBuilder nvrEmployeeBuilder, IHmrcFormValidator formValidator)
			: base(formValidator, supportedSchema)
		{
			this._nvrEmployeeBuilder = nvrEmployeeBuilder;
		}


		public override string MessageClass => "HMRC-PAYE-RTI-NVR";

		public override void GatherData()
		{
			var nvrEmployeeData = this.SubmissionData.ClientData.NVREmployeeData;
		}


		protected override string FormFileNameRoot => "ZalretiaNVR";

		/// <summary>
		/// The body is added even when there are no employees; CanSubmit is then false and a reason
		/// is set.
		/// </summary>
		protected override int BuildBody(GovTalkMessage message)
		{
			// Build the header.
			var headerBuilder = new NVRIRHeaderBuilder();
			var header = headerBuilder.Build(this.SubmissionData.PertainsToDate, this.SubmissionData.ClientData.EmployerData, this.SubmissionData.ClientData.Credentials);

			// fill in the body.
			header.NINOverificationRequest = new NVR.NINOverificationRequest()
			{
				EmpRefs = this.BuildEmployerReferences(this.SubmissionData.ClientData.EmployerData)
			};

			var employeeCount = this.BuildEmployeeList(header.NINOverificationRequest);
			this.CanSubmit = employeeCount > 0;
			if (!this.CanSubmit)
			{
				this.CanSubmitMessage = "This company has no employees that currently require a submission.";
			}

			// Add the complete body to the GovTalk message.
			this.AddBodyToMessage(header.ToXmlElement(), message);

			return employeeCount;
		}


		/// <summary>
		/// ConvertAll with an identity lambda only retypes each NVR employee as EmployeeData,
		/// giving a new list that is then exposed read-only.
		/// </summary>
		protected override void FillBuildFormCompleteArgs(NVRBuildFormCompleteArgs args)
		{
			args.Employees = new ReadOnlyCollection<EmployeeData>(
				 this.SubmissionClientData.NVREmployeeData.ConvertAll<EmployeeData>(
					  emp =>
					  {
						  return emp;
					  }));
		}


		protected override System.Xml.XmlElement InsertIRMark(System.Xml.XmlElement body, string irMark)
		{
			NVR.IRenvelope.InsertUnversionedNamespace(body);
			var irEnvelope = body.FromXmlElement<NVR.IRenvelope>();
			irEnvelope.IRheader.IRmark.Value = irMark;
			return irEnvelope.ToXmlElement();
		}

		/// <summary>
		/// Unlike FPS, the schema year comes from the submission's in-year schema rather than from
		/// the pertains-to date.
		/// </summary>
		protected override int SchemaYear
		{
			get
			{
				return this.SubmissionData.InYearSchema;
			}
		}

			
		#region Private

		/// <summary>
		/// Calls the employee builder for every employee, so that builder must be supplied whenever
		/// there are employees. Returns the source count, which equals the length of the array
		/// stored on the request.
		/// </summary>
		private int BuildEmployeeList(NVR.NINOverificationRequest item)
		{
			var nvrEmployees = this.SubmissionData.ClientData.NVREmployeeData;
			var nvrEmployeeCount = nvrEmployees.Count;

			var results = new System.Collections.Generic.List<NVR.NINOverificationRequestEmployee>(nvrEmployeeCount);
			foreach (NVREmployeeData empData in nvrEmployees)
			{
				results.Add(this._nvrEmployeeBuilder.Build(empData));
			}
			
			item.Employee = results.ToArray();

			return nvrEmployeeCount;
		}

		private NVR.NINOverificationRequestEmpRefs BuildEmployerReferences(EmployerData employerData)
		{
			return new NVR.NINOverificationRequestEmpRefs()
			{
				OfficeNo = employerData.TaxDistrict,
				PayeRef = employerData.TaxReference,
				AORef = employerData.AccountsOfficeReference
			};
		}

		#endregion
	}
}
