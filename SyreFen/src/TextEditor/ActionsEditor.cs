using SyreFen.HelperClasses;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace SyreFen.TextEditor
{
	/// <summary>
	/// Editor for a view's actions. ActionsArray holds the working copy; callers read the result
	/// through Actions.
	/// </summary>
	public class ActionsEditor : TargetItemEditorBase
	{

		Schema.V7_0.Action[] ActionsArray;
		private ICollection<Schema.Actions.V7_0.Action> _repositoryActions = WorkspaceHelper.Repository.Actions;

		[CLSCompliant(false)]
		public ActionsEditor(Schema.V7_0.View view) : base(view)
		{
			ActionsArray = _view.Actions;
			var builder = new AvailableTargetsBuilder<Schema.V7_0.Action>(view);
			var availableTargets = builder.AvailableTargets;

			// allUnusedTargets may already exist, so targets are appended rather than replacing
			// it.
			if (allUnusedTargets == null)
			{
				allUnusedTargets = new ObservableCollection<Tuple<string, string>>();
			}
			foreach(string targetName in availableTargets)
			{
				allUnusedTargets.Add(new Tuple<string, string>(GetDisplayName(targetName), targetName));
			}

			// UnusedTargets gets fresh tuples copied from allUnusedTargets, so the filtered list
			// can be cut down without touching the full one.
			foreach (var item in allUnusedTargets)
			{
				UnusedTargets.Add(new Tuple<string, string>(item.Item1, item.Item2));
			}

			MakeContentPartsTargetList();
			MakeContentPartsElementList();
		}

		/// <summary>
		/// Rebuilt from ActionsArray after every change, so the display order always follows the
		/// array order.
		/// </summary>
		private void MakeContentPartsElementList()
		{
			ElementsOnContentPart.Clear();

			TargetedContentPartElementDisplay element;

			foreach (var action in ActionsArray)
			{
				element = new TargetedContentPartElementDisplay() { DisplayName = GetDisplayName(action.Target), Name = action.Target, UseDefaults = true, IsDefault = action.Default, IsVisible = action.IsVisible, ShowOnToolBar = action.ShowOnToolbar, Visibility = Visibility.Visible };
				ElementsOnContentPart.Add(element);
			}
		}

		/// <summary>
		/// Returns an empty string, not null, when the repository has no action with this name.
		/// </summary>
		private string GetDisplayName(string target)
		{
			var displayItem = _repositoryActions.FirstOrDefault(x => x.Name == target);

			if (displayItem != null)
			{
				return displayItem.Caption;
			}
			return string.Empty;
		}


		/// <summary>
		/// Lists each target once, even if ActionsArray holds it more than once.
		/// </summary>
		private void MakeContentPartsTargetList()
		{
			TargetsUsedOnContentPart.Clear();
			foreach (var action in ActionsArray)
			{
				if (!TargetsUsedOnContentPart.Any(x => x.Item2 == action.Target))
				{
					TargetsUsedOnContentPart.Add(new Tuple<string, string>(GetDisplayName(action.Target), action.Target));
				}
			}
		}


		protected override void SyncWithElementArrayInternal()
		{
			//nothing to do, just ActionsArray
		}

		/// <summary>
		/// Counts a namespace prefix per used target and returns the most frequent one, widened to
		/// a shorter stem when enough other prefixes share it. Returns empty when no targets are
		/// used.
		/// </summary>
		private string EstimateBestFilter()
		{
			//we will give priority to grouping below the namespace
			//lots of Sage.Work.* tables so that would be preferable to listing every Sage table

			Dictionary<string, int> possibleFilters = new Dictionary<string, int>();
			string returnFilter = string.Empty;

			foreach (var target in TargetsUsedOnContentPart)
			{
				string filter = string.Empty;
				if (target.Item2.StartsWith("Sage", StringComparison.InvariantCultureIgnoreCase))
				{
					// A name that starts with "Sage" but has no '.' leaves splitValue[1] out of
					// range. MMS names also need a third part.
					var splitValue = target.Item2.Split(new char[] { '.' });
					if ((string.Compare(splitValue[1], "Manufacturing", StringComparison.InvariantCultureIgnoreCase) == 0) ||
						(string.Compare(splitValue[1], "Web", StringComparison.InvariantCultureIgnoreCase) == 0))
					{
						filter = string.Join(".", new string[] { splitValue[0], splitValue[1] });
					}

					if (string.Compare(splitValue[1], "MMS", StringComparison.InvariantCultureIgnoreCase) == 0)
					{
						filter = string.Join(".", new string[] { splitValue[0], splitValue[1], splitValue[2] });
					}
				}
				else
				{
					// Targets not under Sage are grouped by their first segment only.
					string[] splitValues = target.Item2.Split(new char[] { '.' });
					filter = splitValues[0];
				}

				if (!possibleFilters.ContainsKey(filter))
				{
					possibleFilters.Add(filter, 1);
				}
				else
				{
					possibleFilters[filter] = possibleFilters[filter] + 1;
				}
			}

			{
				//check for default so that if possibleFilters is empty it will not cause an exception
				var defaultVal = possibleFilters.FirstOrDefault();
				if (defaultVal.Key != null)
				{
					// The prefix with the highest count wins. On a tie the later entry wins,
					// because the comparison uses a strict greater-than.
					string bestFilter = possibleFilters.Aggregate((l, r) => l.Value > r.Value ? l : r).Key;
					int charIndex = bestFilter.LastIndexOf('.');

					if (charIndex != -1)
					{
						// Cuts the prefix to the text up to one character past the last '.', e.g.
						// "Sage.Web" becomes "Sage.W".
						string firstLevelFilter = bestFilter.Remove(charIndex + 2);
						int countstarterCharLength = 0;

						// Find other filters that start with the same string so that we can group on its stem
						foreach (var filter in possibleFilters)
						{
							var filterName = filter.Key;
							// StartsWith here uses the current culture and is case-sensitive,
							// unlike the comparison just before it.
							if (((string.Compare(filterName, bestFilter, StringComparison.InvariantCultureIgnoreCase) != 0)) && filterName.StartsWith(firstLevelFilter))
							{
								countstarterCharLength = countstarterCharLength + filter.Value;
							}
						}

						// If we have a count of item that start with the same string greaters than something relevant then we use the shortest filter
						// Possible problem with this approach is that if we have really short filters we could end up selecting everything
						//that's why we skips if there is less than 3 items belonging to the shortest filter
						if (countstarterCharLength > 2)
						{
							returnFilter = firstLevelFilter;
						}
						else
						{
							returnFilter = bestFilter;
						}
					}
				}

				return returnFilter;
			}
		}

		protected override void SetUpInitialFilterInternal()
		{
			// The filter is worked out from the targets already used, so it has to run after they
			// are loaded.
			InitialFilterString = EstimateBestFilter();
			FilterAvailableTargets(InitialFilterString);
		}

		protected override void AddTargetToContentPartInternal(List<Tuple<string, string>> targets)
		{
			foreach (var target in targets)
			{
				// Only targets still listed as unused are added, so adding the same one twice does
				// nothing.
				if (UnusedTargets.Any(x => x.Item2 == target.Item2))
				{

					Schema.V7_0.Action newAction = new Schema.V7_0.Action() { Target = target.Item2 };
					var size = ActionsArray.Length + 1;
					ElementArrayAdder<Schema.V7_0.Action>.AddToArray(ref ActionsArray, size, newAction);
				}
			}

			// Remove uses Tuple value equality, so a tuple built elsewhere still matches when both
			// items are equal.
			foreach (var target in targets)
			{
				//remove the item we just added to the used list from the unused lists
				UnusedTargets.Remove(target);

				if (allUnusedTargets.Any(x => x.Item2 == target.Item2))
				{
					allUnusedTargets.Remove(target);
				}

			}

			MakeContentPartsTargetList();
			MakeContentPartsElementList();
		}

		protected override void RemoveTargetFromContentPartInternal(List<Tuple<string, string>> targets)
		{
			foreach (var target in targets)
			{
				// Int16.MinValue is only a "not found" marker. Any negative value would do,
				// because indexes start at 0.
				int idx = Int16.MinValue;
				for (int i = 0; i < ActionsArray.Length; i++)
				{
					if (ActionsArray[i].Target == target.Item2)
					{
						idx = i;
						break;
					}
				}

				if (idx != Int16.MinValue)
				{
					var newActions = ElementArrayAdder<Schema.V7_0.Action>.RemoveFromArray(ActionsArray, idx);
					ActionsArray = newActions;
				}

				// Adds the target back to the unused lists only if it is not there already, which
				// keeps them free of duplicates.
				if (!UnusedTargets.Any(x => x.Item2 == target.Item2))
				{
					if (!allUnusedTargets.Any(x => x.Item2 == target.Item2))
					{
						allUnusedTargets.Add(target);
					}

					UnusedTargets.Add(target);
				}
			}

			MakeContentPartsTargetList();
			MakeContentPartsElementList();
		}



		protected override void SetAsDefaultInternal(TargetedContentPartElementDisplay te)
		{
			// Copies the display flags back onto the first action with that target.
			var item = ActionsArray.FirstOrDefault(a => a.Target == te.Name);
			if (item != null)
			{
				item.Default = te.IsDefault;
				item.IsVisible = te.IsVisible;
				item.ShowOnToolbar = te.ShowOnToolBar;
			}
		}

		[CLSCompliant(false)]
		public Schema.V7_0.Action[] Actions { get { return ActionsArray; } }

		protected override void MoveElementInternal(TargetedContentPartElementDisplay element, bool moveUp)
		{
			// No range check is made here. The caller must not move the first item up or the last
			// item down, or swapIdx falls outside the array.
			var item = ActionsArray.FirstOrDefault(a => a.Target == element.Name);
			if (item != null)
			{
				var idx = Array.IndexOf(ActionsArray, item);

				//pick the one we are swapping
				var swapIdx = moveUp ? idx - 1 : idx + 1;

				//save the one we want to swap we will need this
				var swapItem = ActionsArray[swapIdx];

				//replace the one we want to swap with the one we want to move
				ActionsArray[swapIdx] = item;

				//replace the one we are moving, with the one we want to swap
				ActionsArray[idx] = swapItem;
			}
			MakeContentPartsTargetList();
			MakeContentPartsElementList();

		}
	}
}
