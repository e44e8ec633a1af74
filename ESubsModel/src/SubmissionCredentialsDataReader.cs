/*
 * Builds SubmissionCredentials from up to three optional providers, any of which may be null. The
 * first supplies login, contact and agent details and sets a default sender code from the agent
 * flag. The third is read last and replaces that code with its own sender type.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model;

public class SubmissionCredentialsDataReader : DataReader<SubmissionCredentials>
{
    private readonly ISubmissionCredentialsDataProvider1 _provider1;
    private readonly ISubmissionCredentialsDataProvider2 _provider2;
    private readonly ISubmissionCredentialsDataProvider3 _provider3;

    public SubmissionCredentialsDataReader(ISubmissionCredentialsDataProvider1 provider1,
        ISubmissionCredentialsDataProvider2 provider2, ISubmissionCredentialsDataProvider3 provider3)
    {
        _provider1 = provider1;
        _provider2 = provider2;
        _provider3 = provider3;
    }

    public override SubmissionCredentials ReadData()
    {
        var data = new SubmissionCredentials();

        if (_provider1 != null)
        {
            data.UserID = _provider1.Username;
            data.Password = _provider1.Password;
            data.Telephone = SetEmptyToNull(_provider1.ContactTelephone);
            data.Email = _provider1.ContactEmail;
            data.Title = _provider1.ContactTitle;
            data.Forenames = _provider1.ContactForenames;
            data.Surname = _provider1.ContactSurname;
            data.AgentSubmission = _provider1.IsAgentSubmission;
            data.AgentName = _provider1.AgentName;

            // Passwords are cut to 128 characters; the pattern match also skips a null password.
            if (data.Password is {Length: > 128}) data.Password = data.Password.Substring(0, 128);

            if (_provider1.AgentAddress != null)
            {
                // Only four address lines are carried over; Line5 is always null for an agent
                // address.
                data.AgentAddress = new Address
                {
                    Line1 = _provider1.AgentAddress.Line1,
                    Line2 = _provider1.AgentAddress.Line2,
                    Line3 = _provider1.AgentAddress.Line3,
                    Line4 = _provider1.AgentAddress.Line4,
                    Line5 = null,
                    PostCode = _provider1.AgentAddress.Postcode,
                    Country = _provider1.AgentAddress.Country
                };
            }

            // 2 for agent submissions, 6 otherwise; _provider3 below overrides this when present.
            data.Sender = data.AgentSubmission ? 2 : 6;
        }

        if (_provider2 != null)
        {
            data.AgentContactForename = SetEmptyToNull(_provider2.AgentContactForenames);
            data.AgentContactSurname = SetEmptyToNull(_provider2.AgentContactSurname);
        }

        if (_provider3 != null)
        {
            // Read after _provider1, so an explicit SenderType takes precedence over the
            // agent-flag default.
            data.Sender = (int)_provider3.SenderType;
        }

        return data;
    }
}
