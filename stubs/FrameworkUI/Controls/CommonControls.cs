// Stand-ins for the framework's common panel, label, group box and combo box
// (Sage.Common.Controls), over the Windows Forms controls.
using System.Windows.Forms;

namespace Sage.Common.Controls
{
    public class Panel : System.Windows.Forms.Panel
    {
    }

    public class Label : System.Windows.Forms.Label
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipText;

        // When false the text is shown as given, with no theme formatting.
        public bool IgnoreTextFormatting { get; set; }

        public string ToolTip
        {
            get { return _toolTipText; }
            set { _toolTipText = value; _toolTip.SetToolTip(this, value); }
        }
    }

    public class GroupBox : System.Windows.Forms.GroupBox
    {
        public bool IgnoreTextFormatting { get; set; }
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipText;

        // Typing selects the first item that starts with the typed text.
        public bool QuickSearch
        {
            get { return AutoCompleteMode != AutoCompleteMode.None; }
            set
            {
                AutoCompleteSource = AutoCompleteSource.ListItems;
                AutoCompleteMode = value ? AutoCompleteMode.Append : AutoCompleteMode.None;
            }
        }

        public string ToolTip
        {
            get { return _toolTipText; }
            set { _toolTipText = value; _toolTip.SetToolTip(this, value); }
        }
    }

    // The button area at the foot of a framework form.
    public class ButtonPanel : System.Windows.Forms.Panel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }

    // The framework's menu renderer, drawn with the active theme's colours.
    public class MenuStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected)
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Sage.Common.UI.ThemeSupport.GetSageUIColour(Sage.Common.UI.SageUIColour.Neutral)))
                {
                    e.Graphics.FillRectangle(brush, new System.Drawing.Rectangle(System.Drawing.Point.Empty, e.Item.Size));
                }
            }
            else
            {
                base.OnRenderMenuItemBackground(e);
            }
        }
    }
}
