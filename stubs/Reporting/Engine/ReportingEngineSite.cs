// Stand-in for the reporting engine itself (Sage.Reporting.Engine.Integration): one engine
// instance behind its site serves export, preview, report information and data-source
// registration. Attributes and criteria set through either service apply to the same report; a
// run renders it (ReportRendering) and writes the asked output, or shows it in the attached window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Sage.Query.Engine;

namespace Sage.Reporting.Engine.Integration
{
    internal class ReportingEngineSite : IReportingEngineSite, IExportService, IPreviewService, IReportInformationService, IDataSourceRegistrationService2
    {
        private static readonly Guid[] Offered =
        {
            ServiceIdentifiers.Export, ServiceIdentifiers.Preview, ServiceIdentifiers.ReportInformation, ServiceIdentifiers.DataSourceRegistration,
        };

        private readonly Dictionary<string, object> _services = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _attributes = new Dictionary<string, object>();
        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();
        private ReportDefinition _report;
        private TextBox _view;

        public object GetService(Guid identifier) => Array.IndexOf(Offered, identifier) >= 0 ? this : null;

        public OrderedDictionary Criteria { get; } = new OrderedDictionary();

        public void SetAttribute(string name, object value) => _attributes[name] = value;

        public void RegisterService(string name, object service) => _services[name] = service;

        public void Load(string fileName) => _report = ReportDefinition.Load(fileName);

        public void Run(ExportType type, string outputFileName, ExportFlags flags)
        {
            // Files are always written without opening a viewer, so the flags change nothing here.
            Execute(rendering =>
            {
                switch (type)
                {
                    case ExportType.Html: File.WriteAllText(outputFileName, rendering.ToHtml()); break;
                    case ExportType.ReportAcrobat: File.WriteAllBytes(outputFileName, rendering.ToPdf()); break;
                    case ExportType.ReportPrinter: ReportPrinter.Print(rendering); break;
                    default: throw new ArgumentOutOfRangeException(nameof(type), type, "The export type is not supported.");
                }
            });
        }

        // The run is synchronous, so nothing is left running to stop.
        public void Abort()
        {
        }

        // There is no criteria prompt, so an interactive run is the same as any other.
        public bool Run(bool interactive)
        {
            Execute(rendering => _view.Text = rendering.ToText());
            return true;
        }

        public bool Visible
        {
            get => _view.Visible;
            set => _view.Visible = value;
        }

        public void Attach(IntPtr window)
        {
            _view = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Visible = false };
            Control.FromHandle(window).Controls.Add(_view);
        }

        public void Detach()
        {
            _view.Parent.Controls.Remove(_view);
            _view.Dispose();
        }

        public IReportInformation GetInformation(string fileName) => ReportDefinition.Load(fileName);

        public void Register(string name, string dataProvider, string fileName, string configuration) =>
            DataSourceRegistry.Current.Register(name, dataProvider, fileName, configuration);

        public void Unregister(string name) => DataSourceRegistry.Current.Unregister(name);

        public void RegisterAlias(string alias, string name) => _aliases[alias] = name;

        /// <summary>
        /// Renders the loaded report and hands the rendering to the output, telling the host's
        /// status bar service, when one is registered, of the start, each page and the end.
        /// </summary>
        private void Execute(Action<ReportRendering> output)
        {
            _services.TryGetValue(typeof(IStatusBarService).FullName, out object registered);
            IStatusBarService status = registered as IStatusBarService;
            status?.OnBeforeExecution();
            ReportRendering rendering;
            try
            {
                rendering = Render();
                output(rendering);
            }
            catch (Exception e)
            {
                status?.OnExecutionComplete(e);
                throw;
            }
            for (int page = 1; page <= rendering.Pages.Count; page++)
            {
                status?.SetPageCount(page);
            }
            status?.SetCurrentPage(1);
            status?.OnExecutionComplete(null);
        }

        private ReportRendering Render()
        {
            string source = Convert.ToString(Attribute("DataSource"), CultureInfo.InvariantCulture);
            if (DataSourceRegistry.Current[_aliases.TryGetValue(source, out string name) ? name : source] == null)
            {
                throw new InvalidOperationException($"Data source [{source}] does not exist.");
            }
            IEnumerable<XElement> rows = _report.Rows.Where(row => Criteria.Cast<DictionaryEntry>().All(criterion => Matches(row, criterion)));
            return new ReportRendering(Convert.ToString(Attribute("Name"), CultureInfo.InvariantCulture), _report.Fields, rows);
        }

        private object Attribute(string name) => _attributes.TryGetValue(name, out object value) ? value : _report.GetAttribute(name);

        // A criterion holding an array matches any of its values.
        private static bool Matches(XElement row, DictionaryEntry criterion)
        {
            IEnumerable values = criterion.Value is IEnumerable list && !(criterion.Value is string) ? list : new[] { criterion.Value };
            return values.Cast<object>().Any(value => Convert.ToString(value, CultureInfo.InvariantCulture) == (string)row.Attribute((string)criterion.Key));
        }
    }
}
