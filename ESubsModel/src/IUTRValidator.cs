/*
 * Contract returning whether a given UTR string passes its check.
 */
namespace ESubs.Model
{
    public interface IUTRValidator
    {
        bool Validate(string utr);
    }
}
