/*
 * Contract applying user-defined key/value pairs to a SageTalkMessage; being a list, pairs keep
 * order and may repeat keys.
 */
using ESubs.Model.Interfaces;
using System.Collections.Generic;

namespace ESubs.Model
{
    public interface IUserDefinedDataProcessor
    {
        void Process(SageTalkMessage message, List<KeyValuePair<string, string>> userDefinedData);
    }
}
