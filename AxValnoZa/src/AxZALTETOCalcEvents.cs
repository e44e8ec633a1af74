using System;
using System.Runtime.InteropServices;

namespace AxValnoZa
{
  //Supporting classes for the events of AxZALTETOCalc


  public class _DSGOCalcEvents_KeyPressEvent
  {
    /// <summary>
    /// Writable: the multicaster hands its final value back to the control.
    /// </summary>
    public short keyAscii;
    public _DSGOCalcEvents_KeyPressEvent(short keyAscii)
    {
      this.keyAscii = keyAscii;
    }
  }


  public class _DSGOCalcEvents_KeyDownEvent
  {
    public short keyCode;
    public short shift;
    public _DSGOCalcEvents_KeyDownEvent(short keyCode, short shift)
    {
      this.keyCode = keyCode;
      this.shift = shift;
    }
  }


  public class _DSGOCalcEvents_KeyUpEvent
  {
    public short keyCode;
    public short shift;
    public _DSGOCalcEvents_KeyUpEvent(short keyCode, short shift)
    {
      this.keyCode = keyCode;
      this.shift = shift;
    }
  }


  public delegate void _DSGOCalcEvents_KeyPressEventHandler(object sender, _DSGOCalcEvents_KeyPressEvent e);
  public delegate void _DSGOCalcEvents_KeyDownEventHandler(object sender, _DSGOCalcEvents_KeyDownEvent e);
  public delegate void _DSGOCalcEvents_KeyUpEventHandler(object sender, _DSGOCalcEvents_KeyUpEvent e);


  //Handles _DSGOCalcEvents

  [ClassInterface(ClassInterfaceType.None)]
  public class AxZALTETOCalcEventMulticaster : ValnoZa._DSGOCalcEvents
  {
    /// <summary>
    /// Every event is raised on this host with the host as sender.
    /// </summary>
    private AxZALTETOCalc parent;

    public AxZALTETOCalcEventMulticaster(AxZALTETOCalc parent)
    {
      this.parent = parent;
    }


    public virtual void KeyPress(ref short keyAscii)
    {
      _DSGOCalcEvents_KeyPressEvent e = new _DSGOCalcEvents_KeyPressEvent(keyAscii);
      parent.RaiseOnKeyPressEvent(parent, e);
      // After the raise, so that a handler's change to e.keyAscii reaches the control.
      keyAscii = e.keyAscii;
    }//KeyPress


    public virtual void KeyDown(short keyCode, short shift)
    {
      _DSGOCalcEvents_KeyDownEvent e = new _DSGOCalcEvents_KeyDownEvent(keyCode, shift);
      parent.RaiseOnKeyDownEvent(parent, e);
    }//KeyDown


    public virtual void KeyUp(short keyCode, short shift)
    {
      _DSGOCalcEvents_KeyUpEvent e = new _DSGOCalcEvents_KeyUpEvent(keyCode, shift);
      parent.RaiseOnKeyUpEvent(parent, e);
    }//KeyUp


    public virtual void Click()
    {
      EventArgs e = new EventArgs();
      parent.RaiseOnClickEvent(parent, e);
    }//Click


    public virtual void Change()
    {
      EventArgs e = new EventArgs();
      parent.RaiseOnChange(parent, e);
    }//Change
  }//class AxZALTETOCalcEventMulticaster
}//namespace
