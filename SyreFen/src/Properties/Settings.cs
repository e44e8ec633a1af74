/*
 * Exposes one user-scoped colour for each XML editor highlighting section, all reached through a
 * single synchronized Default instance. Each property name is "user_" plus a section name, which
 * gives six properties for the six sections listed in Resources.SyntaxHighlightSections.
 */
namespace SyreFen.Properties
{
    using System.Configuration;
    using System.Drawing;

    /// <summary>
    /// The user's settings: the colour of each highlighting section of the XML editor, named
    /// "user_" and the section (see Resources.SyntaxHighlightSections).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings _default = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return _default; }
        }

        /// <summary>
        /// The default strings are converted to Color values by the settings base, here as named
        /// colours such as "Green".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Green")]
        public Color user_Comment
        {
            get { return (Color)this["user_Comment"]; }
            // Setting a value changes it in memory only. It is persisted once
            // ApplicationSettingsBase.Save is called.
            set { this["user_Comment"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("DarkMagenta")]
        public Color user_XmlTag
        {
            get { return (Color)this["user_XmlTag"]; }
            set { this["user_XmlTag"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Red")]
        public Color user_AttributeName
        {
            get { return (Color)this["user_AttributeName"]; }
            set { this["user_AttributeName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Blue")]
        public Color user_AttributeValue
        {
            get { return (Color)this["user_AttributeValue"]; }
            set { this["user_AttributeValue"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("LightYellow")]
        public Color user_XmlTag_View
        {
            get { return (Color)this["user_XmlTag_View"]; }
            set { this["user_XmlTag_View"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Honeydew")]
        public Color user_XmlTag_Columns
        {
            get { return (Color)this["user_XmlTag_Columns"]; }
            set { this["user_XmlTag_Columns"] = value; }
        }
    }
}
