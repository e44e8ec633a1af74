/*
 * Hosts an ActiveX text box inside a Windows Forms AxHost and exposes its members as .NET
 * properties, methods and events. Once the base class has created the control, AttachInterfaces
 * stores the control's interface in ocx, and every wrapper member except Font forwards to it.
 * CreateSink connects an event multicaster to the control's event interface. DetachSink breaks
 * that connection. The internal RaiseOn methods pass each incoming event, with one of the small
 * argument classes at the end of the file, to whatever handlers are attached to the matching
 * public event.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Drawing;
using System.Windows.Forms;
using stdole;
using Font = System.Drawing.Font;
using AxHost = System.Windows.Forms.AxHost;

namespace AxBridaVan 
{
    
    
    /// <summary>
    /// Wrapper for the control whose class id appears in ClsidAttribute. DefaultEvent makes
    /// OLEStartDrag the event the forms designer picks by default, and DesignTimeVisible lets the
    /// wrapper appear on the design surface.
    /// </summary>
    [DefaultEvent("OLEStartDrag")]
    [DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{b259d3d3-fee7-4192-8d2c-a8a4df572422}")]
    public class AxJalrirelTextBox : AxHost
    {
        
        /// <summary>
        /// Typed reference to the hosted control, set only by AttachInterfaces. While it is null,
        /// every forwarding member except Font throws InvalidActiveXStateException rather than a
        /// NullReferenceException.
        /// </summary>
        private BridaVan._JalrirelTextBox ocx;
        
        /// <summary>
        /// Event sink created in CreateSink with a reference back to this wrapper, and handed to
        /// ConnectionPointCookie as the object that receives the control's events.
        /// </summary>
        private AxJalrirelTextBoxEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Live event connection returned by ConnectionPointCookie. DetachSink calls Disconnect on
        /// it. If CreateSink failed, it stays null, and the resulting exception in DetachSink is
        /// caught there.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for OLEStartDrag. Each event in this class has one such field, and null
        /// means no handler is attached. The add and remove accessors rebuild it, and the matching
        /// RaiseOn method reads it.
        /// </summary>
        private __JalrirelTextBox_OLEStartDragEventHandler __JalrirelTextBox_OLEStartDragEvent;
        
        private __JalrirelTextBox_OLESetDataEventHandler __JalrirelTextBox_OLESetDataEvent;
        
        private __JalrirelTextBox_OLEGiveFeedbackEventHandler __JalrirelTextBox_OLEGiveFeedbackEvent;
        
        private __JalrirelTextBox_OLEDragOverEventHandler __JalrirelTextBox_OLEDragOverEvent;
        
        private __JalrirelTextBox_OLEDragDropEventHandler __JalrirelTextBox_OLEDragDropEvent;
        
        private __JalrirelTextBox_OLECompleteDragEventHandler __JalrirelTextBox_OLECompleteDragEvent;
        
        private __JalrirelTextBox_KeyDownEventHandler __JalrirelTextBox_KeyDownEvent;
        
        private __JalrirelTextBox_KeyUpEventHandler __JalrirelTextBox_KeyUpEvent;
        
        private __JalrirelTextBox_KeyPressEventHandler __JalrirelTextBox_KeyPressEvent;
        
        /// <summary>
        /// Change, Click and DblClick carry no extra data, so their fields use the plain
        /// EventHandler type, and their RaiseOn methods take System.EventArgs.
        /// </summary>
        private EventHandler __JalrirelTextBox_ChangeEvent;
        
        private __JalrirelTextBox_MouseDownEventHandler __JalrirelTextBox_MouseDownEvent;
        
        private __JalrirelTextBox_MouseMoveEventHandler __JalrirelTextBox_MouseMoveEvent;
        
        private __JalrirelTextBox_MouseUpEventHandler __JalrirelTextBox_MouseUpEvent;
        
        private EventHandler __JalrirelTextBox_ClickEvent;
        
        private EventHandler __JalrirelTextBox_DblClickEvent;
        
        /// <summary>
        /// Passes the same class id as ClsidAttribute, written without braces, to AxHost, which
        /// uses it to create the ActiveX control once the host needs it.
        /// </summary>
        public AxJalrirelTextBox() : 
                base("b259d3d3-fee7-4192-8d2c-a8a4df572422")
        {
        }
        
        /// <summary>
        /// ComAliasName records that the control stores this color as a 32-bit unsigned OLE color.
        /// The getter converts it with GetColorFromOleColor, and the setter converts back with
        /// GetOleColorFromColor, so callers only see System.Drawing.Color. Hidden keeps the
        /// designer from writing the value into generated code.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027093)]
        public virtual Color CtlBackColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    // The exception names the member and whether a get or a set was attempted, so
                    // its message shows which access happened before the control interface was
                    // attached. The same pattern guards every other forwarding member.
                    throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.BackColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Same conversion as CtlBackColor, applied to the control's ForeColor in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        [DispId(1745027092)]
        public virtual Color CtlForeColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlForeColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.ForeColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlForeColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ForeColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Passes the flag straight through to the control. FontItalic and FontUnderline below
        /// follow the same pattern.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027091)]
        public virtual bool FontBold
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontBold", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontBold;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontBold", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontBold = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027090)]
        public virtual bool FontItalic
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontItalic", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontItalic;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontItalic", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontItalic = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027089)]
        public virtual bool FontUnderline
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontUnderline", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontUnderline;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontUnderline", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontUnderline = value;
            }
        }
        
        /// <summary>
        /// Unlike the other properties, Font never throws when ocx is null. It falls back to the
        /// host's own font, which lets the designer and the base class read and set it before the
        /// control exists.
        /// </summary>
        [DispId(-512)]
        [Browsable(true)]
        [ComAliasName("stdole.StdFont")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get
            {
                // Reads from the control only when the interface is attached and PropsValid
                // returns true. In every other case, the inherited Control font is returned.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }
            set
            {
                // The value is stored in the base first, so it is kept even when ocx is null. It
                // is then converted with GetIFontFromFont, cast to StdFont and forwarded to the
                // control only if the interface is attached.
                base.Font = value;
                if ((this.ocx != null))
                {
                    this.ocx.Font = ((StdFont)(GetIFontFromFont(value)));
                }
            }
        }
        
        /// <summary>
        /// Read-only here: there is no setter, so the border style can only be read through this
        /// wrapper.
        /// </summary>
        [DispId(1745027088)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual VBRUN.BorderStyleConstants BorderStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
        }
        
        /// <summary>
        /// Maps to the control's own Text member rather than to the inherited Text of the host.
        /// Reading or writing one does not go through the other in this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027087)]
        public virtual string CtlText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Text;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Text = value;
            }
        }
        
        /// <summary>
        /// Typed as string rather than char. The value is passed to the control unchanged, with no
        /// length check here.
        /// </summary>
        [DispId(1745027086)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PasswordChar
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PasswordChar", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PasswordChar;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PasswordChar", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PasswordChar = value;
            }
        }
        
        /// <summary>
        /// Getter only; the alignment value comes back as the control's raw short.
        /// </summary>
        [DispId(1745027085)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Alignment
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Alignment", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Alignment;
            }
        }
        
        /// <summary>
        /// Maps to the control's Enabled member. It does not read or change the host's inherited
        /// Enabled property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027084)]
        public virtual bool CtlEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Enabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Enabled = value;
            }
        }
        
        /// <summary>
        /// Read-only through this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027083)]
        public virtual bool HideSelection
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HideSelection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HideSelection;
            }
        }
        
        /// <summary>
        /// Forwards the control's Locked flag in both directions, with the same null guard as the
        /// other members.
        /// </summary>
        [DispId(1745027082)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Locked
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Locked;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Locked = value;
            }
        }
        
        /// <summary>
        /// Returns the control's window handle as a 32-bit int. Browsable(false) keeps it out of
        /// the property grid.
        /// </summary>
        [ComAliasName("System.Int32")]
        [Browsable(false)]
        [DispId(1745027081)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int hwnd
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("hwnd", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.hwnd;
            }
        }
        
        /// <summary>
        /// Forwarded without a range check here; any int the caller supplies reaches the control as
        /// is.
        /// </summary>
        [DispId(1745027080)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MaxLength
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MaxLength", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxLength;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MaxLength", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MaxLength = value;
            }
        }
        
        /// <summary>
        /// The control stores an OLE picture. The getter turns it into an Image with
        /// GetPictureFromIPicture. The setter converts the Image with GetIPictureFromPicture and
        /// casts the result to StdPicture before assigning it.
        /// </summary>
        [ComAliasName("stdole.StdPicture")]
        [DispId(1745027079)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Image MouseIcon
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetPictureFromIPicture(this.ocx.MouseIcon);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MouseIcon = ((StdPicture)(GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// Raw short pointer value passed both ways; no mapping to a Windows Forms Cursor happens
        /// here.
        /// </summary>
        [DispId(1745027078)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MousePointer
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MousePointer;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MousePointer = value;
            }
        }
        
        /// <summary>
        /// Read-only; MultiLine and Scrollbars below have no setter in this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027077)]
        public virtual bool MultiLine
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MultiLine", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MultiLine;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027076)]
        public virtual short Scrollbars
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Scrollbars", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scrollbars;
            }
        }
        
        /// <summary>
        /// Enum value from the control's type library, passed through unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027075)]
        public virtual BridaVan.CaseType ConvertCase
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ConvertCase", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConvertCase;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ConvertCase", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConvertCase = value;
            }
        }
        
        /// <summary>
        /// Same pass-through pattern as ConvertCase, using the CharacterType enum.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027074)]
        public virtual BridaVan.CharacterType AcceptType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AcceptType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AcceptType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AcceptType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AcceptType = value;
            }
        }
        
        /// <summary>
        /// Drop and drag modes use the VBRUN enums directly, with no conversion.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027073)]
        public virtual VBRUN.OLEDropConstants OLEDropMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OLEDropMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OLEDropMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OLEDropMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OLEDropMode = value;
            }
        }
        
        [DispId(1745027072)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual VBRUN.OLEDragConstants OLEDragMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OLEDragMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OLEDragMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OLEDragMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OLEDragMode = value;
            }
        }
        
        /// <summary>
        /// Custom accessors keep the delegate in a private field so the RaiseOn methods can invoke
        /// it. MethodImplOptions.Synchronized makes each add and remove hold a lock on this
        /// instance, so concurrent subscriptions do not overwrite each other.
        /// </summary>
        public event __JalrirelTextBox_OLEStartDragEventHandler OLEStartDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns the new handler alone when the field is null. Otherwise
                // it appends the handler, so handlers later run in subscription order.
                this.__JalrirelTextBox_OLEStartDragEvent = ((__JalrirelTextBox_OLEStartDragEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_OLEStartDragEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove leaves the list unchanged if the handler was never added.
                // Removing the last handler sets the field back to null.
                this.__JalrirelTextBox_OLEStartDragEvent = ((__JalrirelTextBox_OLEStartDragEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_OLEStartDragEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_OLESetDataEventHandler OLESetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_OLESetDataEvent = ((__JalrirelTextBox_OLESetDataEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_OLESetDataEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_OLESetDataEvent = ((__JalrirelTextBox_OLESetDataEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_OLESetDataEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_OLEGiveFeedbackEventHandler OLEGiveFeedback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_OLEGiveFeedbackEvent = ((__JalrirelTextBox_OLEGiveFeedbackEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_OLEGiveFeedbackEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_OLEGiveFeedbackEvent = ((__JalrirelTextBox_OLEGiveFeedbackEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_OLEGiveFeedbackEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_OLEDragOverEventHandler OLEDragOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_OLEDragOverEvent = ((__JalrirelTextBox_OLEDragOverEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_OLEDragOverEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_OLEDragOverEvent = ((__JalrirelTextBox_OLEDragOverEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_OLEDragOverEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_OLEDragDropEventHandler OLEDragDrop
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_OLEDragDropEvent = ((__JalrirelTextBox_OLEDragDropEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_OLEDragDropEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_OLEDragDropEvent = ((__JalrirelTextBox_OLEDragDropEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_OLEDragDropEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_OLECompleteDragEventHandler OLECompleteDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_OLECompleteDragEvent = ((__JalrirelTextBox_OLECompleteDragEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_OLECompleteDragEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_OLECompleteDragEvent = ((__JalrirelTextBox_OLECompleteDragEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_OLECompleteDragEvent, value)));
            }
        }
        
        /// <summary>
        /// Named KeyDownEvent, so it is separate from the inherited Control.KeyDown. Handlers
        /// attached here receive only what RaiseOnKeyDownEvent passes, with a short key code and
        /// shift state.
        /// </summary>
        public event __JalrirelTextBox_KeyDownEventHandler KeyDownEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_KeyDownEvent = ((__JalrirelTextBox_KeyDownEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_KeyDownEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_KeyDownEvent = ((__JalrirelTextBox_KeyDownEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_KeyDownEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_KeyUpEventHandler KeyUpEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_KeyUpEvent = ((__JalrirelTextBox_KeyUpEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_KeyUpEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_KeyUpEvent = ((__JalrirelTextBox_KeyUpEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_KeyUpEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_KeyPressEventHandler KeyPressEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_KeyPressEvent = ((__JalrirelTextBox_KeyPressEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_KeyPressEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_KeyPressEvent = ((__JalrirelTextBox_KeyPressEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_KeyPressEvent, value)));
            }
        }
        
        /// <summary>
        /// Plain EventHandler event, raised through RaiseOnChange.
        /// </summary>
        public event EventHandler Change
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_ChangeEvent = ((EventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_ChangeEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_ChangeEvent = ((EventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_ChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Kept separate from the inherited MouseDown. Its arguments carry short button and shift
        /// values and float coordinates, not MouseEventArgs.
        /// </summary>
        public event __JalrirelTextBox_MouseDownEventHandler MouseDownEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_MouseDownEvent = ((__JalrirelTextBox_MouseDownEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_MouseDownEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_MouseDownEvent = ((__JalrirelTextBox_MouseDownEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_MouseDownEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_MouseMoveEventHandler MouseMoveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_MouseMoveEvent = ((__JalrirelTextBox_MouseMoveEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_MouseMoveEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_MouseMoveEvent = ((__JalrirelTextBox_MouseMoveEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_MouseMoveEvent, value)));
            }
        }
        
        public event __JalrirelTextBox_MouseUpEventHandler MouseUpEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_MouseUpEvent = ((__JalrirelTextBox_MouseUpEventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_MouseUpEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_MouseUpEvent = ((__JalrirelTextBox_MouseUpEventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_MouseUpEvent, value)));
            }
        }
        
        /// <summary>
        /// Named ClickEvent, so it does not collide with the inherited Click; it is raised only by
        /// RaiseOnClickEvent.
        /// </summary>
        public event EventHandler ClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_ClickEvent = ((EventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_ClickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_ClickEvent = ((EventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_ClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Raised only through RaiseOnDblClick, with plain EventArgs.
        /// </summary>
        public event EventHandler DblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.__JalrirelTextBox_DblClickEvent = ((EventHandler)(System.Delegate.Combine(this.__JalrirelTextBox_DblClickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.__JalrirelTextBox_DblClickEvent = ((EventHandler)(System.Delegate.Remove(this.__JalrirelTextBox_DblClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Declared virtual without override, so it hides Control.Refresh. A call through a
        /// Control-typed reference runs the base method, not this forwarding one.
        /// </summary>
        public virtual void Refresh()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Refresh", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }
        
        /// <summary>
        /// 
        ///  Begin an OLEDrag operation. </summary>
        public virtual void OLEDrag()
        {
            // Asks the control to start a drag operation; it throws like the other members if the
            // interface is not attached.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("OLEDrag", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OLEDrag();
        }
        
        /// <summary>
        /// AxHost calls this after the control exists. It builds the multicaster and registers it
        /// on the control's connection point for the BridaVan.__JalrirelTextBox event interface.
        /// Any exception is swallowed, which leaves the control running with no events reaching
        /// this wrapper.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxJalrirelTextBoxEventMulticaster(this);
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BridaVan.__JalrirelTextBox));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Breaks the event connection made by CreateSink. Exceptions, including the one raised
        /// when cookie is null, are swallowed so teardown continues.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Casts the object returned by GetOcx to the control's interface. If the cast or the call
        /// fails, the exception is swallowed and ocx stays null, so later members throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((BridaVan._JalrirelTextBox)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Internal entry point for the OLEStartDrag notification. It does nothing when no handler
        /// is attached. Otherwise, every handler runs synchronously on the calling thread in
        /// subscription order.
        /// </summary>
        internal void RaiseOnOLEStartDrag(object sender, __JalrirelTextBox_OLEStartDragEvent e)
        {
            if ((this.__JalrirelTextBox_OLEStartDragEvent != null))
            {
                // e is a class instance passed by reference, so a handler that changes its public
                // fields, for example allowedEffects, leaves the change visible to the code that
                // built e once this call returns.
                this.__JalrirelTextBox_OLEStartDragEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch as RaiseOnOLEStartDrag, carrying the data object and
        /// requested format.
        /// </summary>
        internal void RaiseOnOLESetData(object sender, __JalrirelTextBox_OLESetDataEvent e)
        {
            if ((this.__JalrirelTextBox_OLESetDataEvent != null))
            {
                this.__JalrirelTextBox_OLESetDataEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Dispatches feedback notifications; a handler can change defaultCursors on e, and the
        /// caller sees the change.
        /// </summary>
        internal void RaiseOnOLEGiveFeedback(object sender, __JalrirelTextBox_OLEGiveFeedbackEvent e)
        {
            if ((this.__JalrirelTextBox_OLEGiveFeedbackEvent != null))
            {
                this.__JalrirelTextBox_OLEGiveFeedbackEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Dispatches drag-over notifications with position, buttons, shift state and drag state in
        /// one argument object.
        /// </summary>
        internal void RaiseOnOLEDragOver(object sender, __JalrirelTextBox_OLEDragOverEvent e)
        {
            if ((this.__JalrirelTextBox_OLEDragOverEvent != null))
            {
                this.__JalrirelTextBox_OLEDragOverEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Dispatches the drop notification to OLEDragDrop handlers, if any are attached.
        /// </summary>
        internal void RaiseOnOLEDragDrop(object sender, __JalrirelTextBox_OLEDragDropEvent e)
        {
            if ((this.__JalrirelTextBox_OLEDragDropEvent != null))
            {
                this.__JalrirelTextBox_OLEDragDropEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Dispatches the completion notification carrying the final effect value.
        /// </summary>
        internal void RaiseOnOLECompleteDrag(object sender, __JalrirelTextBox_OLECompleteDragEvent e)
        {
            if ((this.__JalrirelTextBox_OLECompleteDragEvent != null))
            {
                this.__JalrirelTextBox_OLECompleteDragEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Reaches only handlers attached through KeyDownEvent, not the inherited KeyDown.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, __JalrirelTextBox_KeyDownEvent e)
        {
            if ((this.__JalrirelTextBox_KeyDownEvent != null))
            {
                this.__JalrirelTextBox_KeyDownEvent(sender, e);
            }
        }
        
        internal void RaiseOnKeyUpEvent(object sender, __JalrirelTextBox_KeyUpEvent e)
        {
            if ((this.__JalrirelTextBox_KeyUpEvent != null))
            {
                this.__JalrirelTextBox_KeyUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Dispatches the key press; e.keyAscii is a public field that a handler can change.
        /// </summary>
        internal void RaiseOnKeyPressEvent(object sender, __JalrirelTextBox_KeyPressEvent e)
        {
            if ((this.__JalrirelTextBox_KeyPressEvent != null))
            {
                this.__JalrirelTextBox_KeyPressEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Uses System.EventArgs because Change carries no data; nothing happens when no handler is
        /// attached.
        /// </summary>
        internal void RaiseOnChange(object sender, System.EventArgs e)
        {
            if ((this.__JalrirelTextBox_ChangeEvent != null))
            {
                this.__JalrirelTextBox_ChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same dispatch pattern for mouse-down, reaching only MouseDownEvent handlers.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, __JalrirelTextBox_MouseDownEvent e)
        {
            if ((this.__JalrirelTextBox_MouseDownEvent != null))
            {
                this.__JalrirelTextBox_MouseDownEvent(sender, e);
            }
        }
        
        internal void RaiseOnMouseMoveEvent(object sender, __JalrirelTextBox_MouseMoveEvent e)
        {
            if ((this.__JalrirelTextBox_MouseMoveEvent != null))
            {
                this.__JalrirelTextBox_MouseMoveEvent(sender, e);
            }
        }
        
        internal void RaiseOnMouseUpEvent(object sender, __JalrirelTextBox_MouseUpEvent e)
        {
            if ((this.__JalrirelTextBox_MouseUpEvent != null))
            {
                this.__JalrirelTextBox_MouseUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Reaches only ClickEvent handlers; the inherited Click is not raised here.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e)
        {
            if ((this.__JalrirelTextBox_ClickEvent != null))
            {
                this.__JalrirelTextBox_ClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Last dispatcher, following the same check-then-invoke pattern for DblClick.
        /// </summary>
        internal void RaiseOnDblClick(object sender, System.EventArgs e)
        {
            if ((this.__JalrirelTextBox_DblClickEvent != null))
            {
                this.__JalrirelTextBox_DblClickEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Argument object for OLEStartDrag. Like every argument class in this file, it exposes public
    /// mutable fields instead of properties and only copies its constructor arguments, with no
    /// validation.
    /// </summary>
    public class __JalrirelTextBox_OLEStartDragEvent
    {
        
        public VBRUN.DataObject data;
        
        /// <summary>
        /// Int flags value stored exactly as given to the constructor.
        /// </summary>
        public int allowedEffects;
        
        public __JalrirelTextBox_OLEStartDragEvent(VBRUN.DataObject data, int allowedEffects)
        {
            this.data = data;
            this.allowedEffects = allowedEffects;
        }
    }
    
    /// <summary>
    /// Argument object for OLESetData: the data object to fill and the requested format.
    /// </summary>
    public class __JalrirelTextBox_OLESetDataEvent
    {
        
        public VBRUN.DataObject data;
        
        /// <summary>
        /// Format code kept as a short, as supplied; no mapping to a .NET DataFormats value is done
        /// here.
        /// </summary>
        public short dataFormat;
        
        public __JalrirelTextBox_OLESetDataEvent(VBRUN.DataObject data, short dataFormat)
        {
            this.data = data;
            this.dataFormat = dataFormat;
        }
    }
    
    /// <summary>
    /// Argument object for OLEGiveFeedback, holding the current effect and whether default cursors
    /// apply.
    /// </summary>
    public class __JalrirelTextBox_OLEGiveFeedbackEvent
    {
        
        public int effect;
        
        public bool defaultCursors;
        
        public __JalrirelTextBox_OLEGiveFeedbackEvent(int effect, bool defaultCursors)
        {
            this.effect = effect;
            this.defaultCursors = defaultCursors;
        }
    }
    
    /// <summary>
    /// Argument object for OLEDragOver; it holds the same fields as the drop arguments plus state.
    /// </summary>
    public class __JalrirelTextBox_OLEDragOverEvent
    {
        
        public VBRUN.DataObject data;
        
        public int effect;
        
        public short button;
        
        public short shift;
        
        /// <summary>
        /// Coordinates are floats, copied unchanged; no unit conversion to pixels happens in this
        /// class.
        /// </summary>
        public float x;
        
        public float y;
        
        /// <summary>
        /// Drag state value stored as a short, as supplied.
        /// </summary>
        public short state;
        
        public __JalrirelTextBox_OLEDragOverEvent(VBRUN.DataObject data, int effect, short button, short shift, float x, float y, short state)
        {
            this.data = data;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.state = state;
        }
    }
    
    /// <summary>
    /// Argument object for OLEDragDrop: the data object, effect, button, shift and position, with
    /// no state field.
    /// </summary>
    public class __JalrirelTextBox_OLEDragDropEvent
    {
        
        public VBRUN.DataObject data;
        
        public int effect;
        
        public short button;
        
        public short shift;
        
        public float x;
        
        public float y;
        
        public __JalrirelTextBox_OLEDragDropEvent(VBRUN.DataObject data, int effect, short button, short shift, float x, float y)
        {
            this.data = data;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Argument object for OLECompleteDrag, carrying only the resulting effect.
    /// </summary>
    public class __JalrirelTextBox_OLECompleteDragEvent
    {
        
        public int effect;
        
        public __JalrirelTextBox_OLECompleteDragEvent(int effect)
        {
            this.effect = effect;
        }
    }
    
    /// <summary>
    /// Argument object for KeyDownEvent, holding a short key code and shift state. KeyUp uses an
    /// identical layout.
    /// </summary>
    public class __JalrirelTextBox_KeyDownEvent
    {
        
        public short keyCode;
        
        public short shift;
        
        public __JalrirelTextBox_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    
    /// <summary>
    /// Same two fields as the key-down arguments, delivered through KeyUpEvent.
    /// </summary>
    public class __JalrirelTextBox_KeyUpEvent
    {
        
        public short keyCode;
        
        public short shift;
        
        public __JalrirelTextBox_KeyUpEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    
    /// <summary>
    /// Argument object for KeyPressEvent, holding a single short character code.
    /// </summary>
    public class __JalrirelTextBox_KeyPressEvent
    {
        
        public short keyAscii;
        
        public __JalrirelTextBox_KeyPressEvent(short keyAscii)
        {
            this.keyAscii = keyAscii;
        }
    }
    
    /// <summary>
    /// Argument object for MouseDownEvent: short button and shift values with float x and y, copied
    /// as given.
    /// </summary>
    public class __JalrirelTextBox_MouseDownEvent
    {
        
        public short button;
        
        public short shift;
        
        public float x;
        
        public float y;
        
        public __JalrirelTextBox_MouseDownEvent(short button, short shift, float x, float y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Same layout as the mouse-down arguments, delivered through MouseMoveEvent.
    /// </summary>
    public class __JalrirelTextBox_MouseMoveEvent
    {
        
        public short button;
        
        public short shift;
        
        public float x;
        
        public float y;
        
        public __JalrirelTextBox_MouseMoveEvent(short button, short shift, float x, float y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
}
