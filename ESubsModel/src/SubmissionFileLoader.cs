/*
 * Base for per-year loaders. Load creates a new TLogDetails, lets the subclass fill it in
 * InternalLoad and returns it, so a message lacking the expected content still yields an empty
 * details object rather than null. The constructor's schema data is exposed unchanged through
 * SchemaData.
 */
using System;

using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public abstract class SubmissionFileLoader<TLogDetails> : ISubmissionFileLoader
        where TLogDetails : ILogDetails, new()
    {
        private readonly SchemaData _earliestYearSchemaData;

        protected abstract void InternalLoad(GovTalkMessage message, TLogDetails logDetails);

        protected SubmissionFileLoader(SchemaData earliestYearSchemaData)
        {
            _earliestYearSchemaData = earliestYearSchemaData;
        }

        public SchemaData SchemaData
        {
            get
            {
                return _earliestYearSchemaData;
            }
        }

        public ILogDetails Load(GovTalkMessage message)
        {
            var details = new TLogDetails();
            InternalLoad(message, details);
            return details;
        }

        /// <summary>
        /// DateTime.MinValue, the value an unset date holds, becomes null. Other dates use
        /// dd/MM/yyyy, where the slash is the current culture's date separator.
        /// </summary>
        protected string GetDate(DateTime date)
        {
            return date == DateTime.MinValue ? null : date.ToString("dd/MM/yyyy");
        }
    }
}
