/*
 * Edits the set of columns configured on a view's content part. The constructor first parses the
 * view's XML config into a list or details config object. It then loads the query columns the
 * view's definition makes available, and builds the used and unused name lists. Adding and
 * removing columns change a private working array and rebuild both lists each time. SaveChanges
 * writes that array back onto the config object and serializes it into ConfigPartXMLDefinition.
 * Setting EditableColumn raises EditColumnChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sage.Common.LinqExtensions;
using Sage.Workspace.Core;
using Schema.V7_0;
using SyreFen.Styles;
using Sage.Data;
using System.Xml;

namespace SyreFen.TextEditor
{
    public class ColumnsEditor
    {
        private const string DEFAULT_FORMAT = "DefaultFormat";
        /// <summary>
        /// Starts as the Columns array of the parsed config. Add and remove change only this field,
        /// and configPart sees the result only when SaveChanges assigns it back.
        /// </summary>
        private Schema.V7_0.Column[] ColumnsArray;
        private Schema.V7_0.View _view;

        /// <summary>
        /// Declared as the list type but may hold a DetailsContentPartConfig. configPartType
        /// records the actual type, which is needed both for parsing and for serialization in
        /// SaveChanges.
        /// </summary>
        private ListContentPartConfig configPart;
        private Type configPartType;

        private List<QueryColumnDescriptor> allQueryColumns;
        private System.Collections.Specialized.StringCollection allQueryColumnNames;


        /// <summary>
        /// This field is the editable column on the form
        /// 
        /// </summary>
        private Schema.V7_0.Column currentEditableColumn;

        [CLSCompliant(false)]
        public ColumnsEditor(View view)
        {
            this._view = view;
            // These collections are created before InitialiseEditor because the build methods
            // clear and refill them.
            UnusedColumnNames = new ObservableCollection<string>();
            UnusedColumns = new ObservableCollection<QueryColumnDescriptor>();
            UsedColumnNames = new ObservableCollection<string>();
            this.InitialiseEditor();
        }

        void InitialiseEditor()
        {
            // Must come first because both build steps below read ColumnsArray.
            this.CreateConfigPart();
            IContentPartDefinition definition = ContentPartDefinitionFactoryHelper.DefinitionFactory.CreateNew(this._view.Id);
            if (definition != null)
            {
                // If no definition is found, the all-columns fields are left empty so the
                // unused-column build that follows finds no available columns.
                this.allQueryColumns = definition.Definition.AvailableColumns.ToList<QueryColumnDescriptor>();
                this.allQueryColumnNames = definition.Definition.AvailableColumnNames;
            }
            else
            {
                this.allQueryColumns = new List<QueryColumnDescriptor>();
                this.allQueryColumnNames = new System.Collections.Specialized.StringCollection();
            }
            // The used list is built before the unused list; both are derived from the same
            // ColumnsArray.
            this.BuildUsedColumnsList();
            this.BuildUnusedColumnLists();
        }

        void CreateConfigPart()
        {
            // The view type is trimmed and compared without regard to case. "List" and
            // "AttachmentList" parse as a list config, and any other type parses as details.
            if ((String.Compare("List", _view.Type.Trim(), StringComparison.InvariantCultureIgnoreCase) == 0) ||
                (String.Compare("AttachmentList", _view.Type.Trim(), StringComparison.InvariantCultureIgnoreCase) == 0))
            {// Default to a list
                configPart = new ListContentPartConfig();
                configPartType = typeof(ListContentPartConfig);
                // ParseConfig's result replaces the object created above. The cast requires
                // ParseConfig to return the requested type.
                configPart = (ListContentPartConfig)ConfigHelper.ParseConfig(_view.Any, configPartType);
            }
            else
            {
                configPart = new DetailsContentPartConfig();
                configPartType = typeof(DetailsContentPartConfig);
                configPart = (DetailsContentPartConfig)ConfigHelper.ParseConfig(_view.Any, configPartType);
            }
            this.ColumnsArray = configPart.Columns;
        }

        void BuildUnusedColumnLists()
        {
            List<string> usedColumns = new List<string>();
            // Empty when no definition was found, in which case no column is reported as unused.
            List<string> allColumns = this.allQueryColumnNames.Cast<string>().ToList();
            
            foreach (Schema.V7_0.Column column in ColumnsArray)
            {
                usedColumns.Add(column.FieldName);
            }
            // The result is distinct available names, in definition order, minus every name a
            // configured column uses. For example, available [Id, Name, Date] with configured
            // [Name] gives [Id, Date].
            var unusedColumns = allColumns.Except(usedColumns).ToList();
            this.UnusedColumnNames.Clear();
            this.UnusedColumns.Clear();
            unusedColumns.ForEach(delegate(string colString)
            {
                this.UnusedColumnNames.Add(colString);
                // Descriptors are matched by Name. A name with no matching descriptor still goes
                // into UnusedColumnNames but not into UnusedColumns, so the two lists can differ
                // in length.
                QueryColumnDescriptor column = this.AllQueryColumns.FirstOrDefault<QueryColumnDescriptor>(cd => cd.Name == colString);
                
                
                if (column != null)
                {
                    this.UnusedColumns.Add(column);  
                }
            });
        }

        void BuildUsedColumnsList()
        {
            // Rebuilt from scratch, and duplicate field names in ColumnsArray are kept.
            this.UsedColumnNames.Clear();
            foreach (Schema.V7_0.Column column in ColumnsArray)
            {
                this.UsedColumnNames.Add(column.FieldName);
            }
        }

        /// <summary>
        /// This method sets the column selected in the editor
        /// E.g., this will populate the properties form in the editor
        /// </summary>
        /// <param name="fieldName"></param>
        public void SetCurrentEditableColumn(string fieldName)
        {
            // First throws InvalidOperationException when no configured column has that field
            // name. Assigning through the property raises EditColumnChanged.
            this.EditableColumn = this.ColumnsArray.First<Column>(c => c.FieldName == fieldName);
        }

        /// <summary>
        /// Add Column(s) to the content part
        /// </summary>
        /// <param name="fieldNames"></param>
        public void AddColumnToContentPart(List<string> fieldNames)
        {
            foreach (string fieldName in fieldNames)
            {
               // Only names that are currently in UnusedColumns are added, and others are skipped.
               // UnusedColumns is rebuilt only after the loop, so a name that appears twice in
               // fieldNames is added twice.
               QueryColumnDescriptor column = this.UnusedColumns.FirstOrDefault(uc => uc.Name == fieldName);
                if (column != null)
                {
                    Column newColumn = new Column();
                    newColumn.FieldName = fieldName;
                    // FieldType is the descriptor's ColumnType enum name. The display name starts
                    // equal to the field name, with the default style and the first filter
                    // operator.
                    newColumn.FieldType = column.ColumnType.ToString();
                    newColumn.DisplayName = newColumn.FieldName;
                    newColumn.DefaultStyle = Styles.StyleManager.Factory.DEFAULT_STYLE;
                    newColumn.FilterOperator = FilterOperator.Item0;
                    // The index passed is one past the current length.
                    int idx = this.ColumnsArray.Length + 1;
                    ElementArrayAdder<Schema.V7_0.Column>.AddToArray(ref this.ColumnsArray, idx, newColumn);
                }
            }
            // Rebuilding both lists moves the added names out of the unused lists.
            this.BuildUsedColumnsList();
            this.BuildUnusedColumnLists();
        }

        /// <summary>
        /// Remove column from the content part
        /// </summary>
        /// <param name="fieldNames"></param>
        public void RemoveColumnFromContentPart(List<string> fieldNames)
        {
            foreach (string fieldName in fieldNames)
            {
                // Int16.MinValue marks "not found"; every real index is at least zero, so the two
                // cannot collide. Only the first column with a matching field name is removed for
                // each name, and unknown names are ignored.
                int position = Int16.MinValue;
                for (int i = 0; i < ColumnsArray.Length; i++)
                {
                    if (ColumnsArray[i].FieldName == fieldName)
                    {
                        position = i;
                        break;
                    }
                }
                if (position != Int16.MinValue)
                {
                   Schema.V7_0.Column[] smaller = ElementArrayAdder<Schema.V7_0.Column>.RemoveFromArray(ColumnsArray, position);
                    ColumnsArray = smaller;
                }
            }
             this.BuildUsedColumnsList();
            this.BuildUnusedColumnLists();
            
        }

        /// <summary>
        /// Save all changes made to Columns on the Content Part
        /// </summary>
        public bool SaveChanges()
        {
            bool result = false;

            // The working array goes back onto the config before serialization, so the XML
            // reflects every add and remove.
            configPart.Columns = this.ColumnsArray;
            System.Xml.XmlElement xmlele = ConfigHelper.SerializeConfig(configPart, configPartType);
            // When serialization yields null, the method returns false and leaves
            // ConfigPartXMLDefinition as it was.
            if (xmlele != null)
            {
                this.ConfigPartXMLDefinition = xmlele;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Return the queryColumns available to this component
        /// </summary>
        [CLSCompliant(false)]
        public List<QueryColumnDescriptor> AllQueryColumns
        {
            get
            {
                return this.allQueryColumns;
            }
        }

        /// <summary>
        /// Return the names of the columns not used on this component
        /// </summary>
        public ObservableCollection<string> UnusedColumnNames { get; set; }

        /// <summary>
        /// Return the collection of queryColumns that are not used on this part
        /// </summary>
        [CLSCompliant(false)]
        public ObservableCollection<QueryColumnDescriptor> UnusedColumns { get; set; }

        /// <summary>
        /// Return the Selected Columns on this component
        /// </summary>
        public ObservableCollection<string> UsedColumnNames { get; set; }

        /// <summary>
        /// Set only by a successful SaveChanges, and null before one.
        /// </summary>
        public XmlElement ConfigPartXMLDefinition { get; private set; }



        /// <summary>
        /// Gets or sets the editable column. This is the column that is selected in the editor.
        /// </summary>
        [CLSCompliant(false)]
        public Schema.V7_0.Column EditableColumn
        {
            get
            {
                return currentEditableColumn;
            }
            set
            {
                // The event fires on every assignment, including null or the same column again.
                currentEditableColumn = value;
                if (this.EditColumnChanged != null)
                {
                    this.EditColumnChanged(this, new EventArgs());
                }
            }
        }

        public event EditablColumnChanged EditColumnChanged;
    }
}
