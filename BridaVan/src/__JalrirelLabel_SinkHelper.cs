using System;
using System.Runtime.InteropServices;
using VBA;

namespace BridaVan{
    /// <summary>
    /// Hidden from the type library so COM browsers do not list this sink; ClassInterfaceType.None
    /// exposes only the event interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __JalrirelLabel_SinkHelper : BridaVan.__JalrirelLabel
    {
        // Internal storage for delegates and event cookie
        public BridaVan.__JalrirelLabel_ClickEventHandler m_ClickDelegate;
        /// <summary>
        /// Each field holds at most one host handler, or null when none is attached; the matching
        /// method below checks it before calling.
        /// </summary>
        public BridaVan.__JalrirelLabel_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public BridaVan.__JalrirelLabel_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public BridaVan.__JalrirelLabel_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public BridaVan.__JalrirelLabel_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public BridaVan.__JalrirelLabel_OLESetDataEventHandler m_OLESetDataDelegate;
        public BridaVan.__JalrirelLabel_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public BridaVan.__JalrirelLabel_ChangeEventHandler m_ChangeDelegate;
        public BridaVan.__JalrirelLabel_DblClickEventHandler m_DblClickDelegate;
        public BridaVan.__JalrirelLabel_MouseDownEventHandler m_MouseDownDelegate;
        public BridaVan.__JalrirelLabel_MouseMoveEventHandler m_MouseMoveDelegate;
        public BridaVan.__JalrirelLabel_MouseUpEventHandler m_MouseUpDelegate;
        public BridaVan.__JalrirelLabel_BeforeLinkEventHandler m_BeforeLinkDelegate;
        /// <summary>
        /// Connection-point cookie; zero means not advised, and the same value is needed later to
        /// unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// This method is called by the Invoke method each time the Click event is fired
        /// </summary>
        public void Click()
        {
            // Without an attached handler the event is dropped silently rather than raising an
            // error back into the control.
            if (m_ClickDelegate != null)
                m_ClickDelegate();
        }

        /// <summary>
        /// This method is called by the Invoke method each time the OLECompleteDrag event is fired
        /// </summary>
        public void OLECompleteDrag(ref System.Int32 Effect)
        {
            if (m_OLECompleteDragDelegate != null)
                m_OLECompleteDragDelegate(ref Effect);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the OLEDragDrop event is fired
        /// </summary>
        public void OLEDragDrop(ref VBRUN.DataObject Data, ref System.Int32 Effect, ref System.Int16 Button, ref System.Int16 Shift, ref System.Single X, ref System.Single Y)
        {
            // Arguments pass by reference so a handler can change them, for example narrowing
            // Effect, and the control reads the changed values back after the call.
            if (m_OLEDragDropDelegate != null)
                m_OLEDragDropDelegate(ref Data, ref Effect, ref Button, ref Shift, ref X, ref Y);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the OLEDragOver event is fired
        /// </summary>
        public void OLEDragOver(ref VBRUN.DataObject Data, ref System.Int32 Effect, ref System.Int16 Button, ref System.Int16 Shift, ref System.Single X, ref System.Single Y, ref System.Int16 State)
        {
            // Called repeatedly while a drag moves over the label; keep the handler cheap, as it
            // runs on every move.
            if (m_OLEDragOverDelegate != null)
                m_OLEDragOverDelegate(ref Data, ref Effect, ref Button, ref Shift, ref X, ref Y, ref State);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the OLEGiveFeedback event is fired
        /// </summary>
        public void OLEGiveFeedback(ref System.Int32 Effect, ref System.Boolean fDefaultCursors)
        {
            // fDefaultCursors is passed back to the control, so a handler that draws its own
            // cursor can change it here.
            if (m_OLEGiveFeedbackDelegate != null)
                m_OLEGiveFeedbackDelegate(ref Effect, ref fDefaultCursors);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the OLESetData event is fired
        /// </summary>
        public void OLESetData(ref VBRUN.DataObject Data, ref System.Int16 DataFormat)
        {
            if (m_OLESetDataDelegate != null)
                m_OLESetDataDelegate(ref Data, ref DataFormat);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the OLEStartDrag event is fired
        /// </summary>
        public void OLEStartDrag(ref VBRUN.DataObject Data, ref System.Int32 AllowedEffects)
        {
            // AllowedEffects set by the handler here limits which drop effects the drag may later
            // report.
            if (m_OLEStartDragDelegate != null)
                m_OLEStartDragDelegate(ref Data, ref AllowedEffects);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the Change event is fired
        /// </summary>
        public void Change()
        {
            if (m_ChangeDelegate != null)
                m_ChangeDelegate();
        }

        /// <summary>
        /// This method is called by the Invoke method each time the DblClick event is fired
        /// </summary>
        public void DblClick()
        {
            if (m_DblClickDelegate != null)
                m_DblClickDelegate();
        }

        /// <summary>
        /// This method is called by the Invoke method each time the MouseDown event is fired
        /// </summary>
        public void MouseDown(ref System.Int16 Button, ref System.Int16 Shift, ref System.Single X, ref System.Single Y)
        {
            // Button and Shift come as 16-bit values and X, Y as single-precision coordinates from
            // the control, passed through unchanged.
            if (m_MouseDownDelegate != null)
                m_MouseDownDelegate(ref Button, ref Shift, ref X, ref Y);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the MouseMove event is fired
        /// </summary>
        public void MouseMove(ref System.Int16 Button, ref System.Int16 Shift, ref System.Single X, ref System.Single Y)
        {
            if (m_MouseMoveDelegate != null)
                m_MouseMoveDelegate(ref Button, ref Shift, ref X, ref Y);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the MouseUp event is fired
        /// </summary>
        public void MouseUp(ref System.Int16 Button, ref System.Int16 Shift, ref System.Single X, ref System.Single Y)
        {
            if (m_MouseUpDelegate != null)
                m_MouseUpDelegate(ref Button, ref Shift, ref X, ref Y);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the BeforeLink event is fired
        /// </summary>
        public void BeforeLink()
        {
            if (m_BeforeLinkDelegate != null)
                m_BeforeLinkDelegate();
        }

        // Constructor
        internal __JalrirelLabel_SinkHelper()
        {
            // A new sink starts unadvised with no handlers, so every event is ignored until the
            // host attaches a delegate and advises the sink.
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
            this.m_OLECompleteDragDelegate = null;
            this.m_OLEDragDropDelegate = null;
            this.m_OLEDragOverDelegate = null;
            this.m_OLEGiveFeedbackDelegate = null;
            this.m_OLESetDataDelegate = null;
            this.m_OLEStartDragDelegate = null;
            this.m_ChangeDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_BeforeLinkDelegate = null;
        }
    }
}
