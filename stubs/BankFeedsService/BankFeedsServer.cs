// Stand-in for the bank-feeds REST service: an HTTP server on this machine that keeps, for each user (named by
// the sign-in token before its dot, so whatever token the user signs in with), the banks linked, their accounts
// and transactions, and answers the client's requests from that state. Each /api request is answered 202 with a
// tracking uuid; GetResponse?trackingID= then gives its result. Linking a bank, or renewing its credentials, is
// finished by visiting the returned /fastlink/ page, as the user's browser would; the bank signed in to there is
// a sample bank of two accounts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Sage.BankFeeds.Client.Common;

namespace BankFeedsService
{
    public class BankFeedsServer : IDisposable
    {
        private const int PageSize = 2;
        private const int PollingMillis = 100;
        private const string Api = "/api/BankFeeds/";
        private const string FastLink = "/fastlink/";

        private class Answer
        {
            public int Status;
            public object Body;
        }

        private class Bank
        {
            public string Uuid = Guid.NewGuid().ToString();
            public List<BankAccountState> Accounts = new List<BankAccountState>();
        }

        private class BankAccountState
        {
            public JsonAccount Account;
            public List<JsonTransaction> Transactions = new List<JsonTransaction>();
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, List<Bank>> _banksByUser = new Dictionary<string, List<Bank>>();
        private readonly Dictionary<string, Answer> _answers = new Dictionary<string, Answer>();
        private readonly Dictionary<string, Action> _fastLinks = new Dictionary<string, Action>();

        public BankFeedsServer(string url)
        {
            _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                Answer answer;
                try
                {
                    answer = Handle(context.Request);
                }
                catch (Exception ex)
                {
                    answer = Error(500, ex.Message);
                }
                Write(context.Response, answer);
            }
        }

