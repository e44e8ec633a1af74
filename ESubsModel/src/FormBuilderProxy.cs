/*
 * Picks one registered RTI form builder by schema year and revision, then forwards every form
 * operation to it. Builders are stored in a two-level dictionary keyed by year and then by
 * revision. SetSubmissionData must be called before any other forwarding member, because that call
 * chooses the implementation. Subclasses supply the schema year, and the revision comes from the
 * submission's in-year schema version.
 */
using System.Collections.Generic;
using System.Linq;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public abstract class FormBuilderProxy : IHmrcFormBuilder
    {
        #region instance variables

        private class YearDictionary : Dictionary <int, RevisionDictionary>
        {
        }

        private class RevisionDictionary : Dictionary <int, IRTIFormBuilder>
        {
        }

        private YearDictionary _yearDictionary = new YearDictionary();
        private IRTIFormBuilder _implementation;

        #endregion instance variables

        #region constructor

        protected FormBuilderProxy()
        {
            _yearDictionary = new YearDictionary();
        }

        #endregion constructor

        #region IRTIFormBuilder Members

        public void Register(IRTIFormBuilder builder)
        {
            var schemaInfo = builder.SupportedSchema;
            if(!_yearDictionary.ContainsKey(schemaInfo.Year))
            {
                _yearDictionary[schemaInfo.Year] = new RevisionDictionary();
            }

            // Registering a second builder for the same year and revision replaces the earlier
            // one.
            _yearDictionary[schemaInfo.Year][schemaInfo.Revision] = builder;
        }

        public void SetSubmissionData(ISubmissionData submissionData)
        {
            // The builder is chosen only on the first call. Later calls reuse it even if their
            // submission would map to another year or revision.
            if(_implementation == null)
            {
                var year = GetSchemaYear(submissionData);
                var revision = GetSchemaVersion(submissionData);
                _implementation = GetFormBuilder(year, revision, submissionData.Reconnecting);
            }

            _implementation.SetSubmissionData(submissionData);
        }

        public bool IsXmlFileNameTimeStamped
        {
            // Every forwarding member dereferences _implementation, so calling one before
            // SetSubmissionData throws NullReferenceException.
            get { return _implementation.IsXmlFileNameTimeStamped; }
        }

        public void GatherData()
        {
            _implementation.GatherData();
        }

        public HmrcForm BuildForm()
        {
            return _implementation.BuildForm();
        }

        public HmrcForm BuildReconnectionForm()
        {
            return _implementation.BuildReconnectionForm();
        }

        public IValidationResults Validate(ref GovTalkMessage message)
        {
            return _implementation.Validate(ref message);
        }

        public HmrcForm BuildAndValidateForm()
        {
            return _implementation.BuildAndValidateForm();
        }

        #endregion

        #region protected memebers

        protected virtual bool DebugAssert
        {
            get { return true; }
        }

        public abstract int GetSchemaYear(ISubmissionData submissionData);

        #endregion protected memebers

        #region helper functions

        private int GetSchemaVersion(ISubmissionData submissionData)
        {
            return submissionData.InYearSchemaVersion;
        }

        private int getSchemaKey(int schemaYear, int revision)
        {
            return (schemaYear*100) + revision;
        }

        private IRTIFormBuilder GetFormBuilder(int year, int revision, bool reconnecting)
        {
            var revisionDictionary = Revisions(year, reconnecting);
            // A missing revision falls back to the highest revision registered for that year and
            // is logged. Example: with revisions 1 and 2 registered, a request for 5 and a request
            // for 0 both get revision 2.
            if(! revisionDictionary.ContainsKey(revision))
            {
                var maxRevision = revisionDictionary.Max(f => f.Key);
                Logger.Log(LogEntryType.Information, "Schema revision " + revision + " not found. Taking the latest " + maxRevision);
                return revisionDictionary[maxRevision];
            }
            return revisionDictionary[revision];
        }

        private RevisionDictionary Revisions(int year, bool reconnecting)
        {
            // An unknown year falls back to the newest registered year, and the warning is skipped
            // when reconnecting. With no builders registered at all, Enumerable.Max throws
            // InvalidOperationException.
            if(! _yearDictionary.ContainsKey(year))
            {
                if(!reconnecting)
                {
                    var message = "No FormBuilders for year " + year;
                    Logger.Log(LogEntryType.Warning, message);
                }

                int maxYear = _yearDictionary.Max(f => f.Key);

                return _yearDictionary[maxYear];
            }
            return _yearDictionary[year];
        }

        #endregion helper functions
    }
}
