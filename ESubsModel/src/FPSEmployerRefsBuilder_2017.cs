/*
 * Builds the full payment submission employer references from employer data. A non-PAYE tax
 * reference is added only when its type is not None.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmployerRefsBuilder_2017 : IFPSEmployerRefsBuilder
    {
        #region IFPSEmployerRefsBuilder

        public FPS.FullPaymentSubmissionEmpRefs Build(EmployerData data)
        {
            FPS.FullPaymentSubmissionEmpRefs employerRefs = new FPS.FullPaymentSubmissionEmpRefs
            {
                OfficeNo = data.TaxDistrict,
                PayeRef = data.TaxReference,
                AORef = data.AccountsOfficeReference
            };

            if (data.NonPAYETaxReferenceType != NonPAYETaxReferenceType.None)
            {
                employerRefs.Item = data.NonPAYETaxReference;
                // ItemElementName records which kind of reference Item holds: SCN maps to Scn, and
                // every other type that is not None maps to UARN.
                employerRefs.ItemElementName = data.NonPAYETaxReferenceType == NonPAYETaxReferenceType.SCN
                    ? FPS.ItemChoiceType.Scn
                    : FPS.ItemChoiceType.UARN;
            }

            return employerRefs;
        }

        #endregion
    }
}
