/*
 * Hosts a COM ActiveX control inside Windows Forms by deriving from AxHost and exposing the
 * control's properties, two methods and its events as .NET members. The base constructor receives
 * the class id, AxHost creates the COM object, and AttachInterfaces casts it to _JalrirelPopup and
 * keeps it in ocx, which every property and method forwards to. Members that need ocx throw
 * InvalidActiveXStateException while it is null; Font alone falls back to the base Control
 * instead. For events, CreateSink builds an AxJalrirelPopupEventMulticaster bound to this host and
 * registers it through a ConnectionPointCookie, the internal Raise methods invoke the delegate
 * fields that the public event accessors fill, and DetachSink unregisters the cookie.
 */
namespace AxBridaVan
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    
    /// <summary>
    ///JalrirelPopup
    /// </summary>
    /// 
    [DefaultEvent("OLECompleteDrag"), DesignTimeVisible(true), System.Windows.Forms.AxHost.ClsidAttribute("{e2ce588f-f160-4678-b091-7f1173813f15}")]
    public class AxJalrirelPopup : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Backing delegate for OLECompleteDrag, and the pattern for every delegate field down to
        /// DblClickEvent: the event's add and remove accessors rebuild it, and the matching Raise
        /// method invokes it. It is null until a handler is added and null again once the last one
        /// is removed.
        /// </summary>
        private AxBridaVan.__JalrirelPopup_OLECompleteDragEventHandler OLECompleteDragEvent;

        private AxBridaVan.__JalrirelPopup_OLEDragDropEventHandler OLEDragDropEvent;

        private AxBridaVan.__JalrirelPopup_OLEDragOverEventHandler OLEDragOverEvent;

        private AxBridaVan.__JalrirelPopup_OLEGiveFeedbackEventHandler OLEGiveFeedbackEvent;

        private AxBridaVan.__JalrirelPopup_OLESetDataEventHandler OLESetDataEvent;

        private AxBridaVan.__JalrirelPopup_OLEStartDragEventHandler OLEStartDragEvent;

        /// <summary>
        /// Holds RecordSelected handlers; like the other delegate fields it keeps its handlers
        /// across sink connect and disconnect, because neither CreateSink nor DetachSink touches
        /// it.
        /// </summary>
        private AxBridaVan.__JalrirelPopup_RecordSelectedEventHandler RecordSelectedEvent;

        /// <summary>
        /// A plain EventHandler, so Popup subscribers get only the sender and EventArgs, with no
        /// control-specific argument class.
        /// </summary>
        private System.EventHandler PopupEvent;

        /// <summary>
        /// The doubled suffix follows the public event name KeyDownEvent; the field is private and
        /// is reached only through that event's accessors and RaiseOnKeyDownEvent.
        /// </summary>
        private AxBridaVan.__JalrirelPopup_KeyDownEventHandler KeyDownEventEvent;

        private AxBridaVan.__JalrirelPopup_KeyUpEventHandler KeyUpEventEvent;

        private AxBridaVan.__JalrirelPopup_KeyPressEventHandler KeyPressEventEvent;

        /// <summary>
        /// Plain EventHandler list for the Change event, invoked by RaiseOnChange.
        /// </summary>
        private System.EventHandler ChangeEvent;

        private AxBridaVan.__JalrirelPopup_MouseDownEventHandler MouseDownEventEvent;

        private AxBridaVan.__JalrirelPopup_MouseMoveEventHandler MouseMoveEventEvent;

        private AxBridaVan.__JalrirelPopup_MouseUpEventHandler MouseUpEventEvent;

        /// <summary>
        /// Backing list for the ClickEvent event, which is separate from the inherited
        /// Control.Click.
        /// </summary>
        private System.EventHandler ClickEventEvent;

        private System.EventHandler DblClickEvent;

        /// <summary>
        /// Typed reference to the running COM object. It is assigned only in AttachInterfaces, so
        /// it is null before the control is created and whenever that cast failed, and that null is
        /// what every guard below tests.
        /// </summary>
        private BridaVan._JalrirelPopup ocx;

        /// <summary>
        /// Sink object passed to the connection point in CreateSink; it is constructed with this
        /// host, and the Raise methods it can reach are internal to this assembly.
        /// </summary>
        private AxBridaVan.AxJalrirelPopupEventMulticaster eventMulticaster;

        /// <summary>
        /// Registration handle returned by the connection point, used by DetachSink to disconnect.
        /// It stays null if construction in CreateSink threw.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Passes the same class id as the ClsidAttribute on the class to AxHost, which creates the
        /// COM object from it; nothing else is set up here, so ocx stays null until
        /// AttachInterfaces runs.
        /// </summary>
        public AxJalrirelPopup() : 
                base("e2ce588f-f160-4678-b091-7f1173813f15")
        {
        }
        
        /// <summary>
        ///'CtlEnabled' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027096)]
        public virtual bool CtlEnabled
        {
            // Reads Enabled from the COM object, not the inherited Enabled of this host; the two
            // are separate values and neither accessor here changes the host's own.
            get
            {
                // This guard repeats in every forwarding accessor: a null ocx means the ActiveX
                // object is not attached yet or its cast failed, and the exception names the
                // member and whether a get, set or method call was attempted.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Enabled;
            }
            // Setting false disables the COM object only; the host window's inherited Enabled is
            // left as it was by this code.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Enabled = value;
            }
        }
        
        /// <summary>
        ///'AutoPopup' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027095)]
        public virtual BridaVan.AutoShow AutoPopup
        {
            // Passes the BridaVan.AutoShow value through unchanged in both directions; no range
            // check is made here, so any value the enum type can hold goes straight to the
            // control.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoPopup", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoPopup;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoPopup", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoPopup = value;
            }
        }
        
        /// <summary>
        ///'CtlBackColor' property
        /// </summary>
        [DispId(1745027094), ComAliasName("System.UInt32"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color CtlBackColor
        {
            // The COM property is an OLE_COLOR, as the UInt32 alias shows, so the getter converts
            // it with GetColorFromOleColor. An OLE value of 0x000000FF, laid out as blue, green,
            // red from high to low byte, comes back as a Color with red 255, green 0, blue 0.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.BackColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The reverse conversion packs the Color's red, green and blue into the low three
                // bytes of the OLE value, so red 255, green 0, blue 0 is stored as 0x000000FF.
                this.ocx.BackColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        ///'CtlForeColor' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32"), DispId(1745027093)]
        public virtual System.Drawing.Color CtlForeColor
        {
            // Uses the same OLE_COLOR conversion as CtlBackColor in both directions, only against
            // the control's ForeColor property.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlForeColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.ForeColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlForeColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ForeColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        ///'FontBold' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027092)]
        public virtual bool FontBold
        {
            // Works on a single font flag of the COM object without building a
            // System.Drawing.Font, unlike the Font property further down.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontBold", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontBold;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontBold", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontBold = value;
            }
        }
        
        /// <summary>
        ///'FontItalic' property
        /// </summary>
        [DispId(1745027091), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool FontItalic
        {
            // Same single-flag pattern as FontBold, for the italic setting.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontItalic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontItalic;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontItalic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontItalic = value;
            }
        }
        
        /// <summary>
        ///'FontUnderline' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027090)]
        public virtual bool FontUnderline
        {
            // Same single-flag pattern as FontBold, for the underline setting.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontUnderline", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontUnderline;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontUnderline", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontUnderline = value;
            }
        }
        
        /// <summary>
        /// Overrides Control.Font so the host reports the COM object's font; Browsable(true) keeps
        /// it in the property grid while Hidden serialization stops the designer from generating
        /// code for it.
        /// </summary>
        [Browsable(true)]
        [DispId(-512)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.StdFont")]
        public override System.Drawing.Font Font
        {
            get
            {
                // Both conditions are needed: ocx must be attached and PropsValid must return
                // true. Otherwise the value held by the base Control is returned, so, unlike every
                // other getter here, Font never throws.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    // GetFontFromIFont builds a System.Drawing.Font from the control's stdole
                    // font; the cast fixes the result type.
                    return ((System.Drawing.Font)(System.Windows.Forms.AxHost.GetFontFromIFont(this.ocx.Font)));
                }
                return base.Font;
            }
            set
            {
                // The base value is set first and on every call, so the host keeps this font even
                // while ocx is null and the getter falls back to it.
                base.Font = value;
                if ((this.ocx != null))
                {
                    // Pushed to the COM object only when attached; a font set earlier is held in
                    // base.Font by this code and is not replayed when ocx is later assigned.
                    this.ocx.Font = ((stdole.StdFont)(System.Windows.Forms.AxHost.GetIFontFromFont(value)));
                }
            }
        }
        
        /// <summary>
        ///'BorderStyle' property
        /// </summary>
        [DispId(1745027089), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual VBRUN.BorderStyleConstants BorderStyle
        {
            // Only a getter is exposed, so the border style cannot be changed through this
            // wrapper; the VBRUN.BorderStyleConstants value is returned as the control gives it.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
        }
        
        /// <summary>
        ///'CtlText' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027088)]
        public virtual string CtlText
        {
            // Reads and writes the COM object's Text; the inherited Text member of this host is a
            // separate property and is not touched here.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Text;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Text = value;
            }
        }
        
        /// <summary>
        ///'Alignment' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027087)]
        public virtual short Alignment
        {
            // A raw short with only a getter; this class defines no constants for it, so callers
            // compare against the values the control returns.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Alignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Alignment;
            }
        }
        
        /// <summary>
        ///'HideSelection' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027086)]
        public virtual bool HideSelection
        {
            // Read-only flag taken from the COM object; there is no setter in this wrapper.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HideSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HideSelection;
            }
        }
        
        /// <summary>
        ///'Locked' property
        /// </summary>
        [DispId(1745027085), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Locked
        {
            // Read-write flag forwarded as is; this class does not act on the value itself.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Locked", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Locked;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Locked", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Locked = value;
            }
        }
        
        /// <summary>
        ///'hwnd' property
        /// </summary>
        [Browsable(false), ComAliasName("System.Int32"), DispId(1745027084), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int hwnd
        {
            // Read from the COM object, not from the inherited Handle property, and returned as an
            // int following the Int32 alias; Browsable(false) keeps it out of the property grid.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hwnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.hwnd;
            }
        }
        
        /// <summary>
        ///'MaxLength' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027083)]
        public virtual int MaxLength
        {
            // Passed as an int with no range check here, so any limits on the value are left to
            // the COM object.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxLength;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MaxLength = value;
            }
        }
        
        /// <summary>
        /// 'MouseIcon' property
        /// </summary>
        [DispId(1745027082), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.StdPicture")]
        public virtual System.Drawing.Image MouseIcon
        {
            // GetPictureFromIPicture converts the control's stdole picture into a
            // System.Drawing.Image for .NET callers.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseIcon", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((System.Drawing.Image)(System.Windows.Forms.AxHost.GetPictureFromIPicture(this.ocx.MouseIcon)));
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseIcon", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetIPictureFromPicture turns the Image back into a COM picture, and the cast to
                // StdPicture matches the ComAliasName on the property.
                this.ocx.MouseIcon = ((stdole.StdPicture)(System.Windows.Forms.AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        ///'MousePointer' property
        /// </summary>
        [DispId(1745027081), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MousePointer
        {
            // A raw short forwarded in both directions without conversion or validation.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MousePointer;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MousePointer = value;
            }
        }
        
        /// <summary>
        ///'MultiLine' property
        /// </summary>
        [DispId(1745027080), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MultiLine
        {
            // Read-only here; whether the control is multi-line can only be read through this
            // wrapper.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultiLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MultiLine;
            }
        }
        
        /// <summary>
        ///'Scrollbars' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027079)]
        public virtual short Scrollbars
        {
            // Read-only raw short; there is no setter and no enum for it in this class.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scrollbars", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scrollbars;
            }
        }
        
        /// <summary>
        ///'oDbaseConn' property
        /// </summary>
        [DispId(1745027078), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ADODB.Connection oDbaseConn
        {
            // Exposes the ADODB.Connection held by the control. Browsable(false) and Hidden
            // serialization keep it out of the grid and designer code, so it can only be assigned
            // in code at run time after the control exists, or the guard throws.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("oDbaseConn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.oDbaseConn;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("oDbaseConn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.oDbaseConn = value;
            }
        }
        
        /// <summary>
        ///'RegistryPath' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027077)]
        public virtual string RegistryPath
        {
            // String forwarded as is in both directions; no validation or trimming happens here.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegistryPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RegistryPath;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegistryPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RegistryPath = value;
            }
        }
        
        /// <summary>
        ///'AppName' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027076)]
        public virtual string AppName
        {
            // Same plain string forwarding as RegistryPath, with no checks in this class.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AppName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AppName = value;
            }
        }
        
        /// <summary>
        ///'QtyDP' property
        /// </summary>
        [DispId(1745027075), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short QtyDP
        {
            // A short forwarded without conversion; this wrapper applies no bounds.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("QtyDP", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.QtyDP;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("QtyDP", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.QtyDP = value;
            }
        }
        
        /// <summary>
        ///'UnitDP' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027074)]
        public virtual short UnitDP
        {
            // Forwarded exactly like QtyDP: a short in both directions with no checks here.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnitDP", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UnitDP;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnitDP", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UnitDP = value;
            }
        }
        
        /// <summary>
        ///'OLEDragMode' property
        /// </summary>
        [DispId(1745027073), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual VBRUN.OLEDragConstants OLEDragMode
        {
            // Takes the VBRUN.OLEDragConstants enum; it sits beside the OLEDrag method and the
            // drag events below, but this class only forwards the value.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDragMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OLEDragMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDragMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OLEDragMode = value;
            }
        }
        
        /// <summary>
        ///'OLEDropMode' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027072)]
        public virtual VBRUN.OLEDropConstants OLEDropMode
        {
            // Takes the VBRUN.OLEDropConstants enum and forwards it unchanged in both directions.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDropMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OLEDropMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDropMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OLEDropMode = value;
            }
        }
        
        /// <summary>
        ///'ButtonVisible' property
        /// </summary>
        [DispId(1745027116), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ButtonVisible
        {
            // Boolean forwarded in both directions; the wrapper keeps no copy of it.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ButtonVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonVisible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ButtonVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ButtonVisible = value;
            }
        }
        
        /// <summary>
        ///'Style' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027117)]
        public virtual BridaVan.SgStyle Style
        {
            // Passes the BridaVan.SgStyle value through unchanged; no range check is made here.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Style;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Style = value;
            }
        }
        
        /// <summary>
        ///'AllowInvalid' property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1745027118)]
        public virtual bool AllowInvalid
        {
            // Boolean forwarded to and from the control; this class does nothing else with it.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowInvalid", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowInvalid;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowInvalid", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowInvalid = value;
            }
        }
        
        /// <summary>
        ///'ForceUpperCase' property
        /// </summary>
        [DispId(1745027119), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ForceUpperCase
        {
            // Boolean forwarded to and from the control; any case conversion is done by the COM
            // object, not by this code.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceUpperCase", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ForceUpperCase;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceUpperCase", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ForceUpperCase = value;
            }
        }
        
        /// <summary>
        ///'Refresh' method
        /// </summary>
        public virtual void Refresh()
        {
            // This is a new virtual method with Control.Refresh's signature, so it hides the
            // inherited one: a call through a variable typed AxJalrirelPopup reaches the COM
            // object, while a call through Control or AxHost runs the base repaint instead.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }
        
        /// <summary>
        ///'OLEDrag' method
        /// </summary>
        public virtual void OLEDrag()
        {
            // Starts the COM object's OLEDrag; any drag events it raises reach .NET handlers only
            // through the sink, so they need CreateSink to have succeeded.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OLEDrag();
        }
        
        /// <summary>
        /// Custom accessors keep the handler list in the private field rather than a
        /// compiler-generated one, so the internal Raise method can invoke it.
        /// MethodImplOptions.Synchronized makes each accessor lock on this instance, so concurrent
        /// add and remove calls do not lose handlers.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_OLECompleteDragEventHandler OLECompleteDrag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine with a null field returns just the new handler; adding the same
                // handler twice lists it twice, so it then runs twice per event.
                this.OLECompleteDragEvent = ((AxBridaVan.__JalrirelPopup_OLECompleteDragEventHandler)(System.Delegate.Combine(this.OLECompleteDragEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching occurrence, returns null once the list
                // is empty, and leaves the list unchanged when the handler was never added.
                this.OLECompleteDragEvent = ((AxBridaVan.__JalrirelPopup_OLECompleteDragEventHandler)(System.Delegate.Remove(this.OLECompleteDragEvent, value)));
            }
        }
        
        /// <summary>
        /// Same accessor pattern as OLECompleteDrag, storing
        /// __JalrirelPopup_OLEDragDropEventHandler delegates for RaiseOnOLEDragDrop.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_OLEDragDropEventHandler OLEDragDrop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OLEDragDropEvent = ((AxBridaVan.__JalrirelPopup_OLEDragDropEventHandler)(System.Delegate.Combine(this.OLEDragDropEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OLEDragDropEvent = ((AxBridaVan.__JalrirelPopup_OLEDragDropEventHandler)(System.Delegate.Remove(this.OLEDragDropEvent, value)));
            }
        }
        
        /// <summary>
        /// Same accessor pattern, feeding OLEDragOverEvent, which RaiseOnOLEDragOver invokes.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_OLEDragOverEventHandler OLEDragOver
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OLEDragOverEvent = ((AxBridaVan.__JalrirelPopup_OLEDragOverEventHandler)(System.Delegate.Combine(this.OLEDragOverEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OLEDragOverEvent = ((AxBridaVan.__JalrirelPopup_OLEDragOverEventHandler)(System.Delegate.Remove(this.OLEDragOverEvent, value)));
            }
        }
        
        /// <summary>
        /// Same accessor pattern, feeding OLEGiveFeedbackEvent for RaiseOnOLEGiveFeedback.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_OLEGiveFeedbackEventHandler OLEGiveFeedback
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OLEGiveFeedbackEvent = ((AxBridaVan.__JalrirelPopup_OLEGiveFeedbackEventHandler)(System.Delegate.Combine(this.OLEGiveFeedbackEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OLEGiveFeedbackEvent = ((AxBridaVan.__JalrirelPopup_OLEGiveFeedbackEventHandler)(System.Delegate.Remove(this.OLEGiveFeedbackEvent, value)));
            }
        }
        
        /// <summary>
        /// Same accessor pattern, feeding OLESetDataEvent for RaiseOnOLESetData.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_OLESetDataEventHandler OLESetData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OLESetDataEvent = ((AxBridaVan.__JalrirelPopup_OLESetDataEventHandler)(System.Delegate.Combine(this.OLESetDataEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OLESetDataEvent = ((AxBridaVan.__JalrirelPopup_OLESetDataEventHandler)(System.Delegate.Remove(this.OLESetDataEvent, value)));
            }
        }
        
        /// <summary>
        /// Same accessor pattern, feeding OLEStartDragEvent for RaiseOnOLEStartDrag.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_OLEStartDragEventHandler OLEStartDrag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OLEStartDragEvent = ((AxBridaVan.__JalrirelPopup_OLEStartDragEventHandler)(System.Delegate.Combine(this.OLEStartDragEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OLEStartDragEvent = ((AxBridaVan.__JalrirelPopup_OLEStartDragEventHandler)(System.Delegate.Remove(this.OLEStartDragEvent, value)));
            }
        }
        
        /// <summary>
        /// Subscribers receive __JalrirelPopup_RecordSelectedEvent objects; handlers added before
        /// the control is created stay in the field and run once events start arriving.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_RecordSelectedEventHandler RecordSelected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.RecordSelectedEvent = ((AxBridaVan.__JalrirelPopup_RecordSelectedEventHandler)(System.Delegate.Combine(this.RecordSelectedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.RecordSelectedEvent = ((AxBridaVan.__JalrirelPopup_RecordSelectedEventHandler)(System.Delegate.Remove(this.RecordSelectedEvent, value)));
            }
        }
        
        /// <summary>
        /// Uses the plain EventHandler type, so no argument class is defined for Popup in this
        /// wrapper.
        /// </summary>
        public event System.EventHandler Popup
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.PopupEvent = ((System.EventHandler)(System.Delegate.Combine(this.PopupEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.PopupEvent = ((System.EventHandler)(System.Delegate.Remove(this.PopupEvent, value)));
            }
        }
        
        /// <summary>
        /// Named with an Event suffix, so it does not hide the inherited Control.KeyDown; the two
        /// keep separate handler lists, and handlers here run only through RaiseOnKeyDownEvent.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_KeyDownEventHandler KeyDownEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.KeyDownEventEvent = ((AxBridaVan.__JalrirelPopup_KeyDownEventHandler)(System.Delegate.Combine(this.KeyDownEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyDownEventEvent = ((AxBridaVan.__JalrirelPopup_KeyDownEventHandler)(System.Delegate.Remove(this.KeyDownEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Separate from the inherited Control.KeyUp in the same way; handlers here run only
        /// through RaiseOnKeyUpEvent.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_KeyUpEventHandler KeyUpEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.KeyUpEventEvent = ((AxBridaVan.__JalrirelPopup_KeyUpEventHandler)(System.Delegate.Combine(this.KeyUpEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyUpEventEvent = ((AxBridaVan.__JalrirelPopup_KeyUpEventHandler)(System.Delegate.Remove(this.KeyUpEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Separate from the inherited Control.KeyPress; handlers here get
        /// __JalrirelPopup_KeyPressEvent arguments from RaiseOnKeyPressEvent.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_KeyPressEventHandler KeyPressEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.KeyPressEventEvent = ((AxBridaVan.__JalrirelPopup_KeyPressEventHandler)(System.Delegate.Combine(this.KeyPressEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyPressEventEvent = ((AxBridaVan.__JalrirelPopup_KeyPressEventHandler)(System.Delegate.Remove(this.KeyPressEventEvent, value)));
            }
        }
        
        /// <summary>
        /// A plain EventHandler event with no data; RaiseOnChange is its only invoker in this
        /// class.
        /// </summary>
        public event System.EventHandler Change
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.ChangeEvent = ((System.EventHandler)(System.Delegate.Combine(this.ChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.ChangeEvent = ((System.EventHandler)(System.Delegate.Remove(this.ChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Separate from the inherited Control.MouseDown; handlers here run only through
        /// RaiseOnMouseDownEvent with its own argument class.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_MouseDownEventHandler MouseDownEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.MouseDownEventEvent = ((AxBridaVan.__JalrirelPopup_MouseDownEventHandler)(System.Delegate.Combine(this.MouseDownEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseDownEventEvent = ((AxBridaVan.__JalrirelPopup_MouseDownEventHandler)(System.Delegate.Remove(this.MouseDownEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Separate from the inherited Control.MouseMove; handlers here run only through
        /// RaiseOnMouseMoveEvent.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_MouseMoveEventHandler MouseMoveEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.MouseMoveEventEvent = ((AxBridaVan.__JalrirelPopup_MouseMoveEventHandler)(System.Delegate.Combine(this.MouseMoveEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseMoveEventEvent = ((AxBridaVan.__JalrirelPopup_MouseMoveEventHandler)(System.Delegate.Remove(this.MouseMoveEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Separate from the inherited Control.MouseUp; handlers here run only through
        /// RaiseOnMouseUpEvent.
        /// </summary>
        public event AxBridaVan.__JalrirelPopup_MouseUpEventHandler MouseUpEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.MouseUpEventEvent = ((AxBridaVan.__JalrirelPopup_MouseUpEventHandler)(System.Delegate.Combine(this.MouseUpEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseUpEventEvent = ((AxBridaVan.__JalrirelPopup_MouseUpEventHandler)(System.Delegate.Remove(this.MouseUpEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Separate from the inherited Control.Click; handlers attached to Click are not invoked by
        /// RaiseOnClickEvent, and handlers here are not invoked by the host's own click handling in
        /// this code.
        /// </summary>
        public event System.EventHandler ClickEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.ClickEventEvent = ((System.EventHandler)(System.Delegate.Combine(this.ClickEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.ClickEventEvent = ((System.EventHandler)(System.Delegate.Remove(this.ClickEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Distinct from the inherited DoubleClick event, which has a different name; this list is
        /// invoked only by RaiseOnDblClick.
        /// </summary>
        public event System.EventHandler DblClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.DblClickEvent = ((System.EventHandler)(System.Delegate.Combine(this.DblClickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.DblClickEvent = ((System.EventHandler)(System.Delegate.Remove(this.DblClickEvent, value)));
            }
        }
        
        /// <summary>
        /// AxHost calls this override to connect events; any exception from building either object
        /// is discarded, so the host keeps running without an event connection and cookie may
        /// remain null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster must exist before the cookie, because the cookie registers it
                // with the control's connection point for the __JalrirelPopup interface.
                this.eventMulticaster = new AxJalrirelPopupEventMulticaster(this);
                // The cookie takes ocx as the event source, so this relies on AttachInterfaces
                // having set ocx first; with ocx null the cookie constructor throws and the catch
                // below absorbs it.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BridaVan.__JalrirelPopup));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Unregisters the multicaster from the control's connection point; the delegate fields
        /// keep their handlers, so they fire again if a later CreateSink reconnects.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed and cookie is null, this call throws a
                // NullReferenceException that the empty catch discards, so detaching never throws
                // outward.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists; it is the only place in this class that
        /// assigns ocx.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If the object does not support _JalrirelPopup, the cast throws and ocx stays null.
                // Every member guard then raises InvalidActiveXStateException.
                this.ocx = ((BridaVan._JalrirelPopup)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the multicaster, can call it. The null
        /// test makes the call do nothing when no handler is attached, and the sender is passed on
        /// as given rather than replaced with this.
        /// </summary>
        internal void RaiseOnOLECompleteDrag(object sender, AxBridaVan.__JalrirelPopup_OLECompleteDragEvent e)
        {
            if ((this.OLECompleteDragEvent != null))
            {
                this.OLECompleteDragEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, passing the __JalrirelPopup_OLEDragDropEvent argument to
        /// every OLEDragDrop handler in list order.
        /// </summary>
        internal void RaiseOnOLEDragDrop(object sender, AxBridaVan.__JalrirelPopup_OLEDragDropEvent e)
        {
            if ((this.OLEDragDropEvent != null))
            {
                this.OLEDragDropEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch for OLEDragOver; an exception from a handler propagates to
        /// the caller and skips later handlers.
        /// </summary>
        internal void RaiseOnOLEDragOver(object sender, AxBridaVan.__JalrirelPopup_OLEDragOverEvent e)
        {
            if ((this.OLEDragOverEvent != null))
            {
                this.OLEDragOverEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch for OLEGiveFeedback handlers.
        /// </summary>
        internal void RaiseOnOLEGiveFeedback(object sender, AxBridaVan.__JalrirelPopup_OLEGiveFeedbackEvent e)
        {
            if ((this.OLEGiveFeedbackEvent != null))
            {
                this.OLEGiveFeedbackEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch for OLESetData handlers.
        /// </summary>
        internal void RaiseOnOLESetData(object sender, AxBridaVan.__JalrirelPopup_OLESetDataEvent e)
        {
            if ((this.OLESetDataEvent != null))
            {
                this.OLESetDataEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch for OLEStartDrag handlers.
        /// </summary>
        internal void RaiseOnOLEStartDrag(object sender, AxBridaVan.__JalrirelPopup_OLEStartDragEvent e)
        {
            if ((this.OLEStartDragEvent != null))
            {
                this.OLEStartDragEvent(sender, e);
            }
        }
        
        /// <summary>
        /// This event carries the record chosen from the popup list, in the
        /// __JalrirelPopup_RecordSelectedEvent argument built by the multicaster.
        /// </summary>
        internal void RaiseOnRecordSelected(object sender, AxBridaVan.__JalrirelPopup_RecordSelectedEvent e)
        {
            // With no handlers nothing happens; the argument object is passed on without
            // inspection or copying by this method.
            if ((this.RecordSelectedEvent != null))
            {
                this.RecordSelectedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes Popup handlers with the sender and EventArgs exactly as given.
        /// </summary>
        internal void RaiseOnPopup(object sender, System.EventArgs e)
        {
            if ((this.PopupEvent != null))
            {
                this.PopupEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to KeyDownEvent handlers; the inherited Control.KeyDown is not
        /// raised here.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, AxBridaVan.__JalrirelPopup_KeyDownEvent e)
        {
            if ((this.KeyDownEventEvent != null))
            {
                this.KeyDownEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to KeyUpEvent handlers only.
        /// </summary>
        internal void RaiseOnKeyUpEvent(object sender, AxBridaVan.__JalrirelPopup_KeyUpEvent e)
        {
            if ((this.KeyUpEventEvent != null))
            {
                this.KeyUpEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to KeyPressEvent handlers only.
        /// </summary>
        internal void RaiseOnKeyPressEvent(object sender, AxBridaVan.__JalrirelPopup_KeyPressEvent e)
        {
            if ((this.KeyPressEventEvent != null))
            {
                this.KeyPressEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to Change handlers with the given EventArgs.
        /// </summary>
        internal void RaiseOnChange(object sender, System.EventArgs e)
        {
            if ((this.ChangeEvent != null))
            {

                this.ChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to MouseDownEvent handlers; the inherited Control.MouseDown is not
        /// raised here.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, AxBridaVan.__JalrirelPopup_MouseDownEvent e)
        {
            if ((this.MouseDownEventEvent != null))
            {
                this.MouseDownEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to MouseMoveEvent handlers only.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, AxBridaVan.__JalrirelPopup_MouseMoveEvent e)
        {
            if ((this.MouseMoveEventEvent != null))
            {
                this.MouseMoveEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to MouseUpEvent handlers only.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, AxBridaVan.__JalrirelPopup_MouseUpEvent e)
        {
            if ((this.MouseUpEventEvent != null))
            {
                this.MouseUpEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to ClickEvent handlers; the inherited Control.Click is not raised
        /// here.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e)
        {
            if ((this.ClickEventEvent != null))
            {
                this.ClickEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Null-checked dispatch to DblClick handlers with the given EventArgs.
        /// </summary>
        internal void RaiseOnDblClick(object sender, System.EventArgs e)
        {
            if ((this.DblClickEvent != null))
            {
                this.DblClickEvent(sender, e);
            }
        }
    }
}
