#region Using Directives

using System;
using System.ComponentModel;
using System.Security;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using SyreFen.HelperClasses;

using Schema.V7_0;

#endregion

namespace SyreFen.TextEditor
{
    /// <summary>
    /// Generates an Xml configuration file containing a new element based on user input.
    /// The input is received  from a popup window on the clcik of a button.
    /// 
    /// This class will get the currently displayed XML document, the new element type, 
    /// open the required popup dialog, and and return the updated XML Input.
    /// </summary>
    public class XmlDocumentElementCreator
    {
        /// <summary>
        /// Using the name/value of the Enumerator NewDocumentElementTypeEnum this method will
        /// add the requested configuration to the existing document based on the user response
        /// in the popup windows and existing document
        /// </summary>
        /// <param name="inputText">The existing XML configuration document opened in the editor</param>
        /// <param name="elementType">Type of element to be manipulated - Columns, Actions, Sorts, Reports</param>
        /// <returns></returns>
        public static MemoryStream AddNewDocumentElement(string inputText, NewDocumentElementTypeEnum elementType)
        {
            // Deal with Edit View Part and XML string problems.
            View selectedView = TryMakeCurrentView(inputText);
            // Element types without a case leave this false, so the method returns null.
            bool result = false;

            switch (elementType)
            {
                case NewDocumentElementTypeEnum.Sorts:
                    result = EditSorts(selectedView);
                    break;
                case NewDocumentElementTypeEnum.Column:
                    result = EditColumns(selectedView);
                    break;
                case NewDocumentElementTypeEnum.Action:
                    result = EditActions(selectedView);
                    break;
                case NewDocumentElementTypeEnum.Report:
                    result = EditReports(selectedView);
                    break;
            }

            // Null means nothing to apply. This covers a cancelled dialog, an action or report
            // request on a view that is not "List", or an unhandled type.
            if (result)
            {
                return SerialisationHelper.SerializeWorkspacePart(selectedView); 
            }

            return null;
        }

        /// <summary>
        /// Description is what will appear in the edit menu as the ListBoxItem
        /// so this returns the text on which the item is selected.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetDescriptionFromEnumValue(Enum value)
        {
            // GetField returns null for a value that is not a single named member, such as an
            // undefined number. The chain then throws.
            DescriptionAttribute attribute = value.GetType()
                .GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .SingleOrDefault() as DescriptionAttribute;

            // Members without a Description attribute show their own name.
            return attribute == null ? value.ToString() : attribute.Description;
        }
        #region Open associated Edit form

        private static View TryMakeCurrentView(string inputText)
        {
            View selectedView = null;
           
            // Deal with Edit View Part and XML string problems.
            try
            {
                selectedView = SerialisationHelper.CreateViewFromInputText(inputText);
            }
            catch (InvalidOperationException ioe)
            {
                // An InvalidOperationException wrapping an XmlException is rethrown as an
                // ErrorInXMLDocumentException. Any other InvalidOperationException is rethrown as is.
                if (ioe.InnerException is XmlException)
                {
                    // The original XmlException travels as the inner exception, keeping its
                    // details for the caller.
                    ErrorInXMLDocumentException exp = new ErrorInXMLDocumentException(
                        "Error in XML Document", ioe.Message, false, (XmlException)ioe.InnerException);
                    throw exp;
                }

                throw;
            }

            return selectedView;
        }

        private static bool EditSorts(View selectedView)
        {
            SortsEditor sortsEditor = new SortsEditor(selectedView);

            bool? editSortsResult = new bool?();
            AddEditSortsForm editSorts = new AddEditSortsForm(sortsEditor);
            editSortsResult = editSorts.ShowDialog();

            // Any is replaced only on OK with a non-null definition. OK with a null definition
            // still returns true, so the view is re-serialised as it was.
            if (editSortsResult.HasValue && editSortsResult.Value == true && 
                sortsEditor.ConfigPartXMLDefinition != null)
            {
                selectedView.Any = sortsEditor.ConfigPartXMLDefinition;
            }

            // ShowDialog gives false or null when the dialog is not confirmed, and only true
            // counts as a change.
            return editSortsResult.HasValue && editSortsResult.Value == true;
        }

        private static bool EditColumns(View selectedView)
        {
            ColumnsEditor columnsEditor = new ColumnsEditor(selectedView);

            bool? editColumnsResult = new bool?();
            AddEditColumnsForm editSorts = new AddEditColumnsForm(columnsEditor);
            editColumnsResult = editSorts.ShowDialog();

            if (editColumnsResult.HasValue && editColumnsResult.Value == true && 
                columnsEditor.ConfigPartXMLDefinition != null)
            {
                selectedView.Any = columnsEditor.ConfigPartXMLDefinition;
            }

            return editColumnsResult.HasValue && editColumnsResult.Value == true;
        }

        private static bool EditReports(View selectedView)
        {
            // Reports are edited only for views whose Type is exactly "List", compared
            // case-sensitively. Other types return false without showing a dialog.
            if (selectedView.Type != "List")
            {
                return false;
            }

            AvailableTargetsBuilder<Report> abtr = new AvailableTargetsBuilder<Report>(selectedView);
            var availableTargets = abtr.AvailableTargets;

            ReportsEditor reportsEditor = new ReportsEditor(selectedView);
            AddEditActionsAndReportsForm addEditActionsReports = new AddEditActionsAndReportsForm(reportsEditor);
            bool? userClickedOK = addEditActionsReports.ShowDialog();

            if (userClickedOK.HasValue && userClickedOK.Value)
            {
                // On OK the editor's collection replaces the view's reports as a whole.
                selectedView.Reports = reportsEditor.Reports;
            }

            return userClickedOK.HasValue && userClickedOK.Value;
        }

        private static bool EditActions(View selectedView)
        {
            // As for reports, only views of type exactly "List" get actions, and other types
            // return false without a dialog.
            if (selectedView.Type != "List")
            {
                return false;
            }

            ActionsEditor actionsEditor = new ActionsEditor(selectedView);
            AddEditActionsAndReportsForm addEditActionsReports = new AddEditActionsAndReportsForm(actionsEditor);
            bool? userClickedOK = addEditActionsReports.ShowDialog();

            if (userClickedOK.HasValue && userClickedOK.Value)
            {
                // On OK the editor's collection replaces the view's actions as a whole.
                selectedView.Actions = actionsEditor.Actions;
            }
            
            return userClickedOK.HasValue && userClickedOK.Value;
        }

        #endregion 
    }
}
