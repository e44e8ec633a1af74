using System.Collections.Generic;

namespace ESubs.ViewModel
{
	/// <summary>
	/// A filter of the log lists: the values offered to the user, the one selected, and the
	/// removal of the items that do not match it.
	/// </summary>
	public interface IFilter<T>
	{
		List<string> FilterValues { get; }

		string SelectedFilterValue { get; set; }

		void ApplySelectedFilter(List<T> items);
	}

	/// <summary>
	/// Starts on the first of its values, the one that keeps every item.
	/// </summary>
	public abstract class Filter<T> : IFilter<T>
	{
		private string _selectedFilterValue;

		public abstract List<string> FilterValues { get; }

		public string SelectedFilterValue
		{
			get { return _selectedFilterValue ?? (_selectedFilterValue = FilterValues[0]); }
			set { _selectedFilterValue = value; }
		}

		public abstract void ApplySelectedFilter(List<T> items);
	}
}
