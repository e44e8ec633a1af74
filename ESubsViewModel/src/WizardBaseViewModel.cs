/*
 * Base for the submission wizard: it holds the submitter, the submission data and a map from
 * wizard page to view model. Subclasses fill that map in InitViewModels during construction.
 * Navigation commands follow the current view model's NextPage and LastPage. Their enabled state
 * also depends on the subclass's CanConfirm and CanSubmit. The log properties pass through to the
 * registered LogViewModel, and disconnection is signalled by three events around the submitter's
 * disconnect.
 */
using System;
using System.Windows;
using System.Windows.Input;
using ESubs.Model.Interfaces;
using ESubs.ViewModel.Resources;

namespace ESubs.ViewModel
{
	public abstract class WizardBaseViewModel : ObservableObject, IWizardViewModel
	{
		public event EventHandler BeginDisconnecting;
		public event EventHandler Disconnecting;
		public event EventHandler Disconnected;

		#region WizardViewModel Constructor Methods

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="submitter">An initialised submitter.</param>
		protected WizardBaseViewModel(ISubmitter submitter, ISubmissionData submissionData)
		{
			Submitter = submitter;
			SubmissionData = submissionData;
			// The result stays NotYetConfigured until something sets it.
			SubmissionResult = SubmissionResult.NotYetConfigured;

			// The map must exist before InitViewModels runs, since that abstract call from the
			// constructor runs before any subclass constructor body.
			ViewModels = new System.Collections.Generic.Dictionary<WizardPage, ViewModelBase>();
			InitViewModels();
		}

		protected WizardBaseViewModel(StartupData startupData) : this(startupData.Submitter, startupData.SubmissionData) { }

		#endregion

		#region ViewModel Members

		/// <summary>
		/// Gets or sets the currently selected ViewModel.
		/// </summary>
		public ViewModelBase CurrentViewModel
		{
			get { return _currentViewModel; }
			set
			{
				_currentViewModel = value;
				RaisePropertyChanged("CurrentViewModel");
			}
		}

		public ISubmitter Submitter { get; set; }
		public ISubmissionData SubmissionData { get; set; }

		public virtual void HandleBuildFormComplete(BuildFormCompleteArgs e)
		{
		} 
		public virtual void HandleInitialMessageComplete(MessageResultInitialEventArgs e)
		{
		} 

		public bool SubmissionPassed
		{
			get { return SubmissionResult == SubmissionResult.Passed; }
		}
		public SubmissionResult SubmissionResult { get; set; }

		/// <summary>
		/// Gets the viewmodel for the specified page.
		/// </summary>
		/// <param name="page">The page for which to return viewmodel</param>
		public ViewModelBase GetViewModel(WizardPage page)
		{
			// A page the wizard does not register, such as the PDF viewer that the window's close
			// check compares with, gives null.
			ViewModelBase viewModel;
			return ViewModels.TryGetValue(page, out viewModel) ? viewModel : null;
		}

		/// <summary>
		/// Changes the view being displayed.
		/// </summary>
		/// <param name="page">The WizardPage to change to.</param>
		public void ChangeView(WizardPage page)
		{
			// Unlike GetViewModel, the indexer throws KeyNotFoundException for a page that is not
			// registered.
			ChangeView(ViewModels[page]);
		}

		/// <summary>
		/// Changes the view being displayed.
		/// </summary>
		/// <param name="viewModel">The ViewModel to change to.</param>
		public void ChangeView(ViewModelBase viewModel)
		{
			CurrentViewModel = viewModel;
			// The subclass's DisconnectVisibility may depend on the page shown, and the requery
			// below makes WPF recheck every command's CanExecute for the new page.
			RaisePropertyChanged("DisconnectVisibility");

			//Notify everyone's checking
			CommandManager.InvalidateRequerySuggested();
		}

		/// <summary>
		/// Called when disconnecting.
		/// </summary>
		public void Disconnect()
		{
			// Disconnecting is raised before the submitter disconnects; Disconnected comes
			// separately through DisconnectCompleted.
			if (Disconnecting != null)
				Disconnecting(this, EventArgs.Empty);

			Submitter.DisconnectSubmission();
		}

		/// <summary>
		/// Called when disconnected.
		/// </summary>
		public void DisconnectCompleted()
		{
			if (Disconnected != null)
				Disconnected(this, EventArgs.Empty);
		}
		
		public static string GetTitle(OutgoingFormType formType, OutgoingFormSubType subType)
		{
			// Only EAS, EPS, FPS, NVR and EYU have their own titles; any other type, such as
			// P35P14, AES1 or PCG1, gets the default. The sub type matters only for FPS.
			switch (formType)
			{
				case OutgoingFormType.EAS:
					return ViewModelResources.EASTitle;

				case OutgoingFormType.EPS:
					return ViewModelResources.EPSTitle;

				case OutgoingFormType.FPS:
					if (subType == OutgoingFormSubType.SmallEmployerFPS)
						return ViewModelResources.SFPSTitle;

					return ViewModelResources.FPSTitle;

				case OutgoingFormType.NVR:
					return ViewModelResources.NVRTitle;

				case OutgoingFormType.EYU:
					return ViewModelResources.EYUTitle;
			}

			return ViewModelResources.DefaultWizardTitle;
		}

