/*
 * Builds an EPSPaymentData from whichever of five provider interfaces it was constructed with;
 * each constructor stores exactly one provider and leaves the others null. ReadData copies only
 * the fields that provider exposes, and every field it does not set keeps its EPSPaymentData
 * default. The field sets differ by provider: TaxMonth comes from IEPSPaymentDataProvider2a, 3 and
 * 4; the ShPP figures come from 3 and 4; the SPBP figures come only from 4; the ASPP and OSPP
 * figures come from 1, 2 and 2a; NICsHoliday and SSPRecovered come only from 1.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class EPSPaymentDataReader : DataReader<EPSPaymentData>
  {
    private readonly IEPSPaymentDataProvider1 _provider1 = null;
    private readonly IEPSPaymentDataProvider2 _provider2 = null;
    private readonly IEPSPaymentDataProvider2a _provider2A = null;
    private readonly IEPSPaymentDataProvider3 _provider3 = null;
    private readonly IEPSPaymentDataProvider4 _provider4 = null;

    public EPSPaymentDataReader(IEPSPaymentDataProvider1 provider)
    {
      _provider1 = provider;
    }

    public EPSPaymentDataReader(IEPSPaymentDataProvider2 provider)
    {
      _provider2 = provider;
    }

    public EPSPaymentDataReader(IEPSPaymentDataProvider2a provider)
    {
      _provider2A = provider;
    }

    public EPSPaymentDataReader(IEPSPaymentDataProvider3 provider)
    {
      _provider3 = provider;
    }

    public EPSPaymentDataReader(IEPSPaymentDataProvider4 provider)
    {
      _provider4 = provider;
    }

    /// <summary>
    /// Branches are tried from IEPSPaymentDataProvider4 down to IEPSPaymentDataProvider1, though at
    /// most one field can be non-null because each constructor sets just one. When that provider
    /// was passed in as null, no branch matches and the result is null, so callers must handle a
    /// null return.
    /// </summary>
    public override EPSPaymentData ReadData()
    {
      if (_provider4 != null)
      {
        return new EPSPaymentData
          {
            TaxMonth = _provider4.TaxMonth,
            CISDeductionsSuffered = _provider4.CISDeductionsSuffered,
            NICCompensationOnShPP = _provider4.NICCompensationOnShPP,
            NICCompensationOnSPP = _provider4.NICCompensationOnSPP,
            NICCompensationOnSAP = _provider4.NICCompensationOnSAP,
            NICCompensationOnSMP = _provider4.NICCompensationOnSMP,
            NICCompensationOnSPBP = _provider4.NICCompensationOnSPBP,
            SPPRecovered = _provider4.SPPRecovered,
            SAPRecovered = _provider4.SAPRecovered,
            SMPRecovered = _provider4.SMPRecovered,
            ShPPRecovered = _provider4.ShPPRecovered,
            SPBPRecovered = _provider4.SPBPRecovered
          };
      }
      else if (_provider3 != null)
      {
        // Unlike the IEPSPaymentDataProvider4 branch, the SPBP values stay at their defaults here.
        return new EPSPaymentData
          {
            TaxMonth = _provider3.TaxMonth,
            ShPPRecovered = _provider3.ShPPRecovered,
            CISDeductionsSuffered = _provider3.CISDeductionsSuffered,
            NICCompensationOnShPP = _provider3.NICCompensationOnShPP,
            NICCompensationOnSPP = _provider3.NICCompensationOnSPP,
            NICCompensationOnSAP = _provider3.NICCompensationOnSAP,
            NICCompensationOnSMP = _provider3.NICCompensationOnSMP,
            SPPRecovered = _provider3.SPPRecovered,
            SAPRecovered = _provider3.SAPRecovered,
            SMPRecovered = _provider3.SMPRecovered
          };        
      }
      else if (_provider2A != null)
      {
        // TaxMonth and the ASPP and OSPP figures are read, while the ShPP and SPP values stay at
        // their defaults.
        return new EPSPaymentData
          {
            TaxMonth = _provider2A.TaxMonth,
            ASPPRecovered = _provider2A.ASPPRecovered,
            CISDeductionsSuffered = _provider2A.CISDeductionsSuffered,
            NICCompensationOnASPP = _provider2A.NICCompensationOnASPP,
            NICCompensationOnOSPP = _provider2A.NICCompensationOnOSPP,
            NICCompensationOnSAP = _provider2A.NICCompensationOnSAP,
            NICCompensationOnSMP = _provider2A.NICCompensationOnSMP,
            OSPPRecovered = _provider2A.OSPPRecovered,
            SAPRecovered = _provider2A.SAPRecovered,
            SMPRecovered = _provider2A.SMPRecovered
          };
      }
      else if (_provider2 != null)
      {
        // Same fields as the IEPSPaymentDataProvider2a branch except TaxMonth, which stays at its
        // default.
        return new EPSPaymentData
          {
            ASPPRecovered = _provider2.ASPPRecovered,
            CISDeductionsSuffered = _provider2.CISDeductionsSuffered,
            NICCompensationOnASPP = _provider2.NICCompensationOnASPP,
            NICCompensationOnOSPP = _provider2.NICCompensationOnOSPP,
            NICCompensationOnSAP = _provider2.NICCompensationOnSAP,
            NICCompensationOnSMP = _provider2.NICCompensationOnSMP,
            OSPPRecovered = _provider2.OSPPRecovered,
            SAPRecovered = _provider2.SAPRecovered,
            SMPRecovered = _provider2.SMPRecovered
          };
      }
      else if (_provider1 != null)
      {
        // Only this branch fills NICsHoliday and SSPRecovered; TaxMonth stays at its default.
        return new EPSPaymentData
          {
            ASPPRecovered = _provider1.ASPPRecovered,
            CISDeductionsSuffered = _provider1.CISDeductionsSuffered,
            NICCompensationOnASPP = _provider1.NICCompensationOnASPP,
            NICCompensationOnOSPP = _provider1.NICCompensationOnOSPP,
            NICCompensationOnSAP = _provider1.NICCompensationOnSAP,
            NICCompensationOnSMP = _provider1.NICCompensationOnSMP,
            NICsHoliday = _provider1.NICsHoliday,
            OSPPRecovered = _provider1.OSPPRecovered,
            SAPRecovered = _provider1.SAPRecovered,
            SMPRecovered = _provider1.SMPRecovered,
            SSPRecovered = _provider1.SSPRecovered
          };
      }
      return null;
    }
  }
}
