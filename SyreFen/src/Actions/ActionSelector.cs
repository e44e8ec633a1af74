/*
 * Pairs one workspace action with a selected flag and a default flag, as a row that a selection
 * list can bind to. Setting Selected raises PropertyChanged under the name "ActionSelected", while
 * SelectedInternal changes the same flag without notifying anyone.
 */
using System;
using Sage.Workspace.Core;
using System.Windows.Forms;
using System.ComponentModel;
using Sage.Desktop.Workspace;
using Schema.Actions.V7_0;
using Action = Schema.Actions.V7_0.Action;

namespace SyreFen.Actions
{
	public class ActionSelector
	{
		private Action _action;
		private bool _selected;

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// fires the property changed event
		/// </summary>
		/// <param name="e"></param>
		protected void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, e);
			}
		}

		#endregion

		#region ctor

		/// <summary>
		/// Selected is assigned through its setter, but no handler can be attached while the
		/// constructor runs, so no event fires here.
		/// </summary>
		public ActionSelector(Action action, bool selected, bool isDefault)
		{
			Action = action;
			Selected = selected;
            IsDefault = isDefault;
		}

		#endregion

		#region property

		/// <summary>
		/// Gives an empty string when no action is set; otherwise it passes the action's caption
		/// through unchanged.
		/// </summary>
		public string ActionCaption
		{
			get
			{
				if (Action != null)
				{
					return Action.Caption;
				}
				else
				{
					return "";
				}
			}
		}

        public bool IsDefault { get; set; }

		public bool Selected
		{
			get 
			{
				return SelectedInternal;
			}
			set 
			{ 
				SelectedInternal = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ActionSelected"));
			}
		}

		/// <summary>
		/// Writes the flag without raising PropertyChanged, for code in this assembly that must
		/// change the selection silently.
		/// </summary>
		internal bool SelectedInternal
		{
			get
			{
				return _selected;
			}
			set
			{
				_selected = value;
			}
		}

		public Action Action
		{
			get { return _action; }
			set { _action = value; }
		}
		#endregion
	}
}
