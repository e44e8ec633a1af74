// Stands in for the calculator ActiveX control (ZALTETOCalc) behind AxValnoZa.AxZALTETOCalc: its
// properties keep the values set, and a new value raises Change.
using ValnoZa;

namespace ActiveXControls
{
    public class CalcControl : OcxControl<_DSGOCalcEvents>, _DSGOCalc
    {
        private object value;

        public short MaxLength { get; set; }
        public short DecimalPlaces { get; set; }
        public bool Locked { get; set; }
        public bool ButtonVisible { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public Appearance Appearance { get; set; }
        public short BorderStyle { get; set; }
        public bool Dirty { get; set; }
        public bool Enabled { get; set; }
        public stdole.StdFont Font { get; set; }
        public uint BackColor { get; set; }
        public uint ForeColor { get; set; }
        public int hWnd { get; set; }
        public bool NoF4 { get; set; }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Raise(events => events.Change());
            }
        }

        /// <summary>The default member, the same value as Value.</summary>
        public object _Value
        {
            get { return Value; }
            set { Value = value; }
        }

        /// <summary>
        /// SetFocus, ShowPopup and AboutBox throw NotSupportedException in this stub, unlike the
        /// real ActiveX control, which acts on its own window.
        /// </summary>
        public void SetFocus()
        {
            throw NoWindow("SetFocus");
        }

        public void ShowPopup()
        {
            throw NoWindow("ShowPopup");
        }

        public void AboutBox()
        {
            throw NoWindow("AboutBox");
        }
    }
}
