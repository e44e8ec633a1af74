using System;
using System.IO;
using System.Text;
using Sage.Workspace.Core;
using Schema.V7_0;
using SyreFen.ExtensionMethods;
using SyreFen.HelperClasses;
using SyreFen.TextEditor;
using Xunit;

namespace Tests.SyreFen
{
    /// <summary>
    /// The workspace store as the workspace designer's Save, Open, Delete and content-part Save
    /// call it, through the designer's own helpers, in a temporary site root.
    /// </summary>
    public class WorkspaceStoreTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N"));

        public WorkspaceStoreTests()
        {
            // A shipped (Default layer) workspace, view and layout.
            Write(@"IM Content/Default/Workspaces/Shipped.xml",
                "<DesktopLibrary><WorkspaceLibrary><Workspaces><Workspace Id=\"Shipped\" Caption=\"Shipped\" Layout=\"01. One panel\" /></Workspaces></WorkspaceLibrary></DesktopLibrary>");
            Write(@"IM Content/Default/Views/Shipped.xml",
                "<DesktopLibrary><ViewLibrary><Views><View Id=\"Customers\" Caption=\"Shipped customers\" Type=\"List\" /></Views></ViewLibrary></DesktopLibrary>");
            Write(@"IM Content/Default/Layouts/01. One panel.json", "{\"description\": \"One panel\", \"rows\": [[{\"id\": \"ContentPanel1\", \"colspan\": 12}]]}");
            WorkspaceHelper.Repository = new V7WorkspaceInfoRepository(_root);
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        [Fact]
        public void SaveOpenAndDeleteWorkspace()
        {
            var repository = WorkspaceHelper.Repository;
            Assert.Equal("One panel", repository.Layouts["01. One panel"].Description);

            // Save of a new workspace: name checks, write, reload.
            var workspace = new Workspace { Id = "Sales", Caption = "Sales", Category = "Sales Ledger", Layout = "01. One panel" };
            workspace.Panels = new[] { new Panel { Id = "ContentPanel1", Type = "Simple", Any = new SimplePanelConfig { View = "Customers" }.ConvertConfigToXmlElement() } };
            Assert.True(WorkspaceHelper.IsValidName(workspace.Id) && WorkspaceHelper.IsUniqueName(workspace.Id, true));
            repository.UpdateWorkspace(workspace);
            repository.Reload();
            Assert.True(File.Exists(Path.Combine(_root, "IM Content", "Modifications", "Workspaces", "Sales.xml")));
            Assert.False(WorkspaceHelper.IsUniqueName("Sales", true));
            Assert.False(WorkspaceHelper.IsValidName("Sales/2017"));

            // Saved again from the object the designer keeps, which the store has read anew since.
            workspace.Caption = "Sales orders";
            repository.UpdateWorkspace(workspace);
            repository.Reload();

            // Open: the workspace comes back with its caption and its panel configuration.
            var opened = repository.Workspaces["Sales"];
            Assert.Equal("Sales orders", opened.Caption);
            Assert.Equal("Customers", opened.Panels[0].Any.GetAttribute("View"));

            // Save As onto a name in use is refused.
            opened.Id = "Shipped";
            Assert.Throws<ArgumentException>(() => repository.UpdateWorkspace(opened));

            // Delete: only workspaces of the Modifications layer.
            repository.DeleteWorkspace("Sales");
            Assert.False(repository.Workspaces.ContainsKey("Sales"));
            var error = Assert.Throws<FileNotFoundException>(() => repository.DeleteWorkspace("Shipped"));
            Assert.StartsWith("No file found with the name", error.Message);
            Assert.True(repository.Workspaces.ContainsKey("Shipped"));
        }

        [Fact]
        public void SaveAndDeleteContentPart()
        {
            var repository = WorkspaceHelper.Repository;
            var view = repository.Views["Customers"];
            view.Any = new ListContentPartConfig { DefinitionId = "Customers", Columns = new[] { new Column { FieldName = "Name", IsVisible = true } } }.ConvertConfigToXmlElement();

            // The XML editor shows the part and reads back what the user edited.
            string xml = new StreamReader(SerialisationHelper.SerializeWorkspacePart(view)).ReadToEnd();
            Assert.True(SerialisationHelper.SaveView(new MemoryStream(Encoding.UTF8.GetBytes(xml.Replace("Shipped customers", "My customers")))));
            Assert.Throws<ErrorInXMLDocumentException>(() => SerialisationHelper.SaveView(new MemoryStream(Encoding.UTF8.GetBytes(xml.Replace("</View>", "")))));

            // Saving the edited part writes it over the shipped one, in the Modifications layer.
            repository.UpdateView(SerialisationHelper.SavedView);
            repository.Reload();
            Assert.Equal("My customers", repository.Views["Customers"].Caption);
            Assert.True(repository.ViewsInModifications.ContainsKey("Customers"));
            Assert.Equal("Customers", repository.Views["Customers"].Any.GetAttribute("DefinitionId"));

            // Deleting the modification brings back the shipped part.
            repository.DeleteContentPart("Customers");
            Assert.Equal("Shipped customers", repository.Views["Customers"].Caption);
            Assert.False(repository.ViewsInModifications.ContainsKey("Customers"));
        }

        private void Write(string path, string text)
        {
            string file = Path.Combine(_root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }
    }
}
