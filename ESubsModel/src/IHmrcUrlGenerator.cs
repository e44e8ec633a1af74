/*
 * Contract resolving the URL for an OutgoingFormType from supplied configuration data.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IHmrcUrlGenerator
    {
        string GetUrl(OutgoingFormType formType, IConfigurationData configurationData);
    }
}
