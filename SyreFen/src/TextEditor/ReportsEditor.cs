/*
 * Manages the reports attached to a view, on top of TargetItemEditorBase. The constructor fills
 * the unused-target lists with (caption, target) pairs for report targets that the view lacks. It
 * then builds the used-target list and the element display list from the view's Reports. Adding,
 * removing and moving a report change reportsArray and rebuild both lists. The initial filter is
 * the most common prefix before a backslash among the used targets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Schema.V7_0;
using SyreFen.HelperClasses;

namespace SyreFen.TextEditor
{
    public class ReportsEditor : TargetItemEditorBase
    {
        /// <summary>
        /// Begins as the same array object as the view's Reports, so while it still is, the
        /// in-place swaps in MoveElementInternal also reorder the view's array.
        /// </summary>
        private Report[] reportsArray;
        /// <summary>
        /// Read once when the editor is created. Display captions are looked up here by Target.
        /// </summary>
        private ICollection<Schema.Reports.V7_0.Report> _repositoryReports = WorkspaceHelper.Repository.Reports;

        [CLSCompliant(false)]
        public ReportsEditor(View view) : base(view)
        {
            this.reportsArray = _view.Reports;

            if (this.allUnusedTargets == null)
            {
                allUnusedTargets = new ObservableCollection<Tuple<string, string>>();
            }

            AvailableTargetsBuilder<Report> reportTargets = new AvailableTargetsBuilder<Report>(view);
            foreach (string item in reportTargets.AvailableTargets)
            {
                // Item1 holds the caption and Item2 the target; the caption is empty when no
                // repository report has that target.
                allUnusedTargets.Add(new Tuple<string, string>(GetDisplayName(item), item));
            }
            
            foreach (Tuple<string, string> tuple in allUnusedTargets)
            {
                // UnusedTargets gets new Tuple objects. Tuple equality compares values, so later
                // Contains and Remove calls still match them.
                UnusedTargets.Add(new Tuple<string, string>(tuple.Item1, tuple.Item2));
            }

            MakeContentPartsTargetList();
            MakeContentPartsElementList();
        }

        string GetDisplayName(string item)
        {
            // The first repository report with an equal Target decides the caption.
            Schema.Reports.V7_0.Report report = _repositoryReports.FirstOrDefault<Schema.Reports.V7_0.Report>(x => x.Target == item);
            if (report != null)
            {
                return report.Caption;
            }
            else
            {
                return string.Empty;
            }
        }



        void MakeContentPartsElementList()
        {
            this.ElementsOnContentPart.Clear();
            foreach (Report report in reportsArray)
            {
                // Every report in the array becomes one row, so a target listed twice shows twice
                // here. The target list built below keeps only one entry per target.
                TargetedContentPartElementDisplay te = new TargetedContentPartElementDisplay
                {
                    DisplayName = GetDisplayName(report.Target),
                    Name = report.Target,
                    UseDefaults = false,
                    Visibility = Visibility.Hidden
                };
                this.ElementsOnContentPart.Add(te);
            }
        }

        void MakeContentPartsTargetList()
        {
            this.TargetsUsedOnContentPart.Clear();
            foreach (Report report in reportsArray)
            {
                if (!this.TargetsUsedOnContentPart.Any(x => x.Item2 == report.Target))
                {
                    this.TargetsUsedOnContentPart.Add(new Tuple<string, string>(GetDisplayName(report.Target), report.Target));
                }
            }
        }

        /// <summary>
        /// Estimate a the most likely filter to be used
        /// </summary>
        /// <returns></returns>
        string EstimateBestFilter()
        {
            Dictionary<string, int> upstreamStrings = new Dictionary<string, int>();
            string initialString = string.Empty;

            foreach (Tuple<string, string> tuple in this.TargetsUsedOnContentPart)
            {
                // Targets starting with "#" or without a backslash are skipped. The rest are
                // counted by the text before their first backslash.
                if (!tuple.Item2.StartsWith("#") && tuple.Item2.IndexOf('\\') != -1)
                {
                    string[] parts = tuple.Item2.Split(new char[] { '\\' });
                    string upstreamString = parts[0];
                    if (!upstreamStrings.ContainsKey(upstreamString))
                    {
                        upstreamStrings.Add(upstreamString, 1);
                    }
                    else
                    {
                        upstreamStrings[upstreamString] = upstreamStrings[upstreamString] + 1;
                    }
                }
            }
            
            // An empty dictionary yields a default pair with a null Key. That case returns the
            // empty string and keeps Aggregate, which throws on an empty sequence, from running.
            KeyValuePair<string, int> p = upstreamStrings.FirstOrDefault();

            if (p.Key != null)
            {
                // The largest count wins, and on a tie the key enumerated later is kept. For
                // example, "Sales\Invoices", "Sales\Orders" and "Stock\List" give Sales 2 and
                // Stock 1, so the result is "Sales".
                string f = upstreamStrings.Aggregate((l, r) => l.Value > r.Value ? l : r).Key;
                initialString = f;
            }
            return initialString;
        }

        #region EditorBase Methods
        protected override void SyncWithElementArrayInternal()
        {
        }
        #endregion

        #region TargetedEditorBase Methods

        protected override void AddTargetToContentPartInternal(List<Tuple<string, string>> targets)
        {

            foreach (Tuple<string, string> target in targets)
            {
                // Only targets that are currently unused are added. UnusedTargets changes only in
                // the next loop, so a target repeated in the input is added once for each
                // occurrence.
                if (this.UnusedTargets.Any(x => x.Item2 == target.Item2))
                {

                    Report reportTarget = new Report()
                    {
                        Target = target.Item2
                    };

                    int idx = reportsArray.Length + 1;
                    ElementArrayAdder<Report>.AddToArray(ref reportsArray, idx, reportTarget);
                }
            }
            foreach (Tuple<string, string> t in targets)
            {
                // Removal uses Tuple value equality. A pair whose caption differs from the stored
                // one stays in the unused lists.
                UnusedTargets.Remove(t);
                if (allUnusedTargets.Contains(t))
                {
                    allUnusedTargets.Remove(t);
                }
            }
            this.MakeContentPartsTargetList();
            this.MakeContentPartsElementList();
        }
        protected override void RemoveTargetFromContentPartInternal(List<Tuple<string, string>> targets)
        {
            foreach (Tuple<string, string> t in targets)
            {
                // The same not-found sentinel as in column removal; only the first report with
                // that target is removed for each pair.
                int position = Int16.MinValue;
                for (int i = 0; i < reportsArray.Length; i++)
                {
                    if (reportsArray[i].Target == t.Item2)
                    {
                        position = i;
                        break;
                    }
                }
                if (position != Int16.MinValue)
                {
                    Report[] smaller = ElementArrayAdder<Report>.RemoveFromArray(reportsArray, position);
                    reportsArray = smaller;
                }
            }
            foreach (Tuple<string, string> t in targets)
            {
                // A target returns to both unused lists unless one with the same target text is
                // already there.
                if (!this.UnusedTargets.Any(x => x.Item2 == t.Item2))
                {
                    if (!this.allUnusedTargets.Any(x => x.Item2 == t.Item2))
                    {
                        allUnusedTargets.Add(t);
                    }
                    this.UnusedTargets.Add(t);
                }
            }
            this.MakeContentPartsTargetList();
            this.MakeContentPartsElementList();
        }

        protected override void SetAsDefaultInternal(TargetedContentPartElementDisplay te)
        {
        }

        #endregion


        /// <summary>
        /// Return the array of reports on this part
        /// </summary>
        [CLSCompliant(false)]
        public Report[] Reports
        {
            get { return this.reportsArray; }
        }

        protected override void SetUpInitialFilterInternal()
        {
            // The estimate is empty when no used target has a backslash prefix.
            this.InitialFilterString = this.EstimateBestFilter();
            FilterAvailableTargets(this.InitialFilterString);
        }

        protected override void MoveElementInternal(TargetedContentPartElementDisplay element, bool moveUp)
        {
            // The report is found by its target, and the first match is taken.
            Report report = this.reportsArray.FirstOrDefault<Report>(r => r.Target == element.Name);
            if (report != null)
            {
                
                int originalPos = Array.IndexOf<Report>(this.reportsArray, report);
                // The caller must not move the first element up or the last one down, because
                // swapPos would then fall outside the array.
                int swapPos = moveUp ? originalPos - 1 : originalPos + 1;
                Report swapReport = this.reportsArray[swapPos];

                this.reportsArray[swapPos] = report;
                this.reportsArray[originalPos] = swapReport;
            }
            // Both lists are rebuilt even when no report matched the element's name.
            this.MakeContentPartsTargetList();
            this.MakeContentPartsElementList();
        }

    }
}
