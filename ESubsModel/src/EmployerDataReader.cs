/*
 * Assembles EmployerData from up to four optional employer providers, any of which may be null,
 * normalising values on the way. The company name is cut to 35 characters, and reference numbers
 * go through RegexCleanser.RemoveWhitespace. The ECON and non-PAYE reference go through
 * SetEmptyToNull. The employer address is copied field by field from the first provider into a new
 * Address.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model;

public class EmployerDataReader : DataReader<EmployerData>
{
    private readonly IEmployerDataProvider1 _provider1;
    private readonly IEmployerDataProvider2 _provider2;
    private readonly IEmployerDataProvider3 _provider3;
    private readonly IEmployerDataProvider4 _provider4;

    public EmployerDataReader(IEmployerDataProvider1 provider1, IEmployerDataProvider2 provider2,
        IEmployerDataProvider3 provider3, IEmployerDataProvider4 provider4)
    {
        _provider1 = provider1;
        _provider2 = provider2;
        _provider3 = provider3;
        _provider4 = provider4;
    }

    public override EmployerData ReadData()
    {
        var employerData = new EmployerData();

        if (_provider1 != null)
        {
            var employerName = _provider1.EmployerName;

            // Longer names are truncated, e.g. a 40-character name keeps only its first 35
            // characters.
            if (employerName.Length > 35)
                employerName = employerName.Substring(0, 35);

            employerData.CompanyName = employerName;
            employerData.TaxDistrict = RegexCleanser.RemoveWhitespace(_provider1.TaxDistrict);
            employerData.TaxReference = RegexCleanser.RemoveWhitespace(_provider1.TaxReference);
            // ReadAddress reads from _provider1, so it is only called inside this null check.
            employerData.Address = ReadAddress(employerData);
        }

        if (_provider2 != null)
        {
            employerData.VATRegistrationNumber = RegexCleanser.RemoveWhitespace(_provider2.VATRegistrationNumber);
            employerData.BranchNumber = _provider2.BranchNumber;
            employerData.BranchPostCode = _provider2.BranchPostcode;
        }

        if (_provider3 != null)
        {
            employerData.AccountsOfficeReference = RegexCleanser.RemoveWhitespace(_provider3.AccountsOfficeReference);
        }

        if (_provider4 != null)
        {
            // ToUpper is only called when ECON is non-null; e.g. "e123" becomes "E123" before the
            // empty check.
            employerData.ECON = _provider4.ECON != null ? SetEmptyToNull(_provider4.ECON.ToUpper()) : null;
            employerData.NonPAYETaxReference = SetEmptyToNull(_provider4.NonPAYETaxReference);
            employerData.NonPAYETaxReferenceType = _provider4.NonPAYETaxReferenceType;
        }

        return employerData;
    }

    private Address ReadAddress(EmployerData employerData)
    {
        var address = _provider1.EmployerAddress;

        // A missing provider address still yields an empty Address object rather than null.
        if (address == null)
            return new Address();

        return new Address
        {
            Line1 = address.Line1,
            Line2 = address.Line2,
            Line3 = address.Line3,
            Line4 = address.Line4,
            Line5 = address.Line5,
            PostCode = address.Postcode,
            Country = address.Country
        };
    }
}
