/*
 * Decides whether the client application can submit a given outgoing form for the tax year implied
 * by a submission date. The constructor derives that year once. Check dispatches on the form type
 * to a per-form rule. Each rule tests, through ISubmissionClientData.GetProvider, whether the
 * provider interfaces that form needs for that year are available. Rules only write a Status on
 * failure, so when everything is present the Status stays as the result was created.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model;

public class SupportedFormChecker
{
    private readonly OutgoingFormType _formType;
    private readonly int _pertainsToTaxYear;
    private readonly ISubmissionClientData _clientData;

    public SupportedFormChecker(OutgoingFormType formType, DateTime submitDate, ISubmissionClientData clientData)
    {
        _formType = formType;
        // The year of the year-end date DateCalculator returns for submitDate; every rule compares
        // against this single number.
        _pertainsToTaxYear = DateCalculator.YearEndDateForDate(submitDate).Year;
        _clientData = clientData;
    }

    public SupportedFormResult Check()
    {
        var result = new SupportedFormResult {TaxYear = _pertainsToTaxYear};

        // Early years are flagged here but the form rule still runs, and it may replace this
        // status with another one or leave it in place.
        if (_pertainsToTaxYear < 2008)
            result.Status = Status.TaxYearTooEarly;

        switch (_formType)
        {
            case OutgoingFormType.P45Starter:
                return CheckP45Starter(result);
            case OutgoingFormType.P45Leaver:
                return CheckP45Leaver(result);
            case OutgoingFormType.P46:
                return CheckP46(result);
            case OutgoingFormType.P46Car:
                return CheckP46Car(result);
            case OutgoingFormType.P38A:
                return CheckP38A(result);
            case OutgoingFormType.P35andP14:
                return CheckP35P14(result);
            case OutgoingFormType.P35Part:
                return CheckP35Part(result);
            case OutgoingFormType.P14Part:
                return P14Part(result);
            case OutgoingFormType.CISRequest:
                return CheckCISRequest(result);
            case OutgoingFormType.CISReturn:
                return CheckCISReturn(result);
            case OutgoingFormType.VATReturn:
                return CheckVATReturn(result);
            case OutgoingFormType.ECSLs:
                return CheckECSales(result);
            case OutgoingFormType.EAS:
                return CheckEAS(result);
            case OutgoingFormType.NVR:
                return CheckNVR(result);
            case OutgoingFormType.FPS:
                return CheckFPS(result);
            case OutgoingFormType.EPS:
                return CheckEPS(result);
            case OutgoingFormType.EYU:
                return CheckEYU(result);
            // Form types with no rule here are reported as no longer supported.
            default:
                result.Status = Status.FormVersionNoLongerSupported;
                return result;
        }
    }

    private SupportedFormResult CheckEPS(SupportedFormResult result)
    {
        // Any year outside 2013–2021 gets TaxYearTooEarly, whether it falls before or after that
        // range.
        if (_pertainsToTaxYear < 2013 || _pertainsToTaxYear > 2021)
        {
            result.Status = Status.TaxYearTooEarly;
            return result;
        }

        // common elements for all years
        if (!Supported<IEmployerDataProvider1>() || !Supported<IEmployerDataProvider3>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        // Bands are tested from the newest year down and each one returns, so a year matches
        // exactly one branch; e.g. 2019 falls in 2018–2020 and needs IEPSDataProvider6.
        if (_pertainsToTaxYear >= 2021)
        {
            if (!Supported<IEPSDataProvider7>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear >= 2018 && _pertainsToTaxYear <= 2020)
        {
            if (!Supported<IEPSDataProvider6>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear == 2016 || _pertainsToTaxYear == 2017)
        {
            if (!Supported<IEPSDataProvider5>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear == 2015)
        {
            // 2015 accepts either the 4a or the 4 provider; only both missing fails.
            if (!Supported<IEPSDataProvider4a>() && !Supported<IEPSDataProvider4>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear == 2014)
        {
            if (!Supported<IEPSDataProvider3>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear == 2013)
        {
            if (!Supported<IEPSDataProvider1>() && !Supported<IEPSDataProvider2>())
                result.Status = Status.Unsupported;
            return result;
        }

        // Every year from 2013 to 2021 returns in one of the branches above.
        return result;
    }

    private SupportedFormResult CheckFPS(SupportedFormResult result)
    {
        // Only 2020 and 2021 pass this gate; e.g. both 2019 and 2022 are reported as
        // TaxYearTooEarly.
        if (_pertainsToTaxYear < 2020 || _pertainsToTaxYear > 2021)
        {
            result.Status = Status.TaxYearTooEarly;
            return result;
        }

        // common elements for all years 
        if (!Supported<IEmployerDataProvider1>() || !Supported<IEmployerDataProvider3>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        // 2021 needs IFPSDataProvider10 and 2020 needs IFPSDataProvider9, on top of the two
        // employer providers checked above.
        if (_pertainsToTaxYear == 2021)
        {
            if (!Supported<IFPSDataProvider10>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear == 2020)
        {
            if (!Supported<IFPSDataProvider9>())
                result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    /// <summary>
    /// NVR does not depend on the tax year; it needs both employer providers and INVRDataProvider2.
    /// </summary>
    private SupportedFormResult CheckNVR(SupportedFormResult result)
    {
        // common elements
        if (!Supported<IEmployerDataProvider1>() || !Supported<IEmployerDataProvider3>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        if (!Supported<INVRDataProvider2>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    /// <summary>
    /// EAS does not depend on the tax year; it needs both employer providers and IEASDataProvider2.
    /// </summary>
    private SupportedFormResult CheckEAS(SupportedFormResult result)
    {
        // common elements
        if (!Supported<IEmployerDataProvider1>() || !Supported<IEmployerDataProvider3>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        if (!Supported<IEASDataProvider2>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckEYU(SupportedFormResult result)
    {
        // EYU accepts 2013–2020; the >= tests below run from newest to oldest, so each band only
        // catches years the earlier branches did not.
        if (_pertainsToTaxYear < 2013 || _pertainsToTaxYear > 2020)
        {
            result.Status = Status.TaxYearTooEarly;
            return result;
        }

        // common elements for all years
        if (!Supported<IEmployerDataProvider1>() || !Supported<IEmployerDataProvider3>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear >= 2020)
        {
            if (!Supported<IEYUDataProvider7>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear == 2019)
        {
            if (!Supported<IEYUDataProvider6>())
                result.Status = Status.Unsupported;
            return result;
        }

        // Only 2018 reaches this branch, since 2019 and 2020 returned above, and either provider 5
        // or provider 4 is accepted.
        if (_pertainsToTaxYear >= 2018)
        {
            if (!Supported<IEYUDataProvider5>() && !Supported<IEYUDataProvider4>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear >= 2017)
        {
            if (!Supported<IEYUDataProvider4>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear >= 2016)
        {
            if (!Supported<IEYUDataProvider3>())
                result.Status = Status.Unsupported;
            return result;
        }

        // Catches 2014 and 2015, both needing IEYUDataProvider2.
        if (_pertainsToTaxYear >= 2014)
        {
            if (!Supported<IEYUDataProvider2>())
                result.Status = Status.Unsupported;
            return result;
        }

        if (_pertainsToTaxYear == 2013)
        {
            if (!Supported<IEYUDataProvider1>())
                result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckECSales(SupportedFormResult result)
    {
        // Either EC sales list provider version is enough, and no tax-year limit applies.
        if (!AtLeastOneSupported<IECSalesListDataProvider2, IECSalesListDataProvider1>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    /// <summary>
    /// The VAT return and both CIS checks ignore the tax year and need one specific provider each.
    /// </summary>
    private SupportedFormResult CheckVATReturn(SupportedFormResult result)
    {
        if (!Supported<IVATReturnDataProvider1>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckCISReturn(SupportedFormResult result)
    {
        if (!Supported<ICISReturnDataProvider1>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckCISRequest(SupportedFormResult result)
    {
        if (!Supported<ICISRequestDataProvider1>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult P14Part(SupportedFormResult result)
    {
        //  P14Part no longer supported for 2008 or prior
        if (_pertainsToTaxYear <= 2008)
        {
            result.Status = Status.FormVersionNoLongerSupported;
            return result;
        }

        // From 2009 on, either P14Part provider version is enough.
        if (!AtLeastOneSupported<IP14PartDataProvider2, IP14PartDataProvider1>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckP35Part(SupportedFormResult result)
    {
        //  P35Part no longer supported for 2008 or prior
        if (_pertainsToTaxYear <= 2008)
        {
            result.Status = Status.FormVersionNoLongerSupported;
            return result;
        }

        // From 2009 on, only IP35PartDataProvider1 is accepted.
        if (!Supported<IP35PartDataProvider1>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckP38A(SupportedFormResult result)
    {
        if (!Supported<IP38ADataProvider1>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        // P38A is now supported for all years

        return result;
    }

    private SupportedFormResult CheckP46Car(SupportedFormResult result)
    {
        // Either provider version 4 or 3 is accepted.
        if (!Supported<IP46CarDataProvider4>() && !Supported<IP46CarDataProvider3>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckP46(SupportedFormResult result)
    {
        // Only provider version 2 is accepted, for any tax year.
        if (!Supported<IP46DataProvider2>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckP45Leaver(SupportedFormResult result)
    {
        if (!Supported<IP45LeaverDataProvider2>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckP45Starter(SupportedFormResult result)
    {
        // Any one of the three starter provider versions is enough.
        if (!AtLeastOneSupported<IP45StarterDataProvider3, IP45StarterDataProvider2, IP45StarterDataProvider1>())
        {
            result.Status = Status.Unsupported;
            return result;
        }

        return result;
    }

    private SupportedFormResult CheckP35P14(SupportedFormResult result)
    {
        // Three year bands: before 2010 accepts provider 1 or 2, 2010–2011 needs provider 3, and
        // 2012 onward needs provider 4; e.g. 2011 requires IP14P35DataProvider3.
        if (_pertainsToTaxYear < 2010)
        {
            if (!AtLeastOneSupported<IP14P35DataProvider1, IP14P35DataProvider2>())
                result.Status = Status.Unsupported;
        }
        else if (_pertainsToTaxYear < 2012)
        {
            if (!Supported<IP14P35DataProvider3>())
                result.Status = Status.Unsupported;
        }
        else
        {
            if (!Supported<IP14P35DataProvider4>())
                result.Status = Status.Unsupported;
        }

        return result;
    }

    /// <summary>
    /// A provider interface counts as supported when the client data returns a non-null
    /// implementation of it.
    /// </summary>
    private bool Supported<T>()
    {
        return _clientData.GetProvider<T>() != null;
    }

    /// <summary>
    /// Short-circuits, so the second type is only queried when the first is missing.
    /// </summary>
    private bool AtLeastOneSupported<T1, T2>()
    {
        return Supported<T1>() || Supported<T2>();
    }

    private bool AtLeastOneSupported<T1, T2, T3>()
    {
        return Supported<T1>() || Supported<T2>() || Supported<T3>();
    }
}
