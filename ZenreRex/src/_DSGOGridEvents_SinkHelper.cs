/*
 * Forwards each callback of the _DSGOGridEvents interface to a matching public delegate field, so
 * callers receive grid events by storing delegates in those fields. Every callback method checks
 * its own field and, when it is null, returns without doing anything, leaving any ref argument as
 * passed in. Arguments reach the delegate unchanged, and values written through ref parameters
 * flow back to whoever invoked the callback. The constructor starts every delegate at null and the
 * cookie at zero, so no handler runs until one is assigned.
 */
using System.Runtime.InteropServices;

namespace ZenreRex
{
	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so COM clients see this
	/// object only through the interfaces it implements, and FHidden marks the type as hidden in
	/// type library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DSGOGridEvents_SinkHelper : _DSGOGridEvents
	{
		/// <summary>
		/// Each callback has one delegate field, and a null field means that callback is ignored.
		/// Because the fields are public, a plain assignment replaces any handler already stored,
		/// while += keeps earlier handlers.
		/// </summary>
		public _DSGOGridEvents_KeyPressEventHandler m_KeyPressDelegate;

		public _DSGOGridEvents_KeyDownEventHandler m_KeyDownDelegate;

		public _DSGOGridEvents_KeyUpEventHandler m_KeyUpDelegate;

		public _DSGOGridEvents_ColumnSelChangeEventHandler m_ColumnSelChangeDelegate;

		public _DSGOGridEvents_ItemSelChangeEventHandler m_ItemSelChangeDelegate;

		public _DSGOGridEvents_SelChangeEventHandler m_SelChangeDelegate;

		public _DSGOGridEvents_ValidateCellEventHandler m_ValidateCellDelegate;

		public _DSGOGridEvents_DblClkEventHandler m_DblClkDelegate;

		public _DSGOGridEvents_NewItemEventHandler m_NewItemDelegate;

		public _DSGOGridEvents_MouseClickEventHandler m_MouseClickDelegate;

		public _DSGOGridEvents_CaptionMouseClickEventHandler m_CaptionMouseClickDelegate;

		public _DSGOGridEvents_PreColumnSelChangeEventHandler m_PreColumnSelChangeDelegate;

		public _DSGOGridEvents_PreItemSelChangeEventHandler m_PreItemSelChangeDelegate;

		public _DSGOGridEvents_PreSelChangeEventHandler m_PreSelChangeDelegate;

		public _DSGOGridEvents_ValidateOnChangeEventHandler m_ValidateOnChangeDelegate;

		public _DSGOGridEvents_PopupEventHandler m_PopupDelegate;

		public _DSGOGridEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;

		public _DSGOGridEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;

		public _DSGOGridEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;

		public _DSGOGridEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;

		public _DSGOGridEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;

		public _DSGOGridEvents_PagedFillEventHandler m_PagedFillDelegate;

		public _DSGOGridEvents_ComboboxSelChangeEventHandler m_ComboboxSelChangeDelegate;

		public _DSGOGridEvents_PreItemLostFocusEventHandler m_PreItemLostFocusDelegate;

		public _DSGOGridEvents_DrillDownButtonClickEventHandler m_DrillDownButtonClickDelegate;

		/// <summary>
		/// Public integer that the constructor starts at zero; no method of this class reads or
		/// changes it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// If the delegate holds several handlers, they run in order and each sees the value of a
		/// left by the one before, so the last write is what the caller gets back. With a = 10 and
		/// two handlers that each add 1, the caller receives 12.
		/// </summary>
		public void KeyPress(ref short a)
		{
			if (m_KeyPressDelegate != null)
			{
				m_KeyPressDelegate(ref a);
			}
		}

		public void KeyDown(short a, short b)
		{
			if (m_KeyDownDelegate != null)
			{
				m_KeyDownDelegate(a, b);
			}
		}

		public void KeyUp(short a, short b)
		{
			if (m_KeyUpDelegate != null)
			{
				m_KeyUpDelegate(a, b);
			}
		}

		public void ColumnSelChange(Cell a)
		{
			if (m_ColumnSelChangeDelegate != null)
			{
				m_ColumnSelChangeDelegate(a);
			}
		}

		public void ItemSelChange(Cell a)
		{
			if (m_ItemSelChangeDelegate != null)
			{
				m_ItemSelChangeDelegate(a);
			}
		}

		public void SelChange(Cell a)
		{
			if (m_SelChangeDelegate != null)
			{
				m_SelChangeDelegate(a);
			}
		}

		/// <summary>
		/// c is passed by ref, so whatever the handler stores in it goes back to the caller. With
		/// no handler, c returns exactly as it arrived.
		/// </summary>
		public void ValidateCell(Cell a, bool b, ref bool c)
		{
			if (m_ValidateCellDelegate != null)
			{
				m_ValidateCellDelegate(a, b, ref c);
			}
		}

		public void DblClk(Cell a)
		{
			if (m_DblClkDelegate != null)
			{
				m_DblClkDelegate(a);
			}
		}

		public void NewItem(Item a)
		{
			if (m_NewItemDelegate != null)
			{
				m_NewItemDelegate(a);
			}
		}

		public void MouseClick(short a, short b, Cell c)
		{
			if (m_MouseClickDelegate != null)
			{
				m_MouseClickDelegate(a, b, c);
			}
		}

		public void CaptionMouseClick(short a, short b, Column c)
		{
			if (m_CaptionMouseClickDelegate != null)
			{
				m_CaptionMouseClickDelegate(a, b, c);
			}
		}

		public void PreColumnSelChange(Cell a)
		{
			if (m_PreColumnSelChangeDelegate != null)
			{
				m_PreColumnSelChangeDelegate(a);
			}
		}

		public void PreItemSelChange(Cell a)
		{
			if (m_PreItemSelChangeDelegate != null)
			{
				m_PreItemSelChangeDelegate(a);
			}
		}

		public void PreSelChange(Cell a)
		{
			if (m_PreSelChangeDelegate != null)
			{
				m_PreSelChangeDelegate(a);
			}
		}

		public void ValidateOnChange(Cell a, bool b, ref bool c)
		{
			if (m_ValidateOnChangeDelegate != null)
			{
				m_ValidateOnChangeDelegate(a, b, ref c);
			}
		}

		public void Popup(double a, double b)
		{
			if (m_PopupDelegate != null)
			{
				m_PopupDelegate(a, b);
			}
		}

		public void OLECompleteDrag(int a)
		{
			if (m_OLECompleteDragDelegate != null)
			{
				m_OLECompleteDragDelegate(a);
			}
		}

		/// <summary>
		/// Only b is passed by ref, so it is the one value a handler can send back here. The other
		/// arguments are passed by value.
		/// </summary>
		public void OLEDragDrop(VBDataObject a, ref int b, short c, short d, double e, double f)
		{
			if (m_OLEDragDropDelegate != null)
			{
				m_OLEDragDropDelegate(a, ref b, c, d, e, f);
			}
		}

		public void OLEDragOver(VBDataObject a, ref int b, short c, short d, double e, double f, short g)
		{
			if (m_OLEDragOverDelegate != null)
			{
				m_OLEDragOverDelegate(a, ref b, c, d, e, f, g);
			}
		}

		public void OLEGiveFeedback(int a, ref bool b)
		{
			if (m_OLEGiveFeedbackDelegate != null)
			{
				m_OLEGiveFeedbackDelegate(a, ref b);
			}
		}

		public void OLEStartDrag(VBDataObject a, ref int b)
		{
			if (m_OLEStartDragDelegate != null)
			{
				m_OLEStartDragDelegate(a, ref b);
			}
		}

		public void PagedFill(int a, int b)
		{
			if (m_PagedFillDelegate != null)
			{
				m_PagedFillDelegate(a, b);
			}
		}

		public void ComboboxSelChange(int a)
		{
			if (m_ComboboxSelChangeDelegate != null)
			{
				m_ComboboxSelChangeDelegate(a);
			}
		}

		/// <summary>
		/// Takes no arguments, so the delegate learns only that the callback happened.
		/// </summary>
		public void PreItemLostFocus()
		{
			if (m_PreItemLostFocusDelegate != null)
			{
				m_PreItemLostFocusDelegate();
			}
		}

		public void DrillDownButtonClick()
		{
			if (m_DrillDownButtonClickDelegate != null)
			{
				m_DrillDownButtonClickDelegate();
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink. These assignments repeat the
		/// default values the CLR already gives fields, so the starting state is all null and zero
		/// either way.
		/// </summary>
		internal _DSGOGridEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_KeyPressDelegate = null;
			m_KeyDownDelegate = null;
			m_KeyUpDelegate = null;
			m_ColumnSelChangeDelegate = null;
			m_ItemSelChangeDelegate = null;
			m_SelChangeDelegate = null;
			m_ValidateCellDelegate = null;
			m_DblClkDelegate = null;
			m_NewItemDelegate = null;
			m_MouseClickDelegate = null;
			m_CaptionMouseClickDelegate = null;
			m_PreColumnSelChangeDelegate = null;
			m_PreItemSelChangeDelegate = null;
			m_PreSelChangeDelegate = null;
			m_ValidateOnChangeDelegate = null;
			m_PopupDelegate = null;
			m_OLECompleteDragDelegate = null;
			m_OLEDragDropDelegate = null;
			m_OLEDragOverDelegate = null;
			m_OLEGiveFeedbackDelegate = null;
			m_OLEStartDragDelegate = null;
			m_PagedFillDelegate = null;
			m_ComboboxSelChangeDelegate = null;
			m_PreItemLostFocusDelegate = null;
			m_DrillDownButtonClickDelegate = null;
		}
	}
}
