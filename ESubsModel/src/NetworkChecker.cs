/*
 * Reports network availability by resolving a fixed host name through DNS. A one-shot override
 * takes precedence and is cleared after every call, so it must be set again before each check.
 */
using System;
using System.Net;

namespace ESubs.Model;

public static class NetworkChecker
{
    public static bool UseTemporaryOverride { get; set; }
    public static bool OverrideValue { get; set; }

    public static bool HasActiveConnection()
    {
        try
        {
            if (UseTemporaryOverride)
                return OverrideValue;
            Dns.GetHostEntry("www.hmrc.gov.uk");
            return true;
        }
        catch (Exception)
        {
            return false;
        }
        finally
        {
            UseTemporaryOverride = false;
        }
    }
}
