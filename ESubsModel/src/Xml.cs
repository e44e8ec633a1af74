/*
 * Holds the constants for HMRC submissions: year bounds, the XML namespace URI for each form and
 * year, and SchemaData objects that pair a year number with a namespace and an embedded resource
 * from SchemaResources. The namespaces are const, so their values are compiled into the code that
 * uses them. The SchemaData fields are static readonly, so each is built once and shared by all
 * callers. Only the RTI forms and the EXB years from 2017 get SchemaData; all other entries are
 * namespace strings only.
 */
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

namespace ESubs.Model
{
    /// <summary>
    /// Each new year's entries follow the same pairing: a const namespace, then a SchemaData built
    /// from it.
    /// </summary>
    public static class Xml
    {
        //current year 
        public const int CurrentYear = 2020;
        /// <summary>
        /// NextYear is one above CurrentYear, but both are separate literals rather than computed,
        /// so moving on a year means editing both.
        /// </summary>
        public const int NextYear = 2021;
        /// <summary>
        /// Every SchemaData below is given a year from 2013, matching RTIStartYear, up to 2021,
        /// matching NextYear; EarliestYear, at 2008, lies below all of them.
        /// </summary>
        public const int EarliestYear = 2008;
        public const int RTIStartYear = 2013;

        #region HMRC
        //FPS - 2021
        public const string FPS_2021_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/20-21/1";
        /// <summary>
        /// FPS and EPS entries are given the year in the field name, here 2021, while the namespace
        /// path carries 20-21; every dated FPS and EPS entry below keeps this pairing.
        /// </summary>
        public static readonly SchemaData FPSSchemaData2021 = new SchemaData(2021, FPS_2021_1, SchemaResources.FullPaymentSubmission_2021_v1_0);

        //EPS - 2021
        public const string EPS_2021_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerPaymentSummary/20-21/1";
        /// <summary>
        /// EPS for 2021 has its own namespace and resource but otherwise matches the FPS entry
        /// above, including the constructor year.
        /// </summary>
        public static readonly SchemaData EPSSchemaData2021 = new SchemaData(2021, EPS_2021_1, SchemaResources.EmployerPaymentSummary_2021_v1_0);

        //EYU - 2021
        public const string EYU_2020_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EarlierYearUpdate/19-20/1";
        /// <summary>
        /// Each EYU entry is given the year before its field's year: EYUSchemaData2021 gets 2020,
        /// the 19-20 path and the 2020 resource. The constant names follow the year passed, not the
        /// field's year.
        /// </summary>
        public static readonly SchemaData EYUSchemaData2021 = new SchemaData(2020, EYU_2020_1, SchemaResources.EarlierYearUpdate_2020_v1_0);

        //FPS - 2020
        public const string FPS_2020_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/19-20/1";
        /// <summary>
        /// The 2020 group repeats the 2021 layout one year lower, with 2020 passed and 19-20 paths.
        /// </summary>
        public static readonly SchemaData FPSSchemaData2020 = new SchemaData(2020, FPS_2020_1, SchemaResources.FullPaymentSubmission_2020_v1_0);

        //EPS - 2020
        public const string EPS_2020_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerPaymentSummary/19-20/1";
        public static readonly SchemaData EPSSchemaData2020 = new SchemaData(2020, EPS_2020_1, SchemaResources.EmployerPaymentSummary_2020_v1_0);

        //EYU - 2020
        public const string EYU_2019_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EarlierYearUpdate/18-19/1";
        /// <summary>
        /// As for 2021, the 2020 EYU entry is built one year back, with 2019 and the 18-19 path.
        /// </summary>
        public static readonly SchemaData EYUSchemaData2020 = new SchemaData(2019, EYU_2019_1, SchemaResources.EarlierYearUpdate_2019_v1_0);

        //NVR - 2019
        public const string NVR_2019_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/NINOverificationRequest/1";
        /// <summary>
        /// NVR namespaces have no year segment, so the NVR constants for 2014 to 2019 hold the same
        /// string. Only the year and the resource differ: v1_2 for 2018 and 2019, and v1_1 before
        /// that.
        /// </summary>
        public static readonly SchemaData NVRSchemaData2019 = new SchemaData(2019, NVR_2019_1, SchemaResources.NINOverificationRequest_v1_2);

