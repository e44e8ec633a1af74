/*
 * Finds the recoverable year-to-date amounts from the EPS that was last accepted for a given tax
 * month, using a submission log. Log entries marked as EPS with an OK result are each read from
 * disk under SubmissionFilesPath. A file is kept only if the loader accepts its namespace and its
 * recoverable amounts are for the requested month. When several files qualify, the one whose file
 * name holds the latest timestamp wins. Its string amounts are then parsed into an EPSSummary.
 * SubmissionFilesPath must be set before GetLatestSuccessfulEPSData is called.
 */
namespace ESubs.Model
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Interfaces;
    
    /// <summary>
    /// Parse EPS ytds from the log enteries.
    /// </summary>
    public class EPSLogReader_2016 : IEPSLogReader
    {
        /// <summary>
        /// Reads each logged submission file into a GovTalkMessage.
        /// </summary>
        private readonly IXmlFileHandler _fileHandler;
        /// <summary>
        /// Gives the XML namespace a file must match and turns a matching message into
        /// EPSLogDetails.
        /// </summary>
        private readonly ISubmissionFileLoader _epsFileLoader;

        /// <summary>
        /// Initializes a new instance of the <see cref="EPSLogReader_2016"/> class.
        /// </summary>
        public EPSLogReader_2016()
            : this(new XmlFileHandlerScrambled(), new EPSInYearFileLoader_2016())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EPSLogReader_2016"/> class.
        /// </summary>
        /// <param name="fileHandler">The XML file handler.</param>
        /// <param name="epsFileLoader">The xml log file loader.</param>
        public EPSLogReader_2016(IXmlFileHandler fileHandler, ISubmissionFileLoader epsFileLoader)
        {
            _fileHandler = fileHandler;
            _epsFileLoader = epsFileLoader;
        }

        /// <summary>
        /// Gets or sets submission files path.
        /// </summary>
        public string SubmissionFilesPath { get; set; }

        /// <summary>
        /// Gets the successfully submitted EPS.
        /// </summary>
        /// <param name="taxMonth">The Tax Month.</param>
        /// <param name="log">The submission log.</param>
        /// <returns>EPS summary of the submission.</returns>
        public IEPSSummary GetLatestSuccessfulEPSData(int taxMonth, SubmissionLog log)
        {
            List<dynamic> latestEps = this.GetSuccessfulEPSForMonth(taxMonth, log);

            if (latestEps.Any())
            {
                // A single match is returned as is, so no file name timestamp is parsed.
                if (latestEps.Count() == 1)
                {
                    return this.CreateSummary(taxMonth, latestEps.First().YTDS);
                }

                // With two or more matches, the latest file name timestamp decides which one is
                // used.
                var submittedEPS = this.GetLastSubmittedEPS(latestEps);
                if (submittedEPS != null)
                {
                    return this.CreateSummary(taxMonth, submittedEPS.YTDS);
                }
            }

            // Reached when no logged EPS matches the month, so callers must handle null.
            return null;
        }

        private List<dynamic> GetSuccessfulEPSForMonth(int taxMonth, SubmissionLog log)
        {
            var entries = new List<dynamic>();

            // Only entries that are EPS submissions with an OK status are opened.
            foreach (var logEntry in log.Entries.FindAll(d => d.FormType == OutgoingFormType.EPS && d.Status == SubmissionResult.OK))
            {
                // Path.Combine throws if SubmissionFilesPath is still null.
                string filePath = Path.Combine(this.SubmissionFilesPath, logEntry.FileName);
                var epsFile = _fileHandler.Read<GovTalkMessage>(filePath);
                // Skips unreadable files, messages with an empty body, and bodies whose first
                // element is in a namespace other than the loader's schema.
                if (epsFile != null && epsFile.Body.Any != null && epsFile.Body.Any.Length > 0 && epsFile.Body.Any[0].NamespaceURI == _epsFileLoader.SchemaData.XmlNamespace)
                {
                    var data = _epsFileLoader.Load(epsFile) as EPSLogDetails;
                    if (data != null && data.RecoverableAmounts != null)
                    {
                        if (data.RecoverableAmounts.TaxMonth == taxMonth)
                        {
                            // Anonymous objects are kept as dynamic, so later code reaches YTDS
                            // and FileName by late binding.
                            entries.Add(new { YTDS = data.RecoverableAmounts, FileName = logEntry.FileName, SubmitDate = logEntry.PertainsToDate });
                        }
                    }
                }
            }

            return entries;
        }

        private dynamic GetLastSubmittedEPS(List<dynamic> latestEps)
        {
            // Each file name is parsed here and again in the next line, so a name that cannot be
            // parsed throws.
            DateTime latestSubmitDate = latestEps.Max(c => (DateTime)this.GetTimestamp(c.FileName));
            // Find returns the first entry in log order when several share the latest timestamp.
            return latestEps.Find(c => (DateTime)this.GetTimestamp(c.FileName) == latestSubmitDate);
        }

        private DateTime GetTimestamp(string fileName)
        {
            // Reads the 19 characters that start at index 7 of the name, in the fixed
            // invariant-culture pattern, so any shorter or differently laid out name throws.
            return DateTime.ParseExact(fileName.Substring(7, 19), "yyyy-MM-dd-HH-mm-ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates an <see cref="EPSSummary"/> summary created with specified values.
        /// </summary>
        /// <param name="taxMonth">The Tax Month Number.</param>
        /// <param name="ytds">The YTDS.</param>
        /// <returns>the EPS summary</returns>
        protected virtual EPSSummary CreateSummary(int taxMonth, EPSRecoverableAmountsYTDLogDetails ytds)
        {
            // Each amount is parsed with double.Parse under the current culture, which throws if a
            // value is null or not numeric.
            return new EPSSummary()
            {
                TaxMonth = taxMonth,
                SMPRecovered = double.Parse(ytds.SMPRecovered),
                SPPRecovered = double.Parse(ytds.SPPRecovered),
                SAPRecovered = double.Parse(ytds.SAPRecovered),
                ShPPRecovered = double.Parse(ytds.ShPPRecovered),
                NICCompensationOnSMP = double.Parse(ytds.NicCompensationSMP),
                NICCompensationOnSPP = double.Parse(ytds.NicCompensationSPP),
                NICCompensationOnSAP = double.Parse(ytds.NicCompensationSAP),
                NICCompensationOnShPP = double.Parse(ytds.NicCompensationShPP),
                CISDeductionsSuffered = double.Parse(ytds.CISDeductionsSuffered)
            };
        }
    }
}
