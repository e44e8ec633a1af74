/*
 * Turns the client's account data into an EPS account element, or returns null when it has no
 * usable account details.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSAccountBuilder_2015 : IEPSAccountBuilder
    {
        public EPS.EPSAccount Build(EPSData data)
        {
            if (data.AccountData != null)
            {
                // A building society reference on its own is not enough; at least one of the
                // holder name, account number or sort code must be non-empty.
                if (!string.IsNullOrEmpty(data.AccountData.AccountHoldersName) || 
                    !string.IsNullOrEmpty(data.AccountData.AccountNumber) || 
                    !string.IsNullOrEmpty(data.AccountData.SortCode))
                {
                    // Dashes are stripped from the sort code, so 12-34-56 becomes 123456.
                    return new EPS.EPSAccount
                    {
                        AccountHoldersName = data.AccountData.AccountHoldersName,
                        AccountNo = data.AccountData.AccountNumber,
                        SortCode = data.AccountData.SortCode != null ? data.AccountData.SortCode.Replace("-", "") : null,
                        BuildingSocRef = data.AccountData.BuildingSocRef
                    };
                }
            }
            return null;
        }
    }
}
