/*
 * Routes each submission to the form builder registered for its form type. GatherData,
 * BuildAndValidateForm and BuildReconnectionForm each look up the builder, hand it the submission
 * data, then delegate to it. Builders must be registered before use; an unregistered type is
 * logged, gathers nothing and yields a blank form carrying only the form type.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class HmrcMessageFactory : IHmrcMessageFactory
  {
    private readonly Dictionary<OutgoingFormType, IHmrcFormBuilder> _formBuilders = new Dictionary<OutgoingFormType, IHmrcFormBuilder>();

    public void RegisterFormBuilder(IHmrcFormBuilder formBuilder, OutgoingFormType formType)
    {
      // Uses indexer assignment, so registering a type again replaces the earlier builder instead
      // of throwing.
      _formBuilders[formType] = formBuilder;
    }

    public void GatherData(ISubmissionData submissionData)
    {
      var builder = GetRegisteredFormBuilder(submissionData);

      if (builder != null)
      {
        builder.GatherData();
      }
    }

    public HmrcForm BuildAndValidateForm(ISubmissionData submissionData)
    {
      var form = new HmrcForm(){FormType = submissionData.FormType};

      var builder = GetRegisteredFormBuilder(submissionData);

      if (builder != null)
      {
        form = builder.BuildAndValidateForm();
      }

      return form;
    }

    public HmrcForm BuildReconnectionForm(ISubmissionData submissionData)
    {
      var form = new HmrcForm(){FormType = submissionData.FormType};

      var builder = GetRegisteredFormBuilder(submissionData);

      if (builder != null)
      {
        form = builder.BuildReconnectionForm();
      }

      return form;
    }

    public bool IsXmlTimeStamped(OutgoingFormType formType)
    {
      return _formBuilders.ContainsKey(formType) && _formBuilders[formType].IsXmlFileNameTimeStamped;
    }

    private IHmrcFormBuilder GetRegisteredFormBuilder(ISubmissionData submissionData)
    {
      if (_formBuilders.ContainsKey(submissionData.FormType))
      {
        var builder = _formBuilders[submissionData.FormType];
        // Builders are shared per form type, so the current submission data is pushed into the
        // builder on every lookup, before any build call.
        builder.SetSubmissionData(submissionData);
        return builder;
      }
      Logger.Log(LogEntryType.Error, "Form builder not registered for form type " + submissionData.FormType);
      return null;
    }
  }
}
