/*
 * Hosts a COM ActiveX control inside Windows Forms through AxHost and exposes its properties,
 * methods and events as .NET members. AttachInterfaces stores the control's interface in ocx, and
 * most members forward to it, throwing InvalidActiveXStateException while ocx is null. Enabled,
 * Font, BackColor and ForeColor instead fall back to the base control's values, so they keep
 * working before the control exists. CreateSink connects a multicaster to the control's event
 * interface using ocx, so it relies on AttachInterfaces having run first; the multicaster calls
 * the internal Raise methods, which fire the public events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace AxValnoZa
{


/// <summary>
/// In the designer, double-clicking the control wires Change, and _Value is the property selected
/// first in the property grid.
/// </summary>
[DefaultEvent("Change")]
[ClsidAttribute("{7f8693dc-b641-11d0-8ae2-008048ab0b3a}")]
[DesignTimeVisible(true)]
[DefaultProperty("_Value")]
public class AxZALTETOCalc : AxHost
{
		/// <summary>
		/// Stays null until AttachInterfaces succeeds. If the cast there fails, the exception is
		/// swallowed and every forwarding member below keeps throwing.
		/// </summary>
		private ValnoZa._DSGOCalc ocx;
		/// <summary>
		/// Receives the COM event calls and relays them to the Raise methods on this instance.
		/// </summary>
		private AxZALTETOCalcEventMulticaster eventMulticaster;
		/// <summary>
		/// The connection handle created in CreateSink. If CreateSink failed, this stays null and
		/// the Disconnect call in DetachSink throws, which its catch absorbs.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

    /// <summary>
    /// The class id passed to the base constructor must match the one in ClsidAttribute, because
    /// AxHost creates the COM object from it.
    /// </summary>
    public AxZALTETOCalc()
      : base("7f8693dc-b641-11d0-8ae2-008048ab0b3a")
    {
      // Registers AboutBox so AxHost can show the control's about box on request.
      SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
    }

    /// <summary>
    /// Hidden keeps the designer from writing this property into generated code. DispId(1) is the
    /// member's id on the control's dispatch interface.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(1)]
    public virtual short MaxLength
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("MaxLength", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.MaxLength;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("MaxLength", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.MaxLength = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(2)]
    public virtual short DecimalPlaces
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("DecimalPlaces", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.DecimalPlaces;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("DecimalPlaces", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.DecimalPlaces = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(3)]
    public virtual bool Locked
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.Locked;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.Locked = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(4)]
    public virtual bool ButtonVisible
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("ButtonVisible", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.ButtonVisible;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("ButtonVisible", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.ButtonVisible = value;
      }
    }

    /// <summary>
    /// Forwards to a different dispatch member than _Value, and each has its own getter and setter.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(7)]
    public virtual object Value
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("Value", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.Value;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("Value", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.Value = value;
      }
    }

    /// <summary>
    /// DispId 0 is the COM default member, so a client that reads the object without naming a
    /// property reaches this one.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(0)]
    public virtual object _Value
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("_Value", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx._Value;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("_Value", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx._Value = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(5)]
    public virtual double MinValue
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("MinValue", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.MinValue;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("MinValue", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.MinValue = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(6)]
    public virtual double MaxValue
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("MaxValue", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.MaxValue;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("MaxValue", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.MaxValue = value;
      }
    }

    /// <summary>
    /// -520 is the standard OLE dispatch id for Appearance, and the negative ids below are likewise
    /// standard OLE ids.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(-520)]
    public virtual ValnoZa.Appearance Appearance
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.Appearance;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.Appearance = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(-504)]
    public virtual short BorderStyle
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.BorderStyle;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.BorderStyle = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(8)]
    public virtual bool Dirty
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("Dirty", AxHost.ActiveXInvokeKind.PropertyGet);
        }

        return ocx.Dirty;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("Dirty", AxHost.ActiveXInvokeKind.PropertySet);
        }

        ocx.Dirty = value;
      }
    }

    /// <summary>
    /// Unlike the plain pass-through properties, this one never throws. The getter asks the control
    /// only when ocx exists and PropsValid is true. For example, Enabled = false set before
    /// creation is stored in base.Enabled and returned from there until the control is ready.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(-514)]
    public override bool Enabled
    {
      get
      {
        if (ocx != null && PropsValid())
        {
          return ocx.Enabled;
        }

        return base.Enabled;
      }

      set
      {
        // Writing the base value first keeps the setting when ocx is still null, so the control
        // can be given it later.
        base.Enabled = value;
        if (ocx != null)
        {
          ocx.Enabled = value;
        }
      }
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(-512)]
    [ComAliasName("stdole.StdFont")]
    public override Font Font
    {
      get
      {
        if (ocx != null  && PropsValid())
        {
          // The control reports an OLE font, which has to be converted into a System.Drawing.Font.
          return AxHost.GetFontFromIFont(ocx.Font);
        }

        return base.Font;
      }

      set
      {
        base.Font = value;
        if (ocx != null)
        {
          // GetIFontFromFont returns an OLE font object, which is cast to StdFont because that is
          // the type the control's property takes.
          ocx.Font = (stdole.StdFont)AxHost.GetIFontFromFont(value);
        }
      }
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(-501)]
    [ComAliasName("System.UInt32")]
    public override Color BackColor
    {
      get
      {
        if (ocx != null  && PropsValid())
        {
          // Converts the control's OLE color value into a System.Drawing.Color.
          return AxHost.GetColorFromOleColor(ocx.BackColor);
        }

        return base.BackColor;
      }

      set
      {
        base.BackColor = value;
        if (ocx != null)
        {
          // Converts the Color into the OLE color representation before passing it to the control.
          ocx.BackColor = AxHost.GetOleColorFromColor(value);
        }
      }
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(-513)]
    [ComAliasName("System.UInt32")]
    public override Color ForeColor
    {
      get
      {
        if (ocx != null  && PropsValid())
        {
          return AxHost.GetColorFromOleColor(ocx.ForeColor);
        }

        return base.ForeColor;
      }

      set
      {
        base.ForeColor = value;
        if (ocx != null)
        {
          ocx.ForeColor = AxHost.GetOleColorFromColor(value);
        }
      }
    }

    /// <summary>
    /// Browsable(false) keeps this out of the property grid. The handle comes from the COM control
    /// as an int.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(-515)]
    [ComAliasName("System.Int32")]
    public virtual int hWnd
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);	
        }

        return ocx.hWnd;
      }

      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertySet);	
        }

        ocx.hWnd = value;
      }
    }

    /// <summary>
    /// Uses a custom dispatch id of 100, outside the range of the numbered properties above.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(100)]
    public virtual bool NoF4
    {
      get
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("NoF4", AxHost.ActiveXInvokeKind.PropertyGet);	
        }

        return ocx.NoF4;
      }
      set
      {
        if (ocx == null)
        {
          throw new AxHost.InvalidActiveXStateException("NoF4", AxHost.ActiveXInvokeKind.PropertySet);	
        }

        ocx.NoF4 = value;
      }
    }

    /// <summary>
    /// This and the following events have handlers only while the sink is connected, because they
    /// are fired solely through the Raise methods.
    /// </summary>
    public event _DSGOCalcEvents_KeyPressEventHandler KeyPressEvent;

    public event _DSGOCalcEvents_KeyDownEventHandler KeyDownEvent;

    public event _DSGOCalcEvents_KeyUpEventHandler KeyUpEvent;

    public event EventHandler ClickEvent;

    /// <summary>
    /// The designer's default event, as declared on the class.
    /// </summary>
    public event EventHandler Change;

    /// <summary>
    /// Like the properties, this needs ocx. It reports the failure as a method invocation rather
    /// than a property access.
    /// </summary>
    public virtual void SetFocus()
    {
      if (ocx == null)
      {
        throw new AxHost.InvalidActiveXStateException("SetFocus", AxHost.ActiveXInvokeKind.MethodInvoke);
      }

      ocx.SetFocus();
    }

    public virtual void ShowPopup()
    {
      if (ocx == null)
      {
        throw new AxHost.InvalidActiveXStateException("ShowPopup", AxHost.ActiveXInvokeKind.MethodInvoke);
      }

      ocx.ShowPopup();
    }

    /// <summary>
    /// Also reached through the delegate registered in the constructor, so the designer's about-box
    /// command throws the same exception while ocx is null.
    /// </summary>
    public virtual void AboutBox()
    {
      if (ocx == null)
      {
        throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
      }

      ocx.AboutBox();
    }

    /// <summary>
    /// Binds a multicaster to this instance and subscribes it to the control's event interface. Any
    /// failure is swallowed, so the control still works but none of the events fire.
    /// </summary>
    protected override void CreateSink()
    {
        try {
            eventMulticaster = new AxZALTETOCalcEventMulticaster(this); 
            cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ValnoZa._DSGOCalcEvents));
        } catch (Exception){
        }
    }

    /// <summary>
    /// Ends the event subscription made in CreateSink. Errors are ignored so that teardown can
    /// continue.
    /// </summary>
    protected override void DetachSink()
    {
        try {
            cookie.Disconnect();
        } catch (Exception){
        }
    }

    /// <summary>
    /// GetOcx returns the underlying COM object, which is cast to the control's interface. A failed
    /// cast leaves ocx null.
    /// </summary>
    protected override void AttachInterfaces()
    {
        try {
            ocx = (ValnoZa._DSGOCalc)GetOcx();
        } catch (Exception){
        }
    }

    /// <summary>
    /// The null check skips the call when no handlers are attached. The sender is passed through
    /// exactly as the multicaster supplies it.
    /// </summary>
    internal void RaiseOnKeyPressEvent(object sender, _DSGOCalcEvents_KeyPressEvent e)
    {
      if (KeyPressEvent != null) KeyPressEvent(sender, e);
    }

    internal void RaiseOnKeyDownEvent(object sender, _DSGOCalcEvents_KeyDownEvent e)
    {
      if (KeyDownEvent != null) KeyDownEvent(sender, e);
    }

    internal void RaiseOnKeyUpEvent(object sender, _DSGOCalcEvents_KeyUpEvent e)
    {
      if (KeyUpEvent != null) KeyUpEvent(sender, e);
    }

    /// <summary>
    /// Relays the control's click notification with the arguments it received.
    /// </summary>
    internal void RaiseOnClickEvent(object sender, EventArgs e)
    {
      if (ClickEvent != null) ClickEvent(sender, e);
    }

    /// <summary>
    /// Fires the Change event for the multicaster. It does nothing when no handler is subscribed.
    /// </summary>
    internal void RaiseOnChange(object sender, EventArgs e)
    {
      if (Change != null) Change(sender, e);
    }
}
}
