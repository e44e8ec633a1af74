/*
 * Supplies forms by loading a ready-made GovTalk message from one XML file instead of building it
 * from submission data. Registering a form builder does nothing, and gathering data only reports
 * 100 percent progress. Reconnection forms are loaded the same way as ordinary ones, and no form
 * type is reported as time-stamped.
 */
using System;
using System.Xml.Schema;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class HmrcMessageFactoryLocal : IHmrcMessageFactory
    {
        public string FormDataPath { get; private set; }

        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;

        public HmrcMessageFactoryLocal(string formDataPath)
        {
            FormDataPath = formDataPath;
        }

        public void RegisterFormBuilder(IHmrcFormBuilder formBuilder, OutgoingFormType formType)
        { }

        public void GatherData(ISubmissionData submissionData)
        {
            OnGatherDataProgress(new GatherDataProgressArgs
            {
                Message = string.Empty,
                PercentageComplete = 100
            });
        }

        public HmrcForm BuildAndValidateForm(ISubmissionData submissionData)
        {
            var hmrcForm = new HmrcForm();
            hmrcForm.FormType = submissionData.FormType;
            // The validation results start empty and nothing is validated here; the file name
            // comes from the form type, so a type named X gives LocalFormData_X.xml.
            hmrcForm.BuildFormCompleteArgs = new BuildFormCompleteArgs
            {
                ValidationResults = new ValidationResults(),
                FileName = "LocalFormData_" + submissionData.FormType.ToString() + ".xml" 
            };

            try
            {
                hmrcForm.Message = XmlUtilities.FromFile<GovTalkMessage>(FormDataPath);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "Failed to read local form data file " + FormDataPath);
            }

            // Whether the read threw or produced null, the form is still returned with a null
            // Message, so callers must check for it.
            if (hmrcForm.Message == null)
            {
                Logger.Log(LogEntryType.Error, "Failed to read local form data " + FormDataPath);
            }

            return hmrcForm;
        }

        public bool IsXmlTimeStamped(OutgoingFormType formType)
        {
            return false;
        }

        public HmrcForm BuildReconnectionForm(ISubmissionData submissionData)
        {
            return BuildAndValidateForm(submissionData);
        }

        /// <summary>
        /// Raises the event only when a handler is attached.
        /// </summary>
        protected virtual void OnGatherDataProgress(GatherDataProgressArgs formCreateProgressArgs)
        {
            if (GatherDataProgress != null)
                GatherDataProgress(this, formCreateProgressArgs);
        }
    }
}
