/*
 * Supplies AvalonEdit completion items for action names and report targets, and writes a chosen
 * item into the attribute value on the caret's line. CodeCompletionDataHelper builds each list on
 * its first call from the workspace repository, sorted by name or target. It keeps the list in a
 * static field, so later calls return the same instance and do not see later repository changes.
 * Each item shows its text as both content and description, with no image and zero priority.
 */
using System;
using System.Linq;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using SyreFen.HelperClasses;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// Completion item for an action or report target.
    /// </summary>
    public class ActionsCodeCompletionData : ICompletionData
    {
        public ActionsCodeCompletionData(string text)
        {
            this.Text = text;
        }

        public ImageSource Image
        {
            get { return null; }
        }

        public string Text { get; private set; }

        // Use this property if you want to show a fancy UIElement in the list.
        public object Content
        {
            get { return this.Text; }
        }

        public object Description
        {
            get { return this.Text; }
        }

        public double Priority
        {
            get { return 0; }
        }

        public void Complete(TextArea textArea, ISegment completionSegment,
            EventArgs insertionRequestEventArgs)
        {
            // Takes one character before the segment plus the segment itself, so the offset must
            // be at least 1. In range this length is Length + 1, which makes difference 1.
            string targetValue = textArea.Document.GetText(completionSegment.Offset - 1, completionSegment.Length + 1);
            DocumentLine lineWithAction = textArea.Document.GetLineByOffset(completionSegment.Offset);
            string lineText = textArea.Document.GetText(lineWithAction.Offset, lineWithAction.Length);
            // Uses the first =" on the line, not necessarily the one being edited. If none is
            // found, IndexOf gives -1 and the write starts one character into the line.
            int targetIndex = lineText.IndexOf("=\"") + 2;
            int targetOffset = lineWithAction.Offset + targetIndex;
            int difference = targetValue.Length - completionSegment.Length;
            // Replaces segment length plus one characters from just after =" with the text and a
            // closing " />. Example: on `<X Target="ab"` with the segment over "ab", the
            // characters ab" become `Foo" />`.
            textArea.Document.Replace(targetOffset, completionSegment.Length + difference, string.Format("{0}\" />", this.Text));
        }
    }

    public class CodeCompletionDataHelper
    {
        /// <summary>
        /// Both lists stay null until their first build and are shared by all callers afterwards.
        /// </summary>
        private static System.Collections.Generic.List<ICompletionData> reports;
        private static System.Collections.Generic.List<ICompletionData> actions;
        public static System.Collections.Generic.List<ICompletionData> BuildReportsCompletionList()
        {
            if (reports == null)
            {
                reports = new System.Collections.Generic.List<ICompletionData>();
                var squery = from Schema.Reports.V7_0.Report r in WorkspaceHelper.Repository.Reports
                             orderby r.Target
                             select r;

                foreach (Schema.Reports.V7_0.Report report in squery)
                {
                    try
                    {
                        // A failure for one entry is logged and skipped, so the list still holds
                        // the rest.
                        reports.Add(new ActionsCodeCompletionData(report.Target));
                    }
                    catch (Exception ex)
                    {
                        App._logger.Error("There has been a problem executing BuildReportsCompletionList", ex);
                    }
                }
            }
            return reports;
        }

        public static System.Collections.Generic.List<ICompletionData> BuildActionsCompletionList()
        {
            if (actions == null)
            {
                actions = new System.Collections.Generic.List<ICompletionData>();
                var squery = from Schema.Actions.V7_0.Action a in WorkspaceHelper.Repository.Actions
                             orderby a.Name
                             select a;

                foreach (Schema.Actions.V7_0.Action action in squery)
                {
                    try
                    {
                        actions.Add(new ActionsCodeCompletionData(action.Name));
                    }
                    catch (Exception ex)
                    {
                        App._logger.Error("There has been a problem executing BuildActionsCompletionList", ex);
                    }
                }
            }
            return actions;
        }
    }
}