        //FPS - 2019
        public const string FPS_2019_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/18-19/1";
        /// <summary>
        /// The resource name carries a minor version, here v1_3, that does not appear in the
        /// namespace, which ends in /1.
        /// </summary>
        public static readonly SchemaData FPSSchemaData2019 = new SchemaData(2019, FPS_2019_1, SchemaResources.FullPaymentSubmission_2019_v1_3);

        //EPS - 2019
        public const string EPS_2019_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerPaymentSummary/18-19/1";
        public static readonly SchemaData EPSSchemaData2019 = new SchemaData(2019, EPS_2019_1, SchemaResources.EmployerPaymentSummary_2019_v1_0);

        //EYU - 2019
        public const string EYU_2018_0 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EarlierYearUpdate/17-18/1";
        /// <summary>
        /// The 2019 EYU entry follows the same one-year-back rule, with 2018 and the 17-18 path.
        /// </summary>
        public static readonly SchemaData EYUSchemaData2019 = new SchemaData(2018, EYU_2018_0, SchemaResources.EarlierYearUpdate_2018_v1_0);

        //EAS - 2018
        public const string EAS_2018_3 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerAlignmentSubmission/3";
        /// <summary>
        /// EAS namespaces end only in a version, /3 for 2014 to 2018, so these constants hold
        /// identical strings. They are told apart by year and resource: v3_3 for 2018, v3_2 for
        /// 2015 to 2017, and v3_1 for 2014.
        /// </summary>
        public static readonly SchemaData EASSchemaData2018 = new SchemaData(2018, EAS_2018_3, SchemaResources.EmployerAlignmentSubmission_v3_3);

        //NVR - 2018
        public const string NVR_2018_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/NINOverificationRequest/1";
        public static readonly SchemaData NVRSchemaData2018 = new SchemaData(2018, NVR_2018_1, SchemaResources.NINOverificationRequest_v1_2);

        //FPS - 2018
        public const string FPS_2018_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/17-18/1";
        /// <summary>
        /// FPS for 2018 pairs resource v1_4 with a namespace ending in /1.
        /// </summary>
        public static readonly SchemaData FPSSchemaData2018 = new SchemaData(2018, FPS_2018_1, SchemaResources.FullPaymentSubmission_2018_v1_4);

        //EPS - 2018
        public const string EPS_2018_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerPaymentSummary/17-18/1";
        public static readonly SchemaData EPSSchemaData2018 = new SchemaData(2018, EPS_2018_1, SchemaResources.EmployerPaymentSummary_2018_v1_0);

        //EYU - 2018
        public const string EYU_2017_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EarlierYearUpdate/16-17/1";
        /// <summary>
        /// EYU for 2018 is given 2017, the 16-17 path and resource v1_1.
        /// </summary>
        public static readonly SchemaData EYUSchemaData2018 = new SchemaData(2017, EYU_2017_1, SchemaResources.EarlierYearUpdate_2017_v1_1);

        //EAS - 2017
        public const string EAS_2017_3 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerAlignmentSubmission/3";
        public static readonly SchemaData EASSchemaData2017 = new SchemaData(2017, EAS_2017_3, SchemaResources.EmployerAlignmentSubmission_v3_2);

        //NVR - 2017
        public const string NVR_2017_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/NINOverificationRequest/1";
        public static readonly SchemaData NVRSchemaData2017 = new SchemaData(2017, NVR_2017_1, SchemaResources.NINOverificationRequest_v1_1);

        //FPS - 2017
        public const string FPS_2017_2 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/16-17/2";
        /// <summary>
        /// The 2017 FPS namespace ends in /2 rather than /1, and its resource is v2_2.
        /// </summary>
        public static readonly SchemaData FPSSchemaData2017 = new SchemaData(2017, FPS_2017_2, SchemaResources.FullPaymentSubmission_2017_v2_2);

        //EPS - 2017
        public const string EPS_2017_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerPaymentSummary/16-17/1";
        public static readonly SchemaData EPSSchemaData2017 = new SchemaData(2017, EPS_2017_1, SchemaResources.EmployerPaymentSummary_2017_v1_0);

