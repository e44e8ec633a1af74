// Stand-ins for the accounting reporting library (Sage.Accounting.Reporting): the reporting
// proxy makes reports, which take a layout file, key values and criteria and run. The report
// engine is not in this tree (a renderer is not rebuilt): running a report opens a plain window
// that says which report ran, with which keys and criteria.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sage.Accounting.Reporting
{
    public enum IKEYTYPEENUM
    {
        RecordID
    }

    public enum ICRITERIAENUM
    {
        EqualTo
    }

    public interface IReportingProxy
    {
        Form MainWindow { get; set; }

        IReport CreateReport();
    }

    public interface IReport
    {
        string FileName { get; set; }
        ICriteria Criteria { get; }
        IRepAppData RepAppData { get; }
        void Run();
    }

    public interface IReport2 : IReport
    {
        IKeyValues KeyValues { get; }
    }

    public interface IReport3 : IReport
    {
        bool AsyncRequested { get; set; }
    }

    public interface ICriteria
    {
        ICriterion Add();
    }

    public interface ICriterion
    {
        ICRITERIAENUM Type { get; set; }
    }

    public interface ICriterion2 : ICriterion
    {
        string Name { get; set; }
    }

    public interface IKeyValues
    {
        IKEYTYPEENUM KeyType { get; set; }
        void Add(ref object value);
    }

    public interface IKeyValues2 : IKeyValues
    {
        string Name { get; set; }
    }

    public interface IRepAppData
    {
        IKeyValues KeyValues { get; }
    }

    public class ReportingProxy : IReportingProxy
    {
        public Form MainWindow { get; set; }

        public IReport CreateReport() => new Report(this);
    }

    public class Report : IReport2, IReport3, ICriteria, IRepAppData
    {
        private readonly ReportingProxy _proxy;
        private readonly KeyValues _keyValues = new KeyValues();
        private readonly List<Criterion> _criteria = new List<Criterion>();

        internal Report(ReportingProxy proxy)
        {
            _proxy = proxy;
        }

        public string FileName { get; set; }
        public bool AsyncRequested { get; set; }
        public ICriteria Criteria => this;
        public IRepAppData RepAppData => this;
        public IKeyValues KeyValues => _keyValues;

        public ICriterion Add()
        {
            Criterion criterion = new Criterion();
            _criteria.Add(criterion);
            return criterion;
        }

        public void Run()
        {
            Form window = new Form { Text = "Report - " + FileName, Size = new Size(480, 260), StartPosition = FormStartPosition.CenterParent };
            window.Controls.Add(new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                Text = "Report run: " + FileName + (AsyncRequested ? " (in the background)" : string.Empty) + Environment.NewLine
                    + "Keys: " + _keyValues + Environment.NewLine
                    + "Criteria: " + string.Join(", ", _criteria.Select(c => c.Name + " " + c.Type))
            });
            window.Show(_proxy.MainWindow);
        }
    }

    public class Criterion : ICriterion2
    {
        public ICRITERIAENUM Type { get; set; }
        public string Name { get; set; }
    }

    public class KeyValues : IKeyValues2
    {
        private readonly List<object> _values = new List<object>();

        public IKEYTYPEENUM KeyType { get; set; }
        public string Name { get; set; }

        public void Add(ref object value) => _values.Add(value);

        public override string ToString() => Name + " " + KeyType + " " + string.Join(", ", _values);
    }

    // Stand-in for the check that no other program installed a conflicting report engine. No
    // report engine is installed here, so none conflicts.
    public static class ReportDesignerVersionCheck
    {
        public static bool IsValid => true;

        public static void ShowMessageBox(string text) =>
            MessageBox.Show(text, "Reporting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
}
