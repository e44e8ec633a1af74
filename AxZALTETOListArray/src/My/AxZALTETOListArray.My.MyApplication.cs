/*
 * An empty subclass of the Visual Basic ApplicationBase, hidden from IntelliSense, whose
 * constructor adds nothing to the base's.
 */
namespace AxZALTETOListArray.My {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public MyApplication() {
        }
    }
}
