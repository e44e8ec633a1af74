/*
 * Used by both starter readers to copy pension Amount and Bereaved into a new EYUPensionData,
 * returning null when there is no pension provider.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    internal static class EmploymentStarterDataReaderCommon
    {
        internal static EYUPensionData ReadPensionData(IEYUPensionDataProvider1 provider)
        {
            if (provider != null)
            {
                return new EYUPensionData()
                {
                    Amount = provider.Amount,
                    Bereaved = provider.Bereaved
                };
            }

            return null;
        }
    }
}
