/*
 * Lets the user choose a target name from a list for one action or report object and writes the
 * choice into that object's Target. SetTargettedObject must be called first: it stores the object,
 * binds the given list to targetSelection and records whether the object is an action or a report.
 * Each selection change then sets Target on the stored object and exposes it through Action or
 * Report, which stay null until a selection is made.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


namespace SyreFen.TextEditor
{
    /// <summary>
    /// Interaction logic for AddEditTargetItemsControl.xaml
    /// </summary>
    public partial class AddEditTargetItemsControl : UserControl
    {
        private List<string> _availableTargets;
        private bool isAction;
        private object element;
        private Schema.V7_0.Report currentReport;
        private Schema.V7_0.Action currentAction;
        public AddEditTargetItemsControl()
        {
            InitializeComponent();
            this._availableTargets = new List<string>();
        }
        /// <summary>
        /// The caller's list is kept and bound as it is, not copied.
        /// </summary>
        public void SetTargettedObject(object targettedCPElement, List<String> targets)
        {
            this.element = targettedCPElement;
            this._availableTargets = targets;
            targetSelection.ItemsSource = _availableTargets;
            if (targettedCPElement is Schema.V7_0.Action)
            {
                isAction = true;
            }
            if (targettedCPElement is Schema.V7_0.Report)
            {
                isAction = false;
            }
        }

        public List<String> AvailableTargets { get { return _availableTargets; } }

        [CLSCompliant(false)]
        public Schema.V7_0.Report Report
        {
            get { return currentReport; }
        }
        [CLSCompliant(false)]
        public Schema.V7_0.Action Action
        {
            get { return currentAction; }
        }
        /// <summary>
        /// Casts the stored object by the isAction flag set in SetTargettedObject, so that call
        /// must come first.
        /// </summary>
        private void targetSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isAction)
            {
                ((Schema.V7_0.Action)element).Target = (string)targetSelection.SelectedItem;
                currentAction = ((Schema.V7_0.Action)element);
            }
            else
            {
                ((Schema.V7_0.Report)element).Target = (string)targetSelection.SelectedItem;
                currentReport = ((Schema.V7_0.Report)element);
            }
        }
    }
}
