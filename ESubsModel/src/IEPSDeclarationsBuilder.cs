/*
 * Contract that builds an untyped declarations object from final-submission and declaration data.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSDeclarationsBuilder
    {
        object Build(ESubs.Model.Interfaces.RTIFinalSubmission finalSubmission, ESubs.Model.Interfaces.RTIDeclarations declarations);
    }
}
