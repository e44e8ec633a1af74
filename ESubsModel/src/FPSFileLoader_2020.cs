/*
 * Binds the shared full payment loading to the 2020 schema data.
 */
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model
{
    public class FPSFileLoader_2020 : FPSFileLoader<FPSLogDetails>
    {
        public FPSFileLoader_2020() : base(Xml.FPSSchemaData2020)
        {
        }
    }
}
