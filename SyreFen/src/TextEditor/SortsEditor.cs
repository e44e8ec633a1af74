/*
 * Edits the sort list of a view's content part. The constructor builds the part's config, takes
 * its Sorts array and the query's available column names, and fills two bindable lists.
 * SortsOnContentPart lists the sorts in order, with ItemIndex 0 for ascending and 1 for
 * descending. UnusedColumns lists available names not yet sorted on. Add, remove and move change
 * the working SortsArray and then rebuild both lists, while SetDirection changes a sort in place
 * without a rebuild. The config is not touched until SaveChanges writes the array back and
 * serializes it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Xml;
using Sage.Common.LinqExtensions;
using Sage.Data;
using Sage.Workspace.Core;

namespace SyreFen.TextEditor
{
    public class SortsEditor
    {
        Schema.V7_0.View _view;
        Schema.V7_0.Sort[] SortsArray;
        System.Collections.Specialized.StringCollection allQueryColumnNames = new System.Collections.Specialized.StringCollection();
        private ListContentPartConfig configPart;
        Type configPartType;
        public ObservableCollection<string> UnusedColumns { get; set; }
        public ObservableCollection<SortElementDisplay> SortsOnContentPart { get; set; }

        [System.CLSCompliant(false)]
        public SortsEditor(Schema.V7_0.View view)
        {
            _view = view;
            //get all Query Columns
            ConfigDefinitionCreator configCreator = new ConfigDefinitionCreator(view);
            configPart = configCreator.MakeConfigPart(out configPartType);
            IContentPartDefinition definition = ContentPartDefinitionFactoryHelper.DefinitionFactory.CreateNew(_view.Id, null);
            // With no definition the column names stay an empty collection, so UnusedColumns
            // starts empty.
            if (definition != null) allQueryColumnNames = definition.Definition.AvailableColumnNames;
            // The config part must be a SortableContentPartConfig, or this cast throws.
            SortsArray = ((Sage.Workspace.Core.SortableContentPartConfig)configPart).Sorts;
            SortsOnContentPart = new ObservableCollection<SortElementDisplay>();
            UnusedColumns = new ObservableCollection<string>();
            BuildUsedSortColumnsList();
            BuildUnusedColumnsList();
        }

        private void BuildUsedSortColumnsList()
        {
            SortsOnContentPart.Clear();
            foreach (Schema.V7_0.Sort sort in SortsArray)
            {
                SortsOnContentPart.Add(new SortElementDisplay { Name = sort.name, ItemIndex = sort.ascending ? 0 : 1 });
            }
        }

        private void BuildUnusedColumnsList()
        {
            List<string> columnList = new List<string>();
            List<string> availableColumns = allQueryColumnNames.Cast<string>().ToList();
            foreach (Schema.V7_0.Sort sort in SortsArray)
            {
                columnList.Add(sort.name);
            }

            // Except is a set difference that keeps the available columns' order, drops duplicates
            // and compares names case-sensitively.
            List<string> unusedColumns = availableColumns.Except(columnList).ToList();
            UnusedColumns.Clear();
            unusedColumns.ForEach(sortString => UnusedColumns.Add(sortString));
        }

        public void AddSortToContentPart(List<string> fieldNames)
        {
            foreach (string fieldName in fieldNames)
            {
                // New sorts are always ascending.
                Schema.V7_0.Sort ms = new Schema.V7_0.Sort();
                ms.name = fieldName;
                ms.ascending = true;
                int indexOfLastItem = SortsArray.Length + 1;
                ElementArrayAdder<Schema.V7_0.Sort>.AddToArray(ref SortsArray, indexOfLastItem, ms);
            }
            
            BuildUnusedColumnsList();
            BuildUsedSortColumnsList();
        }

        public void RemoveSortFromContentPart(List<string> fieldNames)
        {
             foreach (string fieldName in fieldNames)
             {
                 // -32768 marks "not found". Names with no sort are skipped, and only the first
                 // sort with a matching name is removed.
                 int fieldPosition = -32768;
                 for (int i = 0; i < SortsArray.Length; i++)
                 {
                     if (SortsArray[i].name == fieldName)
                     {
                         fieldPosition = i;
                         break;
                     }
                 }
                 if (fieldPosition != -32768)
                 {
                     Schema.V7_0.Sort[] newArray = ElementArrayAdder<Schema.V7_0.Sort>.RemoveFromArray(SortsArray, fieldPosition);
                     SortsArray = newArray;
                 }
             }
            BuildUnusedColumnsList();
            BuildUsedSortColumnsList();
        }

        public void MoveElement(SortElementDisplay element, bool moveUp)
        {
            var elementToMove = SortsArray.FirstOrDefault(s => s.name == element.Name);
            if (elementToMove != null)
            {
                int currentIndex = Array.IndexOf(SortsArray, elementToMove);
                // Nothing checks the bounds, so moving the first sort up or the last one down
                // makes the array indexer throw.
                int newIndex = moveUp ? currentIndex - 1 : currentIndex + 1;

                var temp = SortsArray[newIndex];
                SortsArray[newIndex] = elementToMove;
                SortsArray[currentIndex] = temp;
            }

            BuildUnusedColumnsList();
            BuildUsedSortColumnsList();
        }

        public void SetDirection(SortElementDisplay element, bool asc)
        {
            // The name must match an existing sort, or sortToMove is null and the next line
            // throws. No rebuild follows, so ItemIndex in the display list is left as it was.
            var sortToMove = SortsArray.Where(s => s.name == element.Name).FirstOrDefault();
            sortToMove.ascending = asc;
        }

        public XmlElement ConfigPartXMLDefinition { get; private set; }

        /// <summary>
        /// Returns false when serialization gives null, and then keeps any previous
        /// ConfigPartXMLDefinition.
        /// </summary>
        public bool SaveChanges()
        {
            bool success = false;
            //finally save all pages back to the configPart
            ((SortableContentPartConfig)(configPart)).Sorts = SortsArray;
                
                //then after all pages - save
                XmlElement configPartXMLDocument = ConfigHelper.SerializeConfig(configPart, configPartType);
                if (configPartXMLDocument != null)
                {
                    this.ConfigPartXMLDefinition = configPartXMLDocument;
                    success = true;
                }
            return success;
        }
    }
}
