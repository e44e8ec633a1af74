/*
 * Looks up the workspace in the store and instantiates its named layout. Into each content panel
 * of the layout it puts a group box for the workspace panel whose Id equals the content panel's
 * Name. A Simple panel whose view is found in the store shows the view's caption and a read-only
 * grid of the definition's column headers. Other panels show their type, and unmatched content
 * panels show "(empty panel)". A missing workspace or layout replaces the whole window with a
 * message.
 */
namespace SyreFen
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Sage.Workspace.Core;
    using SyreFen.ExtensionMethods;
    using SyreFen.HelperClasses;
    using SyreFen.Layouts;
    using SyreFen.TextEditor;

    /// <summary>
    /// Shows a saved workspace as its layout lays it out: each panel with the caption and the
    /// visible columns of its content part.
    /// </summary>
    public class PreviewWorkspace : Window
    {
        public PreviewWorkspace(string workspaceId, string caption)
        {
            Title = "Preview - " + caption;
            Width = 900;
            Height = 600;

            Schema.V7_0.Workspace workspace;
            if (!WorkspaceHelper.Repository.Workspaces.TryGetValue(workspaceId, out workspace))
            {
                Content = new TextBlock { Text = "The workspace '" + workspaceId + "' has not been saved.", Margin = new Thickness(10) };
                return;
            }

            // InstantiateLayout gives null for a layout name it does not know.
            var layout = new LayoutProvider().InstantiateLayout(workspace.Layout);
            if (layout == null)
            {
                Content = new TextBlock { Text = "The layout '" + workspace.Layout + "' cannot be found.", Margin = new Thickness(10) };
                return;
            }

            foreach (Panel contentPanel in layout.ContentPanels)
            {
                // A workspace with no Panels array is treated as having none, so every content
                // panel is shown as empty.
                var panel = (workspace.Panels ?? new Schema.V7_0.Panel[0]).FirstOrDefault(p => p.Id == contentPanel.Name);
                contentPanel.Children.Add(CreatePanelPreview(panel));
            }

            Content = layout.LayoutElement;
        }

        private static UIElement CreatePanelPreview(Schema.V7_0.Panel panel)
        {
            var box = new GroupBox { Header = panel == null ? "(empty panel)" : panel.Id };
            // Only Simple panels that carry Any content are read as a simple panel config; other
            // panels fall back to showing "<Type> panel".
            var config = panel != null && panel.Type == "Simple" && panel.Any != null ? panel.Any.ConvertToSimplePanelConfigObject() : null;
            Schema.V7_0.View view;
            if (config == null || config.View == null || !WorkspaceHelper.Repository.Views.TryGetValue(config.View, out view))
            {
                box.Content = new TextBlock { Text = panel == null ? string.Empty : panel.Type + " panel" };
                return box;
            }

            box.Header = view.Caption;
            var grid = new DataGrid { IsReadOnly = true, AutoGenerateColumns = false };
            // No rows are ever added, so the grid shows only column headers; a null definition
            // leaves it with none.
            var definition = ContentPartDefinitionFactoryHelper.DefinitionFactory.CreateNew(view.Id);
            if (definition != null)
            {
                foreach (string column in definition.Definition.IncludedColumnNames)
                {
                    grid.Columns.Add(new DataGridTextColumn { Header = column });
                }
            }

            box.Content = grid;
            return box;
        }
    }
}