        //EYU - 2017
        public const string EYU_2016_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EarlierYearUpdate/15-16/1";
        /// <summary>
        /// EYU for 2017 is given 2016 and the 15-16 path.
        /// </summary>
        public static readonly SchemaData EYUSchemaData2017 = new SchemaData(2016, EYU_2016_1, SchemaResources.EarlierYearUpdate_2016_v1_0);

        //EAS - 2016
        public const string EAS_2016_3 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerAlignmentSubmission/3";
        public static readonly SchemaData EASSchemaData2016 = new SchemaData(2016, EAS_2016_3, SchemaResources.EmployerAlignmentSubmission_v3_2);

        //NVR - 2016
        public const string NVR_2016_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/NINOverificationRequest/1";
        public static readonly SchemaData NVRSchemaData2016 = new SchemaData(2016, NVR_2016_1, SchemaResources.NINOverificationRequest_v1_1);

        //FPS - 2016
        public const string FPS_2016_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/15-16/1";
        public static readonly SchemaData FPSSchemaData2016 = new SchemaData(2016, FPS_2016_1, SchemaResources.FullPaymentSubmission_2016_v1_1);

        //EPS - 2016
        public const string EPS_2016_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerPaymentSummary/15-16/1";
        public static readonly SchemaData EPSSchemaData2016 = new SchemaData(2016, EPS_2016_1, SchemaResources.EmployerPaymentSummary_2016_v1_0);

        //EYU - 2016
        public const string EYU_2015_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EarlierYearUpdate/14-15/1";
        public static readonly SchemaData EYUSchemaData2016 = new SchemaData(2015, EYU_2015_1, SchemaResources.EarlierYearUpdate_2015_v1_0);

        //EAS - 2015
        public const string EAS_2015_3 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerAlignmentSubmission/3";
        public static readonly SchemaData EASSchemaData2015 = new SchemaData(2015, EAS_2015_3, SchemaResources.EmployerAlignmentSubmission_v3_2);

        //NVR - 2015
        public const string NVR_2015_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/NINOverificationRequest/1";
        public static readonly SchemaData NVRSchemaData2015 = new SchemaData(2015, NVR_2015_1, SchemaResources.NINOverificationRequest_v1_1);

        //FPS - 2015
        public const string FPS_2015_4 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/14-15/4";
        /// <summary>
        /// The 2015 FPS namespace ends in /4 and pairs with resource v4_0, while the 2015 EPS
        /// resource is v1_3.
        /// </summary>
        public static readonly SchemaData FPSSchemaData2015 = new SchemaData(2015, FPS_2015_4, SchemaResources.FullPaymentSubmission_2015_v4_0);

        //EPS - 2015
        public const string EPS_2015_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerPaymentSummary/14-15/1";
        public static readonly SchemaData EPSSchemaData2015 = new SchemaData(2015, EPS_2015_1, SchemaResources.EmployerPaymentSummary_2015_v1_3);

        //EYU - 2015
        public const string EYU_2014_3 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EarlierYearUpdate/13-14/3";
        /// <summary>
        /// The 2015 EYU entry is given 2014 with the 13-14 path ending in /3, and resource v3_0.
        /// </summary>
        public static readonly SchemaData EYUSchemaData2015 = new SchemaData(2014, EYU_2014_3, SchemaResources.EarlierYearUpdate_2014_v3_0);

        //EAS - 2014
        public const string EAS_2014_3 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerAlignmentSubmission/3";
        public static readonly SchemaData EASSchemaData2014 = new SchemaData(2014, EAS_2014_3, SchemaResources.EmployerAlignmentSubmission_v3_1);

        //NVR - 2014
        public const string NVR_2014_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/NINOverificationRequest/1";
        public static readonly SchemaData NVRSchemaData2014 = new SchemaData(2014, NVR_2014_1, SchemaResources.NINOverificationRequest_v1_1);

        //FPS - 2014
        public const string FPS_2014_2 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/13-14/2";
        /// <summary>
        /// In 2014 both the FPS and EPS namespaces end in /2, each with a v2_0 resource.
        /// </summary>
        public static readonly SchemaData FPSSchemaData2014 = new SchemaData(2014, FPS_2014_2, SchemaResources.FullPaymentSubmission_2014_v2_0);

