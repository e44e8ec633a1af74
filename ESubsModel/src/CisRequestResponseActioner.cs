/*
 * Applies HMRC's CIS verification reply to the request's response handler. Action extracts the
 * CISresponse element and walks its Subcontractor elements in document order alongside the
 * handler's iterator. It copies each element's fields onto the handler while the iterator sits at
 * the matching position, then calls the handler's Action method. Pairing is purely by position:
 * the nth Subcontractor element goes with the nth iterator item.
 */
namespace ESubs.Model
{
  using System;
  using System.Xml;
  using Interfaces;

  public class CISRequestResponseActioner : IHmrcResponseActioner
  {
    public void Action(ISubmissionData submissionData, GovTalkMessage responseMessage)
    {
      var requestData = submissionData.ClientData.CISRequestData;
      var responseAction = requestData.ResponseHandler;
      if (responseAction != null)
      {
        if (responseAction.Iterator != null)
        {
          var cisResponseDoc = GetResponse(responseMessage);
          var cisResponseList = cisResponseDoc.GetElementsByTagName("Subcontractor");
          if (cisResponseList != null && cisResponseList.Count > 0)
          {
            bool hasMoreData = responseAction.Iterator.MoveFirst();
            // The loop stops at whichever runs out first. With three Subcontractor elements and
            // two iterator items, two are copied and the third element is ignored.
            for (int index = 0; (index < cisResponseList.Count) && hasMoreData; index++)
            {
              var subcontractor = cisResponseList[index];
              CopySubcontractorDataToAction(responseAction, subcontractor);
              hasMoreData = responseAction.Iterator.MoveNext();
            }
          }
        }

        // This runs whenever a handler exists, even when the iterator is null or the reply had no
        // Subcontractor elements.
        responseAction.Action();
      }
    }

    private static XmlDocument GetResponse(GovTalkMessage response)
    {
      var result = new XmlDocument();

      // Returns an empty document when the body is null or holds no CISresponse element. A
      // NullReferenceException during conversion is logged and also yields the empty document,
      // which gives Action an empty element list.
      try
      {
        if (response.Body != null)
        {
          // Get the CISResponse element...
          var doc = response.ToXmlDocument();
          var cisResponseList = doc.GetElementsByTagName("CISresponse");
          if (cisResponseList != null && cisResponseList.Count > 0)
          {
            var cisResponseElement = result.ImportNode(cisResponseList[0], true);
            result.AppendChild(cisResponseElement);
          }
        }
      }
      catch (NullReferenceException ex)
      {
        Logger.Log(ex, "Error retrieving CISresponse element from HMRC response message.");
      }

      return result;
    }

    private static void CopySubcontractorDataToAction(ICISResponseAction1 responseAction, XmlNode subcontractor)
    {
      foreach (XmlNode childNode in subcontractor.ChildNodes)
      {
        // Children are matched by LocalName, so namespace prefixes do not affect the match, and
        // unrecognized children are skipped.
        if (childNode.LocalName == "WorksRef")
        {
          responseAction.WorksNumber = childNode.InnerText;
        }
        if (childNode.LocalName == "UTR")
        {
          responseAction.UTR = childNode.InnerText;
        }
        if (childNode.LocalName == "CRN")
        {
          responseAction.CRN = childNode.InnerText;
        }
        if (childNode.LocalName == "NINO")
        {
          responseAction.NINO = childNode.InnerText;
        }
        if (childNode.LocalName == "Matched")
        {
          // Any Matched text other than matched, including empty text, is stored as Unmatched.
          if (childNode.InnerText == "matched")
          {
            responseAction.Matched = CISResponseMatchedType1.Matched;
          }
          else
          {
            responseAction.Matched = CISResponseMatchedType1.Unmatched;
          }
        }
        if (childNode.LocalName == "TaxTreatment")
        {
          // A TaxTreatment text other than the three known values leaves the handler's previous
          // TaxTreatment in place.
          if (childNode.InnerText == "unmatched")
          {
            responseAction.TaxTreatment = CISResponseTaxTreatmentType1.Unmatched;
          }
          else if (childNode.InnerText == "gross")
          {
            responseAction.TaxTreatment = CISResponseTaxTreatmentType1.Gross;
          }
          else if (childNode.InnerText == "net")
          {
            responseAction.TaxTreatment = CISResponseTaxTreatmentType1.Net;
          }
        }
        if (childNode.LocalName == "VerificationNumber")
        {
          responseAction.VerificationNumber = childNode.InnerText;
        }
      }
    }
  }
}
