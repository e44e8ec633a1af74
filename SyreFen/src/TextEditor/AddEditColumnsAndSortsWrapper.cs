/*
 * Holds one column that is being added or edited, together with its view and the columns the view
 * already has. The constructor looks up the content-part definition by the view's Id, using a
 * factory it creates on first use. It then works out which of the definition's available column
 * names none of the existing columns use. Column returns the column passed in unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Schema.V7_0;
using SyreFen.HelperClasses;
using Sage.Workspace.Core;
using SyreFen.Styles;

namespace SyreFen.TextEditor {
    public class AddEditColumnsAndSortsWrapper {

        private Column _column;
        private Column[] _existingColumns;
        private View _view;
        /// <summary>
        /// Copied from view.Id in the constructor, and used as the key when the definition is
        /// requested from the factory.
        /// </summary>
        private string _contentPartID;
        private ContentPartDefinitionFactory _definitionFactory;

        private bool IsNew {
            get;
            set;
        }

        private bool IsDirty {
            get;
            set;
        }


        [CLSCompliant(false)]
        public AddEditColumnsAndSortsWrapper(Column newcolumn, View view, Column[] existingColumns) {
            this._view = view;
            this._column = newcolumn;
            this._existingColumns = existingColumns;
            this._contentPartID = view.Id;
            // Runs last because it reads _contentPartID and _existingColumns, which are set on the
            // lines above.
            this.InitialiseValues();
        }

        /// <summary>
        ///     <para>This method builds the list of unused columns
        ///     that are not currently present on the content part
        ///     </para>
        /// </summary>
        private void InitialiseValues() {
            // The first read of Factory builds the factory. A null definition means no
            // unused-column list is computed.
            IContentPartDefinition definition = this.Factory.CreateNew(_contentPartID);
            if (definition != null) {
                System.Collections.Specialized.StringCollection allColumns = definition.Definition.AvailableColumnNames;
                System.Collections.Specialized.StringCollection includedColumns = definition.Definition.IncludedColumnNames;
                this.BuildUnusedColumnsCollection(allColumns.Cast<string>().ToList(), _existingColumns);
            }
        }

        /// <summary>
        ///  Build a list of unused, available columns not currently present on the content part
        /// </summary>
        /// <param name="allColumns"></param>
        /// <param name="existingColumns"></param>
        /// <returns></returns>
        private List<string> BuildUnusedColumnsCollection(List<string> allColumns, Column[] existingColumns) {
            // Each field name is collected only once, so two existing columns bound to the same
            // field count as one used name.
            List<string> usedColumns = new List<string>();
            foreach (Column column in existingColumns) {
                if (!usedColumns.Contains(column.FieldName)) {
                    usedColumns.Add(column.FieldName);
                }
            }

            // Except returns a set difference that keeps the order of allColumns and also drops
            // its duplicates. For example, allColumns [A, B, C, B] with existing field names [B]
            // gives [A, C].
            return allColumns.Except(usedColumns).ToList();

        }



        #region Public Properties

        /// <summary>
        /// Return the column being added or edited
        /// </summary>
        [CLSCompliant(false)]
        public Column Column {
            get {
                return _column;
            }
        }

        #endregion

        /// <summary>
        /// The factory is built from the client root path and the workspace repository on first
        /// access, then reused for the life of this wrapper.
        /// </summary>
        private ContentPartDefinitionFactory Factory {
            get {
                if (this._definitionFactory == null) {
                    this._definitionFactory = new ContentPartDefinitionFactory(Sage.MMS.SAA.Client.Paths.RootPath, WorkspaceHelper.Repository);
                }
                return this._definitionFactory;
            }
        }

    }
}
