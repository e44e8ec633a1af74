/*
 * Binds the shared full payment loading to the 2014 schema data.
 */
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model
{
    public class FPSFileLoader_2014 : FPSFileLoader<FPSLogDetails>
    {
        public FPSFileLoader_2014() : base(Xml.FPSSchemaData2014)
        {
        }
    }
}
