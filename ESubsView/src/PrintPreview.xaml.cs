/*
 * Hosts a paginated document in the window's Viewer control; the Document property reads and
 * writes the viewer's document directly.
 */
using System.Windows;
using System.Windows.Documents;

namespace ESubs.View
{
    public partial class PrintPreview : Window
    {
        public PrintPreview()
        {
            InitializeComponent();
        }

        public IDocumentPaginatorSource Document
        {
            get { return this.Viewer.Document; }
            set { this.Viewer.Document = value; }
        }
    }
}
