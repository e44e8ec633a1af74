/*
 * Gathers submission data from a client application by asking an IOutgoingFormData for typed
 * provider interfaces, caching each supported provider under its type name, and building each data
 * set through a matching reader the first time its property is read. The form-specific getters
 * pick the highest-numbered provider interface the client supports, in some cases chosen by
 * PertainsToYearEnd or InYearSchema, and replace the shared _employeeData list with an employee
 * view of the form data. ReloadFormSpecificData dispatches on FormType to refill that list, and
 * the configure, constrain and delete calls clear caches so the next read reloads. Batch iteration
 * empties the provider cache and resets cached data on each move, and notify providers captured
 * inside GetProvider receive the posted and complete callbacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Provides submission client data of varying types by delegation to any client data providers that are available
    /// through the client data API.
    /// </summary>
    public class SubmissionClientData : ISubmissionClientData, IBatchSubmissionClientData
    {
        #region properties

        public OutgoingFormType FormType { get; set; }

        /// <remarks>
        /// This may be changed when submission has been performed depending on the status of the submission.
        /// </remarks>
        public OutgoingFormSubType FormSubType { get; set; }

        public int FormTypeForSageDataCapture
        {
            // Reports the sub type's integer value once one has been set, otherwise the form
            // type's. For example, after EPSData has stored the sub type returned by its reader,
            // this returns that sub type instead of FormType.
            get { return FormSubType != OutgoingFormSubType.NotSet ? (int)FormSubType : (int)FormType; }
        }

        /// <summary>
        /// Compared against 2014 by the EASData and NVREmployeeData getters; below that value
        /// neither getter builds a reader, so both end by throwing FormTypeNotSupportedException.
        /// </summary>
        public int InYearSchema { get; set; }
        public int InYearSchemaVersion { get; set; }

        public DateTime PertainsToDate { get; set; }

        public string SubmissionFormFolderPath
        {
            get
            {
                // Reading Options here can trigger the first load of both ClientOptions and
                // ApplicationData, and so a round of provider calls to the client.
                if (String.IsNullOrEmpty(Options.ComponentSubmissionLogPath) == false)
                {
                    var info = new FileInfo(Options.ComponentSubmissionLogPath);
                    var folder = info.Directory;
                    return folder.FullName;
                }
                // Without a component log path, DataPath is used, and SubmissionFilesPath is used
                // only when DataPath is null.
                return ApplicationData.DataPath ?? ApplicationData.SubmissionFilesPath;
            }
        }

        public string InitialUrl { get; set; }

        public bool Reconnecting { get; set; }

        public string ReconnectUrl { get; set; }

        public bool TestSubmission { get; set; }

        public ClientOptions Options
        {
            get
            {
                // Built on first read and then cached; assigning null makes the next read rebuild
                // it from the current providers.
                if (_clientOptions == null)
                {
                    // The reader takes DataPath and HelpFilePath from ApplicationData, so the
                    // first Options read also loads ApplicationData if it is not yet cached.
                    var reader = new ClientOptionsDataReader(ApplicationData.DataPath, ApplicationData.HelpFilePath,
                        GetProvider<ISubmissionOptionsDataProvider1>(), GetProvider<ISubmissionOptionsDataProvider2>(),
                        GetProvider<ISubmissionOptionsDataProvider3>(), GetProvider<IRTIOptionsDataProvider1>());
                    _clientOptions = reader.ReadData();
                }
                return _clientOptions;
            }

            set { _clientOptions = value; }
        }

        public ApplicationData ApplicationData
        {
            get
            {
                if (_applicationData == null)
                {
                    // User defined data is optional...
                    IUserDefinedDataProvider1 userDefinedDataProvider = null;
                    // The constructor sets FormType to NotSet, so reading ApplicationData before
                    // FormType is assigned passes a null user-defined provider to the reader, and
                    // that result stays cached until the property is set to null.
                    if (FormType != OutgoingFormType.NotSet)
                    {
                        userDefinedDataProvider = GetProvider<IUserDefinedDataProvider1>();
                    }

                    var reader = new ApplicationDataReader(
                        GetProvider<IApplicationDataProvider1>(),
                        GetProvider<IApplicationDataProvider2>(),
                        GetProvider<IApplicationDataProvider3>(),
                        GetProvider<IApplicationDataProvider4>(),
                        GetProvider<IApplicationDataProvider5>(),
                        GetProvider<IApplicationDataProvider6>(),
                        userDefinedDataProvider);

                    _applicationData = reader.ReadData();
                }
                return _applicationData;
            }

            set { _applicationData = value; }
        }

        public SubmissionCredentials Credentials
        {
            get
            {
                if (_credentials == null)
                {
                    var reader = new SubmissionCredentialsDataReader(
                        GetProvider<ISubmissionCredentialsDataProvider1>(),
                        GetProvider<ISubmissionCredentialsDataProvider2>(),
                        GetProvider<ISubmissionCredentialsDataProvider3>());

                    _credentials = reader.ReadData();
                }
                return _credentials;
            }

            set { _credentials = value; }
        }

        public EmployerData EmployerData
        {
            get
            {
                if (_employerData == null)
                {
                    var reader = new EmployerDataReader(GetProvider<IEmployerDataProvider1>(),
                                                        GetProvider<IEmployerDataProvider2>(),
                                                        GetProvider<IEmployerDataProvider3>(),
                                                        GetProvider<IEmployerDataProvider4>());

                    _employerData = reader.ReadData();
                }
                return _employerData;
            }

            set { _employerData = value; }
        }

        public IList<EmployeeData> EmployeeData
        {
            get
            {
                if (_employeeData == null)
                {
                    // CheckForReconnecting has an empty body, so this call has no effect on the
                    // result.
                    CheckForReconnecting();
                    // The employee list is filled as a side effect of the form getter that
                    // ReloadFormSpecificData triggers. The EPS getter and form types without a
                    // case in that switch never assign it, so for them this returns null.
                    ReloadFormSpecificData();
                }

                return _employeeData;
            }

            set
            {
                // The value must be a List<EmployeeData> or null; any other IList implementation
                // makes this cast throw InvalidCastException.
                _employeeData = (List<EmployeeData>)value;
            }
        }

        public VATData VATData
        {
            get
            {
                if (_vatData == null)
                {
                    CheckForReconnecting();

                    var reader = new VATDataReader(GetProvider<IVATReturnDataProvider1>());

                    _vatData = reader.ReadData();
                }
                return _vatData;
            }

            set { _vatData = value; }
        }

        public ECSLData ECSLData
        {
            get
            {
                if (_ecslData == null)
                {
                    CheckForReconnecting();

                    ECSLDataReader reader;
                    // Provider 2 is preferred when the client supports it; otherwise provider 1 is
                    // passed to the reader even when it is null.
                    var provider2 = GetProvider<IECSalesListDataProvider2>();
                    if (provider2 != null)
                    {
                        reader = new ECSLDataReader(provider2);
                    }
                    else
                    {
                        reader = new ECSLDataReader(GetProvider<IECSalesListDataProvider1>());
                    }

                    _ecslData = reader.ReadData();
                }
                return _ecslData;
            }

            set { _ecslData = value; }
        }

        public CISRequestData CISRequestData
        {
            get
            {
                if (_cisRequestData == null)
                {
                    CheckForReconnecting();

                    var reader = new CISRequestDataReader(GetProvider<ICISRequestDataProvider1>());

                    _cisRequestData = reader.ReadData();
                }
                return _cisRequestData;
            }

            set { _cisRequestData = value; }
        }

        public CISReturnData CISReturnData
        {
            get
            {
                if (_cisReturnData == null)
                {
                    CheckForReconnecting();

                    var reader = new CISReturnDataReader(GetProvider<ICISReturnDataProvider1>());

                    _cisReturnData = reader.ReadData();
                }
                return _cisReturnData;
            }

            set { _cisReturnData = value; }
        }

        public P35P14Data P35P14Data
        {
            get
            {
                if (_p35P14Data == null)
                {
                    CheckForReconnecting();

                    P35P14DataReader reader;
                    // The search order is provider 4, then 3, then 2; provider 1 is passed to the
                    // reader as the last choice without a null check.
                    var provider4 = GetProvider<IP14P35DataProvider4>();
                    if (provider4 != null)
                    {
                        reader = new P35P14DataReader(provider4);
                    }
                    else
                    {
                        var provider3 = GetProvider<IP14P35DataProvider3>();
                        if (provider3 != null)
                        {
                            reader = new P35P14DataReader(provider3);
                        }
                        else
                        {
                            var provider2 = GetProvider<IP14P35DataProvider2>();
                            reader = provider2 != null ? new P35P14DataReader(provider2) : new P35P14DataReader(GetProvider<IP14P35DataProvider1>());
                        }
                    }

                    // Progress events from the reader are forwarded to this object's
                    // GatherDataProgress subscribers only while ReadData runs; the handler is
                    // removed straight afterwards.
                    reader.GatherDataProgress += OnGatherDataProgress;
                    _p35P14Data = reader.ReadData();
                    reader.GatherDataProgress -= OnGatherDataProgress;
                }
                return _p35P14Data;
            }

            set { _p35P14Data = value; }
        }

        public P35P14Data P35PartData
        {
            get
            {
                if (_p35P14PartData == null)
                {
                    CheckForReconnecting();

                    // When neither part-data provider is supported, the field stays null, and
                    // every later read repeats the provider lookups and returns null without
                    // throwing.
                    P35P14DataReader reader = null;
                    var provider2 = GetProvider<IP35PartDataProvider2>();
                    if (provider2 != null)
                    {
                        reader = new P35P14DataReader(provider2);
                    }
                    else
                    {
                        var provider1 = GetProvider<IP35PartDataProvider1>();
                        if (provider1 != null)
                        {
                            reader = new P35P14DataReader(provider1);
                        }
                    }

                    if (reader != null)
                    {
                        _p35P14PartData = reader.ReadData();
                    }
                }
                return _p35P14PartData;
            }

            set { _p35P14PartData = value; }
        }

        public P35P14Data P14PartData
        {
            get
            {
                if (_p14PartData == null)
                {
                    CheckForReconnecting();

                    // The search order is provider 3, then 2, then 1; if none is supported the
                    // property returns null and retries the lookups on the next read.
                    P35P14DataReader reader = null;
                    var provider3 = GetProvider<IP14PartDataProvider3>();
                    if (provider3 != null)
                    {
                        reader = new P35P14DataReader(provider3);
                    }
                    else
                    {
                        var provider2 = GetProvider<IP14PartDataProvider2>();
                        if (provider2 != null)
                        {
                            reader = new P35P14DataReader(provider2);
                        }
                        else
                        {
                            var provider1 = GetProvider<IP14PartDataProvider1>();
                            if (provider1 != null)
                            {
                                reader = new P35P14DataReader(provider1);
                            }
                        }
                    }

                    if (reader != null)
                    {
                        _p14PartData = reader.ReadData();
                    }
                }
                return _p14PartData;
            }

            set { _p14PartData = value; }
        }

        public P38AData P38AData
        {
            get
            {
                if (_p38AData == null)
                {
                    CheckForReconnecting();

                    // With no supported provider the property returns null and does not throw,
                    // unlike the EAS, NVR, FPS, EPS and EYU getters.
                    P38ADataReader reader = null;
                    var provider1 = GetProvider<IP38ADataProvider1>();
                    if (provider1 != null)
                    {
                        reader = new P38ADataReader(provider1);
                    }

                    if (reader != null)
                    {
                        _p38AData = reader.ReadData();
                    }
                }
                return _p38AData;
            }

            set { _p38AData = value; }
        }

        public List<P45StarterData> P45StarterData
        {
            get
            {
                if (_p45StarterData == null)
                {
                    CheckForReconnecting();

                    P45StarterDataReader reader = null;

                    // Each provider can be requested twice here. For a supported provider the
                    // second call is answered from the _providers cache, but for an unsupported
                    // one each call asks the client again and logs the result again.
                    if (GetProvider<IP45StarterDataProvider3>() != null)
                    {
                        reader = new P45StarterDataReader(GetProvider<IP45StarterDataProvider3>());
                    }
                    else if (GetProvider<IP45StarterDataProvider2>() != null)
                    {
                        reader = new P45StarterDataReader(GetProvider<IP45StarterDataProvider2>());
                    }
                    else if (GetProvider<IP45StarterDataProvider1>() != null)
                    {
                        reader = new P45StarterDataReader(GetProvider<IP45StarterDataProvider1>());
                    }

                    if (reader != null)
                    {
                        _p45StarterData = reader.ReadData();
                        // The configurable data provider from this reader backs
                        // ConfigureAllEmployeeItems, ConstrainEmployeeItems and
                        // DeleteEmployeeItems.
                        _configurableData = reader.ReadConfigurableData();

                        // The identity delegate converts each starter item to EmployeeData, which
                        // builds a new list. Later changes to the membership of one list do not
                        // change the other.
                        _employeeData =
                            _p45StarterData.ConvertAll<EmployeeData>(
                                delegate(P45StarterData data)
                                {
                                    return data;
                                });
                    }
                }
                return _p45StarterData;
            }

            set { _p45StarterData = value; }
        }

        public List<P45LeaverData> P45LeaverData
        {
            get
            {
                if (_p45LeaverData == null)
                {
                    CheckForReconnecting();

                    P45LeaverDataReader reader = null;
                    // Only provider 2 is checked; when the client lacks it, the leaver list, the
                    // configurable data and the employee list are all left unchanged.
                    var provider2 = GetProvider<IP45LeaverDataProvider2>();
                    if (provider2 != null)
                    {
                        reader = new P45LeaverDataReader(provider2);
                    }

                    if (reader != null)
                    {
                        _p45LeaverData = reader.ReadData();
                        _configurableData = reader.ReadConfigurableData();

                        _employeeData =
                            _p45LeaverData.ConvertAll<EmployeeData>(
                                delegate(P45LeaverData data)
                                {
                                    return data;
                                });
                    }
                }
                return _p45LeaverData;
            }

            set { _p45LeaverData = value; }
        }

        public List<P46Data> P46Data
        {
            get
            {
                if (_p46Data == null)
                {
                    CheckForReconnecting();

                    P46DataReader reader = null;
                    // Only provider 2 is checked; without it the property stays null and returns
                    // null.
                    var provider2 = GetProvider<IP46DataProvider2>();
                    if (provider2 != null)
                    {
                        reader = new P46DataReader(provider2);
                    }

                    if (reader != null)
                    {
                        _p46Data = reader.ReadData();
                        _configurableData = reader.ReadConfigurableData();

                        _employeeData =
                            _p46Data.ConvertAll<EmployeeData>(
                                delegate(P46Data data)
                                {
                                    return data;
                                });
                    }
                }
                return _p46Data;
            }

            set { _p46Data = value; }
        }

        public List<P46CarData> P46CarData
        {
            get
            {
                if (_p46CarData == null)
                {
                    CheckForReconnecting();

                    P46CarDataReader reader = null;

                    // Provider 4 is preferred and provider 3 is the fallback; the lower-numbered
                    // car data interfaces are never requested.
                    var provider4 = GetProvider<IP46CarDataProvider4>();
                    if (provider4 != null)
                    {
                        reader = new P46CarDataReader(provider4);
                    }
                    else
                    {
                        var provider3 = GetProvider<IP46CarDataProvider3>();
                        if (provider3 != null)
                        {
                            reader = new P46CarDataReader(provider3);
                        }
                    }

                    if (reader != null)
                    {
                        _p46CarData = reader.ReadData();
                        _configurableData = reader.ReadConfigurableData();

                        _employeeData =
                            _p46CarData.ConvertAll<EmployeeData>(
                                delegate(P46CarData data)
                                {
                                    return data;
                                });
                    }
                }
                return _p46CarData;
            }

            set { _p46CarData = value; }
        }

        /// <summary>
        /// Gets or sets eas data.
        /// </summary>
        public EASData EASData
        {
            get
            {
                if (_easData == null)
                {
                    CheckForReconnecting();

                    EASDataReader reader = null;
                    // For example, with InYearSchema at 2013 no reader is built, _easData stays
                    // null, and LogDataReadResult throws. The log message reports
                    // PertainsToYearEnd, not the schema value that made the choice.
                    if (InYearSchema >= 2014)
                    {
                        var provider = GetProvider<IEASDataProvider2>();
                        if (provider != null)
                        {
                            reader = new EASDataReader(provider);
                        }
                    }
                    if (reader != null)
                    {
                        reader.GatherDataProgress += OnGatherDataProgress;
                        _easData = reader.ReadData();
                        reader.GatherDataProgress -= OnGatherDataProgress;

                        _employeeData =
                            _easData.EmployeeData.ConvertAll<EmployeeData>(
                                delegate(EASEmployeeData data)
                                {
                                    return data;
                                });
                    }

                    // This runs whether or not a reader was found, so a missing provider throws
                    // FormTypeNotSupportedException rather than returning null.
                    LogDataReadResult(_easData, "EAS", PertainsToYearEnd);
                }
                return _easData;
            }

            set { _easData = value; }
        }

        public List<NVREmployeeData> NVREmployeeData
        {
            get
            {
                if (_nvrData == null)
                {
                    CheckForReconnecting();

                    NVRDataReader reader = null;
                    if (InYearSchema >= 2014)
                    {
                        var provider = GetProvider<INVRDataProvider2>();
                        if (provider != null)
                        {
                            reader = new NVRDataReader(provider);
                        }
                    }
                    if (reader != null)
                    {
                        _nvrData = reader.ReadData();

                        _employeeData =
                            _nvrData.ConvertAll<EmployeeData>(
                                delegate(NVREmployeeData data)
                                {
                                    return data;
                                });
                    }
                    // A null result throws here, before logging, so the LogDataReadResult call
                    // that follows only ever logs a successful read.
                    if (_nvrData == null)
                    {
                        throw new FormTypeNotSupportedException();
                    }

                    LogDataReadResult(_nvrData, "NVR", PertainsToYearEnd);
                }
                return _nvrData;
            }

            set { _nvrData = value; }
        }

        public EPSData EPSData
        {
            get
            {
                if (_epsData == null)
                {
                    CheckForReconnecting();

                    EPSDataReader reader = null;

                    // Provider choice by year: 2021 or later uses 7; 2018 to 2020 use 6; 2016 and
                    // 2017 use 5; 2015 tries 4a and then 4; 2014 uses 3; 2013 uses 1. For example,
                    // 2019 selects IEPSDataProvider6, while 2012 matches no branch and leads to
                    // FormTypeNotSupportedException.
                    if (PertainsToYearEnd >= 2021)
                    {
                        var provider7 = GetProvider<IEPSDataProvider7>();
                        if (provider7 != null)
                        {
                            reader = new EPSDataReader(provider7);
                        }
                    }
                    else if (PertainsToYearEnd >= 2018 && PertainsToYearEnd < 2021)
                    {
                        var provider6 = GetProvider<IEPSDataProvider6>();
                        if (provider6 != null)
                        {
                            reader = new EPSDataReader(provider6);
                        }
                    }
                    else if (PertainsToYearEnd == 2016 || PertainsToYearEnd == 2017)
                    {
                        var provider5 = GetProvider<IEPSDataProvider5>();
                        if (provider5 != null)
                        {
                            reader = new EPSDataReader(provider5);
                        }
                    }
                    else if (PertainsToYearEnd == 2015)
                    {
                        var provider4a = GetProvider<IEPSDataProvider4a>();
                        if (provider4a != null)
                        {
                            reader = new EPSDataReader(provider4a);
                        }
                        else
                        {
                            var provider4 = GetProvider<IEPSDataProvider4>();
                            if (provider4 != null)
                            {
                                reader = new EPSDataReader(provider4);
                            }
                        }
                    }
                    else if (PertainsToYearEnd == 2014)
                    {
                        var provider3 = GetProvider<IEPSDataProvider3>();
                        if (provider3 != null)
                        {
                            reader = new EPSDataReader(provider3);
                        }
                    }
                    else if (PertainsToYearEnd == 2013)
                    {
                        var provider = GetProvider<IEPSDataProvider1>();
                        if (provider != null)
                        {
                            reader = new EPSDataReader(provider);
                        }
                    }

                    if (reader != null)
                    {
                        _epsData = reader.ReadData();
                        // The reader derives the sub type from the data it has just read. This
                        // changes FormTypeForSageDataCapture for the rest of the submission.
                        FormSubType = reader.GetFormSubType(_epsData);
                    }

                    LogDataReadResult(_epsData, "EPS", PertainsToYearEnd);
                }
                return _epsData;
            }

            set { _epsData = value; }
        }

        /// <summary>
        /// Gets or sets FPS data.
        /// </summary>
        public FPSData FPSData
        {
            get
            {
                if (_fpsData == null)
                {
                    CheckForReconnecting();

                    FPSDataReader reader = null;
                    // Only years 2021 and later (provider 10) and 2020 (provider 9) are handled;
                    // earlier years leave the reader null, so the log call below throws.
                    if (PertainsToYearEnd >= 2021)
                    {
                        var dataProvider = GetProvider<IFPSDataProvider10>();
                        if (dataProvider != null)
                        {
                            reader = new FPSDataReader(dataProvider);
                        }
                    }
                    else if (PertainsToYearEnd >= 2020)
                    {
                        var dataProvider = GetProvider<IFPSDataProvider9>();
                        if (dataProvider != null)
                        {
                            reader = new FPSDataReader(dataProvider);
                        }
                    }

                    if (reader != null)
                    {
                        reader.GatherDataProgress += OnGatherDataProgress;
                        _fpsData = reader.ReadData();

                        // The correction manager receives this instance, and its
                        // CalculateDifferences result replaces the data just read before the
                        // employee list is built from it.
                        var correctionProvider = new CorrectionDataManager(this);
                        _fpsData = correctionProvider.CalculateDifferences(_fpsData);

                        _employeeData =
                            _fpsData.Employees.ConvertAll<EmployeeData>(
                                delegate(FPSEmployeeData data)
                                {
                                    return data;
                                });

                        // The progress handler stays attached through the correction step and the
                        // conversion, and is removed only after both finish.
                        reader.GatherDataProgress -= OnGatherDataProgress;
                    }

                    LogDataReadResult(_fpsData, "FPS", PertainsToYearEnd);
                }
                return _fpsData;
            }

            set { _fpsData = value; }
        }

        /// <summary>
        /// Gets or sets EYU data.
        /// </summary>
        public EYUData EYUData
        {
            get
            {
                if (_eyuData == null)
                {
                    EYUDataReader reader = null;

                    // Provider choice by year: 2020 or later uses 7; 2019 uses 6; 2018 tries 5 and
                    // then 4; 2017 uses 4; 2016 uses 3; 2014 and 2015 use 2; 2013 uses 1. Years
                    // before 2013 find no reader and throw in LogDataReadResult.
                    if (PertainsToYearEnd >= 2020)
                    {
                        var provider7 = GetProvider<IEYUDataProvider7>();
                        if (provider7 != null)
                        {
                            reader = new EYUDataReader(provider7);
                        }
                    }
                    else if (PertainsToYearEnd == 2019)
                    {
                        var provider6 = GetProvider<IEYUDataProvider6>();
                        if (provider6 != null)
                        {
                            reader = new EYUDataReader(provider6);
                        }
                    }
                    else if (PertainsToYearEnd == 2018)
                    {
                        var provider5 = GetProvider<IEYUDataProvider5>();
                        if (provider5 != null)
                        {
                            reader = new EYUDataReader(provider5);
                        }
                        else
                        {
                            var provider4 = GetProvider<IEYUDataProvider4>();
                            if (provider4 != null)
                            {
                                reader = new EYUDataReader(provider4);
                            }
                        }
                    }
                    else if (PertainsToYearEnd == 2017)
                    {
                        var provider4 = GetProvider<IEYUDataProvider4>();
                        if (provider4 != null)
                        {
                            reader = new EYUDataReader(provider4);
                        }

                    }
                    else if (PertainsToYearEnd == 2016)
                    {
                        var provider3 = GetProvider<IEYUDataProvider3>();
                        if (provider3 != null)
                        {
                            reader = new EYUDataReader(provider3);
                        }
                    }
                    else if (PertainsToYearEnd == 2014 || PertainsToYearEnd == 2015)
                    {
                        var provider2 = GetProvider<IEYUDataProvider2>();
                        if (provider2 != null)
                        {
                            reader = new EYUDataReader(provider2);
                        }
                    }
                    else if (PertainsToYearEnd == 2013)
                    {
                        var provider1 = GetProvider<IEYUDataProvider1>();
                        if (provider1 != null)
                        {
                            reader = new EYUDataReader(provider1);
                        }
                    }

                    if (reader != null)
                    {
                        reader.GatherDataProgress += OnGatherDataProgress;
                        _eyuData = reader.ReadData();

                        // As with FPS, the corrected result replaces the raw data, and the
                        // employee list is built from the corrected employees.
                        var correctionProvider = new CorrectionDataManager(this);
                        _eyuData = correctionProvider.CalculateDifferences(_eyuData);

                        _employeeData =
                            _eyuData.Employees.ConvertAll<EmployeeData>(
                                delegate(EYUEmployeeData data)
                                {
                                    return data;
                                });

                        reader.GatherDataProgress -= OnGatherDataProgress;
                    }

                    LogDataReadResult(_eyuData, "EYU", PertainsToYearEnd);
                }
                return _eyuData;
            }

            set { _eyuData = value; }
        }

        #endregion

        /// <summary>
        /// Null when the parameterless constructor was used; in that case GetProvider returns
        /// default for every type, and the lazy getters pass null providers to their readers.
        /// </summary>
        private readonly IOutgoingFormData _data;
        /// <summary>
        /// Keyed by the name string as it stands after the client's Provides and GetProvider calls.
        /// It holds only providers the client reported as supported, so unsupported types are asked
        /// about again on every request.
        /// </summary>
        private readonly Dictionary<string, object> _providers = new Dictionary<string, object>();

        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;

        private ClientOptions _clientOptions;
        private SubmissionCredentials _credentials;
        private ApplicationData _applicationData;
        private EmployerData _employerData;
        private VATData _vatData;
        private ECSLData _ecslData;

        private CISRequestData _cisRequestData;
        private CISReturnData _cisReturnData;

        private P35P14Data _p35P14Data;
        private P35P14Data _p35P14PartData;
        private P35P14Data _p14PartData;
        private P38AData _p38AData;

        private List<P45StarterData> _p45StarterData;
        private List<P45LeaverData> _p45LeaverData;
        private List<P46Data> _p46Data;
        private List<P46CarData> _p46CarData;

        /// <summary>
        /// Filled once from PertainsToDate on first read. Changing PertainsToDate afterwards does
        /// not change it; only the PertainsToYearEnd setter does.
        /// </summary>
        private int? _pertainsToYearEnd;
        /// <summary>
        /// Shared by every employee-bearing form: whichever form getter last read successfully
        /// overwrites it with that form's employees.
        /// </summary>
        private List<EmployeeData> _employeeData;

        //NOTE: ALL OF THESE CARRY LARGE AMOUNTS OF DATA SO THEY NEED TO BE LAZY LOADED AS NEEDED
        private EASData _easData;
        private List<NVREmployeeData> _nvrData;
        private EPSData _epsData;
        private FPSData _fpsData;
        private EYUData _eyuData;

        /// <summary>
        /// Assigned only by the P45 starter, P45 leaver, P46 and P46 car getters.
        /// </summary>
        private IEmployeeConfigurableDataProvider1 _configurableData;

        /// <summary>
        /// Captured in GetProvider from the first fetch of any provider that implements the
        /// interface; a later provider implementing it replaces the earlier one.
        /// </summary>
        private ISubmissionProcessNotify1 _notify1;
        private ISubmissionProcessNotify2 _notify2;

        private IBatchSubmissionDataProvider _batchSubmissionDataProvider;


        public SubmissionClientData()
            : this(null)
        {
        }

        public SubmissionClientData(IOutgoingFormData data)
        {
            // Both types start as NotSet, which affects whether ApplicationData asks for the
            // user-defined provider and which case ReloadFormSpecificData takes.
            FormType = OutgoingFormType.NotSet;
            FormSubType = OutgoingFormSubType.NotSet;
            _data = data;
        }

        public T GetProvider<T>()
        {
            T provider = default(T);
            // The full type name is the lookup key. Provides and GetProvider receive it by ref, so
            // the client can change the string that is logged and then used as the cache key.
            var type = typeof(T).ToString();
            try
            {
                if (_data != null)
                {
                    // Cached providers are returned without asking the client again, so the notify
                    // fields below are only updated on a provider's first fetch.
                    if (_providers.ContainsKey(type))
                    {
                        provider = (T)_providers[type];
                    }
                    else if (_data.Provides(ref type))
                    {
                        Logger.Log(LogEntryType.Information,
                                   "Provider " + type + " : is supported by the client application");
                        // The returned object is cast to T; if the cast fails, the catch block
                        // logs the error and provider stays at its default.
                        provider = (T)_data.GetProvider(ref type);
                        if (provider is ISubmissionProcessNotify1)
                        {
                            _notify1 = provider as ISubmissionProcessNotify1;
                        }

                        if (provider is ISubmissionProcessNotify2)
                        {
                            _notify2 = provider as ISubmissionProcessNotify2;
                        }

                        _providers.Add(type, provider);
                    }
                    else
                    {
                        Logger.Log(LogEntryType.Information,
                                   "Provider " + type + " : not supported by the client application");
                    }
                }
            }
            catch (Exception e)
            {
                // All exceptions are logged and swallowed, so callers must treat a null result as
                // an unsupported provider.
                Logger.Log(e, "Error getting provider " + type + " : ");
            }
            return provider;
        }

        /// <summary>
        /// Providers that are COM objects have their runtime-callable wrappers fully released
        /// before the cache is emptied; later GetProvider calls ask the client again. Cached data
        /// objects and the notify fields are left as they are.
        /// </summary>
        public void ReleaseClientDataProviders()
        {
            foreach (var providerPair in _providers)
            {
                if (Marshal.IsComObject(providerPair.Value))
                {
                    Marshal.FinalReleaseComObject(providerPair.Value);
                }
            }
            _providers.Clear();
        }

        public bool ConfigureAllEmployeeItems()
        {
            // Reading ConfigurableData can itself trigger ReloadFormSpecificData. On success the
            // employee list is cleared, so the next EmployeeData read reloads the form data.
            if (ConfigurableData != null && ConfigurableData.ConfigureAll() == true)
            {
                _employeeData = null;
                return true;
            }

            return false;
        }

        public bool ConstrainEmployeeItems(int[] vArray)
        {
            // P46 car forms are configured in full before the constraint is applied.
            if (FormType == OutgoingFormType.P46Car)
            {
                ConfigureAllEmployeeItems();
            }

            // A 0 is appended to the caller's item list before it is passed on; for example, {3,
            // 5} becomes {3, 5, 0}. A null array throws ArgumentNullException from the List
            // constructor.
            var resultElements = new List<int>(vArray) { 0 };

            if (ConfigurableData != null && ConfigurableData.Constrain(resultElements.ToArray()) == true)
            {
                _employeeData = null;
                // Clearing the four P45 and P46 lists through their setters makes the next read of
                // any of them fetch fresh data from the client.
                P45StarterData = null;
                P45LeaverData = null;
                P46Data = null;
                P46CarData = null;
                return true;
            }

            return false;
        }

        public bool DeleteEmployeeItems(int[] vArray)
        {
            // As in ConstrainEmployeeItems, a 0 is appended to the item list; for example, {7} is
            // passed on as {7, 0}.
            var resultElements = new List<int>(vArray) { 0 };

            if (ConfigurableData != null && ConfigurableData.DeleteItems(resultElements.ToArray()) == true)
            {
                // Only the employee list is cleared, so the next EmployeeData read reloads the
                // current form's data through ReloadFormSpecificData.
                _employeeData = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// This has no effect unless a provider implementing ISubmissionProcessNotify1 was fetched
        /// earlier through GetProvider.
        /// </summary>
        public void NotifySubmissionPosted()
        {
            if (_notify1 != null)
            {
                _notify1.SubmissionPosted();
            }
        }

        public bool NotifySubmissionComplete(SubmissionStateData submissionState)
        {
            // The status is copied into a local before being passed by ref, so any change the
            // client makes to it is discarded. The method returns true whether or not a notifier
            // exists.
            var result = submissionState.Status;

            if (_notify1 != null)
            {
                _notify1.SubmissionComplete(ref result);
            }

            if (_notify2 != null)
            {
                _notify2.SubmissionResults(submissionState.CorrelationID,
                                           submissionState.IRMark,
                                           submissionState.IRMarkReceipt);
            }

            return true;
        }

        #region IBatchSubmissionClientData Implementation

        /// <summary>
        /// Without a batch provider this returns true, so the caller handles a single submission;
        /// with one, it returns false when the iterator has no first item. Cached data is reset
        /// only when the move succeeds.
        /// </summary>
        bool IBatchSubmissionClientData.MoveFirstSubmission()
        {
            if (BatchSubmissionDataProvider != null)
            {
                if (BatchSubmissionDataProvider.Iterator.MoveFirst())
                {
                    ClearCachedDataForBatchSubmissions();
                    return true;
                }

                return false;
            }

            return true;
        }

        bool IBatchSubmissionClientData.MoveNextSubmission()
        {
            // Without a batch provider this returns false, so a MoveFirst and MoveNext loop runs
            // exactly once.
            if (BatchSubmissionDataProvider != null)
            {
                if (BatchSubmissionDataProvider.Iterator.MoveNext())
                {
                    ClearCachedDataForBatchSubmissions();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Without a batch provider this returns false; otherwise the date is passed to the
        /// provider unchanged.
        /// </summary>
        bool IBatchSubmissionClientData.PrepareData(DateTime date)
        {
            if (BatchSubmissionDataProvider != null)
            {
                return BatchSubmissionDataProvider.PrepareData(date);
            }

            return false;
        }

        int IBatchSubmissionClientData.BatchSubmissionCount
        {
            get
            {
                // This is 0 without a batch provider, even though MoveFirstSubmission still
                // reports one submission in that case.
                if (BatchSubmissionDataProvider != null)
                {
                    return BatchSubmissionDataProvider.Count;
                }

                return 0;
            }
        }

        #endregion

        public bool IsAdjustmentSubmission
        {
            // True for every Rti form, and for an Fps form only when its sub type is FpsAmend.
            get { return FormType == OutgoingFormType.Rti || (FormType == OutgoingFormType.Fps && FormSubType == OutgoingFormSubType.FpsAmend); }
        }

        private void CheckForReconnecting()
        {

        }

        /// <remarks>
        /// This may be updated to be the year the pertains to date is in for the year
        /// ending dates in the prior year of a submission (that change will have safeguards to
        /// only update before individual submissions)
        /// </remarks>
        public int PertainsToYearEnd
        {
            // Worked out once from the year of the year-end date that DateCalculator gives for
            // PertainsToDate, then cached; the setter overrides it directly.
            get
            {
                if (_pertainsToYearEnd.HasValue)
                {
                    return _pertainsToYearEnd.Value;
                }
                _pertainsToYearEnd = DateCalculator.YearEndDateForDate(PertainsToDate).Year;
                return _pertainsToYearEnd.Value;
            }

            set { _pertainsToYearEnd = value; }
        }

        private void LogDataReadResult(object formData, string formType, int schemaYear)
        {
            // A null result is logged as an error and then turned into
            // FormTypeNotSupportedException; the schemaYear argument is used only in the log text.
            if (formData == null)
            {
                Logger.Log(LogEntryType.Error,
                    "Unable to read " + formType + " data for " + schemaYear + ". The client application failed to provide the required data.");
                throw new FormTypeNotSupportedException();
            }

            Logger.Log(LogEntryType.Information, "Read " + formType + " data for " + schemaYear);
        }

        private IEmployeeConfigurableDataProvider1 ConfigurableData
        {
            get
            {
                // Only the P45 and P46 getters set the configurable provider. For other form types
                // it stays null, so every read repeats the form reload.
                if (_configurableData == null)
                {
                    ReloadFormSpecificData();
                }

                return _configurableData;
            }
        }

        private IBatchSubmissionDataProvider BatchSubmissionDataProvider
        {
            get
            {
                // A non-null provider is cached; a null result is not, so each read asks the
                // client again.
                return _batchSubmissionDataProvider ?? (_batchSubmissionDataProvider = GetProvider<IBatchSubmissionDataProvider>());
            }

            set { _batchSubmissionDataProvider = value; }
        }

        private void ClearCachedDataForBatchSubmissions()
        {
            // The provider dictionary is emptied without releasing COM objects, so the next
            // submission's getters ask the client for fresh providers.
            _providers.Clear();

            // Only the properties reset here are reloaded for the next submission. VAT, EC sales
            // list, CIS, P35, P38A, the configurable data, the cached year end and the batch
            // provider keep their values.
            ApplicationData = null;
            Options = null;
            EmployerData = null;
            Credentials = null;

            P45StarterData = null;
            P45LeaverData = null;
            P46Data = null;
            P46CarData = null;
            EASData = null;
            NVREmployeeData = null;
            FPSData = null;
            EPSData = null;
            EYUData = null;
            _employeeData = null;
        }

        /// <summary>
        /// Each case sets the property to null and then reads it, which forces a fresh load from
        /// the client and, for most forms, refills _employeeData. The discarded locals exist only
        /// to perform that read.
        /// </summary>
        public void ReloadFormSpecificData()
        {
            switch (FormType)
            {
                case OutgoingFormType.P45Starter:
                    P45StarterData = null;
                    var p45StarterDataNotUsed = P45StarterData;
                    break;
                case OutgoingFormType.P45Leaver:
                    P45LeaverData = null;
                    var p45LeaverDataNotUsed = P45LeaverData;
                    break;
                case OutgoingFormType.P46:
                    P46Data = null;
                    var p46DataNotUsed = P46Data;
                    break;
                case OutgoingFormType.P46Car:
                    P46CarData = null;
                    var p46CarDataNotUsed = P46CarData;
                    break;
                case OutgoingFormType.Eas:
                    // The EAS, NVR, FPS, EPS and EYU getters throw FormTypeNotSupportedException
                    // when no matching provider exists, so for those forms this method can throw.
                    EASData = null;
                    var easDataNotUsed = EASData;
                    break;
                case OutgoingFormType.Nvr:
                    NVREmployeeData = null;
                    var nvrDataNotUsed = NVREmployeeData;
                    break;
                case OutgoingFormType.Fps:
                    FPSData = null;
                    var fpsDataNotUsed = FPSData;
                    break;
                case OutgoingFormType.Eps:
                    EPSData = null;
                    var epsDataNotUsed = EPSData;
                    break;
                case OutgoingFormType.Rti:
                    EYUData = null;
                    var eyuDataNotUsed = EYUData;
                    break;
            }
        }

        /// <summary>
        /// The reader's sender is passed through unchanged, so subscribers receive the reader that
        /// raised the event, not this object.
        /// </summary>
        private void OnGatherDataProgress(object sender, GatherDataProgressArgs gatherDataProgressArgs)
        {
            if(GatherDataProgress != null)
            {
                GatherDataProgress(sender, gatherDataProgressArgs);
            }
        }
    }
}
