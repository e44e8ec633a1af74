// Stand-in for the reporting engine's renderer: lays a report's title, field headings and rows
// out as text pages, and writes them as plain text (preview), HTML or PDF (export and print).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Sage.Reporting.Engine.Integration
{
    internal class ReportRendering
    {
        private const int RowsPerPage = 50;

        private readonly string _title;
        private readonly string[] _fields;
        private readonly List<string[]> _rows;

        public ReportRendering(string title, string[] fields, IEnumerable<XElement> rows)
        {
            _title = title;
            _fields = fields;
            _rows = rows.Select(row => fields.Select(field => (string)row.Attribute(field) ?? "").ToArray()).ToList();
            int[] widths = fields.Select((field, column) => _rows.Select(row => row[column].Length).Concat(new[] { field.Length }).Max()).ToArray();
            string Line(string[] cells) => string.Join("  ", cells.Select((cell, column) => cell.PadRight(widths[column]))).TrimEnd();
            string[] heading = { title, "", Line(fields), new string('-', Math.Max(0, widths.Sum() + 2 * (widths.Length - 1))) };
            Pages = Enumerable.Range(0, Math.Max(1, (_rows.Count + RowsPerPage - 1) / RowsPerPage))
                .Select(page => heading.Concat(_rows.Skip(page * RowsPerPage).Take(RowsPerPage).Select(Line)).ToArray())
                .ToList();
        }

        /// <summary>
        /// The lines of each page: the title, the field headings and up to RowsPerPage rows.
        /// </summary>
        public List<string[]> Pages { get; }

        public string ToText() => string.Join(Environment.NewLine, Pages.SelectMany(page => page.Concat(new[] { "" })));

        public string ToHtml()
        {
            StringBuilder html = new StringBuilder();
            html.Append($"<html><head><title>{WebUtility.HtmlEncode(_title)}</title></head><body><h1>{WebUtility.HtmlEncode(_title)}</h1><table border=\"1\">");
            foreach (string[] cells in new[] { _fields }.Concat(_rows))
            {
                string tag = cells == _fields ? "th" : "td";
                html.Append("<tr>").Append(string.Concat(cells.Select(cell => $"<{tag}>{WebUtility.HtmlEncode(cell)}</{tag}>"))).Append("</tr>");
            }
            return html.Append("</table></body></html>").ToString();
        }

        /// <summary>
        /// A PDF file of A4 pages, each page's lines set in Courier.
        /// </summary>
        public byte[] ToPdf()
        {
            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                $"<< /Type /Pages /Kids [{string.Join(" ", Pages.Select((page, index) => $"{4 + 2 * index} 0 R"))}] /Count {Pages.Count} >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>",
            };
            foreach (string[] page in Pages)
            {
                string content = "BT /F1 9 Tf 11 TL 40 810 Td " + string.Concat(page.Select(line => $"({line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")}) ' ")) + "ET";
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {objects.Count + 2} 0 R >>");
                objects.Add($"<< /Length {content.Length} >>\nstream\n{content}\nendstream");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int index = 0; index < objects.Count; index++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{index + 1} 0 obj\n{objects[index]}\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            offsets.ForEach(offset => pdf.Append($"{offset:D10} 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            // One byte per character (Latin-1), so the lengths and offsets above are byte counts.
            return Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }
    }
}
