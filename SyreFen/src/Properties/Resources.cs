namespace SyreFen.Properties
{
    /// <summary>
    /// The program's fixed strings: the folders of the workspace store and the highlighting
    /// sections of the XML editor whose colours a user can set (see Settings).
    /// </summary>
    internal static class Resources
    {
        internal static string IMRootFolderName
        {
            get { return "IM Content"; }
        }

        internal static string DefaultFolderName
        {
            get { return "Default"; }
        }

        internal static string ExtensionsFolderName
        {
            get { return "Extensions"; }
        }

        internal static string StylesFolderName
        {
            get { return "Styles"; }
        }

        internal static string SyntaxHighlightSections
        {
            get { return "Comment|XmlTag|AttributeName|AttributeValue|XmlTag_View|XmlTag_Columns"; }
        }
    }
}
