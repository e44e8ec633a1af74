/*
 * Builds the IRheader part of a VAT declaration envelope from employer data and submission
 * credentials. BuildCommonData is the public entry point. It fills in the keys, period, principal,
 * optional agent and sender through private helpers, and each helper reads only the credentials or
 * employer fields it needs. Optional parts (agent, agent address, email, telephone) are left null
 * when their source value is missing, so the header carries no empty placeholders for them.
 */
using ESubs.Model.Interfaces;
using VAT;

namespace ESubs.Model
{
	using System;

	public class VATRequestIRHeaderBuilder
	{
		public VAT.IRenvelope BuildCommonData(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
		{
			VAT.IRenvelope irEnvelope = new VAT.IRenvelope
			{
				IRheader = new IRheader
				{
					Keys = CreateKeys(employerData),
					PeriodID = $"{submitDate:yyyy-MM}",
					Principal = CreatePrincipal(credentials),
					Agent = CreateAgent(credentials),
					DefaultCurrency = IRheaderDefaultCurrency.GBP,
					DefaultCurrencySpecified = true,
					IRmark = new IRheaderIRmark { Type = IRheaderIRmarkType.generic, Value = "" },
					Sender = CreateSender(credentials)
				}
			};
			return irEnvelope;
		}

		private IRheaderSender CreateSender(SubmissionCredentials credentials)
		{
			// This explicit cast requires credentials.Sender to already be convertible to the VAT
			// sender type, otherwise the cast fails.
			return (VAT.IRheaderSender)credentials.Sender;
		}

		private IRheaderAgent CreateAgent(SubmissionCredentials credentials)
		{
			// A non-agent submission gets a null agent, so only the principal describes who is
			// submitting.
			return credentials.AgentSubmission
				? new IRheaderAgent
				{
					AgentID = "Agent",
					Company = credentials.AgentName,
					Contact = CreateAgentContactDetails(credentials),
					Address = CreateAgentAddress(credentials)
				}
				: null;
		}

		private static IRheaderAgentAddress CreateAgentAddress(SubmissionCredentials credentials)
		{
			// If the credentials have no agent address, no address element is produced rather than
			// an empty one.
			if (credentials.AgentAddress == null)
			{
				return null;
			}

			return new IRheaderAgentAddress
			{
				Country = AddressBuilder.Country(credentials.AgentAddress.Country),
				PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
				Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)
			};
		}

		private static VATDeclarationRequest_ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
		{
			return new VATDeclarationRequest_ContactDetailsStructure
			{
				Name = new VATDeclarationRequest_ContactDetailsStructureName
				{
					Fore = NameBuilder.ForeNames(credentials.AgentContactForename),
					Sur = NameBuilder.Surname(credentials.AgentContactSurname)
				}
			};
		}

		private IRheaderKey[] CreateKeys(EmployerData employerData)
		{
			return new[]
			{
				new IRheaderKey
				{
					// The VAT registration number is the only key that identifies the business in
					// this header.
					Type = "VATRegNo",
					Value = employerData.VATRegistrationNumber
				}
			};
		}

		private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
		{
			var result = new IRheaderPrincipal()
			{
				Contact = new VATDeclarationRequest_ContactDetailsStructure()
			};

			var name = new VATDeclarationRequest_ContactDetailsStructureName
			{
				Ttl = NameBuilder.Title(credentials.Title),
				Fore = NameBuilder.ForeNames(credentials.Forenames),
				Sur = NameBuilder.Surname(credentials.Surname)
			};

			if (credentials.Email != null)
			{
				result.Contact.Email =
					new[]
					{
						new VATDeclarationRequest_ContactDetailsStructureEmail
						{
							Preferred = VATDeclarationRequest_YesNoType.Yes, PreferredSpecified = true,
							Type = VATDeclarationRequest_WorkHomeType.H, TypeSpecified = true,
							Value = credentials.Email
						}
					};
			}

			string phoneNumber = credentials.Telephone;
			// A number beginning with "07" is flagged as mobile, and the null test stops
			// StartsWith from being called on a missing number.
			var isMobileNumber = phoneNumber != null && phoneNumber.StartsWith("07");
			if (phoneNumber != null)
			{
				result.Contact.Telephone =
					new[]
					{
						new VATDeclarationRequest_TelephoneStructure
						{
							// Because PreferredSpecified is false, the Preferred value is not
							// emitted, while Mobile is emitted only for numbers flagged as mobile.
							Preferred = VATDeclarationRequest_YesNoType.No, PreferredSpecified = false,
							Type = VATDeclarationRequest_WorkHomeType.H, TypeSpecified = true,
							Number = phoneNumber,
							MobileSpecified = isMobileNumber, Mobile = isMobileNumber
								? VATDeclarationRequest_YesNoType.Yes
								: VATDeclarationRequest_YesNoType.No
						}
					};
			}

			result.Contact.Name = name;

			return result;
		}
	}
}
