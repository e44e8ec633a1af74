/*
 * Builds a list of form search tags and serializes it as XML to a fixed file in My Documents, then
 * reports how many forms were written. When the navigation centre is connected, every distinct
 * form target is instantiated once. The label texts of each form are collected recursively and
 * joined into its tag, and the form is disposed afterwards. When it is not connected, an empty
 * list is still written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Sage.Accounting.Common;
using Sage.Common.Contracts;
using Sage.MMS.Desktop.Common;
using Sage.MMS.SAA.Client;

namespace StandardDesktop
{
    /// <summary>
    /// The "Output Form Labels" tool: the text of the labels on each form of the menu that can be
    /// created here is written out as the form's search tag (FormSearchTag), to
    /// FormSearchTags.xml in the user's documents.
    /// </summary>
    internal static class SearchTagManager
    {
        /// <summary>
        /// The path is built fresh on each use; the file is overwritten on every run.
        /// </summary>
        internal static string OutputPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "FormSearchTags.xml");

        public static void PopulateSearchTags()
        {
            List<FormSearchTag> tags = new List<FormSearchTag>();
            if (NavigationCentre.IsConnected)
            {
                // Distinct ensures each form name is created only once, even when several features
                // target the same form.
                IEnumerable<string> forms = NavigationCentre.Provider.FeatureItems
                    .SelectMany(f => f.Targets)
                    .Where(t => t.Type == TargetType.Form)
                    .Select(t => t.Action)
                    .Distinct();
                foreach (string formName in forms)
                {
                    // A name that does not create a Form yields null and is skipped; using
                    // disposes each form once its labels are read.
                    using (Form form = Sage.MMS.Assembly.CreateFrom(formName, null) as Form)
                    {
                        if (form != null)
                        {
                            tags.Add(new FormSearchTag { action = formName, value = string.Join(" ", LabelsOf(form)) });
                        }
                    }
                }
            }

            // StreamWriter replaces any existing file at this path.
            using (StreamWriter writer = new StreamWriter(OutputPath))
            {
                new XmlSerializer(typeof(List<FormSearchTag>)).Serialize(writer, tags);
            }
            MessageBox.Show(string.Format("The labels of {0} forms were written to {1}.", tags.Count, OutputPath),
                Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Walks the controls depth-first, yielding a label's own text before the texts found
        /// inside it, in Controls order. Blank labels are skipped and the rest are trimmed.
        /// </summary>
        private static IEnumerable<string> LabelsOf(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is Label && !string.IsNullOrWhiteSpace(child.Text))
                {
                    yield return child.Text.Trim();
                }
                foreach (string text in LabelsOf(child))
                {
                    yield return text;
                }
            }
        }
    }
}
