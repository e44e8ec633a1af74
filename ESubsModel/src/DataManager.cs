/*
 * Rewrites submitted values in place as differences against values recorded in a summary log, so a
 * correction carries only what changed. The constructors point the log manager at a fixed file
 * name inside a folder, taken from the client data or passed in directly. The trivial commutation
 * and flexible drawdown helpers subtract logged figures from submitted ones, and the NI category
 * check reports logged categories the submission no longer covers; subclasses supply the NIC
 * difference and category adjustment steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESubs.Model.Interfaces;
using System.IO;

namespace ESubs.Model
{
	public abstract class DataManager 
	{   	  
		public const string Logfile = "FPSSummaryLog.xml";

		protected ISummaryLogManager LogManager { get; private set; }

		protected ISubmissionClientData ClientData { get; private set; }

		/// <summary>
		/// With null client data the log manager's path is left untouched; with non-null client
		/// data the log manager must be non-null, because its path is set here.
		/// </summary>
		protected DataManager(ISummaryLogManager logManager, ISubmissionClientData clientData)
		{
			ClientData = clientData;
			LogManager = logManager;
			if (ClientData != null)
			{
				LogManager.LogFilePath = Path.Combine(ClientData.SubmissionFormFolderPath, Logfile);
			}
		}

    /// <summary>
    /// ClientData stays null on this path, and a null or empty folder path throws
    /// ArgumentException.
    /// </summary>
    protected DataManager(ISummaryLogManager logManager, string folderPath)
    {
      LogManager = logManager;
      if (!string.IsNullOrEmpty(folderPath))
      {
        LogManager.LogFilePath = Path.Combine(folderPath, Logfile);
      }
      else
      {
        throw new ArgumentException("folderPath");
      }
    }

    protected DataManager(ISubmissionClientData clientData) : this(new SummaryLogManager(clientData), clientData) { }


    /// <summary>
		/// Detects whether the changes to the NI categories of interest form a complete change or not.
		/// </summary>
		/// <param name="submittedData">Values to compare against those in the log.</param>
		/// <param name="logData">Values to compare against the submission data.</param>
		/// <param name="unusedCategories">The unused nic data categories, form log data.</param>
		/// <returns>A value indicating whether the older NI category is being replaced 
		/// or reduced to zero values completely.</returns>
		protected virtual bool HasCompleteNiCategoryChange(IEnumerable<NicData> submittedData, IEnumerable<NicData> logData, out IEnumerable<NicData> unusedCategories)
		{
		  // The join yields one row per matching pair, so duplicated letters multiply: log A,A
		  // against submitted A,A gives four rows, not two, and the search for unused categories
		  // runs. With log A,B and submitted A,C the counts match but only one row joins, so it
		  // also runs; when all counts agree the method returns false without searching.
		  unusedCategories = new List<NicData>();

		  //getting the letters that are both in the submitted data and the log data
		  var bothSubmittedData = submittedData.Join(logData, 
						letter1 => letter1.TableLetter, 
						letter2 => letter2.TableLetter, 
						(letter1,letter2) => 
						new { tableLetter = letter1.TableLetter});

		  // if all the changes in the categories of interest are all valid changes then 
		  // we expect the log to conatin the same number of entries as the submitted data
		  // and that the number of unique letters between the two sets is the same.
		  if (logData.Count() != submittedData.Count()
			|| (logData.Count() == submittedData.Count() 
				&& bothSubmittedData.Count() != logData.Count())
		  )
		  {
				// Equality here comes from NicDataTableLetterComparer, and Except also drops
				// duplicates, so the result holds distinct logged entries that have no equal in
				// the submission.
				unusedCategories = logData.Except(submittedData, new NicDataTableLetterComparer());
		  }

		  return unusedCategories.Count() > 0;
		}

	  /// <summary>
	  /// Covers every payment type in the enum, using a zero entry where one side lacks it.
	  /// Example: submitted 100 and logged 40 leaves 60; equal values drop the type; a type only
	  /// logged, at 30, becomes a new entry of -30.
	  /// </summary>
	  protected void CalculateTrivialCommutationDifferences(ITrivialCommutationData submittedData, ITrivialCommutationData loggedData)
		{
		  List<FPSTrivialCommutationPaymentData> updatedData = new List<FPSTrivialCommutationPaymentData>();
		  foreach (TrivialCommutationPaymentType paymentType in Enum.GetValues(typeof(TrivialCommutationPaymentType)) )
		  {
			var submittedReason = GetReasonOrDefault(submittedData.TrivialCommutationPaymentData, paymentType);
			var loggedReason = GetReasonOrDefault(loggedData.TrivialCommutationPaymentData, paymentType);

			var outcome = submittedReason.Value - loggedReason.Value;
			// This is an exact test, so any nonzero difference is kept, unlike the 0.001 tolerance
			// IsZero applies to drawdown payments.
			if (Math.Abs(outcome) > 0)
			{
				submittedReason.Value = outcome;
				updatedData.Add(submittedReason);
			}
		  }
		  // Replace the submitted values with the calculated differences
		  if( updatedData.Count == 0 )
		  {
			if( submittedData.TrivialCommutationPaymentData != null )
			  submittedData.TrivialCommutationPaymentData.Clear();
		  }
		  else
		  {
			if( submittedData.TrivialCommutationPaymentData == null )
			  submittedData.TrivialCommutationPaymentData = new List<FPSTrivialCommutationPaymentData>();
			// Clearing first does not lose the entries that were found in this list, because
			// updatedData already holds references to them.
			submittedData.TrivialCommutationPaymentData.Clear();
			submittedData.TrivialCommutationPaymentData.AddRange(updatedData);
		  }
		}

		/// <summary>
		/// When both blocks are present with equal flags, the logged payments are subtracted and
		/// the block is dropped once both results are within 0.001 of zero (taxable 500 against 500
		/// and nontaxable 0 against 0 gives null). Differing flags, or a block only in the log,
		/// replace the submitted block with negated logged values. A block only in the submission,
		/// or in neither, is left unchanged.
		/// </summary>
		protected void CalculateFlexibleDrawDownDifferences(IFlexibleDrawdownData submittedData, IFlexibleDrawdownData loggedData)
		{
		  FPSFlexibleDrawdownData difference = new FPSFlexibleDrawdownData();

		  if (submittedData.FlexibleDrawdownData != null)
		  {
		    if (loggedData.FlexibleDrawdownData != null)
		    {
		      if (MatchingFlexibleDrawdownTypes(submittedData, loggedData))
		      {
		        submittedData.FlexibleDrawdownData.NonTaxablePayment -= loggedData.FlexibleDrawdownData.NonTaxablePayment;
		        submittedData.FlexibleDrawdownData.TaxablePayment -= loggedData.FlexibleDrawdownData.TaxablePayment;

            if (IsZero(submittedData.FlexibleDrawdownData.NonTaxablePayment) &&
                IsZero(submittedData.FlexibleDrawdownData.TaxablePayment))
            {
              submittedData.FlexibleDrawdownData = null;
            }
          }
		      else
		      {
            NegateValuesFromLog(submittedData, loggedData);
          }
        }
      }
		  else if (loggedData.FlexibleDrawdownData != null)
		  {
        NegateValuesFromLog(submittedData, loggedData);
		  }
		}

    /// <summary>
    /// A fresh block is created first because CopyFlexibleDrawdownTypes writes into the target's
    /// block, which is null when only the log had one.
    /// </summary>
    private void NegateValuesFromLog(IFlexibleDrawdownData submittedData, IFlexibleDrawdownData loggedData)
    {
      submittedData.FlexibleDrawdownData = new FPSFlexibleDrawdownData();
      CopyFlexibleDrawdownTypes(loggedData, submittedData);

      submittedData.FlexibleDrawdownData.NonTaxablePayment = -loggedData.FlexibleDrawdownData.NonTaxablePayment;
      submittedData.FlexibleDrawdownData.TaxablePayment = -loggedData.FlexibleDrawdownData.TaxablePayment;
    }

    public static bool MatchingFlexibleDrawdownTypes(IFlexibleDrawdownData data1, IFlexibleDrawdownData data2)
		{
			return ((data1.FlexibleDrawdownData.PensionDeathBenefit == data2.FlexibleDrawdownData.PensionDeathBenefit)
				&& (data1.FlexibleDrawdownData.FlexiblyAccessingPensionRights == data2.FlexibleDrawdownData.FlexiblyAccessingPensionRights)
				&& (data1.FlexibleDrawdownData.SeriousIllHealthLumpSum == data2.FlexibleDrawdownData.SeriousIllHealthLumpSum));
		}

		public static void CopyFlexibleDrawdownTypes(IFlexibleDrawdownData from, IFlexibleDrawdownData to)
		{
			to.FlexibleDrawdownData.PensionDeathBenefit = from.FlexibleDrawdownData.PensionDeathBenefit;
			to.FlexibleDrawdownData.FlexiblyAccessingPensionRights = from.FlexibleDrawdownData.FlexiblyAccessingPensionRights;
			to.FlexibleDrawdownData.SeriousIllHealthLumpSum = from.FlexibleDrawdownData.SeriousIllHealthLumpSum;
		}

		public static void ClearFlexibleDrawdownTypes(IFlexibleDrawdownData data)
		{
			data.FlexibleDrawdownData.FlexiblyAccessingPensionRights = false;
			data.FlexibleDrawdownData.PensionDeathBenefit = false;
			data.FlexibleDrawdownData.SeriousIllHealthLumpSum = false;
		}

		/// <summary>
		/// Returns the list's own instance when found, so callers that change it change the list; a
		/// default zero entry is not added to the list.
		/// </summary>
		private FPSTrivialCommutationPaymentData GetReasonOrDefault(List<FPSTrivialCommutationPaymentData> reasons, TrivialCommutationPaymentType reasonToFind)
		{
			FPSTrivialCommutationPaymentData reasonFound = null;
			if (reasons != null)
			{
				reasonFound = reasons.Find(r => r.PaymentType == reasonToFind);
			}

			if (reasonFound == null)
			{
				reasonFound = new FPSTrivialCommutationPaymentData() {PaymentType = reasonToFind, Value = 0.00};
			}

			return reasonFound;
		}

		private bool IsZero(double value)
    {
      return (Math.Abs(value) < 0.001);
    }

    protected abstract void CalculateNicDifferences(List<NicData> submittedData, List<NicData> logData);
    protected abstract void AdjustIncorrectCategory(List<NicData> submittedData, List<NicData> logData);
  }
}
