/*
 * Turns a product family into the vendor ID and submission component name sent with a submission.
 * Both are computed on each read from the family fixed at construction.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class ProductFamilySettings
    {
        public const string Sage50 = "0104";
        public const string TAS = "0116";
        public const string Accounts = "6023";
        public const string Construct = "6007";
        public const string Sage200 = "0217";
        public const string Sage1000 = "0217";

        public const string SageComponentName = "Fabrikam Internet Submissions";
        public const string TASComponentName = "Contoso Books - Filing by Internet Module";

        private readonly ProductFamilyType _family;

        public ProductFamilySettings(ProductFamilyType family)
        {
            _family = family;
        }

        public string VendorID
        {
            get
            {
                // Any family not listed in this switch falls through to the default vendor ID.
                switch (_family)
                {
                    case ProductFamilyType.TAS:
                    case ProductFamilyType.Select:
                        return TAS;
                    case ProductFamilyType.Accounts:
                        return Accounts;
                    case ProductFamilyType.Construct:
                        return Construct;
                    case ProductFamilyType.Sage200:
                    case ProductFamilyType.AccountsFoundations:
                        return Sage200;
                    // This case and the one above it yield the same string, because the two
                    // constants they read are equal.
                    case ProductFamilyType.Apas:
                        return Sage1000;
                    default:
                        return Sage50;                        
                }
            }
        }

        public string SubmissionComponentName
        {
            get
            {
                // TAS and Select share both the TAS vendor ID and the TAS component name; every
                // other family gets the other name.
                if (_family == ProductFamilyType.TAS || _family == ProductFamilyType.Select)
                {
                    return TASComponentName;
                }
                return SageComponentName;
            }
        }
    }
}
