/*
 * Holds the licensing, version, path and sizing details that describe the running application, as
 * plain settable properties with no checks. Strings start null and numbers start at zero, except
 * UserDefinedData, which the constructor sets to an empty list.
 */
using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    public class ApplicationData
    {
        public ApplicationData()
        {
            UserDefinedData = new List<KeyValuePair<String, String>>();
        }

        public String Product {get;	set;}
        public String VendorID { get; set; }
        public String SubmissionComponentName { get; set; }
        public String Name { get; set;}
        public String Version {get;	set;}
        public String Version2 { get; set; }
        public String AccountNo {get;	set;}
        public String SerialNo {get;	set;}
        public String SerialNo2 { get; set; }
        public String ActivationKey {get; set;}
        public  String ActivationKey2 { get; set; }
        public String AppPath {get;	set;}
        public String DataPath {get;	set;}
        public String HelpFilePath {get;	set;}
        public int LicencedCompanyCount { get; set; }
        public ProductFamilyType ProductFamily { get; set; }
        public String SubmissionFilesPath { get; set; }
        public long DBSize { get; set; }
        /// <summary>
        /// This is a list of pairs rather than a dictionary, so duplicate keys are kept in
        /// insertion order, and a lookup by key has to scan the list.
        /// </summary>
        public List<KeyValuePair<String, String>> UserDefinedData { get; set; }
    }
}
