// Stand-in for the framework's column format styles (Sage.Styling, Sage.Desktop.Workspace.StyleManager):
// the format styles that content-part columns can take, read from XAML resource dictionaries of
// StyleDefinition entries (the designer's StyleManager passes the site's IM Content\Default and
// IM Content\Extensions Styles files):
//   <ResourceDictionary xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
//       xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml"
//       xmlns:s="clr-namespace:Sage.Styling;assembly=FrameworkWpf.Stubs">
//     <s:StyleDefinition x:Key="CVP_ShortDateFormat" SupportFilter="True" />
//   </ResourceDictionary>
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Markup;

namespace Sage.Styling
{
    public class StyleDefinition
    {
        public bool SupportFilter { get; set; }
    }

    public class StyleDefinitionProvider
    {
        public StyleDefinitionProvider(IEnumerable<string> xamlDefinitions)
        {
            foreach (var file in xamlDefinitions)
            {
                using (var stream = File.OpenRead(file))
                {
                    foreach (DictionaryEntry entry in (ResourceDictionary)XamlReader.Load(stream))
                    {
                        if (entry.Value is StyleDefinition definition)
                        {
                            Styles[entry.Key.ToString()] = definition;
                        }
                    }
                }
            }
        }

        /// <summary>The style a column takes when none is chosen.</summary>
        public string DEFAULT_STYLE
        {
            get { return Sage.Desktop.Workspace.StyleManager.Factory.DEFAULT_STYLE; }
        }

        public Dictionary<string, StyleDefinition> Styles { get; } = new Dictionary<string, StyleDefinition>();
    }
}

namespace Sage.Desktop.Workspace.StyleManager
{
    public static class Factory
    {
        public const string DEFAULT_STYLE = "CVP_DefaultFormat";
    }
}
