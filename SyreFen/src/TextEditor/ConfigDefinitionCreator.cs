/*
 * Creates the config object for a view by parsing the view's XML content. When the trimmed view
 * type equals "List", ignoring case, it parses a list config; every other type parses as details.
 * The chosen type is reported through configPartType. Unlike ColumnsEditor, "AttachmentList"
 * parses as details here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Schema.V7_0;
using Sage.Workspace.Core;
using Sage.Data;

namespace SyreFen.TextEditor
{
    public class ConfigDefinitionCreator
    {
        private View _view;
        
        [CLSCompliant(false)]
        public ConfigDefinitionCreator(View view)
        {
            this._view = view;
        }

        public ListContentPartConfig MakeConfigPart(out Type configPartType)
        {
            ListContentPartConfig part = null;

            if (String.Compare("List", _view.Type.Trim(), StringComparison.InvariantCultureIgnoreCase) == 0)
            {// Default to a list
                part = new ListContentPartConfig();
                configPartType = typeof(ListContentPartConfig);
                part = (ListContentPartConfig)ConfigHelper.ParseConfig(_view.Any, configPartType);
            }
            else
            {
                part = new DetailsContentPartConfig();
                configPartType = typeof(DetailsContentPartConfig);
                part = (DetailsContentPartConfig)ConfigHelper.ParseConfig(_view.Any, configPartType);
            }
            return part;
        }
    }
}
