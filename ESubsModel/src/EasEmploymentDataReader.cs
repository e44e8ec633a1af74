/*
 * Turns each position of an IEASEmploymentDataProvider2 iterator into an EASEmploymentData item.
 * GetIterator supplies the iterator, and ReadDataItem reads the provider's current values for one
 * item.
 */
namespace ESubs.Model
{
  using System;
  using Interfaces;

  public class EASEmploymentDataReader : IteratingDataReader<EASEmploymentData>
  {
    private readonly IEASEmploymentDataProvider2 _provider;

    public EASEmploymentDataReader(IEASEmploymentDataProvider2 provider)
    {
      _provider = provider;
    }

    protected override IIterator1 GetIterator()
    {
      if (_provider != null)
      {
        return _provider.Iterator;
      }
      return null;
    }

    protected override EASEmploymentData ReadDataItem()
    {
      // These defaults apply only when the provider is null. In that case both dates reach
      // FilterMinDateValue as DateTime.MinValue, the strings are empty and every flag is false.
      DateTime startDate = DateTime.MinValue;
      DateTime leaveDate = DateTime.MinValue;
      string payrollId = string.Empty;
      bool irregularEmployment = false;
      string taxCode = string.Empty;
      bool taxCodeBasisNonCumulative = false;
      string taxCodeSVR = string.Empty;
      bool occPenInd = false;
      bool expatInd = false;
      bool paymentToNonIndividual = false;

      if (_provider != null)
      {
        startDate = _provider.StartDate;
        leaveDate = _provider.LeaveDate;
        payrollId = _provider.PayrollID;
        irregularEmployment = _provider.IrregularEmployment;
        taxCode = _provider.TaxCode;
        taxCodeBasisNonCumulative = _provider.TaxCodeBasisNonCumulative;
        taxCodeSVR = _provider.TaxCodeSVR;
        occPenInd = _provider.OccPenInd;
        expatInd = _provider.ExpatInd;
        paymentToNonIndividual = _provider.PaymentToNonIndividual;
      }

      // Start and leave dates go through FilterMinDateValue and PayrollID through SetEmptyToNull,
      // whereas the three tax code values are copied into Payment as read. A new object is built
      // on each call, so items from different positions share no state.
      return new EASEmploymentData
               {
                 OccupationPensionIndicator = occPenInd,
                 ExpatIndicator = expatInd,
                 StartDate = FilterMinDateValue(startDate),
                 LeaveDate = FilterMinDateValue(leaveDate),
                 PayrollID = SetEmptyToNull(payrollId),
                 PaymentToANonIndividual = paymentToNonIndividual,
                 IrregularEmployment = irregularEmployment,
                 Payment = new EASEmploymentPayment
                             {
                               TaxCode = taxCode, 
                               TaxCodeBasisNonCumulative = taxCodeBasisNonCumulative, 
                               TaxCodeSVR = taxCodeSVR
                             }
               };
    }
  }
}
