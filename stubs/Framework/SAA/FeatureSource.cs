// Stand-in for the permissions client's feature sources (Sage.MMS.SAA.Client.FeatureSource).
namespace Sage.MMS.SAA.Client
{
    public enum FeatureSource
    {
        ReferenceDataEditor
    }
}
