/*
 * Builds one ApplicationData snapshot from up to six optional application providers and an
 * optional user-defined key/value provider, all passed to the constructor and any of which may be
 * null. ReadData first applies EFiling defaults. It then copies each present provider's fields in
 * turn, replacing the default family when the third provider exists. Family-dependent settings are
 * re-derived whenever the family is set. User-defined entries are walked through the provider's
 * iterator, and one of them is also parsed into the database size.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model;

public class ApplicationDataReader : DataReader<ApplicationData>
{
    private readonly IApplicationDataProvider1 _provider1;
    private readonly IApplicationDataProvider2 _provider2;
    private readonly IApplicationDataProvider3 _provider3;
    private readonly IApplicationDataProvider4 _provider4;
    private readonly IApplicationDataProvider5 _provider5;
    private readonly IApplicationDataProvider6 _provider6;
    private readonly IUserDefinedDataProvider1 _userDefinedDataProvider;

    /// <summary>
    /// Every provider may be null; ReadData checks each one and leaves the matching fields at their
    /// default or EFiling-derived values when it is missing.
    /// </summary>
    public ApplicationDataReader(IApplicationDataProvider1 provider1, IApplicationDataProvider2 provider2,
        IApplicationDataProvider3 provider3, IApplicationDataProvider4 provider4, IApplicationDataProvider5 provider5,
        IApplicationDataProvider6 provider6, IUserDefinedDataProvider1 userDefinedDataProvider1)
    {
        _provider1 = provider1;
        _provider2 = provider2;
        _provider3 = provider3;
        _provider4 = provider4;
        _provider5 = provider5;
        _provider6 = provider6;
        _userDefinedDataProvider = userDefinedDataProvider1;
    }

    public override ApplicationData ReadData()
    {
        var applicationData = new ApplicationData();

        // Defaults run first so VendorID and SubmissionComponentName are filled even when
        // _provider3 is null.
        SetDefaults(applicationData);

        if (_provider1 != null)
        {
            applicationData.Name = _provider1.Name;
            applicationData.Version = _provider1.Version;
            applicationData.SerialNo = _provider1.SerialNo;
            applicationData.ActivationKey = _provider1.ActivationKey;
            applicationData.AppPath = _provider1.AppPath;
            applicationData.DataPath = _provider1.DataPath;
            applicationData.HelpFilePath = _provider1.HelpFilePath;
        }

        if (_provider2 != null)
        {
            applicationData.Version2 = _provider2.Version2;
            applicationData.LicencedCompanyCount = _provider2.LicencedCompanyCount;
        }

        if (_provider3 != null)
        {
            applicationData.ProductFamily = _provider3.ProductFamily;
            // Re-derive the family settings here, otherwise VendorID and SubmissionComponentName
            // would still describe the EFiling default.
            SetProductFamilySpecificData(applicationData);
        }

        if (_provider4 != null)
        {
            applicationData.SerialNo2 = _provider4.SerialNo2;
            applicationData.ActivationKey2 = _provider4.ActivationKey2;
        }

        if (_provider5 != null)
        {
            applicationData.SubmissionFilesPath = _provider5.SubmissionFilesPath;
        }

        if (_provider6 != null)
        {
            applicationData.AccountNo = _provider6.AccountNo;
        }

        if (_userDefinedDataProvider != null)
        {
            // Name and Value are read from the provider itself after each MoveFirst/MoveNext, so
            // they describe the entry the iterator currently points at; a false result ends the
            // loop before anything is read.
            var hasNext = _userDefinedDataProvider.Iterator.MoveFirst();

            while (hasNext)
            {
                // Every entry is recorded before the size check, so a value that fails to parse is
                // still kept in UserDefinedData.
                applicationData.UserDefinedData.Add(new KeyValuePair<string, string>(_userDefinedDataProvider.Name,
                    _userDefinedDataProvider.Value));

                try
                {
                    // Only the entry named exactly "Db Size" (case-sensitive) feeds DBSize; e.g.
                    // Value "1048576" gives 1048576, while "1.5MB" makes long.Parse throw.
                    if (_userDefinedDataProvider.Name == "Db Size")
                    {
                        applicationData.DBSize = long.Parse(_userDefinedDataProvider.Value);
                    }
                }
                catch (Exception)
                {
                    // A bad size is logged and DBSize keeps its previous value; the loop carries
                    // on with the next entry.
                    Logger.Log(LogEntryType.Error, "Failed to read UserDefinedData. Value : " +
                                                   _userDefinedDataProvider.Value);
                }

                hasNext = _userDefinedDataProvider.Iterator.MoveNext();
            }
        }

        return applicationData;
    }

    /// <summary>
    /// ProductFamilySettings maps the current ProductFamily to its vendor ID and submission
    /// component name, so this must run after every change to ProductFamily.
    /// </summary>
    private static void SetProductFamilySpecificData(ApplicationData applicationData)
    {
        var family = new ProductFamilySettings(applicationData.ProductFamily);
        applicationData.VendorID = family.VendorID;
        applicationData.SubmissionComponentName = family.SubmissionComponentName;
    }

    private static void SetDefaults(ApplicationData applicationData)
    {
        applicationData.ProductFamily = ProductFamilyType.EFiling;
        SetProductFamilySpecificData(applicationData);
    }
}
