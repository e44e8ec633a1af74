using SyreFen.HelperClasses;
using Sage.Workspace.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace SyreFen.Layouts
{
    /// <summary>
    /// This class handles the instantiation of the layouts picked by the user. 
    /// It will first take the layouts template and then create the layout grid 
    /// that will hold the panels 
    /// </summary>
    public class LayoutProvider
    {
        /// <summary>
        /// Grid names are tested with Contains, not equality, so any name that includes this text
        /// counts.
        /// </summary>
        private string CONTENT_PANEL = "ContentPanel";
        private string WRAPPER = "Wrapper";
        /// <summary>
        /// The root grid always gets this many equal columns, and template colspans are measured
        /// against this width.
        /// </summary>
        private const int NO_OF_COLUMNS = 12;

        /// <summary>
        /// This method is used create a grid depending on the layout template.
        /// After processing the json file it will flatten the object and create
        /// how many rows it will need and in which row the given panel should be
        /// placed
        /// </summary>
        /// <param name="layoutName"></param>
        /// <returns></returns>
        public Layout InstantiateLayout(string layoutName)
        {
            // Returns null when no template matches the cleaned name. Returns a layout with no
            // panels when the JSON cannot be read.
            Layout layout = null;
            // Keys are cleaned so that a numeric ordering prefix does not affect lookup. Two keys
            // that clean to the same name make ToDictionary throw.
            var layoutsLibrary = WorkspaceHelper.Repository.Layouts.ToDictionary(x => CleanTemplateName(x.Key), y => y.Value);

            if (layoutsLibrary != null && layoutsLibrary.ContainsKey(CleanTemplateName(layoutName)))
            {
                var layoutInfo = layoutsLibrary[CleanTemplateName(layoutName)];

                var layoutGrid = JsonSerializer.SerializeJson(layoutInfo.LayoutData);
                
                if (layoutGrid != null)
                {
                    layout = new Layout();
                    layout.Description = layoutInfo.Description;
                    layout.Name = CleanTemplateName(layoutInfo.Name);
                    layout.OriginalName = layoutInfo.Name;
                    layout.ContentPanels = new List<Panel>();

                    var flattenedPanelList = new List<FlattenedRow>();
                    // Top-level entries get an empty container name, and the grid builder uses
                    // this to tell them apart from nested ones.
                    flattenedPanelList = this.ConvertToFlattenedRows(layoutGrid.rows, flattenedPanelList, string.Empty);

                    Grid rootGrid = this.ConvertFlattenedRowsToGrid(flattenedPanelList);

                    layout.LayoutElement = rootGrid;

                    var contentPanelsArray = new List<Panel>();
                    //this finds the panels by name in the layout grid
                    foreach (var child in rootGrid.Children)
                    {
                        var childGrid = child as Grid;
                        // Only children and grandchildren of the root are searched. Wrapper grids
                        // are not panels themselves; only their children are collected.
                        if (childGrid != null && childGrid.Name.Contains(CONTENT_PANEL))
                        {
                            if (!childGrid.Name.Contains(WRAPPER))
                            {
                                contentPanelsArray.Add(childGrid);
                            }

                            foreach (var grandChildGrid in childGrid.Children)
                            {
                                var testGrandChild = grandChildGrid as Grid;
                                if (testGrandChild != null && testGrandChild.Name.Contains(CONTENT_PANEL))
                                {
                                    contentPanelsArray.Add(testGrandChild); 
                                }
                            }
                        }
                    }

                    // Panel order follows child order, which follows template order.
                    layout.ContentPanels = contentPanelsArray;
                }
                else
                {
                    layout = new Layout();
                    layout.Description = string.Format("There was an error loading {0}.", layoutInfo.Name);
                    layout.Name = string.Format("Could not load {0}", layoutInfo.Name);
                    this.CreateErrorLayout(layout);
                }
            }

            return layout;
        }
        
        private string CleanTemplateName(string name)
        {
            // Strips a leading number, the character after it and one whitespace: "01. Three
            // panels" becomes "Three panels".
            var pattern = @"^([0-9]+)(.)?(\s)?";
            var replacement = string.Empty;
            var cleanedName = Regex.Replace(name, pattern, replacement);
            return cleanedName.Trim();
        }

        #region layouts library

        /// <summary>
        /// This method is used to flatten a Row object, whether is is a container for panels,
        /// or a nested object making it easier for the panels to be placed on the final grid
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="flattenedRows"></param>
        /// <param name="containerPanel"></param>
        /// <returns></returns>
        private List<FlattenedRow> ConvertToFlattenedRows(Row[][] rows, List<FlattenedRow> flattenedRows, string containerPanel = "")
        {
            // RowId is the index in the outer array, so every entry in rows[i] gets i. Nested
            // arrays restart at 0 and are tagged with the parent's id.
            int counter = 0;
            if (rows != null)
            {
                foreach (var rowArray in rows)
                {
                    flattenedRows.AddRange(rowArray.Select(row1 => new FlattenedRow
                    {
                        PanelName = row1.id,
                        PanelSpan = row1.colspan, 
                        RowId = counter, 
                        ContainerPanel = containerPanel
                    }));// RowId is dictated by the top array, which indexed outer row array
                    
                    // Recursion runs after the whole row array is added, so siblings come before
                    // their nested entries in the list.
                    foreach (var row in rowArray)
                    {
                        //flatten nested rows to bring all rows into one list
                        ConvertToFlattenedRows(row.rows, flattenedRows, row.id);
                    }
                    
                    counter++;
                }
            }

            return flattenedRows;
        }

        /// <summary>
        /// This method will take the flattened layout and use it to create 
        /// the layout grid. The RowId in the flattened rows list determines 
        /// which row the panel will be added to, and the Column Span determines 
        /// what size the panel will be
        /// </summary>
        /// <param name="flattenedRows"></param>
        /// <returns></returns>
        private Grid ConvertFlattenedRowsToGrid(List<FlattenedRow> flattenedRows)
        {
            Grid root = new Grid();
            // Only top-level entries are placed in the root grid. Nested entries are placed inside
            // their wrapper grid in the second pass.
            var groups = flattenedRows.Where(x => x.ContainerPanel == "").GroupBy(x => x.RowId);

            //this creates the number of columns in the grid that was stated in the mockup
            for (int i = 1; i <= NO_OF_COLUMNS; i++)// addting columns
            {
                root.ColumnDefinitions.Add(new ColumnDefinition());
            }

            //this will create the number of rows specified in the mockup and assign
            //the column span of the panel based on the mockup as well
            foreach (var group in groups)
            {
                string groupKey = group.Key.ToString(CultureInfo.InvariantCulture);

                // One row definition per group, so RowIds 0 to n-1 line up with the rows when
                // Grid.Row is set from the key.
                root.RowDefinitions.Add(new RowDefinition()); //add a row for each group

                int counter = 0;
                int columnCounter = 0;
                foreach (var span in group)
                {
                    var childGrid = new Grid() { Name = span.PanelName };
                    childGrid.SetValue(Grid.RowProperty, int.Parse(groupKey));
                    // Panels go left to right by adding up spans: spans 4 and 8 give columns 0 and
                    // 4.
                    childGrid.SetValue(Grid.ColumnProperty, counter == 0 ? 0 : columnCounter);
                    childGrid.SetValue(Grid.ColumnSpanProperty, span.PanelSpan);
                    childGrid.SetValue(FrameworkElement.MarginProperty, new Thickness(left: 1,top: 1, right: 6, bottom: 6));
                    columnCounter += span.PanelSpan;
                    root.Children.Add(childGrid);
                    counter++;
                }
            }

            int row = 0;
            int wrapperColumnCounter = 0;
            foreach (var child in root.Children)
            {
                var childGrid = child as Grid;

                // Second pass: grids whose name contains Wrapper receive the nested entries that
                // name them as their container.
                if (childGrid != null && childGrid.Name.Contains(WRAPPER))
                {

                    var children = flattenedRows.Where(c => c.ContainerPanel == childGrid.Name).ToList();
                    row = 0;
                    wrapperColumnCounter = 0;
                    // If any nested entry is narrower than the full width, the entries are laid
                    // out side by side in columns. Otherwise they are stacked, one row per entry.
                    bool containsNestedRows = children.Any(x => x.PanelSpan < NO_OF_COLUMNS);
                    foreach (var nestedChild in children)
                    {
                        
                        if (containsNestedRows)
                        {
                            childGrid.RowDefinitions.Add(new RowDefinition());
                            if (nestedChild != null)
                            {
                                childGrid.ColumnDefinitions.Add(new ColumnDefinition());

                                var wrapperChildGrid = new Grid() { Name = nestedChild.PanelName };
                                wrapperChildGrid.SetValue(Grid.RowProperty, nestedChild.RowId);
                                wrapperChildGrid.SetValue(Grid.ColumnProperty, wrapperColumnCounter);
                                wrapperChildGrid.SetValue(Grid.RowSpanProperty, nestedChild.PanelSpan);
                                wrapperChildGrid.SetValue(FrameworkElement.MarginProperty, new Thickness(left: 1, top: 1, right: 6, bottom: 6));
                                childGrid.Children.Add(wrapperChildGrid);
                                wrapperColumnCounter++;
                            }
                        }
                        else
                        {
                            childGrid.RowDefinitions.Add(new RowDefinition());
                            if (nestedChild != null)
                            {

                                var nestedChildGrid = new Grid() { Name = nestedChild.PanelName };
                                nestedChildGrid.SetValue(Grid.RowProperty, row);
                                nestedChildGrid.SetValue(Grid.ColumnProperty, 0);
                                nestedChildGrid.SetValue(Grid.ColumnSpanProperty, nestedChild.PanelSpan);
                                nestedChildGrid.SetValue(FrameworkElement.MarginProperty, new Thickness(left: 1, top: 1, right: 6, bottom: 6));
                                childGrid.Children.Add(nestedChildGrid);
                                row++;
                            }

                        }
                    }
                }
            }

            return root;
        }

        private void CreateErrorLayout(Layout layout)
        {

        }

        #endregion

        #region Dynamic layout grid
            
        /// <summary>
        /// This helper property accesses the layouts library 
        /// using the WorkspaceHelper class
        /// </summary>
        public Dictionary<string, LayoutInfo> LayoutsLibrary
        {
            get
            {
                // Keys are returned as stored, without the cleaning used for lookup.
                return WorkspaceHelper.Repository.Layouts;
            }
        }

        /// <summary>
        /// This method is used when a dynamic grid needs 
        /// to be created from scratch. It will use the components 
        /// of the view to create a responsive scroll and will
        /// append rows depending on how many views already have been
        /// added to the layout
        /// </summary>
        /// <param name="numberOfViews"></param>
        /// <returns></returns>
        public Layout InstantiateDynamicLayout(int numberOfViews)
        {
            // Builds one row per view, with panels named ContentPanel1 to ContentPanelN.
            Layout layout = new Layout();
            
            Grid rootGrid = new Grid();
            rootGrid.Margin = new Thickness(0);

            ScrollViewer scrollViewer = new ScrollViewer();
            scrollViewer.CanContentScroll = true;

            Grid scrollViewerGrid = new Grid();

            // With more than one view, each gets 200 units of minimum height inside a scroll
            // viewer (3 views need 600). A single view is placed without scrolling.
            if (numberOfViews > 1)
            {
                scrollViewerGrid.MinHeight = (numberOfViews * 200);
                scrollViewer.Content = scrollViewerGrid;
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            }

            // Zero or a negative count adds no rows, which leaves an empty grid and no content
            // panels.
            for (int i = 1; i <= numberOfViews; i++)
            {
                scrollViewerGrid.RowDefinitions.Add(new RowDefinition());

                Grid gridPanel = new Grid();
                gridPanel.Name = CONTENT_PANEL + i.ToString();
                gridPanel.Margin = new Thickness(0);

                // The splitter shares its row with the panel and sits on its bottom edge.
                GridSplitter dynamicSplitter = new GridSplitter();
                dynamicSplitter.Height = 5;
                dynamicSplitter.HorizontalAlignment = HorizontalAlignment.Stretch;
                dynamicSplitter.VerticalAlignment = VerticalAlignment.Bottom;

                Grid.SetRow(dynamicSplitter, i-1);
                Grid.SetRow(gridPanel, i-1);

                scrollViewerGrid.Children.Add(gridPanel);
                scrollViewerGrid.Children.Add(dynamicSplitter);
                //This Children have to be added to a list
                //which will be ready when Views need to be Removed
                //otherwise views would be Removed by CONTENT_PANEL + i.ToString() identifier
                layout.ContentPanels.Add(gridPanel);
            }
            if (numberOfViews > 1)
            {
                
            rootGrid.Children.Add(scrollViewer);
            }
            else
            {
                rootGrid.Children.Add(scrollViewerGrid);
            }


            layout.LayoutElement = rootGrid;

            return layout;
        }

        #endregion
    }
}