        private static void Write(HttpListenerResponse response, Answer answer)
        {
            response.StatusCode = answer.Status;
            if (answer.Body != null)
            {
                bool page = answer.Body is string;
                response.ContentType = (page ? "text/html" : "application/json") + "; charset=utf-8";
                byte[] bytes = Encoding.UTF8.GetBytes(page ? (string)answer.Body : JsonConvert.SerializeObject(answer.Body));
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        private Answer Handle(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            if (path.StartsWith(FastLink))
            {
                Action finish;
                if (!_fastLinks.TryGetValue(path.Substring(FastLink.Length), out finish))
                {
                    return new Answer { Status = 404, Body = "<html><body>This link has been used or never existed.</body></html>" };
                }
                _fastLinks.Remove(path.Substring(FastLink.Length));
                finish();
                return new Answer { Status = 200, Body = "<html><body>Your bank is linked; you may close this page.</body></html>" };
            }
            string token = (request.Headers["Authorization"] ?? string.Empty).Replace("Bearer", string.Empty).Trim();
            if (token.Length == 0)
            {
                return Error(401, "The request carries no sign-in token.");
            }
            if (!path.StartsWith(Api))
            {
                return Error(404, "No such resource: " + path);
            }
            Answer answer;
            if (path == Api + "GetResponse")
            {
                string key = token + " " + request.QueryString["trackingID"];
                if (!_answers.TryGetValue(key, out answer))
                {
                    return Error(404, "Unknown tracking id.");
                }
                _answers.Remove(key);
                return answer;
            }
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            answer = Run(path.Substring(Api.Length), token.Split('.')[0], body, request);
            string trackingId = Guid.NewGuid().ToString();
            _answers[token + " " + trackingId] = answer;
            return new Answer { Status = 202, Body = new JsonResponse { uuid = trackingId, PollingMillis = PollingMillis, Phase = "Queued" } };
        }

        private Answer Run(string operation, string user, string body, HttpListenerRequest request)
        {
            List<Bank> banks;
            if (!_banksByUser.TryGetValue(user, out banks))
            {
                banks = _banksByUser[user] = new List<Bank>();
            }
            string site = request.Url.GetLeftPart(UriPartial.Authority);
            Bank bank;
            BankAccountState account;
            switch (operation)
            {
                case "LinkBank":
                    return NewFastLink(site, () => banks.Add(SampleBank()));
                case "UpdateBankCredentials":
                    bank = FindBank(banks, body);
                    if (bank == null)
                    {
                        return Failed("InvalidSiteAccountUuidOnMessage");
                    }
                    return NewFastLink(site, () => bank.Accounts.ForEach(a => a.Account.LastDownloadDate = DateTime.Now.ToString("o")));
                case "UnlinkBank":
                    bank = FindBank(banks, body);
                    if (bank == null)
                    {
                        return Failed("InvalidSiteAccountUuidOnMessage");
                    }
                    banks.Remove(bank);
                    return new Answer { Status = 204 };
                case "LinkAccount":
                case "UnlinkAccount":
                    account = FindAccount(banks, JsonConvert.DeserializeObject<Account>(body).Uuid);
                    if (account == null)
                    {
                        return Failed("InvalidAccountUuidOnMessage");
                    }
                    account.Account.Status = operation == "LinkAccount" ? 1 : 0;
                    return new Answer { Status = 204 };
                case "UnRegister":
                    _banksByUser.Remove(user);
                    return new Answer { Status = 204 };
                case "GetAccounts":
                    return Page(banks.SelectMany(b => b.Accounts).Select(a => a.Account).ToList(), request);
                case "GetTransactions":
                    var criteria = JsonConvert.DeserializeObject<RetrievalCriteria>(body);
                    account = FindAccount(banks, criteria.AccountUuid);
                    if (account == null || account.Account.Status != 1)
                    {
                        return Failed("InvalidAccountUuidOnMessage");
                    }
                    var found = account.Transactions.Where(t => IsBetween(t.Date, criteria.StartDate, criteria.EndDate)).ToList();
                    return found.Count == 0 ? new Answer { Status = 204 } : Page(found, request);
                default:
                    return Error(404, "No such operation: " + operation);
            }
        }

        private static bool IsBetween(string date, DateTime start, DateTime end)
        {
            DateTime day = DateTime.Parse(date);
            return day >= start.ToLocalTime().Date && day <= end.ToLocalTime().Date;
        }

        private static Bank FindBank(List<Bank> banks, string body)
        {
            string uuid = JsonConvert.DeserializeObject<SiteAccount>(body).Uuid.ToString();
            return banks.FirstOrDefault(b => b.Uuid == uuid);
        }

        private static BankAccountState FindAccount(List<Bank> banks, Guid uuid)
        {
            return banks.SelectMany(b => b.Accounts).FirstOrDefault(a => a.Account.uuid == uuid.ToString());
        }

        private Answer NewFastLink(string site, Action finish)
        {
            string id = Guid.NewGuid().ToString("N");
            _fastLinks[id] = finish;
            return new Answer { Status = 200, Body = new JsonFastLinkUrl { Url = site + FastLink + id } };
        }

        /// <summary>The page named by the query's page number (from 1); a "next" link follows while more remain.</summary>
        private static Answer Page<T>(List<T> items, HttpListenerRequest request)
        {
            int page;
            if (!int.TryParse(request.QueryString["page"], out page))
            {
                page = 1;
            }
            var list = new JsonList<T> { Resources = items.Skip((page - 1) * PageSize).Take(PageSize).ToList() };
            if (items.Count > page * PageSize)
            {
                list.Links.Add(new JsonLink { rel = "next", href = request.Url.GetLeftPart(UriPartial.Path) + "?page=" + (page + 1) });
            }
            return new Answer { Status = 200, Body = list };
        }

        private static Answer Failed(string details)
        {
            return new Answer { Status = 400, Body = new JsonResponse { Phase = "Failed", PhaseDetails = details } };
        }

        private static Answer Error(int status, string message)
        {
            var errors = new JsonErrorList();
            errors.Diagnoses.Add(new JsonDiagnosis { Message = message });
            return new Answer { Status = status, Body = errors };
        }

        /// <summary>The bank that the user signs in to at the link page: a current account and a savings account.</summary>
        private static Bank SampleBank()
        {
            var bank = new Bank();
            AddAccount(bank, "Current account", "00012345", new[] { -3, -2, -1 }, new[] { 1250.00m, -42.50m, -9.99m },
                new[] { "Salary", "Card payment: grocer", "Subscription" });
            AddAccount(bank, "Savings account", "00067890", new[] { -5 }, new[] { 100.00m }, new[] { "Transfer from current account" });
            return bank;
        }

        private static void AddAccount(Bank bank, string name, string number, int[] days, decimal[] amounts, string[] descriptions)
        {
            var state = new BankAccountState
            {
                Account = new JsonAccount
                {
                    uuid = Guid.NewGuid().ToString(), AccountName = name, AccountNumber = number, SiteAccountUuid = bank.Uuid,
                    Created = DateTime.Now, LastDownloadDate = DateTime.Now.ToString("o"), Status = 0
                }
            };
            for (int i = 0; i < days.Length; i++)
            {
                state.Transactions.Add(new JsonTransaction
                {
                    uuid = Guid.NewGuid().ToString(), Amount = amounts[i], Description = descriptions[i], Category = "General",
                    Date = DateTime.Today.AddDays(days[i]).ToString("yyyy-MM-dd"), Type = amounts[i] < 0 ? "Debit" : "Credit", Status = "Posted"
                });
            }
            bank.Accounts.Add(state);
        }
    }
}
