/*
 * Drives the choice of a late-submission reason for an FPS. The constructor takes the manager's
 * active reasons and writes help text onto each one by its Id. The view binds the reasons'
 * descriptions and a selected position, and ApplyCommand sends the Id at that position back to the
 * manager. LateReasons, SelectedLateReasonIndex and Apply all read the same list in the same
 * order, so a position chosen in the description list maps to the reason whose help text is shown
 * and whose Id is applied.
 */
using System.Collections.Generic;
using System.Linq;
using ESubs.Model.Interfaces;
using System.Windows.Input;

namespace ESubs.ViewModel
{
    public class FPSLateReasonViewModel : ObservableObject
    {
        #region Fields
        private readonly IFPSLateReasonManager _lateReasonManager;
        private readonly List<FPSLateReason> _lateReasons;
        private RelayCommand _applyCommand;

        private int _selectedLateReason;
        private string _selectedLateReasonHelpText;

        #endregion

        #region ctor

        public FPSLateReasonViewModel(IFPSLateReasonManager lateReasonManager)
        {
            _lateReasonManager = lateReasonManager;
            // The manager's list is kept as given, and the help text written below lands on those
            // reason objects.
            _lateReasons = lateReasonManager.ActiveLateReasons;

            InitialiseLateReasonHelpText();
        }

        #endregion 

        #region Public properties

        public string LateReasonIntroductionText
        {
            get
            {
                // {0} is filled with the manager's FPSLatePaymentEmployeeCount, so a count of 3
                // ends the text with "for 3 of your employees."
                var lateReasonformatText = " The FPS that you’re submitting for this pay period is being sent after the payment date (process date) for {0} of your employees.";
                return "You should submit your FPS on or before the date you pay your employees." +
                    string.Format(lateReasonformatText, _lateReasonManager.FPSLatePaymentEmployeeCount);
            }
        }

        /// <summary>
        /// This is null until SelectedLateReasonIndex is first set, because the constructor leaves
        /// the help text unset.
        /// </summary>
        public string SelectedLateReasonHelpText
        {
            get { return _selectedLateReasonHelpText; }
        }

        public List<string> LateReasons
        {
            // Builds a fresh list of descriptions on each read, in the same order as the cached
            // reasons, so positions in it match positions in _lateReasons.
            get { return _lateReasons.ConvertAll(r => r.Description); }
        }
        
        public int SelectedLateReasonIndex
        {
            get { return _selectedLateReason; }
            set
            {
                // The value must be a valid position in the reasons list because it indexes the
                // list directly. Only SelectedLateReasonHelpText is announced as changed.
                _selectedLateReason = value;
                _selectedLateReasonHelpText = _lateReasons[value].HelpText;
                RaisePropertyChanged("SelectedLateReasonHelpText");
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                // The command is created once on first read and then cached. Its can-execute check
                // reads the selected position each time it is queried.
                return _applyCommand ?? (_applyCommand =
                    new RelayCommand(
                        action => 
                        { 
                            Apply(); 
                        },
                        canExecute => 
                        { 
                            return CanExecuteApplyCommand(); 
                        }));
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Help text is chosen by each reason's Id, not by its position, and a reason with an Id
        /// outside 0 to 8 gets none written. The Id 5 text depends on
        /// QualifiesForOnOrBeforeRelaxation as it reads at construction, so a later change in the
        /// manager is not reflected.
        /// </summary>
        private void InitialiseLateReasonHelpText()
        {
            foreach (var reason in _lateReasons)
            {
                switch (reason.Id)
                {
                    case 0:
                        reason.HelpText = "Selecting this option means that no late reason will be included in the FPS submission.";
                        break;
                    case 1:
                        reason.HelpText = "This relates to non-cash payments by a third party or a non UK employer to an expatriate. For more information, please refer to HMRC.";
                        break;
                    case 2:
                        reason.HelpText = "This most commonly relates to an employee becoming a director. For more information, please refer to HMRC.";
                        break;
                    case 3:
                        reason.HelpText = "This is where payments made by a third party are not in the form of cash. For more information, please refer to HMRC. ";
                        break;
                    case 4:
                        reason.HelpText = "This relates to benefits in kind which have NIC only deducted through payroll. For more information, please refer to HMRC.";
                        break;
                    case 5:
                        if (_lateReasonManager.QualifiesForOnOrBeforeRelaxation)
                        {
                            reason.HelpText = "You have chosen reason E Micro Employer using temporary ‘on or before’ relaxation, which applies when you send a single FPS in a tax month even if you pay your employees more frequently. Your submission must still be sent on or before the date of the last payment in the month.";
                            // The two paragraphs are separated by a blank line made from two
                            // newline characters.
                            reason.HelpText += "\n\n";
                            reason.HelpText += "However, your submission for the period is after the last payment date, therefore please check and specify the most appropriate late reason.";
                        }
                        else
                        {
                            reason.HelpText = "If you qualify for the ‘on or before’ rule relaxation, choose this option.";
                            reason.HelpText += "\n\n";
                            reason.HelpText += "Note: You still need to submit the FPS on or before the final payment date for the tax month.";
                        }
                        break;
                    case 6:
                        reason.HelpText = "This is applicable to employees that you do not maintain a P11 Deductions Working Sheet for. These could be casual workers who are paid at the end of their shift or that you employ for less than a week and they don’t provide a P45, or permanent employees without a P45 who are paid below the LEL (Lower Earnings Limit) for national insurance.";
                        break;
                    case 7:
                        reason.HelpText = "This will differ from employer to employer, however it’s normally an unusual event that is either unforeseeable or beyond your control, such as system failure or serious illness.";
                        break;
                    case 8:
                        reason.HelpText = "This is applicable if you’re using the FPS adjustment option to submit corrected values.";
                        break;
                }
            }
        }

        private bool CanExecuteApplyCommand()
        {
            // Position 0 keeps Apply disabled, so the first listed reason cannot be applied. This
            // includes the state right after construction, when the selection is 0.
            return _selectedLateReason > 0;
        }

        private void Apply()
        {
            // Maps the selected position back to the reason's Id, which is the value the manager
            // receives.
            var id = _lateReasons[SelectedLateReasonIndex].Id;
            _lateReasonManager.ApplyLateReason(id);
        }
        #endregion
    }
}
