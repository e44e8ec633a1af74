// Stands in for the text box ActiveX control (JalrirelTextBox) behind AxBridaVan.AxJalrirelTextBox:
// its properties keep the values set, and a new Text raises Change.
using BridaVan;

namespace ActiveXControls
{
    public class TextBoxControl : TextControl<__JalrirelTextBox>, _JalrirelTextBox
    {
        public string PasswordChar { get; set; }
        public CaseType ConvertCase { get; set; }
        public CharacterType AcceptType { get; set; }

        protected override void RaiseChange()
        {
            Raise(events => events.Change());
        }
    }
}
