/*
 * Contract checking a GovTalkMessage header, recording into results and also returning an
 * XmlDocument.
 */
using System.Xml;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IGovTalkHeaderValidator
    {
        XmlDocument Validate(GovTalkMessage message, IValidationResults validationResults);
    }
}
