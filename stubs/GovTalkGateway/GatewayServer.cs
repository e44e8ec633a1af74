// Stand-in for the tax office's transaction gateway (the GovTalk submission protocol): an HTTP server on this
// machine that reads each GovTalk message posted to it and answers from it. A submit request of a known class
// from a known sender is acknowledged with a new correlation ID and the endpoint to poll; the poll gets the final
// answer: the success response with the IRmark receipt (the IRmark of the request, checked as the department
// checks it: worked out again from the body received) and, for VAT, EC sales lists and CIS verifications, the
// response data worked out from the request; or, for a body that lacks the IRmark its class needs or whose IRmark
// does not match it, the department's business error. A delete request forgets the submission. Gateway errors (this
// stand-in's numbers): 1000 a message that does not parse, 1002 an unknown class or an empty body, 1046 an
// unknown sender or wrong password, 2000 an unknown correlation ID, 2021 a missing or incorrect IRmark.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace GovTalkGateway
{
    public class GatewayServer : IDisposable
    {
        private static readonly XNamespace Env = "http://www.govtalk.gov.uk/CM/envelope";
        private static readonly XNamespace Errors = "http://www.govtalk.gov.uk/CM/errorresponse";
        private static readonly XNamespace Success = "http://www.inlandrevenue.gov.uk/SuccessResponse";
        private static readonly XNamespace Dsig = "http://www.w3.org/2000/09/xmldsig#";
        private static readonly XNamespace Vat = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2";
        private static readonly XNamespace Ecsl = "http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1";
        private static readonly XNamespace Cis = "http://www.govtalk.gov.uk/taxation/CISresponse";

        /// <summary>The message classes taken, each with whether its body must carry an IRmark.</summary>
        private static readonly Dictionary<string, bool> Classes = new Dictionary<string, bool>
        {
            { "HMRC-PAYE-RTI-FPS", true }, { "HMRC-PAYE-RTI-EPS", true }, { "HMRC-PAYE-RTI-EYU", true },
            { "HMRC-PAYE-RTI-EAS", true }, { "HMRC-PAYE-RTI-NVR", true }, { "IR-PAYE-MOV", true },
            { "IR-CIS-VERIFY", true }, { "IR-CIS-CIS300MR", true }, { "HMRC-VAT-DEC", true },
            { "IR-PAYE-EOY", false }, { "IR-PAYE-P38A", false }, { "IR-PAYE-EXB", false }, { "HMCE-ECSL-ORG-V101", false }
        };

        private readonly HttpListener _listener = new HttpListener();
        private readonly IDictionary<string, string> _senders;
        private readonly int _pollInterval;
        private readonly Dictionary<string, XElement> _submissions = new Dictionary<string, XElement>();

        /// <param name="url">The URL served, e.g. http://127.0.0.1:8086/submission/.</param>
        /// <param name="senders">The sender IDs taken, with their passwords.</param>
        /// <param name="pollInterval">The seconds a sender is told to wait before polling.</param>
        public GatewayServer(string url, IDictionary<string, string> senders, int pollInterval = 1)
        {
            _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            _senders = senders;
            _pollInterval = pollInterval;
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
                XElement reply;
                try
                {
                    reply = Answer(XDocument.Load(context.Request.InputStream, LoadOptions.PreserveWhitespace).Root, context.Request.Url.ToString());
                }
                catch (XmlException e)
                {
                    reply = Reply(null, "error", "submit", "", null, GatewayError("1000", e.Message), null);
                }
                context.Response.ContentType = "text/xml";
                using (var writer = new StreamWriter(context.Response.OutputStream))
                {
                    writer.Write(reply.ToString(SaveOptions.DisableFormatting));
                }
            }
        }

        private XElement Answer(XElement request, string url)
        {
            var details = request.Element(Env + "Header").Element(Env + "MessageDetails");
            var messageClass = (string)details.Element(Env + "Class");
            var qualifier = (string)details.Element(Env + "Qualifier");
            var function = (string)details.Element(Env + "Function");
            var correlationId = (string)details.Element(Env + "CorrelationID");

            // The first poll after a submit always gets the final answer here, whereas the live
            // gateway may answer a poll with another acknowledgement while it is still processing
            // the submission, so the client has to poll again.
            if (function == "delete" || qualifier == "poll" || function == "poll" || function == "reconnectRetry")
            {
                XElement body;
                if (correlationId == null || !_submissions.TryGetValue(correlationId, out body))
                {
                    return Reply(messageClass, "error", function, correlationId, null, GatewayError("2000", "Unknown correlation ID."), null);
                }
                if (function == "delete")
                {
                    _submissions.Remove(correlationId);
                    return Reply(messageClass, "response", function, correlationId, null, null, null);
                }
                return FinalAnswer(messageClass, correlationId, body, url);
            }

            var sender = request.Descendants(Env + "IDAuthentication").FirstOrDefault();
            var senderId = sender == null ? null : (string)sender.Element(Env + "SenderID");
            var password = sender == null ? null : (string)sender.Descendants(Env + "Value").FirstOrDefault();
            string known;
            if (senderId == null || !_senders.TryGetValue(senderId, out known) || known != password)
            {
                return Reply(messageClass, "error", function, "", null, GatewayError("1046", "Authentication Failure. The supplied user credentials failed validation for the requested service."), null);
            }

            var document = request.Element(Env + "Body")?.Elements().FirstOrDefault();
            if (messageClass == null || !Classes.ContainsKey(messageClass) || document == null)
            {
                return Reply(messageClass, "error", function, "", null, GatewayError("1002", "The message class " + messageClass + " is not taken, or its body is empty."), null);
            }

            // The body is stored as received and is never checked against its form's schema, a
            // check the live service does make on submissions.
            correlationId = Guid.NewGuid().ToString("N").ToUpperInvariant();
            _submissions[correlationId] = document;
            return Reply(messageClass, "acknowledgement", function, correlationId, url, null, null);
        }

        private XElement FinalAnswer(string messageClass, string correlationId, XElement document, string url)
        {
            var irMark = document.Descendants().Where(e => e.Name.LocalName == "IRmark").Select(e => e.Value).FirstOrDefault();
            var fault = !Classes[messageClass] ? null : string.IsNullOrEmpty(irMark) ? "The IRmark is missing."
                : irMark != IRmark(document.Parent) ? "The supplied IRmark is incorrect." : null;
            if (fault != null)
            {
                var error = new XElement(Errors + "Error", new XElement(Errors + "RaisedBy", "Department"), new XElement(Errors + "Number", "2021"),
                    new XElement(Errors + "Type", "business"), new XElement(Errors + "Text", fault), new XElement(Errors + "Location", "IRheader"));
                return Reply(messageClass, "error", "submit", correlationId, url,
                    new XElement(Env + "Error", error.Elements().Select(e => new XElement(Env + e.Name.LocalName, e.Value))),
                    new XElement(Errors + "ErrorResponse", new XAttribute("SchemaVersion", "2.0"), new XElement(Errors + "Application"), error));
            }

            var now = DateTime.Now;
            var receipt = string.IsNullOrEmpty(irMark) ? null : new XElement(Success + "IRmarkReceipt",
                new XElement(Dsig + "Signature", new XAttribute(XNamespace.Xmlns + "dsig", Dsig),
                    new XElement(Dsig + "SignedInfo", new XElement(Dsig + "Reference", new XElement(Dsig + "DigestValue", irMark)))),
                new XElement(Success + "Message", new XAttribute("code", "0000"),
                    "The " + messageClass + " document was received at " + now.ToString("HH:mm 'on' dd/MM/yyyy", CultureInfo.InvariantCulture) + ". The associated IRmark was: " + irMark + "."));
            var data = ResponseData(messageClass, correlationId, document, now);
            return Reply(messageClass, "response", "submit", correlationId, url, null,
                new XElement(Success + "SuccessResponse", receipt,
                    new XElement(Success + "Message", new XAttribute("code", "0000"), "Thank you for your submission."),
                    new XElement(Success + "AcceptedTime", XmlConvert.ToString(now, XmlDateTimeSerializationMode.Local)),
                    data == null ? null : new XElement(Success + "ResponseData", data)));
        }

        /// <summary>
        /// The IRmark of a GovTalk body as the department works it out: the Body element without its IRmark,
        /// canonicalised (inclusive C14N), its SHA-1 digest in base64.
        /// </summary>
        private static string IRmark(XElement body)
        {
            var copy = new XElement(body);
            copy.Descendants().Where(e => e.Name.LocalName == "IRmark").Remove();
            var document = new XmlDocument { PreserveWhitespace = true };
            using (var reader = copy.CreateReader())
            {
                document.Load(reader);
            }
            var canonical = new XmlDsigC14NTransform();
            canonical.LoadInput(document);
            using (var sha1 = SHA1.Create())
            {
                return Convert.ToBase64String(sha1.ComputeHash((Stream)canonical.GetOutput(typeof(Stream))));
            }
        }

        /// <summary>The department's answer to the forms that have one: a VAT return's receipt and payment, an EC
        /// sales list's acknowledged lines, and the verification of each CIS subcontractor.</summary>
        private static XElement ResponseData(string messageClass, string correlationId, XElement document, DateTime now)
        {
            Func<string, decimal> amount = name => document.Descendants().Where(e => e.Name.LocalName == name).Select(e => decimal.Parse(e.Value, CultureInfo.InvariantCulture)).FirstOrDefault();
            switch (messageClass)
            {
                case "HMRC-VAT-DEC":
                    // The payment due date below is always one month after receipt, whereas the
                    // live service derives it from the return's VAT period.
                    var due = amount("TotalVAT") - amount("VATReclaimedOnInputs");
                    var settlement = due > 0 ? new XElement(Vat + "PaymentRequest", new XElement(Vat + "DirectDebitInstructionStatus", "no DDI in place"))
                        : due < 0 ? new XElement(Vat + "RepaymentIndicator") : new XElement(Vat + "NilPaymentIndicator");
                    return new XElement(Vat + "VATDeclarationResponse",
                        new XElement(Vat + "Header", new XElement(Vat + "VATPeriod"), new XElement(Vat + "CurrencyCode", "GBP")),
                        new XElement(Vat + "Body", new XElement(Vat + "VATDeclarationReference", correlationId),
                            new XElement(Vat + "ReceiptTimestamp", XmlConvert.ToString(now, XmlDateTimeSerializationMode.Local)),
                            new XElement(Vat + "PaymentDueDate", now.AddMonths(1).ToString("yyyy-MM-dd")),
                            new XElement(Vat + "PaymentNotification", new XElement(Vat + "Narrative", "Net VAT of " + Math.Abs(due).ToString("0.00", CultureInfo.InvariantCulture) + (due < 0 ? " is to be repaid." : " is due.")),
                                new XElement(Vat + "NetVAT", Math.Abs(due).ToString(CultureInfo.InvariantCulture)), settlement)));
                case "HMCE-ECSL-ORG-V101":
                    var sales = document.Descendants(Ecsl + "EuropeanSale").ToList();
                    var period = document.Descendants(Ecsl + "TaxMonthlyPeriod").Any() ? "TaxMonthlyPeriod" : "TaxQuarter";
                    return new XElement(Ecsl + "EuropeanSalesDeclarationResponse",
                        new XElement(Ecsl + "Header", new XElement(Ecsl + period, new XElement(Ecsl + "DueDate", now.AddDays(14).ToString("yyyy-MM-dd")))),
                        new XElement(Ecsl + "Body", new XElement(Ecsl + "DeclarationReference", correlationId),
                            new XElement(Ecsl + "ReceiptTimestamp", XmlConvert.ToString(now, XmlDateTimeSerializationMode.Local)),
                            new XElement(Ecsl + "TotalNumberOfAcknowledgedLines", sales.Count),
                            new XElement(Ecsl + "TotalValueOfAcknowledgedSales", sales.Sum(s => decimal.Parse((string)s.Element(Ecsl + "TotalValueOfSupplies"), CultureInfo.InvariantCulture))),
                            sales.Select(s => new XElement(Ecsl + "EuropeanSaleResponse", new XElement(s),
                                new XElement(Ecsl + "Status", new XElement(Ecsl + "Acknowledged"))))));
                case "IR-CIS-VERIFY":
                    var index = 0;
                    // Each subcontractor is judged only by which identifiers it fills in; the live
                    // service verifies them against the department's records of that
                    // subcontractor.
                    return new XElement(Cis + "CISresponse", document.Descendants().Where(e => e.Name.LocalName == "Subcontractor").Select(s =>
                    {
                        Func<string, string> value = name => s.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
                        // A subcontractor is matched when it gives its UTR and its NINO or company number.
                        var matched = !string.IsNullOrEmpty(value("UTR")) && (!string.IsNullOrEmpty(value("NINO")) || !string.IsNullOrEmpty(value("CRN")));
                        return new XElement(Cis + "Subcontractor", new XElement(Cis + "WorksRef", value("WorksRef")), new XElement(Cis + "UTR", value("UTR")),
                            new XElement(Cis + "CRN", value("CRN")), new XElement(Cis + "NINO", value("NINO")),
                            new XElement(Cis + "Matched", matched ? "matched" : "unmatched"), new XElement(Cis + "TaxTreatment", matched ? "net" : "unmatched"),
                            new XElement(Cis + "VerificationNumber", "V" + correlationId.Substring(0, 9) + ++index + (matched ? "" : "A")));
                    }));
            }
            return null;
        }

        private static XElement GatewayError(string number, string text)
        {
            return new XElement(Env + "Error", new XElement(Env + "RaisedBy", "Gateway"), new XElement(Env + "Number", number),
                new XElement(Env + "Type", "fatal"), new XElement(Env + "Text", text));
        }

        private XElement Reply(string messageClass, string qualifier, string function, string correlationId, string endPoint, XElement error, XElement body)
        {
            return new XElement(Env + "GovTalkMessage",
                new XElement(Env + "EnvelopeVersion", "2.0"),
                new XElement(Env + "Header",
                    new XElement(Env + "MessageDetails",
                        new XElement(Env + "Class", messageClass),
                        new XElement(Env + "Qualifier", qualifier),
                        new XElement(Env + "Function", function ?? "submit"),
                        new XElement(Env + "CorrelationID", correlationId),
                        endPoint == null ? null : new XElement(Env + "ResponseEndPoint", new XAttribute("PollInterval", _pollInterval), endPoint),
                        new XElement(Env + "Transformation", "XML"),
                        new XElement(Env + "GatewayTimestamp", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local))),
                    new XElement(Env + "SenderDetails")),
                new XElement(Env + "GovTalkDetails", new XElement(Env + "Keys"), error == null ? null : new XElement(Env + "GovTalkErrors", error)),
                new XElement(Env + "Body", body));
        }
    }
}
