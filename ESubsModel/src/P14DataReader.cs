/*
 * Turns a single data provider into a list of P14Data records, one for each employee that the
 * provider's iterator visits. Each constructor stores one provider of one of seven interface kinds
 * and records its employee count. ReadData then walks that provider's iterator and, at each
 * position, copies the provider's current properties into a new P14Data. This includes nested NI
 * category breakdown lists, which are read through a second iterator on a sub-provider. Which copy
 * routine runs, and so which fields get filled, depends on which provider field is non-null, and a
 * GatherDataProgress event is raised before each employee is read.
 */
using System;
using System.Collections.Generic;

using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Each instance serves exactly one provider. The fields are readonly and every constructor
    /// assigns just one of them, so at most one is non-null for the object's lifetime.
    /// </summary>
    public class P14DataReader : DataReader<List<P14Data>>
    {
        /// <summary>
        /// Only the field matching the constructor used is set; the rest stay null. The kinds
        /// differ in what they expose: only 4 and part 3 supply OSPP and ASPP totals, and only 3,
        /// 4, part 2 and part 3 supply a second NI breakdown set.
        /// </summary>
        private readonly IP14DataProvider1 _provider1;
        private readonly IP14DataProvider2 _provider2;
        private readonly IP14DataProvider3 _provider3;
        private readonly IP14DataProvider4 _provider4;
        private readonly IP14PartDataProvider1 _partProvider1;
        private readonly IP14PartDataProvider2 _partProvider2;
        private readonly IP14PartDataProvider3 _partProvider3;


        /// <summary>
        /// Raised synchronously from inside ReadData's loop, before each employee's record is
        /// built, so handlers run on the caller's thread while reading is paused.
        /// </summary>
        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;

        /// <summary>
        /// {0} is the running one-based position and {1} is EmployeeCount.
        /// </summary>
        private const string ProgressMessage = "Building P14 Data for employee {0} of {1}";

        /// <summary>
        /// Taken once from the provider at construction and used only as the total in progress
        /// messages. It stays 0 when the provider passed in is null.
        /// </summary>
        private int EmployeeCount { get; set; }

        /// <summary>
        /// A null provider leaves every provider field null, so ReadData later returns an empty
        /// list and EmployeeCount stays 0.
        /// </summary>
        public P14DataReader(IP14DataProvider1 provider1)
        {
            _provider1 = provider1;

            if (_provider1 != null)
            {
                EmployeeCount = _provider1.EmployeeCount.Count;
            }
        }

        public P14DataReader(IP14DataProvider2 provider2)
        {
            _provider2 = provider2;

            if (_provider2 != null)
            {
                EmployeeCount = _provider2.EmployeeCount.Count;
            }
        }

        public P14DataReader(IP14DataProvider3 provider3)
        {
            _provider3 = provider3;

            if (_provider3 != null)
            {
                EmployeeCount = _provider3.EmployeeCount.Count;
            }
        }

        /// <summary>
        /// The fourth kind gets the widest copy routine, which also fills the OSPP and ASPP totals
        /// and the second NI breakdown.
        /// </summary>
        public P14DataReader(IP14DataProvider4 provider4)
        {
            _provider4 = provider4;

            if (_provider4 != null)
            {
                EmployeeCount = _provider4.EmployeeCount.Count;
            }
        }

        /// <summary>
        /// The part-provider kinds have their own iterators, NI breakdowns and copy routines, and
        /// every dispatch checks them after the full provider kinds.
        /// </summary>
        public P14DataReader(IP14PartDataProvider1 provider1)
        {
            _partProvider1 = provider1;

            if (_partProvider1 != null)
            {
                EmployeeCount = _partProvider1.EmployeeCount.Count;
            }
        }

        public P14DataReader(IP14PartDataProvider2 provider2)
        {
            _partProvider2 = provider2;

            if (_partProvider2 != null)
            {
                EmployeeCount = _partProvider2.EmployeeCount.Count;
            }
        }

        public P14DataReader(IP14PartDataProvider3 provider3)
        {
            _partProvider3 = provider3;

            if (_partProvider3 != null)
            {
                EmployeeCount = _partProvider3.EmployeeCount.Count;
            }
        }

        /// <summary>
        /// Builds the list by moving the provider's iterator to each employee in turn and calling
        /// ReadP14Data. That method takes no argument, so each record comes from the provider's
        /// properties as they stand after the iterator has moved. The result is an empty list when
        /// no provider is set or when the iterator has no first item.
        /// </summary>
        public override List<P14Data> ReadData()
        {
            List<P14Data> list = new List<P14Data>();
            // This is null only when no provider field is set, and the check below turns that case
            // into an empty result.
            IIterator1 iterator = GetIterator();

            // One-based counter for progress messages. With three employees the messages count 1
            // of 3, 2 of 3, then 3 of 3.
            int i = 1;
            if (iterator != null && iterator.MoveFirst())
            {
                // The event fires before the record is read, so a handler sees the message for the
                // employee about to be built.
                OnGatherDataProgress(new GatherDataProgressArgs { Message = string.Format(ProgressMessage, i, EmployeeCount) });
                list.Add(ReadP14Data());
                // MoveFirst has already positioned the iterator on the first employee, so the loop
                // reads only after each successful MoveNext. The counter is advanced first so that
                // it matches the record being read.
                while (iterator.MoveNext())
                {
                    i++;
                    OnGatherDataProgress(new GatherDataProgressArgs { Message = string.Format(ProgressMessage, i, EmployeeCount) });
                    list.Add(ReadP14Data());
                }
            }
            // The counter is never compared with EmployeeCount, so the list length follows the
            // iterator alone.
            return list;
        }

        /// <summary>
        /// Returns the top-level employee iterator of whichever provider is set, or null when none
        /// is. Since at most one field can be non-null, the order of the checks does not change the
        /// result.
        /// </summary>
        private IIterator1 GetIterator()
        {
            if (_provider4 != null)
            {
                return _provider4.Iterator;
            }

            if (_provider3 != null)
            {
                return _provider3.Iterator;
            }

            if (_provider2 != null)
            {
                return _provider2.Iterator;
            }

            if (_provider1 != null)
            {
                return _provider1.Iterator;
            }

            if (_partProvider3 != null)
            {
                return _partProvider3.Iterator;
            }

            if (_partProvider2 != null)
            {
                return _partProvider2.Iterator;
            }

            if (_partProvider1 != null)
            {
                return _partProvider1.Iterator;
            }

            return null;
        }

        /// <summary>
        /// Creates a fresh P14Data and hands it to the copy routine for the single provider that is
        /// set. If none is set, the record keeps whatever values new P14Data() gives it, but
        /// ReadData never gets here in that case because GetIterator returns null.
        /// </summary>
        private P14Data ReadP14Data()
        {
            P14Data data = new P14Data();

            if (_provider4 != null)
            {
                ReadProvider4Data(data);
            }
            else if (_provider3 != null)
            {
                ReadProvider3Data(data);
            }
            else if (_provider2 != null)
            {
                ReadProvider2Data(data);
            }
            else if (_provider1 != null)
            {
                ReadProvider1Data(data);
            }
            else if (_partProvider3 != null)
            {
                ReadPartProvider3Data(data);
            }
            else if (_partProvider2 != null)
            {
                ReadPartProvider2Data(data);
            }
            else if (_partProvider1 != null)
            {
                ReadPartProvider1Data(data);
            }
            return data;
        }

        /// <summary>
        /// Copies the part-provider-1 fields. Unlike part 2 and 3 it fills no NICatBreakdown2Data,
        /// and unlike part 3 no OSPP or ASPP totals, so those members keep their P14Data defaults.
        /// </summary>
        private void ReadPartProvider1Data(P14Data data)
        {
            data.CurrentTaxCode = _partProvider1.CurrentTaxCode;
            data.EeStudentLoanDeducted = _partProvider1.EeStudentLoanDeducted;
            data.EeTaxCreditsReceived = _partProvider1.EeTaxCreditsReceived;
            data.IsCurrentTaxCodeW1M1 = _partProvider1.IsCurrentTaxCodeW1M1;
            data.LeaveDate = _partProvider1.LeaveDate;
            data.P14EndOfTaxYear = _partProvider1.P14EndOfTaxYear;
            data.PayFrequency = _partProvider1.PayFrequency;
            data.PrevEmptTaxablePay = _partProvider1.PrevEmptTaxablePay;
            data.PrevEmptTaxPaid = _partProvider1.PrevEmptTaxPaid;
            data.SAPPaidTD = _partProvider1.SAPPaidTD;
            data.SMPPaidTD = _partProvider1.SMPPaidTD;
            data.SPPPaidTD = _partProvider1.SPPPaidTD;
            data.SSPPaidTD = _partProvider1.SSPPaidTD;
            data.StartDate = _partProvider1.StartDate;
            data.TotalTaxablePayTD = _partProvider1.TotalTaxablePayTD;
            data.TotalTaxPaidTD = _partProvider1.TotalTaxPaidTD;
            // Every call restarts the sub-provider's iterator with MoveFirst, so the breakdown
            // list is rebuilt for each employee rather than continuing from where the previous
            // employee's walk stopped.
            data.NICatBreakdownData = ReadNICatBreakdownData();
            data.WidowsOrphansCont = _partProvider1.WidowsOrphansCont;

            // A new common reader is created for each record and runs after the specific fields,
            // so anything it writes into data overrides the values set above.
            CommonEmployeeDataReader commonReader = new CommonEmployeeDataReader();
            commonReader.ReadCommonData(_partProvider1.EmployeeData, data);
        }

        /// <summary>
        /// Covers the same fields as part provider 1 plus the second NI breakdown list, which
        /// GetNICat2Iterator and ReadNICat2Data handle for this kind.
        /// </summary>
        private void ReadPartProvider2Data(P14Data data)
        {
            data.CurrentTaxCode = _partProvider2.CurrentTaxCode;
            data.EeStudentLoanDeducted = _partProvider2.EeStudentLoanDeducted;
            data.EeTaxCreditsReceived = _partProvider2.EeTaxCreditsReceived;
            data.IsCurrentTaxCodeW1M1 = _partProvider2.IsCurrentTaxCodeW1M1;
            data.LeaveDate = _partProvider2.LeaveDate;
            data.P14EndOfTaxYear = _partProvider2.P14EndOfTaxYear;
            data.PayFrequency = _partProvider2.PayFrequency;
            data.PrevEmptTaxablePay = _partProvider2.PrevEmptTaxablePay;
            data.PrevEmptTaxPaid = _partProvider2.PrevEmptTaxPaid;
            data.SAPPaidTD = _partProvider2.SAPPaidTD;
            data.SMPPaidTD = _partProvider2.SMPPaidTD;
            data.SPPPaidTD = _partProvider2.SPPPaidTD;
            data.SSPPaidTD = _partProvider2.SSPPaidTD;
            data.StartDate = _partProvider2.StartDate;
            data.TotalTaxablePayTD = _partProvider2.TotalTaxablePayTD;
            data.TotalTaxPaidTD = _partProvider2.TotalTaxPaidTD;
            data.NICatBreakdownData = ReadNICatBreakdownData();
            data.WidowsOrphansCont = _partProvider2.WidowsOrphansCont;
            data.NICatBreakdown2Data = ReadNICat2BreakdownData();

            CommonEmployeeDataReader commonReader = new CommonEmployeeDataReader();
            commonReader.ReadCommonData(_partProvider2.EmployeeData, data);
        }

        /// <summary>
        /// Covers the part-provider-2 set plus the OSPP and ASPP totals.
        /// </summary>
        private void ReadPartProvider3Data(P14Data data)
        {
            data.CurrentTaxCode = _partProvider3.CurrentTaxCode;
            data.EeStudentLoanDeducted = _partProvider3.EeStudentLoanDeducted;
            data.EeTaxCreditsReceived = _partProvider3.EeTaxCreditsReceived;
            data.IsCurrentTaxCodeW1M1 = _partProvider3.IsCurrentTaxCodeW1M1;
            data.LeaveDate = _partProvider3.LeaveDate;
            data.P14EndOfTaxYear = _partProvider3.P14EndOfTaxYear;
            data.PayFrequency = _partProvider3.PayFrequency;
            data.PrevEmptTaxablePay = _partProvider3.PrevEmptTaxablePay;
            data.PrevEmptTaxPaid = _partProvider3.PrevEmptTaxPaid;
            data.SAPPaidTD = _partProvider3.SAPPaidTD;
            data.SMPPaidTD = _partProvider3.SMPPaidTD;
            data.SPPPaidTD = _partProvider3.SPPPaidTD;
            data.OSPPPaidTD = _partProvider3.OSPPPaidTD;
            data.ASPPPaidTD = _partProvider3.ASPPPaidTD;
            data.SSPPaidTD = _partProvider3.SSPPaidTD;
            data.StartDate = _partProvider3.StartDate;
            data.TotalTaxablePayTD = _partProvider3.TotalTaxablePayTD;
            data.TotalTaxPaidTD = _partProvider3.TotalTaxPaidTD;
            data.NICatBreakdownData = ReadNICatBreakdownData();
            data.WidowsOrphansCont = _partProvider3.WidowsOrphansCont;
            data.NICatBreakdown2Data = ReadNICat2BreakdownData();

            CommonEmployeeDataReader commonReader = new CommonEmployeeDataReader();
            commonReader.ReadCommonData(_partProvider3.EmployeeData, data);
        }

        /// <summary>
        /// Provider 1 is the narrowest full kind. Neither WidowsOrphansCont nor NICatBreakdown2Data
        /// is copied, so both keep their P14Data defaults, while its first NI breakdown is still
        /// read.
        /// </summary>
        private void ReadProvider1Data(P14Data data)
        {
            data.CurrentTaxCode = _provider1.CurrentTaxCode;
            data.EeStudentLoanDeducted = _provider1.EeStudentLoanDeducted;
            data.EeTaxCreditsReceived = _provider1.EeTaxCreditsReceived;
            data.IsCurrentTaxCodeW1M1 = _provider1.IsCurrentTaxCodeW1M1;
            data.LeaveDate = _provider1.LeaveDate;
            data.P14EndOfTaxYear = _provider1.P14EndOfTaxYear;
            data.PayFrequency = _provider1.PayFrequency;
            data.PrevEmptTaxablePay = _provider1.PrevEmptTaxablePay;
            data.PrevEmptTaxPaid = _provider1.PrevEmptTaxPaid;
            data.SAPPaidTD = _provider1.SAPPaidTD;
            data.SMPPaidTD = _provider1.SMPPaidTD;
            data.SPPPaidTD = _provider1.SPPPaidTD;
            data.SSPPaidTD = _provider1.SSPPaidTD;
            data.StartDate = _provider1.StartDate;
            data.TotalTaxablePayTD = _provider1.TotalTaxablePayTD;
            data.TotalTaxPaidTD = _provider1.TotalTaxPaidTD;
            data.NICatBreakdownData = ReadNICatBreakdownData();

            CommonEmployeeDataReader commonReader = new CommonEmployeeDataReader();
            commonReader.ReadCommonData(_provider1.EmployeeData, data);
        }

        /// <summary>
        /// Adds WidowsOrphansCont to the provider-1 set but not the second NI breakdown, and
        /// GetNICat2Iterator has no branch for this kind.
        /// </summary>
        private void ReadProvider2Data(P14Data data)
        {
            data.CurrentTaxCode = _provider2.CurrentTaxCode;
            data.EeStudentLoanDeducted = _provider2.EeStudentLoanDeducted;
            data.EeTaxCreditsReceived = _provider2.EeTaxCreditsReceived;
            data.IsCurrentTaxCodeW1M1 = _provider2.IsCurrentTaxCodeW1M1;
            data.LeaveDate = _provider2.LeaveDate;
            data.P14EndOfTaxYear = _provider2.P14EndOfTaxYear;
            data.PayFrequency = _provider2.PayFrequency;
            data.PrevEmptTaxablePay = _provider2.PrevEmptTaxablePay;
            data.PrevEmptTaxPaid = _provider2.PrevEmptTaxPaid;
            data.SAPPaidTD = _provider2.SAPPaidTD;
            data.SMPPaidTD = _provider2.SMPPaidTD;
            data.SPPPaidTD = _provider2.SPPPaidTD;
            data.SSPPaidTD = _provider2.SSPPaidTD;
            data.StartDate = _provider2.StartDate;
            data.TotalTaxablePayTD = _provider2.TotalTaxablePayTD;
            data.TotalTaxPaidTD = _provider2.TotalTaxPaidTD;
            data.NICatBreakdownData = ReadNICatBreakdownData();
            data.WidowsOrphansCont = _provider2.WidowsOrphansCont;

            CommonEmployeeDataReader commonReader = new CommonEmployeeDataReader();
            commonReader.ReadCommonData(_provider2.EmployeeData, data);
        }

        /// <summary>
        /// Adds the second NI breakdown list to the provider-2 set.
        /// </summary>
        private void ReadProvider3Data(P14Data data)
        {
            data.CurrentTaxCode = _provider3.CurrentTaxCode;
            data.EeStudentLoanDeducted = _provider3.EeStudentLoanDeducted;
            data.EeTaxCreditsReceived = _provider3.EeTaxCreditsReceived; 
            data.IsCurrentTaxCodeW1M1 = _provider3.IsCurrentTaxCodeW1M1;
            data.LeaveDate = _provider3.LeaveDate;
            data.P14EndOfTaxYear = _provider3.P14EndOfTaxYear;
            data.PayFrequency = _provider3.PayFrequency;
            data.PrevEmptTaxablePay = _provider3.PrevEmptTaxablePay;
            data.PrevEmptTaxPaid = _provider3.PrevEmptTaxPaid;
            data.SAPPaidTD = _provider3.SAPPaidTD;
            data.SMPPaidTD = _provider3.SMPPaidTD;
            data.SPPPaidTD = _provider3.SPPPaidTD;
            data.SSPPaidTD = _provider3.SSPPaidTD;
            data.StartDate = _provider3.StartDate;
            data.TotalTaxablePayTD = _provider3.TotalTaxablePayTD;
            data.TotalTaxPaidTD = _provider3.TotalTaxPaidTD;
            data.NICatBreakdownData = ReadNICatBreakdownData();
            data.WidowsOrphansCont = _provider3.WidowsOrphansCont;
            data.NICatBreakdown2Data = ReadNICat2BreakdownData();

            CommonEmployeeDataReader commonReader = new CommonEmployeeDataReader();
            commonReader.ReadCommonData(_provider3.EmployeeData, data);
        }

        /// <summary>
        /// The widest routine: the provider-3 set plus the OSPP and ASPP totals.
        /// </summary>
        private void ReadProvider4Data(P14Data data)
        {
            data.CurrentTaxCode = _provider4.CurrentTaxCode;
            data.EeStudentLoanDeducted = _provider4.EeStudentLoanDeducted;
            data.EeTaxCreditsReceived = _provider4.EeTaxCreditsReceived;
            data.IsCurrentTaxCodeW1M1 = _provider4.IsCurrentTaxCodeW1M1;
            data.LeaveDate = _provider4.LeaveDate;
            data.P14EndOfTaxYear = _provider4.P14EndOfTaxYear;
            data.PayFrequency = _provider4.PayFrequency;
            data.PrevEmptTaxablePay = _provider4.PrevEmptTaxablePay;
            data.PrevEmptTaxPaid = _provider4.PrevEmptTaxPaid;
            data.SAPPaidTD = _provider4.SAPPaidTD;
            data.SMPPaidTD = _provider4.SMPPaidTD;
            data.SPPPaidTD = _provider4.SPPPaidTD;
            data.OSPPPaidTD = _provider4.OSPPPaidTD;
            data.ASPPPaidTD = _provider4.ASPPPaidTD;
            data.SSPPaidTD = _provider4.SSPPaidTD;
            data.StartDate = _provider4.StartDate;
            data.TotalTaxablePayTD = _provider4.TotalTaxablePayTD;
            data.TotalTaxPaidTD = _provider4.TotalTaxPaidTD;
            data.NICatBreakdownData = ReadNICatBreakdownData();
            data.WidowsOrphansCont = _provider4.WidowsOrphansCont;
            data.NICatBreakdown2Data = ReadNICat2BreakdownData();

            CommonEmployeeDataReader commonReader = new CommonEmployeeDataReader();
            commonReader.ReadCommonData(_provider4.EmployeeData, data);
        }

        /// <summary>
        /// Builds the first NI breakdown list for the current employee. It is reached only from the
        /// copy routines, so a provider field is always set when it runs.
        /// </summary>
        private List<NICatBreakdown> ReadNICatBreakdownData()
        {
            List<NICatBreakdown> list = new List<NICatBreakdown>();
            IIterator1 iterator = GetNICatIterator();

            // As in ReadData, each row is copied from the sub-provider's current properties after
            // MoveFirst or MoveNext succeeds. An iterator with no first item gives an empty list.
            if (iterator.MoveFirst())
            {
                list.Add(ReadNICatData());
                while (iterator.MoveNext())
                {
                    list.Add(ReadNICatData());
                }
            }

            return list;
        }

        /// <summary>
        /// Does the same walk as ReadNICatBreakdownData over the second breakdown set and produces
        /// NICatBreakdown2 rows. It is called only by the routines for providers 3 and 4 and part
        /// providers 2 and 3.
        /// </summary>
        private List<NICatBreakdown2> ReadNICat2BreakdownData()
        {
            List<NICatBreakdown2> list = new List<NICatBreakdown2>();
            IIterator1 iterator = GetNICat2Iterator();

            if (iterator.MoveFirst())
            {
                list.Add(ReadNICat2Data());
                while (iterator.MoveNext())
                {
                    list.Add(ReadNICat2Data());
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the iterator of the set provider's first NI breakdown sub-provider, checking in
        /// the same order as GetIterator. ReadNICatData must pick the same sub-provider, because it
        /// reads the properties that this iterator moves through.
        /// </summary>
        private IIterator1 GetNICatIterator()
        {
            if (_provider4 != null)
            {
                return _provider4.EeNICatBreakdownData.Iterator;
            }

            if (_provider3 != null)
            {
                return _provider3.EeNICatBreakdownData.Iterator;
            }

            if (_provider2 != null)
            {
                return _provider2.EeNICatBreakdownData.Iterator;
            }

            if (_provider1 != null)
            {
                return _provider1.EeNICatBreakdownData.Iterator;
            }

            if (_partProvider3 != null)
            {
                return _partProvider3.EeNICatBreakdownData.Iterator;
            }

            if (_partProvider2 != null)
            {
                return _partProvider2.EeNICatBreakdownData.Iterator;
            }

            if (_partProvider1 != null)
            {
                return _partProvider1.EeNICatBreakdownData.Iterator;
            }

            return null;
        }

        /// <summary>
        /// Has branches for provider 4, provider 3, part 3 and part 2 only, the four kinds whose
        /// copy routines fill NICatBreakdown2Data. The other kinds would get null here, but their
        /// routines never call ReadNICat2BreakdownData.
        /// </summary>
        private IIterator1 GetNICat2Iterator()
        {
            if (_provider4 != null)
            {
                return _provider4.EeNICatBreakdownData2.Iterator;
            }

            if (_provider3 != null)
            {
                return _provider3.EeNICatBreakdownData2.Iterator;
            }

            if (_partProvider3 != null)
            {
                return _partProvider3.EeNICatBreakdownData2.Iterator;
            }

            if (_partProvider2 != null)
            {
                return _partProvider2.EeNICatBreakdownData2.Iterator;
            }

            return null;
        }

        /// <summary>
        /// Copies one row from the first NI breakdown sub-provider of whichever provider is set. It
        /// chooses in the same order as GetNICatIterator, so the properties read belong to the
        /// iterator being walked.
        /// </summary>
        private NICatBreakdown ReadNICatData()
        {
            NICatBreakdown data = new NICatBreakdown();

            IEeNICatBreakdownDataProvider1 provider = null;
            if (_provider4 != null)
            {
                provider = _provider4.EeNICatBreakdownData;
            }
            else if (_provider3 != null)
            {
                provider = _provider3.EeNICatBreakdownData;
            }
            else if (_provider2 != null)
            {
                provider = _provider2.EeNICatBreakdownData;
            }
            else if (_provider1 != null)
            {
                provider = _provider1.EeNICatBreakdownData;
            }
            else if (_partProvider3 != null)
            {
                provider = _partProvider3.EeNICatBreakdownData;
            }
            else if (_partProvider2 != null)
            {
                provider = _partProvider2.EeNICatBreakdownData;
            }
            else if (_partProvider1 != null)
            {
                provider = _partProvider1.EeNICatBreakdownData;
            }
            // With no provider set, the row keeps the values new NICatBreakdown() gives it.
            if (provider != null)
            {
                data.EarningsAtLEL = provider.EarningsAtLEL;
                data.EarningsLELToET = provider.EarningsLELToET;
                data.EarningsETToUEL = provider.EarningsETToUEL;
                data.EmployeeContribution = provider.EmployeeContribution;
                data.SCON = provider.SCON;
                data.TableLetter = provider.TableLetter;
                data.TotalContribution = provider.TotalContribution;
                data.Week53PaymentMade = provider.Week53PaymentMade;
            }
            return data;
        }

        /// <summary>
        /// The second-breakdown counterpart of ReadNICatData. Its branches match GetNICat2Iterator,
        /// so the row is read from the sub-provider whose iterator ReadNICat2BreakdownData is
        /// moving.
        /// </summary>
        private NICatBreakdown2 ReadNICat2Data()
        {
            NICatBreakdown2 data = new NICatBreakdown2();

            IEeNICatBreakdownDataProvider2 provider = null;
            if (_provider4 != null)
            {
                provider = _provider4.EeNICatBreakdownData2;
            }
            else if (_provider3 != null)
            {
                provider = _provider3.EeNICatBreakdownData2;
            }
            else if (_partProvider3 != null)
            {
                provider = _partProvider3.EeNICatBreakdownData2;
            }
            else if (_partProvider2 != null)
            {
                provider = _partProvider2.EeNICatBreakdownData2;
            }

            // With none of the four kinds set, the row keeps the values new NICatBreakdown2()
            // gives it.
            if (provider != null)
            {
                data.EarningsAtLEL = provider.EarningsAtLEL;
                data.EarningsLELToET = provider.EarningsLELToET;
                data.EarningsETToUEL = provider.EarningsETToUEL;
                // These two earnings bands, split at UAP, exist only in the second breakdown type;
                // the other fields mirror NICatBreakdown.
                data.EarningsETToUAP = provider.EarningsETToUAP;
                data.EarningsUAPToUEL = provider.EarningsUAPToUEL;
                data.EmployeeContribution = provider.EmployeeContribution;
                data.SCON = provider.SCON;
                data.TableLetter = provider.TableLetter;
                data.TotalContribution = provider.TotalContribution;
                data.Week53PaymentMade = provider.Week53PaymentMade;
            }
            return data;
        }

        /// <summary>
        /// Raises GatherDataProgress with this reader as sender. ReadData builds the message text
        /// before calling here, so with no subscribers the message is simply discarded.
        /// </summary>
        private void OnGatherDataProgress(GatherDataProgressArgs gatherDataProgressArgs)
        {
            // Invoking a field-like event with no subscribers would throw NullReferenceException,
            // so the delegate is checked before it is called.
            if (GatherDataProgress != null)
            {
                GatherDataProgress(this, gatherDataProgressArgs);
            }
        }
    }
}
