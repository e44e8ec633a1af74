/*
 * Routes a submission response to the actioner registered for the submission's form type. It keeps
 * at most one actioner per type, and registering again for a type replaces the previous one.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class HmrcResponseActionManager : IHmrcResponseActionManager 
    {
        private readonly Dictionary<OutgoingFormType, IHmrcResponseActioner> _responseActioners = new Dictionary<OutgoingFormType, IHmrcResponseActioner>();

        public void RegisterActioner(IHmrcResponseActioner responseActioner, OutgoingFormType formType)
        {
            _responseActioners[formType] = responseActioner;
        }

        public bool Action(ISubmissionData submissionData, GovTalkMessage responseMessage)
        {
            try
            {
                if (_responseActioners.ContainsKey(submissionData.FormType))
                {
                    _responseActioners[submissionData.FormType].Action(submissionData, responseMessage);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers see only the false result.
                Logger.Log(ex, @"Error actioning response for " + submissionData.FormType);
                return false;
            }
            // Form types with no registered actioner also return true, so false means only that an
            // actioner threw.
            return true;
        }
    }
}
