/*
 * Turns callbacks on the list control's event interface into .NET events on the owning
 * AxZALTETOList. Each callback wraps its parameters in an argument object and hands it to a
 * matching Raise method on the parent, passing the parent as sender. For by-reference parameters,
 * the argument field is copied back after the handlers return, so a handler's change reaches the
 * caller. Callbacks without data pass a new System.EventArgs, and the multicaster keeps no state
 * beyond the parent set in its constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace AxZenreRex
{
  //Supporting classes for events


  public class _DSGOListEvents_KeyPressEvent
  {
    /// <summary>
    /// KeyPress copies this field back into its ref parameter after the handlers run, so it is the
    /// one key event value a handler can change.
    /// </summary>
    public short keyAscii;
    public _DSGOListEvents_KeyPressEvent(short keyAscii)
    {
      this.keyAscii = keyAscii;
    }
  }


  public class _DSGOListEvents_KeyDownEvent
  {
    /// <summary>
    /// KeyDown does not copy keyCode or shift back, so a handler's changes to these fields stay
    /// inside the event object.
    /// </summary>
    public short keyCode;
    public short shift;
    public _DSGOListEvents_KeyDownEvent(short keyCode, short shift)
    {
      this.keyCode = keyCode;
      this.shift = shift;
    }
  }


  public class _DSGOListEvents_KeyUpEvent
  {
    /// <summary>
    /// As with KeyDown, these values only go in: KeyUp has no ref parameters and ignores any
    /// change.
    /// </summary>
    public short keyCode;
    public short shift;
    public _DSGOListEvents_KeyUpEvent(short keyCode, short shift)
    {
      this.keyCode = keyCode;
      this.shift = shift;
    }
  }


  public class _DSGOListEvents_DblClkEvent
  {
    /// <summary>
    /// The item is stored exactly as the callback passed it, with no null check.
    /// </summary>
    public ZenreRex.Item currentItem;
    public _DSGOListEvents_DblClkEvent(ZenreRex.Item currentItem)
    {
      this.currentItem = currentItem;
    }
  }


  public class _DSGOListEvents_PreSelChangeEvent
  {
    public ZenreRex.Item currentItem;
    public _DSGOListEvents_PreSelChangeEvent(ZenreRex.Item currentItem)
    {
      this.currentItem = currentItem;
    }
  }


  public class _DSGOListEvents_OLECompleteDragEvent
  {
    /// <summary>
    /// OLECompleteDrag takes effect by value and returns nothing, so this field is input only.
    /// </summary>
    public int effect;
    public _DSGOListEvents_OLECompleteDragEvent(int effect)
    {
      this.effect = effect;
    }
  }


  public class _DSGOListEvents_OLEGiveFeedbackEvent
  {
    /// <summary>
    /// effect only goes in, while defaultCursors is copied back by OLEGiveFeedback, so only the
    /// second field is a handler's output.
    /// </summary>
    public int effect;
    public bool defaultCursors;
    public _DSGOListEvents_OLEGiveFeedbackEvent(int effect, bool defaultCursors)
    {
      this.effect = effect;
      this.defaultCursors = defaultCursors;
    }
  }


  public class _DSGOListEvents_SelChangeEvent
  {
    public ZenreRex.Item currentItem;
    public _DSGOListEvents_SelChangeEvent(ZenreRex.Item currentItem)
    {
      this.currentItem = currentItem;
    }
  }


  public class _DSGOListEvents_MouseClickEvent
  {
    /// <summary>
    /// button and shift are stored as the raw shorts received and are not decoded here.
    /// </summary>
    public short button;
    public short shift;
    public ZenreRex.Item currentItem;
    public _DSGOListEvents_MouseClickEvent(short button, short shift, ZenreRex.Item currentItem)
    {
      this.button = button;
      this.shift = shift;
      this.currentItem = currentItem;
    }
  }


  public class _DSGOListEvents_CaptionMouseClickEvent
  {
    /// <summary>
    /// The same raw button and shift values as MouseClick, paired with the clicked column instead
    /// of an item.
    /// </summary>
    public short button;
    public short shift;
    public ZenreRex.Column column;
    public _DSGOListEvents_CaptionMouseClickEvent(short button, short shift, ZenreRex.Column column)
    {
      this.button = button;
      this.shift = shift;
      this.column = column;
    }
  }


  /// <summary>
  /// The list's paged fill and OLE drag events carry the same values as the grid's: each of these
  /// is the grid's event class under the list's name.
  /// </summary>
  public class _DSGOListEvents_PagedFillEvent : _DSGOGridEvents_PagedFillEvent
  {
    /// <summary>
    /// fillFrom and fillTo go to the grid base class unchanged, so a list handler reads them
    /// through the base type's members.
    /// </summary>
    public _DSGOListEvents_PagedFillEvent(int fillFrom, int fillTo) : base(fillFrom, fillTo)
    {
    }
  }


  public class _DSGOListEvents_OLEDragDropEvent : _DSGOGridEvents_OLEDragDropEvent
  {
    /// <summary>
    /// OLEDragDrop reads the inherited effect field back after raising, so a handler can set the
    /// drop effect returned to the caller.
    /// </summary>
    public _DSGOListEvents_OLEDragDropEvent(ZenreRex.VBDataObject data, int effect, short button, short shift, double x, double y) : base(data, effect, button, shift, x, y)
    {
    }
  }


  public class _DSGOListEvents_OLEDragOverEvent : _DSGOGridEvents_OLEDragOverEvent
  {
    /// <summary>
    /// state is input only; of these values only effect is copied back by OLEDragOver.
    /// </summary>
    public _DSGOListEvents_OLEDragOverEvent(ZenreRex.VBDataObject data, int effect, short button, short shift, double x, double y, short state) : base(data, effect, button, shift, x, y, state)
    {
    }
  }


  public class _DSGOListEvents_OLEStartDragEvent : _DSGOGridEvents_OLEStartDragEvent
  {
    /// <summary>
    /// OLEStartDrag copies the inherited allowedEffects back into its ref parameter after the
    /// raise.
    /// </summary>
    public _DSGOListEvents_OLEStartDragEvent(ZenreRex.VBDataObject data, int allowedEffects) : base(data, allowedEffects)
    {
    }
  }


  public class _DSGOListEvents_StateChangeEvent
  {
    public ZenreRex.Item item;
    public _DSGOListEvents_StateChangeEvent(ZenreRex.Item item)
    {
      this.item = item;
    }
  }

  //Handles _DSGOListEvents

  [ClassInterface(ClassInterfaceType.None)]
  public class AxZALTETOListEventMulticaster : ZenreRex._DSGOListEvents
  {

    /// <summary>
    /// Set once in the constructor; every callback uses it both as the object whose event is raised
    /// and as the sender argument.
    /// </summary>
    private AxZenreRex.AxZALTETOList parent;

    public AxZALTETOListEventMulticaster(AxZenreRex.AxZALTETOList parent)
    {
      this.parent = parent;
    }


    /// <summary>
    /// Example: keyAscii arrives as 65, and a handler sets e.keyAscii to 0. The caller then sees 0
    /// when the method returns.
    /// </summary>
    public virtual void KeyPress(ref short keyAscii)
    {
      _DSGOListEvents_KeyPressEvent e = new _DSGOListEvents_KeyPressEvent(keyAscii);
      parent.RaiseOnKeyPressEvent(parent, e);
      // The copy-back must come after the raise, or handlers could not affect the value returned.
      keyAscii = e.keyAscii;
    }//KeyPress


    /// <summary>
    /// No ref parameters here, so this only raises the event and returns nothing to the caller.
    /// </summary>
    public virtual void KeyDown(short keyCode, short shift)
    {
      _DSGOListEvents_KeyDownEvent e = new _DSGOListEvents_KeyDownEvent(keyCode, shift);
      parent.RaiseOnKeyDownEvent(parent, e);
    }//KeyDown


    public virtual void KeyUp(short keyCode, short shift)
    {
      _DSGOListEvents_KeyUpEvent e = new _DSGOListEvents_KeyUpEvent(keyCode, shift);
      parent.RaiseOnKeyUpEvent(parent, e);
    }//KeyUp


    public virtual void SelChange(ZenreRex.Item currentItem)
    {
      _DSGOListEvents_SelChangeEvent e = new _DSGOListEvents_SelChangeEvent(currentItem);
      parent.RaiseOnSelChange(parent, e);
    }//SelChange


    public virtual void DblClk(ZenreRex.Item currentItem)
    {
      _DSGOListEvents_DblClkEvent e = new _DSGOListEvents_DblClkEvent(currentItem);
      parent.RaiseOnDblClk(parent, e);
    }//DblClk


    public virtual void MouseClick(short button, short shift, ZenreRex.Item currentItem)
    {
      _DSGOListEvents_MouseClickEvent e = new _DSGOListEvents_MouseClickEvent(button, shift, currentItem);
      parent.RaiseOnMouseClickEvent(parent, e);
    }//MouseClick


    public virtual void CaptionMouseClick(short button, short shift, ZenreRex.Column column)
    {
      _DSGOListEvents_CaptionMouseClickEvent e = new _DSGOListEvents_CaptionMouseClickEvent(button, shift, column);
      parent.RaiseOnCaptionMouseClick(parent, e);
    }//CaptionMouseClick


    /// <summary>
    /// Raised through a separate Raise method from SelChange, though both events carry only the
    /// current item.
    /// </summary>
    public virtual void PreSelChange(ZenreRex.Item currentItem)
    {
      _DSGOListEvents_PreSelChangeEvent e = new _DSGOListEvents_PreSelChangeEvent(currentItem);
      parent.RaiseOnPreSelChange(parent, e);
    }//PreSelChange


    /// <summary>
    /// The list's event class is built so that list handlers receive a type named for the list.
    /// </summary>
    public virtual void PagedFill(int fillFrom, int fillTo)
    {
      _DSGOListEvents_PagedFillEvent e = new _DSGOListEvents_PagedFillEvent(fillFrom, fillTo);
      parent.RaiseOnPagedFill(parent, e);
    }//PagedFill


    public virtual void OLECompleteDrag(int effect)
    {
      _DSGOListEvents_OLECompleteDragEvent e = new _DSGOListEvents_OLECompleteDragEvent(effect);
      parent.RaiseOnOLECompleteDrag(parent, e);
    }//OLECompleteDrag


    /// <summary>
    /// effect is passed in by value to the event object and written back from e.effect afterward.
    /// Any change a handler makes to e.effect becomes the caller's effect.
    /// </summary>
    public virtual void OLEDragDrop(ZenreRex.VBDataObject data, ref int effect, short button, short shift, double x, double y)
    {
      _DSGOListEvents_OLEDragDropEvent e = new _DSGOListEvents_OLEDragDropEvent(data, effect, button, shift, x, y);
      parent.RaiseOnOLEDragDrop(parent, e);
      effect = e.effect;
    }//OLEDragDrop


    /// <summary>
    /// Same copy-back as OLEDragDrop; the extra state value travels only one way.
    /// </summary>
    public virtual void OLEDragOver(ZenreRex.VBDataObject data, ref int effect, short button, short shift, double x, double y, short state)
    {
      _DSGOListEvents_OLEDragOverEvent e = new _DSGOListEvents_OLEDragOverEvent(data, effect, button, shift, x, y, state);
      parent.RaiseOnOLEDragOver(parent, e);
      effect = e.effect;
    }//OLEDragOver


    /// <summary>
    /// Only defaultCursors goes back to the caller; the effect value is for handlers to read.
    /// </summary>
    public virtual void OLEGiveFeedback(int effect, ref bool defaultCursors)
    {
      _DSGOListEvents_OLEGiveFeedbackEvent e = new _DSGOListEvents_OLEGiveFeedbackEvent(effect, defaultCursors);
      parent.RaiseOnOLEGiveFeedback(parent, e);
      defaultCursors = e.defaultCursors;
    }//OLEGiveFeedback


    /// <summary>
    /// allowedEffects is both input and output: handlers can narrow or change it before it returns.
    /// </summary>
    public virtual void OLEStartDrag(ZenreRex.VBDataObject data, ref int allowedEffects)
    {
      _DSGOListEvents_OLEStartDragEvent e = new _DSGOListEvents_OLEStartDragEvent(data, allowedEffects);
      parent.RaiseOnOLEStartDrag(parent, e);
      allowedEffects = e.allowedEffects;
    } //OLEStartDrag


    public virtual void StateChange(ZenreRex.Item item)
    {
      // Unlike the other item events, this argument's field is named item rather than currentItem.
      _DSGOListEvents_StateChangeEvent e = new _DSGOListEvents_StateChangeEvent(item);
      parent.RaiseOnStateChange(parent, e);
    }//StateChange


    /// <summary>
    /// This, PreItemLostFocus and DrillDownButtonClick carry no data, so each call creates a fresh
    /// System.EventArgs.
    /// </summary>
    public virtual void PostStateChange()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnPostStateChange(parent, e);
    } //PostStateChange


    public virtual void PreItemLostFocus()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnPreItemLostFocus(parent, e);
    }//PreItemLostFocus


    public virtual void DrillDownButtonClick()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnDrillDownButtonClick(parent, e);
    }//DrillDownButtonClick
  }//class AxZALTETOListEventMulticaster
}//namespace