        //EPS - 2014
        public const string EPS_2014_2 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerPaymentSummary/13-14/2";
        public static readonly SchemaData EPSSchemaData2014 = new SchemaData(2014, EPS_2014_2, SchemaResources.EmployerPaymentSummary_2014_v2_0);

        //EYU - 2014
        public const string EYU_2013_1 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EarlierYearUpdate/12-13/1";
        /// <summary>
        /// The 2014 EYU entry goes back to 2013 with the 12-13 path.
        /// </summary>
        public static readonly SchemaData EYUSchemaData2014 = new SchemaData(2013, EYU_2013_1, SchemaResources.EarlierYearUpdate_2013_v1_0);

        //EAS - 2013
        public const string EAS_2013_2 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/EmployerAlignmentSubmission/2";
        /// <summary>
        /// The 2013 EAS entry is the only EAS entry ending in /2, paired with resource v2_0.
        /// </summary>
        public static readonly SchemaData EASSchemaData2013 = new SchemaData(2013, EAS_2013_2, SchemaResources.EmployerAlignmentSubmission_v2_0);

        //NVR - 2013
        public const string NVR_2013_2 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/2"; //no extra bit
        /// <summary>
        /// For 2013, NVR, FPS and EPS share one namespace and the single RTI_v2_1 resource, so the
        /// namespace and resource alone do not tell these three forms apart for that year.
        /// </summary>
        public static readonly SchemaData NVRSchemaData2013 = new SchemaData(2013, NVR_2013_2, SchemaResources.RTI_v2_1);

        //FPS - 2013
        public const string FPS_2013_2 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/2";//no extra bit
        public static readonly SchemaData FPSSchemaData2013 = new SchemaData(2013, FPS_2013_2, SchemaResources.RTI_v2_1);

        //EPS - 2013
        public const string EPS_2013_2 = @"http://www.govtalk.gov.uk/taxation/PAYE/RTI/2";//no extra bit
        public static readonly SchemaData EPSSchemaData2013 = new SchemaData(2013, EPS_2013_2, SchemaResources.RTI_v2_1);

        //Expenses
        //EXB - 2021
        public const string EXB_2021 = @"http://www.govtalk.gov.uk/taxation/EXB/19-20/1";
        /// <summary>
        /// EXB entries are given the field's year but use the path from two years earlier:
        /// EXBSchemaData2021 gets 2021, the 19-20 path and the EXB_2020 resource. FPS, by contrast,
        /// pairs 2021 with 20-21.
        /// </summary>
        public static readonly SchemaData EXBSchemaData2021 = new SchemaData(2021, EXB_2021, SchemaResources.EXB_2020_v1_0);

        //EXB - 2020
        public const string EXB_1920 = @"http://www.govtalk.gov.uk/taxation/EXB/18-19/1";
        /// <summary>
        /// The 2020 EXB entry gets 2020, the 18-19 path and the EXB_2019 resource.
        /// </summary>
        public static readonly SchemaData EXBSchemaData2020 = new SchemaData(2020, EXB_1920, SchemaResources.EXB_2019_v1_0);

        //EXB - 2019
        public const string EXB_1819 = @"http://www.govtalk.gov.uk/taxation/EXB/17-18/2";
        /// <summary>
        /// The 2019 and 2018 EXB namespaces end in /2 with v2_0 resources, and the 2017 entry goes
        /// back to /1.
        /// </summary>
        public static readonly SchemaData EXBSchemaData2019 = new SchemaData(2019, EXB_1819, SchemaResources.EXB_2018_v2_0);

        //EXB - 2018
        public const string EXB_1718 = @"http://www.govtalk.gov.uk/taxation/EXB/16-17/2";
        public static readonly SchemaData EXBSchemaData2018 = new SchemaData(2018, EXB_1718, SchemaResources.EXB_2017_v2_0);

        //EXB - 2017
        public const string EXB_1617 = @"http://www.govtalk.gov.uk/taxation/EXB/15-16/1";
        /// <summary>
        /// EXBSchemaData2017 is the oldest EXB SchemaData; the EXB constants after it are namespace
        /// strings with no resource paired.
        /// </summary>
        public static readonly SchemaData EXBSchemaData2017 = new SchemaData(2017, EXB_1617, SchemaResources.EXB_2016_v1_0);

