/*
 * Contract combining RTIFinalSubmission and RTIDeclarations into one FPS
 * questions-and-declarations element.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSDeclarationsBuilder
    {
        FPS.FullPaymentSubmissionQuestionsAndDeclarations Build(RTIFinalSubmission finalSubmission, RTIDeclarations declarations);
    }    
}