		public string Title { get { return GetTitle(SubmissionData.FormType, SubmissionData.FormSubType); } }

		#endregion

		#region Bindings

		#region Log

		/// <summary>
		/// These pass through to the Log page's view model; if no LogViewModel is registered there,
		/// reading or writing them throws a NullReferenceException.
		/// </summary>
		public string CorrelationID { get { return LogViewModel.CorrelationID; } set { LogViewModel.CorrelationID = value; } }

		public DateTime TimeStamp { get { return LogViewModel.TimeStamp; } set { LogViewModel.TimeStamp = value; } }

		public string Message { get { return LogViewModel.Message; } set { LogViewModel.Message = value; } }

		public System.Collections.ObjectModel.ReadOnlyCollection<SubmissionError> Errors { get { return LogViewModel.Errors; } set { LogViewModel.Errors = value; } }

		public string LogPath { get { return LogViewModel.LogPath; } set { LogViewModel.LogPath = value; } }

		#endregion

		public System.Windows.Input.ICommand ConfirmCommand
		{
			get
			{
				// Confirm, Submit and Next all run Next(); they differ only in the check that
				// enables them.
				if (_confirmCommand == null)
					_confirmCommand = new RelayCommand(action => Next(),
					                                   action => CanConfirm);

				return _confirmCommand;
			}
		}

		public System.Windows.Input.ICommand SubmitCommand
		{
			get
			{
				if (_submitCommand == null)
					_submitCommand = new RelayCommand(action => Next(),
					                                  action => CanSubmit);

				return _submitCommand;
			}
		}

		public System.Windows.Input.ICommand NextCommand
		{
			get
			{
				if (_nextCommand == null)
					_nextCommand = new RelayCommand(action => Next(),
					                                action => CanGoNext);

				return _nextCommand;
			}
		}

		public System.Windows.Input.ICommand BackCommand
		{
			get
			{
				if (_backCommand == null)
					_backCommand = new RelayCommand(action => Back(),
					                                action => CanGoBack);

				return _backCommand;
			}
		}

		#endregion

		#region Private members

		protected System.Collections.Generic.Dictionary<WizardPage, ViewModelBase> ViewModels { get; private set; }

		private ViewModelBase _currentViewModel;

		private RelayCommand _confirmCommand;
		private RelayCommand _submitCommand;
		private RelayCommand _nextCommand;
		private RelayCommand _backCommand;

		#region ICommand properties and methods

		private bool CanGoNext
		{
			// Next is enabled only when neither Confirm nor Submit applies and the page has a next
			// page, so it is never active alongside either of them.
			get { return !CanConfirm && !CanSubmit && CurrentViewModel.NextPage != WizardPage.None; }
		}

		private void Next()
		{
			// A NextPage that is not registered makes the indexer throw.
			var vm = ViewModels[CurrentViewModel.NextPage];
			ChangeView(vm);
		}

		private bool CanGoBack
		{
			// A LastPage of None disables Back; any other value must be registered, or Back throws
			// on lookup.
			get { return CurrentViewModel.LastPage != WizardPage.None; }
		}

		private void Back()
		{
			var vm = ViewModels[CurrentViewModel.LastPage];
			ChangeView(vm);
		}

		#endregion
		#endregion

		#region HMRC Wizard stuff
		public bool Tas
		{
			get
			{
				var family = SubmissionData.ClientData.ApplicationData.ProductFamily;
				// True for the two tax account product families; DataCaptureViewModel and the
				// error pages read it through the wizard.
				return family == ProductFamilyType.TaxAccountFamilyFreelancer || family == ProductFamilyType.TaxAccountFamiliyClassic;
			}
		}
		#endregion

		/// <summary>
		/// Looked up on each use, so the getter gives null if the Log entry is missing or of
		/// another type.
		/// </summary>
		private LogViewModel LogViewModel { get { return GetViewModel(WizardPage.Log) as LogViewModel; } }

		#region Abstract members

		#region Disconnect

		public abstract Visibility DisconnectVisibility { get; }
		public abstract bool DisconnectEnabled { get; set; }

		/// <summary>
		/// Only raises BeginDisconnecting; Disconnect is a separate call.
		/// </summary>
		protected void BeginDisconnect()
		{
			if (BeginDisconnecting != null)
				BeginDisconnecting(this, EventArgs.Empty);
		}

		#endregion

		protected abstract void InitViewModels();

		protected abstract bool CanConfirm { get; }

		protected abstract bool CanSubmit { get; }
		
		#endregion
	}
}
