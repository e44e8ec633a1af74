using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Sage.Data;
using Sage.MMS.SAA.Client;
using Sage.Workspace.Core;
using Schema.V7_0;
using SyreFen;
using SyreFen.Actions;
using SyreFen.ExtensionMethods;
using SyreFen.HelperClasses;
using SyreFen.Layouts;
using SyreFen.TextEditor;
using Xunit;

namespace Tests.SyreFen
{
    /// <summary>
    /// The workspace designer's jobs through its own helpers, as its windows join them, on a site
    /// root (DESKTOP_ROOT, as the program finds it) holding the shipped Default layer. The site
    /// root is process-wide, so these run in the collection that runs alone.
    /// </summary>
    [Collection("Desktop")]
    public class WorkspaceStoreTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));

        public WorkspaceStoreTests()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IM Content", "Default");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(_root, "IM Content", "Default", file.Substring(shipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }

            Environment.SetEnvironmentVariable("DESKTOP_ROOT", _root);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DESKTOP_ROOT", null);
            Directory.Delete(_root, true);
        }

        [Fact]
        public void WorkspaceFromALayoutIsSavedOpenedAndDeleted()
        {
            // The designer's Open list: the store's workspaces, taken when its window loads.
            var openList = WorkspaceHelper.Repository.Workspaces.Values;

            // New from a shipped layout, its content panel given a content part, then Save: the
            // designer's checks of the name, caption and category, and the store.
            LayoutInfo layout = new LayoutProvider().LayoutsLibrary["01. One panel"];
            var workspace = new Workspace { Id = "Sales", Caption = "Sales", Category = "Sales Ledger", Layout = layout.Name };
            workspace.Panels = new[] { new Panel { Id = "ContentPanel1", Type = "Simple", Any = new SimplePanelConfig { View = "Customers" }.ConvertConfigToXmlElement() } };
            Assert.True(WorkspaceHelper.IsValidName(workspace.Id) && WorkspaceHelper.IsUniqueName(workspace.Id, true));
            Assert.True(Validator.ValidateCaption(workspace.Caption) && Validator.ValidateCategory(workspace.Category));
            WorkspaceHelper.Repository.UpdateWorkspace(workspace);
            WorkspaceHelper.Repository.Reload();

            // Saved again from the object the designer keeps, which the store has read anew since.
            workspace.Caption = "Sales orders";
            WorkspaceHelper.Repository.UpdateWorkspace(workspace);
            WorkspaceHelper.Repository.Reload();

            // Open: the list shows it with its caption, layout and panel's content part.
            var opened = openList.Single(w => w.Id == "Sales");
            Assert.Equal("Sales orders", opened.Caption);
            Assert.Equal("01. One panel", opened.Layout);
            Assert.Equal("Customers", opened.Panels[0].Any.ConvertToSimplePanelConfigObject().View);

            // Save As under a name in use is refused by the name check.
            Assert.False(WorkspaceHelper.IsUniqueName("Sales", true));

            // Delete.
            WorkspaceHelper.Repository.DeleteWorkspace("Sales");
            Assert.Empty(openList);
        }

        [Fact]
        public void ContentPartOnTheShippedQueryIsSavedChosenEditedCopiedAndDeleted()
        {
            // A panel designer already open takes the store's content parts.
            var contentParts = WorkspaceHelper.Repository.Views;

            // The content-part designer: a new details part on the shipped customer list, saved in
            // the store of its workspace manager, then the site's store reloaded.
            var manager = new WorkspaceManager(Paths.RootPath, ".json");
            Assert.True(QueryDefinitionFactory.TryCreateNew(out QueryDefinition query, QueryDefinitionFactory.AvailableQueries.Single(q => q.Value == "Customers").Key));
            var config = new DetailsContentPartConfig { DefinitionId = query.Id, Sorts = new Sort[0], Columns = query.ColumnDescriptors.Keys.Select(name => new Column { FieldName = name, IsVisible = true }).ToArray() };
            var view = new View { Id = "CustomerDetails", Caption = "Customer details", Type = "Details", Any = ContentPartConfigHelper.SerializeConfig(config, typeof(DetailsContentPartConfig)) };
            Assert.True(WorkspaceHelper.IsValidName(view.Id) && WorkspaceHelper.IsUniqueName(view.Id, false));
            manager.Repository.UpdateView(view);
            WorkspaceHelper.Repository.Reload();

            // The panel designer can choose it.
            Assert.Equal("Customer details", contentParts["CustomerDetails"].Caption);

            // The XML editor on the chosen part: a column removed and a sort added in their
            // editors, the text read back, and the part saved.
            string text = Text(SerialisationHelper.SerializeWorkspacePart(contentParts["CustomerDetails"]));
            var edited = SerialisationHelper.CreateViewFromInputText(text);
            var columns = new ColumnsEditor(edited);
            columns.RemoveColumnFromContentPart(new List<string> { "Balance" });
            Assert.Equal(new[] { "Balance" }, columns.UnusedColumnNames);
            Assert.True(columns.SaveChanges());
            edited.Any = columns.ConfigPartXMLDefinition;
            var sorts = new SortsEditor(edited);
            sorts.AddSortToContentPart(new List<string> { "Name" });
            Assert.True(sorts.SaveChanges());
            edited.Any = sorts.ConfigPartXMLDefinition;
            text = Text(SerialisationHelper.SerializeWorkspacePart(edited));
            Assert.True(SerialisationHelper.SaveView(new MemoryStream(Encoding.UTF8.GetBytes(text))));
            WorkspaceHelper.Repository.UpdateView(SerialisationHelper.SavedView);
            WorkspaceHelper.Repository.Reload();
            var saved = (DetailsContentPartConfig)ContentPartConfigHelper.ParseConfig(contentParts["CustomerDetails"].Any, typeof(DetailsContentPartConfig));
            Assert.Equal(new[] { "AccountNumber", "Name" }, saved.Columns.Select(c => c.FieldName));
            Assert.Equal("Name", saved.Sorts.Single().name);

            // Save As in the content-part designer: a name in use is refused; under a new one the
            // part it opened is written as the copy, and its Open list holds both once.
            Assert.False(WorkspaceHelper.IsUniqueName("CustomerDetails", false));
            var opened = manager.Repository.Views["CustomerDetails"];
            opened.Id = "CustomerDetails2";
            manager.Repository.UpdateView(opened);
            WorkspaceHelper.Repository.Reload();
            Assert.Equal(new[] { "CustomerDetails", "CustomerDetails2" }, manager.Repository.Views.Values.Select(v => v.Id).OrderBy(id => id));

            // Delete the copy.
            WorkspaceHelper.Repository.DeleteContentPart("CustomerDetails2");
            Assert.Equal(new[] { "CustomerDetails" }, contentParts.Keys);
        }

        [Fact]
        public void ActionsAreOfferedForAndGivenTheValuesOfTheirRequiredFields()
        {
            // An invoice action needing the account (or its other name) and the balance, and a
            // refresh needing no field.
            string actions = Path.Combine(_root, "IM Content", "Default", "Actions");
            Directory.CreateDirectory(actions);
            File.WriteAllText(Path.Combine(actions, "Actions.xml"),
                "<ActionLibrary><Actions>" +
                "<Action Name=\"CreateInvoice\" Caption=\"Create invoice\"><RequiredField Name=\"AccountNumber\"><AlternativeName Name=\"CustomerAccount\" /></RequiredField><RequiredField Name=\"Balance\" /></Action>" +
                "<Action Name=\"Refresh\" Caption=\"Refresh\" />" +
                "</Actions></ActionLibrary>");
            ActionsFactory.Repository = WorkspaceHelper.Repository;
            ActionsFactory.Initialise();

            // The content-part designer's action list for columns holding the account under both
            // names but no balance.
            var columns = new[] { "CustomerAccount", "AccountNumber", "Name" }.Select(name => new Column { FieldName = name });
            Assert.Equal(new[] { "Refresh" }, ActionsFactory.GetActionsForFields(columns).Select(a => a.Name));

            // A row holding the account under both names: the action gets the account and the
            // balance; the refresh gets no value.
            var row = new Dictionary<string, object> { { "AccountNumber", "ABS001" }, { "CustomerAccount", "ABS001" }, { "Name", "Abbey Supplies" }, { "Balance", 120.5m } };
            Assert.Equal(new object[] { "ABS001", 120.5m }, ActionsFactory.GetActionParameterValues(new Schema.V7_0.Action { Target = "CreateInvoice" }, row));
            Assert.Empty(ActionsFactory.GetActionParameterValues(new Schema.V7_0.Action { Target = "Refresh" }, row));
        }

        [Fact]
        public void NamesAndCategoriesWithADisallowedLastCharacterAreRefusedAtOnce()
        {
            // Typed in the name form: the check answers, rather than freezing the window.
            var name = Task.Run(() => Validator.ValidateValue("Outstanding customer balances by region."));
            var category = Task.Run(() => Validator.ValidateCategory("Sales Ledger {Outstanding}/Balances by region."));
            Assert.True(Task.WaitAll(new Task[] { name, category }, TimeSpan.FromSeconds(10)));
            Assert.False(name.Result || category.Result);
        }

        [Fact]
        public void XmlEditorInsertsOnAPartTheStoreDoesNotHold()
        {
            // The XML editor's Edit Columns and Edit Sorts on a part whose Id was changed in its
            // text: the store has no definition of it, so nothing is offered, but the part's own
            // columns and sorts are still edited.
            var config = new DetailsContentPartConfig { DefinitionId = "Customers", Sorts = new Sort[0], Columns = new[] { new Column { FieldName = "Name" }, new Column { FieldName = "Balance" } } };
            var view = new View { Id = "Renamed", Caption = "Renamed", Type = "Details", Any = ContentPartConfigHelper.SerializeConfig(config, typeof(DetailsContentPartConfig)) };
            var columns = new ColumnsEditor(view);
            columns.RemoveColumnFromContentPart(new List<string> { "Balance" });
            Assert.Equal(new[] { "Name" }, columns.UsedColumnNames);
            Assert.Empty(columns.UnusedColumnNames);
            var sorts = new SortsEditor(view);
            sorts.AddSortToContentPart(new List<string> { "Name" });
            Assert.Equal("Name", sorts.SortsOnContentPart.Single().Name);
            Assert.Empty(sorts.UnusedColumns);

            // On text that is well formed but no content part, the insert fails with the error the
            // editor reports, before any form opens.
            Assert.Throws<InvalidOperationException>(() => XmlDocumentElementCreator.AddNewDocumentElement("<Workspace Id=\"Sales\" />", NewDocumentElementTypeEnum.Column));
        }

        private static string Text(Stream stream)
        {
            return new StreamReader(stream).ReadToEnd();
        }
    }
}
