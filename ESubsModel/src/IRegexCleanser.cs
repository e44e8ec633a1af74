/*
 * Contract cleansing a data string by a pattern; note the pattern argument comes first.
 */
namespace ESubs.Model
{
    public interface IRegexCleanser
    {
        string Cleanse(string pattern, string data);
    }
}