        //EXB - 2016
        public const string EXB_1516 = @"http://www.govtalk.gov.uk/taxation/EXB/14-15/1";
        //EXB - 2015
        public const string EXB_1415 = @"http://www.govtalk.gov.uk/taxation/EXB/13-14/1";
        //EXB - 2014
        public const string EXB_1314 = @"http://www.govtalk.gov.uk/taxation/EXB/12-13/1";
        //EXB - 2013
        public const string EXB_1213 = @"http://www.govtalk.gov.uk/taxation/EXB/11-12/1";

        //EXB - 2012
        public const string EXB_1112 = @"http://www.govtalk.gov.uk/taxation/EXB/10-11/1";
        //EXB - 2011
        public const string EXB_1011 = @"http://www.govtalk.gov.uk/taxation/EXB/09-10/1";
        //EXB - 2010
        public const string EXB_0910 = @"http://www.govtalk.gov.uk/taxation/EXB/08-09/1";
        //EXB - 2009
        public const string EXB_0809 = @"http://www.govtalk.gov.uk/taxation/EXB/07-08/1";
        //EXB - no year
        public const string EXB_NoYear = @"http://www.govtalk.gov.uk/taxation/EXB";

        //CIS - no year
        public const string CISRequest = @"http://www.govtalk.gov.uk/taxation/CISrequest";
        /// <summary>
        /// CISRequest and CISReturn have neither a year nor a version segment.
        /// </summary>
        public const string CISReturn = @"http://www.govtalk.gov.uk/taxation/CISreturn";

        //ECSL - no year
        public const string ECSL = @"http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1";

        //VAT - no year
        public const string VATCore = @"http://www.govtalk.gov.uk/taxation/vat/core/1";
        /// <summary>
        /// VATCore and VATRequest carry no year and end in different versions, /1 and /2.
        /// </summary>
        public const string VATRequest = @"http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2";

        #endregion

        /// <summary>
        /// MOV has a single dated namespace, 09-10, and no SchemaData.
        /// </summary>
        public const string MOV_0910 = @"http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1";

        //EOY P14/35 - note no year = current version before versioning
        public const string P35P14_NoYear = @"http://www.govtalk.gov.uk/taxation/EOY";
        /// <summary>
        /// The dated EOY paths run from 06-07 to 12-13, each ending in /1, with no SchemaData
        /// paired.
        /// </summary>
        public const string P35P14_0607 = @"http://www.govtalk.gov.uk/taxation/EOY/06-07/1";
        public const string P35P14_0708 = @"http://www.govtalk.gov.uk/taxation/EOY/07-08/1";
        public const string P35P14_0809 = @"http://www.govtalk.gov.uk/taxation/EOY/08-09/1";
        public const string P35P14_0910 = @"http://www.govtalk.gov.uk/taxation/EOY/09-10/1";
        public const string P35P14_1011 = @"http://www.govtalk.gov.uk/taxation/EOY/10-11/1";
        public const string P35P14_1112 = @"http://www.govtalk.gov.uk/taxation/EOY/11-12/1";
        public const string P35P14_1213 = @"http://www.govtalk.gov.uk/taxation/EOY/12-13/1";

        //P38(A) - note no year = current version before versioning
        public const string P38A_NoYear = @"http://www.govtalk.gov.uk/taxation/P38A";
        /// <summary>
        /// P38A repeats the P35P14 layout under its own path, from 06-07 to 12-13.
        /// </summary>
        public const string P38A_0607 = @"http://www.govtalk.gov.uk/taxation/P38A/06-07/1";
        public const string P38A_0708 = @"http://www.govtalk.gov.uk/taxation/P38A/07-08/1";
        public const string P38A_0809 = @"http://www.govtalk.gov.uk/taxation/P38A/08-09/1";
        public const string P38A_0910 = @"http://www.govtalk.gov.uk/taxation/P38A/09-10/1";
        public const string P38A_1011 = @"http://www.govtalk.gov.uk/taxation/P38A/10-11/1";
        public const string P38A_1112 = @"http://www.govtalk.gov.uk/taxation/P38A/11-12/1";
        public const string P38A_1213 = @"http://www.govtalk.gov.uk/taxation/P38A/12-13/1";
    }
}
