// Stand-in for the bank-feeds common library's JSON models of the service's answers (Sage.BankFeeds.Client.Common).
using System;
using System.Collections.Generic;

namespace Sage.BankFeeds.Client.Common
{
    /// <summary>One page of resources; a link with rel "next" points at the following page.</summary>
    public class JsonList<T>
    {
        public List<T> Resources { get; set; } = new List<T>();
        public List<JsonLink> Links { get; set; } = new List<JsonLink>();
    }

    public class JsonLink
    {
        public string rel { get; set; }
        public string href { get; set; }
    }

    public class JsonAccount
    {
        public string uuid { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string SiteAccountUuid { get; set; }
        public DateTime Created { get; set; }
        public string LastDownloadDate { get; set; }
        public bool RequiresRefresh { get; set; }
        public int SecondsSinceLastUpdated { get; set; }
        public int? Status { get; set; }
    }

    public class JsonTransaction
    {
        public string uuid { get; set; }
        public decimal Amount { get; set; }
        public string Category { get; set; }
        public string Date { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
    }

    /// <summary>State of a request the service runs in the background, found again by its tracking uuid.</summary>
    public class JsonResponse
    {
        public string uuid { get; set; }
        public int PollingMillis { get; set; }
        public string Phase { get; set; }
        public string PhaseDetails { get; set; }
    }

    public class JsonErrorList
    {
        public List<JsonDiagnosis> Diagnoses { get; set; } = new List<JsonDiagnosis>();
    }

    public class JsonDiagnosis
    {
        public string Message { get; set; }
    }

    public class JsonMFAResponse
    {
        public string Url { get; set; }
        public string completeRefreshUrl { get; set; }
    }

    public class JsonFastLinkUrl
    {
        public string Url { get; set; }
    }
}
