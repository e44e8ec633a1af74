/*
 * Presents a finished batch of submission results. Assigning BatchResults numbers each result by
 * its position and writes its status message. MoreDetailsCommand parses a result number back into
 * a position, wraps that result in a details view model and passes it to MoreDetailsInvoked
 * subscribers. BatchResults must be assigned before the command runs, because the command indexes
 * it directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
    public class BatchResultsViewModel : ViewModelBase
    {
        #region Events

        public event EventHandler<SubmissionLogArgs<BatchResultMoreDetailsViewModel>> MoreDetailsInvoked;

        #endregion

        #region Public properties

        /// <summary>
        /// The results screen reports itself printable and complete, with submitting turned off.
        /// </summary>
        public override bool CanPrint
        {
            get
            {
                return true;
            }
        }

        public override bool SubmissionComplete
        {
            get
            {
                return true;
            }
        }

        public override bool CanSubmit
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Public methods

        public ICommand MoreDetailsCommand
        {
            get
            {
                // A new RelayCommand is built on every read.
                return new RelayCommand(OnMoreInfo);
            }
        }
        #endregion

        #region Private methods

        private void OnMoreInfo(object param)
        {
            // The parameter is read through its string form, so a bound value of 2 or "2" both
            // select BatchResults[2].
            var paramAsInt = param.ToString();

            var batchResult = BatchResults[Int32.Parse(paramAsInt)];
            var viewModel = new BatchResultMoreDetailsViewModel(batchResult);

            if (MoreDetailsInvoked != null)
            {
                MoreDetailsInvoked(this,
                    new SubmissionLogArgs<BatchResultMoreDetailsViewModel>()
                    {
                        ViewModel = viewModel
                    });
            }
        }

        private System.Collections.ObjectModel.ReadOnlyCollection<BatchResult> _batchResults;

        public System.Collections.ObjectModel.ReadOnlyCollection<BatchResult> BatchResults
        {
            get { return _batchResults; }
            set
            { 
                _batchResults = value;
                // Assignment rewrites every item's ID and Message in place, so the items change as
                // soon as the collection is set.
                SetBatchResultStatusText(_batchResults);
            }
        }

        private static void SetBatchResultStatusText(System.Collections.ObjectModel.ReadOnlyCollection<BatchResult> batchResults)
        {
            int id = 0;
            foreach (var batchResult in batchResults)
            {
                batchResult.ID = id++;
                // Success gives "Successful". A FileError result keeps whatever Message it already
                // had. Every other result starts from "Failed" and has its error detail appended.
                if (batchResult.SubmissionResult == SubmissionResult.Success)
                {
                    batchResult.Message = "Successful";
                }
                else if (batchResult.SubmissionResult != SubmissionResult.FileError)
                {
                    batchResult.Message = "Failed";
                    if (batchResult.Errors.Count == 1)
                    {
                        batchResult.Message = batchResult.Message + " due to error " + batchResult.Errors[0].Number;    
                    }
                    else if (batchResult.Errors.Count > 1)
                    {
                        SetStatusForMultipleErrors(batchResult);
                    }
                    else
                    {
                        // A result with no errors at all gets "Failed due to an unknown error".
                        batchResult.Message += " due to an unknown error";
                    }
                }
            }
        }

        /// <summary>
        /// Appends to a Message that already reads "Failed", so it must run after that is set.
        /// Repeated numbers collapse in first-seen order, so errors 7, 7 give "Failed due to error
        /// 7".
        /// </summary>
        private static void SetStatusForMultipleErrors(BatchResult batchResult)
        {
            var errorList = new List<string>();
            for (int index=0; index < batchResult.Errors.Count;index++)
            {
                var error = batchResult.Errors[index].Number;
                // We don't want to list an error more than once.       
                if (!errorList.Contains(error))
                {
                    errorList.Add(error);
                }
            }

            if (errorList.Count == 1)
            {
                batchResult.Message = batchResult.Message + " due to error " + errorList[0];
            }
            else
            {
                batchResult.Message += " due to errors ";
                for (int index=0; index < errorList.Count;index++)
                {
                    var error = errorList[index];
                    // The last number is joined with " and ", middle ones with ", ", and the first
                    // with nothing, so A, B, C gives "Failed due to errors A, B and C".
                    if (index == errorList.Count - 1)
                    {
                        batchResult.Message = batchResult.Message + " and ";
                    }
                    else if (index > 0)
                    {
                        batchResult.Message += ", ";
                    }
                    batchResult.Message += error;
                }
            }
        }

        #endregion
    }
}
