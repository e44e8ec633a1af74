/*
 * Contract cleansing and validating a GovTalkMessage passed by ref, returning results and handing
 * back the cleansed XmlDocument through out.
 */
using ESubs.Model.Interfaces;
using System.Xml;

namespace ESubs.Model
{
    public interface IHmrcFormValidator
    {
        IValidationResults CleanseAndValidate(ref GovTalkMessage message, out XmlDocument cleansedXmlDoc);
    }
}
