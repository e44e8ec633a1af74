using System.ComponentModel;

namespace ESubs.ViewModel
{
	/// <summary>
	/// Base of the view models: raises PropertyChanged for the bindings of the views.
	/// </summary>
	public abstract class ObservableObject : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// An empty name tells the bindings that every property may have changed.
		/// </summary>
		protected void RaisePropertyChanged(string propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
