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
    /// The .NET events of __JalrirelTextBox. The tree holds no event provider for the text box and
    /// nothing subscribes through this interface (the wrapper takes the events through its own
    /// sink), so it declares none.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __JalrirelTextBox_Event {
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
