/*
 * Builds the list of action or report target names that a view does not use yet, and lets callers
 * narrow it by prefix. The constructor picks a completion list by checking the exact type argument
 * against Action or Report. It copies each distinct completion text into _targets, then removes
 * every target the view's actions or reports already use. With any other type argument, both lists
 * stay empty. FilterAvailableTargets fills the working list from _targets, which itself never
 * changes after construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ICSharpCode.AvalonEdit.CodeCompletion;
using Schema.V7_0;
using SyreFen.HelperClasses;

namespace SyreFen.TextEditor
{
    public class AvailableTargetsBuilder<T>
    {
        /// <summary>
        /// Distinct completion texts minus the view's used targets; fixed once the constructor
        /// returns.
        /// </summary>
        private ObservableCollection<string> _targets = new ObservableCollection<string>();
        /// <summary>
        /// Empty until a filter runs or the setter is used. Each filter installs a new collection
        /// rather than changing this one, so anyone holding the earlier instance keeps its old
        /// contents.
        /// </summary>
        private ObservableCollection<string> _workingList = new ObservableCollection<string>();
        
        [CLSCompliant(false)]
        public AvailableTargetsBuilder(View selectedView)
        {
            List<ICompletionData> list = null;

            // Type equality is exact: a subclass of Action or Report matches neither branch.
            if (typeof(T) == typeof(Schema.V7_0.Action))
            {
                list = CodeCompletionDataHelper.BuildActionsCompletionList();
                this.BuildTargets(list);
                foreach (Schema.V7_0.Action action in selectedView.Actions)
                {
                    // One Remove is enough because BuildTargets never adds the same text twice. A
                    // view target that is not in the completion list is simply ignored.
                    if (this._targets.Contains(action.Target))
                    {
                        _targets.Remove(action.Target);
                    }
                }
            }

            
            if (typeof(T) == typeof(Schema.V7_0.Report))
            {
                list = CodeCompletionDataHelper.BuildReportsCompletionList();
                this.BuildTargets(list);

                foreach (Report report in selectedView.Reports)
                {
                    if (this._targets.Contains(report.Target))
                    {
                        _targets.Remove(report.Target);
                    }
                }
            }
        }

        private void BuildTargets(List<ICompletionData> ccList)
        {
            // A null completion list leaves _targets empty. Duplicate texts are dropped through
            // the Contains check, which scans the whole collection each time.
            if (ccList != null)
            {
                ccList.ForEach(delegate(ICompletionData cd)
                {
                    if (!this._targets.Contains(cd.Text))
                    {
                        this._targets.Add(cd.Text);
                    }
                });
            }
        }

        /// <summary>
        /// Returns the entire collection of available targets
        /// </summary>
        public ObservableCollection<string> AvailableTargets
        {
            get { return this._targets; }
        }

        /// <summary>
        /// Returns a working list of available targets
        /// </summary>
        public ObservableCollection<string> WorkingAvailableTargetsList
        {
            get
            {
                return this._workingList;
            }
            set
            {
                this._workingList = value;
            }
        }

        /// <summary>
        /// Filter out available targets
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public void FilterAvailableTargets(string filter)
        {
            // StartsWith(string) is case-sensitive and culture-sensitive. An empty filter matches
            // every target, and a null filter throws. For example, the targets ["Sales\Invoices",
            // "Sales\Orders", "Stock\List"] with the filter "Sales" keep the first two, in their
            // original order.
            IEnumerable<string> filteredList = _targets.Where(t => t.StartsWith(filter));
            ObservableCollection<string> addList = new ObservableCollection<string>(filteredList);
            WorkingAvailableTargetsList = addList;
        }
    }
}
