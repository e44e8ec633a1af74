/*
 * FPS loader producing SFPSLogDetails, bound to the 2014 FPS schema data.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSAFileLoader : FPSFileLoader<SFPSLogDetails>
    {
        public FPSAFileLoader() : base(Xml.FPSSchemaData2014)
        {
        }
    }
}
