/*
 * Copies user-defined key and value pairs onto the message body by reflection. Each key is split
 * on dots: one part names a public property of the body, and two parts name a property and one of
 * its own properties. A null parent is first created with its parameterless constructor. Unknown
 * names and keys with more than two parts are skipped, and pairs apply in list order, so a later
 * duplicate key overwrites an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SageTalkMessage = ESubs.Model.Interfaces.SageTalkMessage;

namespace ESubs.Model
{
    public class UserDefinedDataProcessor : IUserDefinedDataProcessor
    {
        public void Process(SageTalkMessage message, List<KeyValuePair<string, string>> userDefinedData)
        {
            // Lookup uses the declared MessageBody type, not the runtime type of
            // message.SageMessage, and names match case-sensitively.
            List<PropertyInfo> propertyInfos = GetPropertyInfos<SageTalkMessage.MessageBody>();

            foreach (KeyValuePair<string, string> keyValuePair in userDefinedData)
            {
                string[] propertyNameTokens = keyValuePair.Key.Split('.');
                if (propertyNameTokens.Length == 1)
                {
                    var pi = propertyInfos.Find(p => p.Name == propertyNameTokens[0]);
                    if (pi != null)
                    {
                        // The value is set as a string, so the target property must accept a
                        // string; reflection throws otherwise.
                        pi.SetValue(message.SageMessage, keyValuePair.Value, null);
                    }
                }
                else if (propertyNameTokens.Length == 2)
                {
                    var pi = propertyInfos.Find(p => p.Name == propertyNameTokens[0]);
                    if (pi != null)
                    {
                        var value = pi.GetValue(message.SageMessage, null);
                        // Example: key "A.B" with A null creates a new A on the body, reads it
                        // back, and sets its B to the value.
                        if (value == null)
                        {
                            // Activator throws if the property type has no public parameterless
                            // constructor.
                            pi.SetValue(message.SageMessage, Activator.CreateInstance(pi.PropertyType), null);
                        }
                        value = pi.GetValue(message.SageMessage, null);
                        if (value != null)
                        {
                            var piChild = new List<PropertyInfo>(pi.PropertyType.GetProperties(BindingFlags.Public | BindingFlags.Instance));
                            var piUserData = piChild.Find(p => p.Name == propertyNameTokens[1]);
                            if (piUserData != null)
                            {
                                piUserData.SetValue(value, keyValuePair.Value, null);
                            }
                        }
                    }
                }
            }
        }

        private static List<PropertyInfo> GetPropertyInfos<T>()
        {
            return new List<PropertyInfo>(typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance));
        }
    }
}
