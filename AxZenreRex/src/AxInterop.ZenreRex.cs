/*
 * Wraps a grid ActiveX control as a Windows Forms control, so a form can host it and reach its
 * properties, methods and events as ordinary .NET members. AxHost creates the COM object from the
 * class id given to the base constructor. AttachInterfaces then stores its grid interface in ocx,
 * and CreateSink connects an event sink to the control's event interface. Nearly every property
 * and method checks ocx and forwards the call to the COM object. Each event keeps its subscribers
 * in a private delegate field, and the internal RaiseOn methods invoke that field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Security;

namespace AxZenreRex
{
	/// <summary>
	/// AxHost reads this class id to find and create the COM class; it matches the string passed to
	/// the base constructor below.
	/// </summary>
	[System.Windows.Forms.AxHost.ClsidAttribute("{1813c488-b658-11d0-9df0-008048aadd4e}")]
	[System.ComponentModel.DesignTimeVisible(true)]
	[System.ComponentModel.DefaultEvent("ColumnSelChange")]
	public class AxZALTETOGrid : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// The COM object's grid interface, set in AttachInterfaces. It stays null until the
		/// control is created, or if the cast there fails, and while it is null almost every member
		/// throws InvalidActiveXStateException.
		/// </summary>
		private ZenreRex._DSGOGrid ocx;
		/// <summary>
		/// The sink object that receives the control's COM events. CreateSink builds it with a
		/// reference to this wrapper.
		/// </summary>
		private AxZALTETOGridEventMulticaster eventMulticaster;
		/// <summary>
		/// Holds the connection between the sink and the control's connection point, so DetachSink
		/// can disconnect it later.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Three key fields and the mouse-click field use lowercase names because their public
		/// events are already called KeyPressEvent, KeyDownEvent, KeyUpEvent and MouseClickEvent,
		/// and a field cannot share a name with an event.
		/// </summary>
		private _DSGOGridEvents_KeyPressEventHandler keyPressEvent;
		private _DSGOGridEvents_KeyDownEventHandler keyDownEvent;
		private _DSGOGridEvents_KeyUpEventHandler keyUpEvent;
		private _DSGOGridEvents_ColumnSelChangeEventHandler ColumnSelChangeEvent;
		private _DSGOGridEvents_ItemSelChangeEventHandler ItemSelChangeEvent;
		private _DSGOGridEvents_SelChangeEventHandler SelChangeEvent;
		private _DSGOGridEvents_ValidateCellEventHandler ValidateCellEvent;
		private _DSGOGridEvents_DblClkEventHandler DblClkEvent;
		private _DSGOGridEvents_NewItemEventHandler NewItemEvent;
		private _DSGOGridEvents_MouseClickEventHandler mouseClickEvent;
		private _DSGOGridEvents_CaptionMouseClickEventHandler CaptionMouseClickEvent;
		private _DSGOGridEvents_PreColumnSelChangeEventHandler PreColumnSelChangeEvent;
		private _DSGOGridEvents_PreItemSelChangeEventHandler PreItemSelChangeEvent;
		private _DSGOGridEvents_PreSelChangeEventHandler PreSelChangeEvent;
		private _DSGOGridEvents_ValidateOnChangeEventHandler ValidateOnChangeEvent;
		private _DSGOGridEvents_PopupEventHandler PopupEvent;
		private _DSGOGridEvents_OLECompleteDragEventHandler OLECompleteDragEvent;
		private _DSGOGridEvents_OLEDragDropEventHandler OLEDragDropEvent;
		private _DSGOGridEvents_OLEDragOverEventHandler OLEDragOverEvent;
		private _DSGOGridEvents_OLEGiveFeedbackEventHandler OLEGiveFeedbackEvent;
		private _DSGOGridEvents_OLEStartDragEventHandler OLEStartDragEvent;
		private _DSGOGridEvents_PagedFillEventHandler PagedFillEvent;
		private _DSGOGridEvents_ComboboxSelChangeEventHandler ComboboxSelChangeEvent;
		/// <summary>
		/// These two events carry no custom argument type, so they use the standard EventHandler
		/// delegate with EventArgs.
		/// </summary>
		private System.EventHandler PreItemLostFocusEvent;
		private System.EventHandler DrillDownButtonClickEvent;
		/// <summary>
		/// Passing the class id string to AxHost lets the base class create the ActiveX instance
		/// when the control's handle is needed.
		/// </summary>
		public AxZALTETOGrid() : base("1813c488-b658-11d0-9df0-008048aadd4e")
		{
			// Registers AboutBox with AxHost, so the host's about-box command can reach the
			// control's own about dialog.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}

		/// <summary>
		/// The dispatch id names the member on the COM side, so these numbers must match the
		/// control's type library and not the order of declaration. Hidden stops the designer from
		/// writing the value into InitializeComponent code.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AllowRowSize
		{
			get 
			{
				// The control does not exist at design-time construction or after a failed attach.
				// Reading a property then throws instead of returning a default.
				if(ocx == null) 
				{
					// The exception records the member name and whether it was a get, set or
					// method call, so the failing access can be told apart.
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowRowSize",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The value comes straight from the COM object, so each read crosses the interop
				// boundary and nothing is cached here.
				return ocx.AllowRowSize;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowRowSize",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AllowRowSize = value;
			}
		}

		[System.Runtime.InteropServices.DispId(2)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IntegralHeight
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IntegralHeight",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.IntegralHeight;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IntegralHeight",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.IntegralHeight = value;
			}
		}

		[System.Runtime.InteropServices.DispId(3)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CaptionVisible
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CaptionVisible",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CaptionVisible;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CaptionVisible",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CaptionVisible = value;
			}
		}

		[System.Runtime.InteropServices.DispId(4)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool GuideVisible
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GuideVisible",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.GuideVisible;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GuideVisible",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.GuideVisible = value;
			}
		}

		[System.Runtime.InteropServices.DispId(5)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool GridLinesVisible
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridLinesVisible",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.GridLinesVisible;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridLinesVisible",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.GridLinesVisible = value;
			}
		}

		[System.Runtime.InteropServices.DispId(6)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int FixedItemCount
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FixedItemCount",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FixedItemCount;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FixedItemCount",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.FixedItemCount = value;
			}
		}

		[System.Runtime.InteropServices.DispId(7)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int VisibleItems
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VisibleItems",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.VisibleItems;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VisibleItems",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.VisibleItems = value;
			}
		}

		/// <summary>
		/// The control exposes this as a 16-bit value, so it is a short and not an int.
		/// </summary>
		[System.Runtime.InteropServices.DispId(8)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short AlternateItems
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateItems",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AlternateItems;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateItems",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AlternateItems = value;
			}
		}

		[System.Runtime.InteropServices.DispId(9)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.Runtime.InteropServices.ComAliasName("System.UInt32")]
		public virtual System.Drawing.Color AlternateBackColor
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateBackColor",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// AxHost's helper turns the OLE_COLOR into a Color. The low byte is red, so
				// 0x000000FF reads back as pure red.
				return GetColorFromOleColor(ocx.AlternateBackColor);
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateBackColor",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				// Converts the Color to OLE_COLOR byte order (0x00BBGGRR). For example, Color.Red
				// (ARGB FFFF0000) becomes 0x000000FF before it reaches the control.
				ocx.AlternateBackColor = GetOleColorFromColor(value);
			}
		}

		[System.Runtime.InteropServices.DispId(10)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.Runtime.InteropServices.ComAliasName("System.UInt32")]
		public virtual System.Drawing.Color AlternateForeColor
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateForeColor",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return GetColorFromOleColor(ocx.AlternateForeColor);
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateForeColor",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AlternateForeColor = GetOleColorFromColor(value);
			}
		}

		[System.Runtime.InteropServices.DispId(11)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.Runtime.InteropServices.ComAliasName("System.UInt32")]
		public virtual System.Drawing.Color AlternateHighlightedBackColor
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateHighlightedBackColor",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return GetColorFromOleColor(ocx.AlternateHighlightedBackColor);
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateHighlightedBackColor",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AlternateHighlightedBackColor = GetOleColorFromColor(value);
			}
		}

		[System.Runtime.InteropServices.DispId(12)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.Runtime.InteropServices.ComAliasName("System.UInt32")]
		public virtual System.Drawing.Color AlternateHighlightedForeColor
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateHighlightedForeColor",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return GetColorFromOleColor(ocx.AlternateHighlightedForeColor);
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateHighlightedForeColor",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AlternateHighlightedForeColor = GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// Typed as object because the COM side accepts any data source object. The value goes to
		/// the control unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispId(14)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object DataSource
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataSource",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DataSource;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataSource",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DataSource = value;
			}
		}

		[System.Runtime.InteropServices.DispId(15)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public virtual ZenreRex.Columns Columns
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Columns",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Columns;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Columns",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				// Assigning replaces the whole collection object on the control rather than
				// merging entries into it.
				ocx.Columns = value;
			}
		}

		[System.Runtime.InteropServices.DispId(16)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public virtual ZenreRex.Items Items
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Items",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Items;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Items",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Items = value;
			}
		}

		[System.Runtime.InteropServices.DispId(17)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public virtual ZenreRex.Cell CurrentCell
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentCell",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CurrentCell;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentCell",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CurrentCell = value;
			}
		}

		[System.Runtime.InteropServices.DispId(18)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public virtual ZenreRex.Item CurrentItem
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentItem",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CurrentItem;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentItem",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CurrentItem = value;
			}
		}

		[System.Runtime.InteropServices.DispId(19)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Dirty
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Dirty",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Dirty;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Dirty",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Dirty = value;
			}
		}

		/// <summary>
		/// Dispatch ids 24 and 25 are not used here, so the ids jump from 22; only the numbers
		/// matter for binding.
		/// </summary>
		[System.Runtime.InteropServices.DispId(22)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ZenreRex.OLEDragMode OLEDragMode
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDragMode",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.OLEDragMode;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDragMode",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.OLEDragMode = value;
			}
		}

		[System.Runtime.InteropServices.DispId(23)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ZenreRex.OLEDropMode OLEDropMode
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDropMode",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.OLEDropMode;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDropMode",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.OLEDropMode = value;
			}
		}
	
		/// <summary>
		/// Negative dispatch ids are the standard stock-property ids defined by OLE Automation,
		/// which is how hosts recognise common properties such as appearance and border style.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-520)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ZenreRex.Appearance Appearance
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Appearance;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Appearance = value;
			}
		}

		[System.Runtime.InteropServices.DispId(-504)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ZenreRex.BorderStyle BorderStyle
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.BorderStyle;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BorderStyle = value;
			}
		}

		[System.Runtime.InteropServices.DispId(-512)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(true)]
		[System.Runtime.InteropServices.ComAliasName("stdole.StdFont")]
		public override System.Drawing.Font Font
		{
			get 
			{
				// PropsValid is AxHost's check that the control's properties can be read. Without
				// it, or without ocx, the managed value is returned.
				if((ocx != null) && PropsValid())
				{
					// GetFontFromIFont turns the control's OLE font into a System.Drawing.Font.
					return GetFontFromIFont(ocx.Font);
				}
				else
				{
					// Falls back to the value stored by the base control, which is the value the
					// setter last stored there.
					return base.Font;
				}
			}
			set 
			{
				// The base value is set first so it is kept even when ocx is still null; the
				// control gets it only if it already exists.
				base.Font = value;
				if(ocx != null) 
				{
					// AxHost produces an OLE IFont from the Font, cast here to the StdFont type
					// that the grid interface expects.
					ocx.Font = (stdole.StdFont)GetIFontFromFont(value);
				}
			}
		}

		[System.Runtime.InteropServices.DispId(-515)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		[System.Runtime.InteropServices.ComAliasName("System.Int32")]
		public virtual int hWnd
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.hWnd;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.hWnd = value;
			}
		}

		[System.Runtime.InteropServices.DispId(-514)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(true)]
		public override bool Enabled
		{
			get 
			{
				// Before the control is live, or when PropsValid is false, base.Enabled answers,
				// so the getter never throws for a missing control.
				if((ocx != null) && PropsValid())
				{
					return ocx.Enabled;
				}
				else
				{
					return base.Enabled;
				}
			}
			set 
			{
				// The managed Enabled state is set first so Windows Forms keeps it; it is passed
				// to the control only when ocx is set.
				base.Enabled = value;
				if(ocx != null) 
				{
					ocx.Enabled = value;
				}
			}
		}

		/// <summary>
		/// Dispatch id 13 is declared out of numeric order; binding uses the id, so the order of
		/// declaration here has no effect.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoRedraw
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoRedraw",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AutoRedraw;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoRedraw",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AutoRedraw = value;
			}
		}

		[System.Runtime.InteropServices.DispId(20)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Sort
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sort",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Sort;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sort",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Sort = value;
			}
		}

		[System.Runtime.InteropServices.DispId(21)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ValidateOnLostFocus
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValidateOnLostFocus",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ValidateOnLostFocus;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValidateOnLostFocus",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ValidateOnLostFocus = value;
			}
		}

		[System.Runtime.InteropServices.DispId(26)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoCalculate
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoCalculate",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AutoCalculate;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoCalculate",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AutoCalculate = value;
			}
		}

		[System.Runtime.InteropServices.DispId(27)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public virtual ZenreRex.Cell NextCell
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NextCell",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.NextCell;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NextCell",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.NextCell = value;
			}
		}

		[System.Runtime.InteropServices.DispId(28)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int PagedCount
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PagedCount",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PagedCount;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PagedCount",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PagedCount = value;
			}
		}

		[System.Runtime.InteropServices.DispId(29)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AllowBlankLastRow
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowBlankLastRow",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AllowBlankLastRow;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowBlankLastRow",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AllowBlankLastRow = value;
			}
		}

		[System.Runtime.InteropServices.DispId(-521)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ZenreRex.MousePointer MousePointer
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.MousePointer;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.MousePointer = value;
			}
		}

		[System.Runtime.InteropServices.DispId(30)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IgnoreForwardSlash
		{
			get 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IgnoreForwardSlash",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.IgnoreForwardSlash;
			}
			set 
			{
				if(ocx == null) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IgnoreForwardSlash",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.IgnoreForwardSlash = value;
			}
		}

		/// <summary>
		/// Every public event follows this pattern: custom add and remove accessors store handlers
		/// in a private delegate field, which the matching RaiseOn method invokes.
		/// </summary>
		public event _DSGOGridEvents_KeyPressEventHandler KeyPressEvent
		{
			// Synchronized makes the accessor lock on this instance, so concurrent add and remove
			// calls on one control cannot lose a handler during the delegate combine.
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				keyPressEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				keyPressEvent -= value;
			}
		}

		public event _DSGOGridEvents_KeyDownEventHandler KeyDownEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				keyDownEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				keyDownEvent -= value;
			}
		}

		public event _DSGOGridEvents_KeyUpEventHandler KeyUpEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				keyUpEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				keyUpEvent -= value;
			}
		}

		public event _DSGOGridEvents_ColumnSelChangeEventHandler ColumnSelChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				ColumnSelChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				ColumnSelChangeEvent -= value;
			}
		}

		public event _DSGOGridEvents_ItemSelChangeEventHandler ItemSelChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				ItemSelChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				ItemSelChangeEvent -= value;
			}
		}

		public event _DSGOGridEvents_SelChangeEventHandler SelChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				SelChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				SelChangeEvent -= value;
			}
		}

		public event _DSGOGridEvents_ValidateCellEventHandler ValidateCell
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				ValidateCellEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				ValidateCellEvent -= value;
			}
		}

		public event _DSGOGridEvents_DblClkEventHandler DblClk
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				DblClkEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				DblClkEvent -= value;
			}
		}

		public event _DSGOGridEvents_NewItemEventHandler NewItem
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				NewItemEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				NewItemEvent -= value;
			}
		}

		/// <summary>
		/// The public event is named MouseClickEvent, so its backing field is the lowercase
		/// mouseClickEvent.
		/// </summary>
		public event _DSGOGridEvents_MouseClickEventHandler MouseClickEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				mouseClickEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				mouseClickEvent -= value;
			}
		}

		public event _DSGOGridEvents_CaptionMouseClickEventHandler CaptionMouseClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				CaptionMouseClickEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				CaptionMouseClickEvent -= value;
			}
		}

		public event _DSGOGridEvents_PreColumnSelChangeEventHandler PreColumnSelChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				PreColumnSelChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				PreColumnSelChangeEvent -= value;
			}
		}

		public event _DSGOGridEvents_PreItemSelChangeEventHandler PreItemSelChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				PreItemSelChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				PreItemSelChangeEvent -= value;
			}
		}

		public event _DSGOGridEvents_PreSelChangeEventHandler PreSelChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				PreSelChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				PreSelChangeEvent -= value;
			}
		}

		public event _DSGOGridEvents_ValidateOnChangeEventHandler ValidateOnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				ValidateOnChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				ValidateOnChangeEvent -= value;
			}
		}

		public event _DSGOGridEvents_PopupEventHandler Popup
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				PopupEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				PopupEvent -= value;
			}
		}

		public event _DSGOGridEvents_OLECompleteDragEventHandler OLECompleteDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				OLECompleteDragEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				OLECompleteDragEvent -= value;
			}
		}

		public event _DSGOGridEvents_OLEDragDropEventHandler OLEDragDrop
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				OLEDragDropEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				OLEDragDropEvent -= value;
			}
		}

		public event _DSGOGridEvents_OLEDragOverEventHandler OLEDragOver
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				OLEDragOverEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				OLEDragOverEvent -= value;
			}
		}

		public event _DSGOGridEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				OLEGiveFeedbackEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				OLEGiveFeedbackEvent -= value;
			}
		}

		public event _DSGOGridEvents_OLEStartDragEventHandler OLEStartDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				OLEStartDragEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				OLEStartDragEvent -= value;
			}
		}

		public event _DSGOGridEvents_PagedFillEventHandler PagedFill
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				PagedFillEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				PagedFillEvent -= value;
			}
		}

		public event _DSGOGridEvents_ComboboxSelChangeEventHandler ComboboxSelChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				ComboboxSelChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				ComboboxSelChangeEvent -= value;
			}
		}

		/// <summary>
		/// This event and DrillDownButtonClick take EventHandler; subscribers get only the sender
		/// and an EventArgs.
		/// </summary>
		public event System.EventHandler PreItemLostFocus
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				PreItemLostFocusEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				PreItemLostFocusEvent -= value;
			}
		}

		public event System.EventHandler DrillDownButtonClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
            add 
			{
				DrillDownButtonClickEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove 
			{
				DrillDownButtonClickEvent -= value;
			}
		}

		/// <summary>
		/// Declared without override or new, so this Refresh hides Control.Refresh. It runs only
		/// when called through a reference typed as this class; a call through a Control reference
		/// runs the base method instead.
		/// </summary>
		public virtual void Refresh()
		{
			if(ocx == null) 
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			 ocx.Refresh();
		}

		/// <summary>
		/// Asks the control itself to begin an OLE drag operation.
		/// </summary>
		public virtual void OLEDrag()
		{
			if(ocx == null) 
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OLEDrag",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			 ocx.OLEDrag();
		}

		/// <summary>
		/// Asks the control which cell lies at the given coordinates and returns the cell object
		/// that the COM call reports.
		/// </summary>
		public virtual ZenreRex.Cell HitTest(double x, double y)
		{
			if(ocx == null) 
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HitTest",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The COM result is cast to Cell; an object that does not implement Cell would throw
			// InvalidCastException here.
			ZenreRex.Cell _retval = (ZenreRex.Cell)ocx.HitTest(x, y);
			return _retval ;
		}

		/// <summary>
		/// Also registered as the about-box delegate in the constructor, so it throws
		/// InvalidActiveXStateException if invoked before the control exists.
		/// </summary>
		public virtual void AboutBox()
		{
			if(ocx == null) 
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AboutBox();

		}

		/// <summary>
		/// Create the event sink that will forward all the events from the control to
		/// listeners of the current instance of this control.
		/// </summary>
		protected override void CreateSink()
		{
			// AxHost calls this override when it connects events. The connection uses ocx, so
			// AttachInterfaces must have set it first for events to flow.
			try 
			{
				// The sink gets this wrapper so the COM events it receives can reach this
				// instance's subscribers.
				eventMulticaster = new AxZALTETOGridEventMulticaster(this);
				// Creating the cookie finds the control's connection point for the _DSGOGridEvents
				// interface and attaches the sink. Any failure is caught and leaves the control
				// without events.
				cookie = new AxHost.ConnectionPointCookie(ocx,eventMulticaster,typeof(ZenreRex._DSGOGridEvents));
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Detach the event sink.
		/// </summary>
		protected override void DetachSink()
		{
			// AxHost calls this override when it tears down the event connection. Any exception
			// from Disconnect, including one caused by cookie never being set, is caught here.
			try 
			{
				cookie.Disconnect();
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Attach to the current COM object instance the interfaces that will be used 
		/// by the current managed class.
		/// </summary>
		protected override void AttachInterfaces() 
		{
			// AxHost calls this override after it creates the COM instance; this is the only place
			// in this class that assigns ocx.
			try 
			{
				// GetOcx returns the raw COM object, and the cast fetches its grid interface. If
				// the cast fails, the exception is caught and ocx stays null.
				ocx = (ZenreRex._DSGOGrid)GetOcx();
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// Every RaiseOn method has this form: internal, so code in the same assembly can forward a
		/// control event, and it invokes the field only when at least one handler is subscribed.
		/// </summary>
		internal void RaiseOnKeyPressEvent(object sender, _DSGOGridEvents_KeyPressEvent e)
		{
			// With no subscribers the field is null, and invoking it would throw
			// NullReferenceException; the check skips the call instead.
			if(keyPressEvent != null)
			{
				// Handlers run in the order they were added, and each gets the same argument
				// object, so changes made by an earlier handler are visible to later ones.
				keyPressEvent(sender,e);
			}
		}

		internal void RaiseOnKeyDownEvent(object sender, _DSGOGridEvents_KeyDownEvent e)
		{
			if(keyDownEvent != null)
			{
				keyDownEvent(sender,e);
			}
		}

		internal void RaiseOnKeyUpEvent(object sender, _DSGOGridEvents_KeyUpEvent e)
		{
			if(keyUpEvent != null)
			{
				keyUpEvent(sender,e);
			}
		}

		internal void RaiseOnColumnSelChange(object sender, _DSGOGridEvents_ColumnSelChangeEvent e)
		{
			if(ColumnSelChangeEvent != null)
			{
				ColumnSelChangeEvent(sender,e);
			}
		}

		internal void RaiseOnItemSelChange(object sender, _DSGOGridEvents_ItemSelChangeEvent e)
		{
			if(ItemSelChangeEvent != null)
			{
				ItemSelChangeEvent(sender,e);
			}
		}

		internal void RaiseOnSelChange(object sender, _DSGOGridEvents_SelChangeEvent e)
		{
			if(SelChangeEvent != null)
			{
				SelChangeEvent(sender,e);
			}
		}

		internal void RaiseOnValidateCell(object sender, _DSGOGridEvents_ValidateCellEvent e)
		{
			if(ValidateCellEvent != null)
			{
				ValidateCellEvent(sender,e);
			}
		}

		internal void RaiseOnDblClk(object sender, _DSGOGridEvents_DblClkEvent e)
		{
			if(DblClkEvent != null)
			{
				DblClkEvent(sender,e);
			}
		}

		internal void RaiseOnNewItem(object sender, _DSGOGridEvents_NewItemEvent e)
		{
			if(NewItemEvent != null)
			{
				NewItemEvent(sender,e);
			}
		}

		internal void RaiseOnMouseClickEvent(object sender, _DSGOGridEvents_MouseClickEvent e)
		{
			if(mouseClickEvent != null)
			{
				mouseClickEvent(sender,e);
			}
		}

		internal void RaiseOnCaptionMouseClick(object sender, _DSGOGridEvents_CaptionMouseClickEvent e)
		{
			if(CaptionMouseClickEvent != null)
			{
				CaptionMouseClickEvent(sender,e);
			}
		}

		internal void RaiseOnPreColumnSelChange(object sender, _DSGOGridEvents_PreColumnSelChangeEvent e)
		{
			if(PreColumnSelChangeEvent != null)
			{
				PreColumnSelChangeEvent(sender,e);
			}
		}

		internal void RaiseOnPreItemSelChange(object sender, _DSGOGridEvents_PreItemSelChangeEvent e)
		{
			if(PreItemSelChangeEvent != null)
			{
				PreItemSelChangeEvent(sender,e);
			}
		}

		internal void RaiseOnPreSelChange(object sender, _DSGOGridEvents_PreSelChangeEvent e)
		{
			if(PreSelChangeEvent != null)
			{
				PreSelChangeEvent(sender,e);
			}
		}

		internal void RaiseOnValidateOnChange(object sender, _DSGOGridEvents_ValidateOnChangeEvent e)
		{
			if(ValidateOnChangeEvent != null)
			{
				ValidateOnChangeEvent(sender,e);
			}
		}

		internal void RaiseOnPopup(object sender, _DSGOGridEvents_PopupEvent e)
		{
			if(PopupEvent != null)
			{
				PopupEvent(sender,e);
			}
		}

		internal void RaiseOnOLECompleteDrag(object sender, _DSGOGridEvents_OLECompleteDragEvent e)
		{
			if(OLECompleteDragEvent != null)
			{
				OLECompleteDragEvent(sender,e);
			}
		}

		internal void RaiseOnOLEDragDrop(object sender, _DSGOGridEvents_OLEDragDropEvent e)
		{
			if(OLEDragDropEvent != null)
			{
				OLEDragDropEvent(sender,e);
			}
		}

		internal void RaiseOnOLEDragOver(object sender, _DSGOGridEvents_OLEDragOverEvent e)
		{
			if(OLEDragOverEvent != null)
			{
				OLEDragOverEvent(sender,e);
			}
		}

		internal void RaiseOnOLEGiveFeedback(object sender, _DSGOGridEvents_OLEGiveFeedbackEvent e)
		{
			if(OLEGiveFeedbackEvent != null)
			{
				OLEGiveFeedbackEvent(sender,e);
			}
		}

		internal void RaiseOnOLEStartDrag(object sender, _DSGOGridEvents_OLEStartDragEvent e)
		{
			if(OLEStartDragEvent != null)
			{
				OLEStartDragEvent(sender,e);
			}
		}

		internal void RaiseOnPagedFill(object sender, _DSGOGridEvents_PagedFillEvent e)
		{
			if(PagedFillEvent != null)
			{
				PagedFillEvent(sender,e);
			}
		}

		internal void RaiseOnComboboxSelChange(object sender, _DSGOGridEvents_ComboboxSelChangeEvent e)
		{
			if(ComboboxSelChangeEvent != null)
			{
				ComboboxSelChangeEvent(sender,e);
			}
		}

		/// <summary>
		/// The plain EventArgs is passed through as given, with no control-specific data attached.
		/// </summary>
		internal void RaiseOnPreItemLostFocus(object sender, System.EventArgs e)
		{
			if(PreItemLostFocusEvent != null)
			{
				PreItemLostFocusEvent(sender,e);
			}
		}

		/// <summary>
		/// Last of the forwarding methods; like the others it returns nothing, so handlers report
		/// results only through the argument object.
		/// </summary>
		internal void RaiseOnDrillDownButtonClick(object sender, System.EventArgs e)
		{
			if(DrillDownButtonClickEvent != null)
			{
				DrillDownButtonClickEvent(sender,e);
			}
		}

	}
}
