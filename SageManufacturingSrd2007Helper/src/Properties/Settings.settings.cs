/*
 * Keeps the preview window's size, location and window state in per-user settings through one
 * shared synchronized instance. The preview form reads these values when it loads and writes them
 * back, then saves, when it closes.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Sage.Manufacturing.Srd2007Helper.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// The synchronized wrapper lets every caller share one instance whose property reads and
        /// writes are thread-safe.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The default string converts to a Size of width 437 and height 367.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("437, 367")]
        public global::System.Drawing.Size RunReportSize
        {
            get
            {
                // The indexer returns an object, so the cast unboxes the stored Size.
                return ((global::System.Drawing.Size)(this["RunReportSize"]));
            }
            set
            {
                // Assigning only changes the in-memory value; nothing is persisted until Save is
                // called.
                this["RunReportSize"] = value;
            }
        }

        /// <summary>
        /// Unlike the other two settings, this one declares no default value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Point RunReportLocation
        {
            get
            {
                return ((global::System.Drawing.Point)(this["RunReportLocation"]));
            }
            set
            {
                this["RunReportLocation"] = value;
            }
        }

        /// <summary>
        /// The default "Normal" converts to FormWindowState.Normal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState RunReportState
        {
            get
            {
                return ((global::System.Windows.Forms.FormWindowState)(this["RunReportState"]));
            }
            set
            {
                this["RunReportState"] = value;
            }
        }
    }
}
