namespace BridaVan {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the text box: its default interface and its events, with the Guid of
    /// _JalrirelTextBox.
    /// </summary>
    [ComImport(), Guid("7FEC5BC5-24D6-47E0-8BCF-86D85707A757"), CoClass(typeof(JalrirelTextBoxClass))]
    public interface JalrirelTextBox : _JalrirelTextBox, __JalrirelTextBox_Event {
    }

    /// <summary>
    /// The .NET events of __JalrirelTextBox. The tree holds no event provider for the text box, so
    /// no ComEventInterface names one; the wrapper takes the events through its own sink.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __JalrirelTextBox_Event {
        event __JalrirelTextBox_ChangeEventHandler Change;
        event __JalrirelTextBox_ClickEventHandler Click;
        event __JalrirelTextBox_DblClickEventHandler DblClick;
        event __JalrirelTextBox_KeyDownEventHandler KeyDown;
        event __JalrirelTextBox_KeyPressEventHandler KeyPress;
        event __JalrirelTextBox_KeyUpEventHandler KeyUp;
        event __JalrirelTextBox_MouseDownEventHandler MouseDown;
        event __JalrirelTextBox_MouseMoveEventHandler MouseMove;
        event __JalrirelTextBox_MouseUpEventHandler MouseUp;
        event __JalrirelTextBox_OLECompleteDragEventHandler OLECompleteDrag;
        event __JalrirelTextBox_OLEDragDropEventHandler OLEDragDrop;
        event __JalrirelTextBox_OLEDragOverEventHandler OLEDragOver;
        event __JalrirelTextBox_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event __JalrirelTextBox_OLESetDataEventHandler OLESetData;
        event __JalrirelTextBox_OLEStartDragEventHandler OLEStartDrag;
    }

    /// <summary>
    /// Case conversion of the text box (ConvertCase). No file names its members; the value
    /// crosses COM as an integer.
    /// </summary>
    public enum CaseType {
    }

    /// <summary>
    /// Characters the text box accepts (AcceptType). No file names its members; the value
    /// crosses COM as an integer.
    /// </summary>
    public enum CharacterType {
    }
}
