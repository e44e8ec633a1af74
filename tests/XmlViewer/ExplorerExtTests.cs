/*
 * Tests for ExplorerExt, a control that shows XML as a page, read back through the Text of its
 * first child control. xUnit builds a fresh viewer for each test and disposes it afterwards. The
 * tests cover file streams, raw XML, XSL-transformed XML, clearing, and XML that does not parse.
 */
using System;
using System.IO;
using Sage.CP.GUI.Controls;
using Xunit;

namespace Tests
{
    public class ExplorerExtTests : IDisposable
    {
        /// <summary>
        /// Emits one li per book title inside a ul, with indent='no' so the output has no
        /// whitespace between tags and can match Html exactly.
        /// </summary>
        private const string Xsl = "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
            + "<xsl:output method='html' indent='no'/><xsl:template match='/'><ul><xsl:for-each select='books/book'>"
            + "<li><xsl:value-of select='@title'/></li></xsl:for-each></ul></xsl:template></xsl:stylesheet>";
        private const string Xml = "<books><book title='Ledger'/><book title='Payroll'/></books>";
        /// <summary>
        /// Expected result of applying Xsl to Xml: both titles, in document order.
        /// </summary>
        private const string Html = "<ul><li>Ledger</li><li>Payroll</li></ul>";

        private readonly ExplorerExt _viewer = new ExplorerExt();

        // The page the browser shows.
        private string Shown => _viewer.Controls[0].Text;

        public void Dispose() => _viewer.Dispose();

        [Fact]
        public void LoadTransformsXmlFileWithXslFile()
        {
            // A new GUID per run keeps repeated or parallel runs from sharing files.
            string folder = Path.Combine(Path.GetTempPath(), "xmlviewer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "books.xsl"), Xsl);
            File.WriteAllText(Path.Combine(folder, "books.xml"), Xml);

            // Load takes the stylesheet reader first, then the XML reader.
            using (StreamReader xsl = new StreamReader(Path.Combine(folder, "books.xsl")))
            using (StreamReader xml = new StreamReader(Path.Combine(folder, "books.xml")))
                _viewer.Load(xsl, xml);

            Assert.Equal(Html, Shown);
        }

        [Fact]
        public void LoadXmlShowsXmlTextAsItIs()
        {
            _viewer.LoadXml(Xml);

            // Without a stylesheet, the XML text is shown unchanged.
            Assert.Equal(Xml, Shown);
        }

        [Fact]
        public void LoadXmlWithXslShowsTransformedPage()
        {
            Assert.Equal(Html, ExplorerExt.TransformXml(Xsl, Xml));

            _viewer.LoadXml(Xsl, Xml);

            Assert.Equal(Html, Shown);
        }

        [Fact]
        public void ClearContentBlanksThePage()
        {
            _viewer.LoadXml(Xsl, Xml);

            _viewer.ClearContent();

            Assert.Equal(string.Empty, Shown);
        }

        [Fact]
        public void XmlThatDoesNotParseLeavesBlankPage()
        {
            _viewer.LoadXml(Xsl, Xml);

            // The book element is never closed; the failed load replaces the earlier page with a
            // blank one rather than keeping it.
            _viewer.LoadXml(Xsl, "<books><book title='Ledger'></books>");

            Assert.Equal(string.Empty, Shown);
            // The static TransformXml lets the parse error escape as XmlException, whereas LoadXml
            // swallows it and shows a blank page.
            Assert.Throws<System.Xml.XmlException>(() => ExplorerExt.TransformXml(Xsl, "<books>"));
        }
    }
}
