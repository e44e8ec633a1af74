/*
 * Describes the event interfaces of three COM controls: a select control, a text box and a wizard.
 * Each interface is dispatch-only, so calls arrive through IDispatch by DispId rather than by
 * vtable slot. Beside each interface sits one delegate per event, with a parameter list copied
 * from the matching method, for managed handlers to subscribe. Nearly every parameter is ref with
 * In and Out, so a value a handler writes is marshalled back to the COM caller when the handler
 * returns. The Guids and DispIds are the binding contract, so renumbering or reordering either
 * detaches handlers from the events they expect.
 */
#pragma warning disable CS1591

namespace BridaVan {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// ComImport with InterfaceIsIDispatch means the runtime never builds a vtable layout for this
	/// type, and only the DispId attributes identify each event.
	/// </summary>
	[
		ComImport()
		, Guid("053A7CBB-B12D-4645-9782-B6C0AD8037F0")
		, TypeLibType(((short)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)))
		, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface __JalrirelSageSelect {
		
		/// <summary>
		/// PreserveSig with a void return means no HRESULT is mapped to an exception for these
		/// calls.
		/// </summary>
		[
			DispId(1), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void Click();
		
		/// <summary>
		/// RecSelected passes a short and a BSTR both ways, so a handler may replace RecNo or
		/// RecRef and the caller sees the new values.
		/// </summary>
		[
			DispId(2), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void RecSelected([In()] [Out()] ref short RecNo, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string RecRef);
	}
	
	
	/// <summary>
	/// ComVisible(false) keeps the delegates out of any exported type library; they exist only for
	/// managed subscribers.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelSageSelect_ClickEventHandler();
	
	
	/// <summary>
	/// Mirrors RecSelected parameter for parameter, including the BStr marshalling of RecRef.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelSageSelect_RecSelectedEventHandler([In()] [Out()] ref short RecNo, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string RecRef);
	
	
	/// <summary>
	/// Lists the fifteen text box events under DispIds 1 to 15, in the order in which they are
	/// numbered.
	/// </summary>
	[
		ComImport()
		, Guid("EB69800E-D325-46F8-A3ED-2D94E36DAACF")
		, TypeLibType(((short)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)))
		, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface __JalrirelTextBox {
		
		/// <summary>
		/// The six OLE drag events hand the data as a VBRUN.DataObject interface, passed by ref, so
		/// a handler can swap in another object.
		/// </summary>
		[
			DispId(1), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void OLEStartDrag(
			[In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref VBRUN.DataObject Data
			, [In()] [Out()] ref int AllowedEffects
		);
		
		[
			DispId(2), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void OLESetData(
			[In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref VBRUN.DataObject Data
			, [In()] [Out()] ref short DataFormat
		);
		
		[
			DispId(3), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void OLEGiveFeedback(
			[In()] [Out()] ref int Effect
			, [In()] [Out()] ref bool DefaultCursors
		);
		
		/// <summary>
		/// OLEDragOver carries one extra State argument beyond the parameters of OLEDragDrop; the
		/// two delegates below differ in the same way.
		/// </summary>
		[
			DispId(4), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void OLEDragOver(
			[In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref VBRUN.DataObject Data
			, [In()] [Out()] ref int Effect
			, [In()] [Out()] ref short Button
			, [In()] [Out()] ref short Shift
			, [In()] [Out()] ref float X
			, [In()] [Out()] ref float Y
			, [In()] [Out()] ref short State
		);
		
		[
			DispId(5), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void OLEDragDrop(
			[In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref VBRUN.DataObject Data
			, [In()] [Out()] ref int Effect
			, [In()] [Out()] ref short Button
			, [In()] [Out()] ref short Shift
			, [In()] [Out()] ref float X
			, [In()] [Out()] ref float Y
		);
		
		[
			DispId(6), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void OLECompleteDrag([In()] [Out()] ref int Effect);
		
		/// <summary>
		/// KeyDown and KeyUp share one shape, a key code plus a Shift mask, both writable by the
		/// handler.
		/// </summary>
		[
			DispId(7), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void KeyDown(
			[In()] [Out()] ref short KeyCode
			, [In()] [Out()] ref short Shift
		);
		
		[
			DispId(8), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void KeyUp(
			[In()] [Out()] ref short KeyCode
			, [In()] [Out()] ref short Shift
		);
		
		/// <summary>
		/// KeyPress passes a single character code by ref, so a handler can overwrite it before
		/// control returns.
		/// </summary>
		[
			DispId(9), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void KeyPress([In()] [Out()] ref short KeyAscii);
		
		/// <summary>
		/// FUiDefault marks Change as the default event of this interface.
		/// </summary>
		[
			DispId(10), 
			MethodImpl(MethodImplOptions.InternalCall), 
			TypeLibFunc(((short)(TypeLibFuncFlags.FUiDefault))), 
			PreserveSig
		]
		void Change();
		
		/// <summary>
		/// MouseDown, MouseMove and MouseUp share one shape: button, Shift mask and float X and Y
		/// coordinates.
		/// </summary>
		[
			DispId(11), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void MouseDown(
			[In()] [Out()] ref short Button
			, [In()] [Out()] ref short Shift
			, [In()] [Out()] ref float X
			, [In()] [Out()] ref float Y
		);
		
		[
			DispId(12), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void MouseMove(
			[In()] [Out()] ref short Button
			, [In()] [Out()] ref short Shift
			, [In()] [Out()] ref float X
			, [In()] [Out()] ref float Y
		);
		
		[
			DispId(13), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void MouseUp(
			[In()] [Out()] ref short Button
			, [In()] [Out()] ref short Shift
			, [In()] [Out()] ref float X
			, [In()] [Out()] ref float Y
		);
		
		[
			DispId(14), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void Click();
		
		[
			DispId(15), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void DblClick();
	}
	
	
	/// <summary>
	/// Each of these delegates copies the parameter list of the same-named method above, so
	/// changing a method's signature means changing its delegate too.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_ChangeEventHandler();
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_ClickEventHandler();
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_DblClickEventHandler();
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_KeyDownEventHandler([In()] [Out()] ref short KeyCode, [In()] [Out()] ref short Shift);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_KeyPressEventHandler([In()] [Out()] ref short KeyAscii);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_KeyUpEventHandler([In()] [Out()] ref short KeyCode, [In()] [Out()] ref short Shift);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_MouseDownEventHandler([In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float X, [In()] [Out()] ref float Y);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_MouseMoveEventHandler([In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float X, [In()] [Out()] ref float Y);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_MouseUpEventHandler([In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float X, [In()] [Out()] ref float Y);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_OLECompleteDragEventHandler([In()] [Out()] ref int Effect);
	
	
	/// <summary>
	/// OLEDragDrop takes six parameters, ending at Y without State.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_OLEDragDropEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref VBRUN.DataObject Data, [In()] [Out()] ref int Effect, [In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float X, [In()] [Out()] ref float Y);
	
	
	/// <summary>
	/// OLEDragOver takes seven parameters, State being the last.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_OLEDragOverEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref VBRUN.DataObject Data, [In()] [Out()] ref int Effect, [In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float X, [In()] [Out()] ref float Y, [In()] [Out()] ref short State);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_OLEGiveFeedbackEventHandler([In()] [Out()] ref int Effect, [In()] [Out()] ref bool DefaultCursors);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_OLESetDataEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref VBRUN.DataObject Data, [In()] [Out()] ref short DataFormat);
	
	
	[ComVisible(false)]
	public delegate void __JalrirelTextBox_OLEStartDragEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref VBRUN.DataObject Data, [In()] [Out()] ref int AllowedEffects);
	
	/// <summary>
	/// The wizard interface raises five events: Help, BeforeStep, AfterStep, Cancel and Finish.
	/// </summary>
	[
		ComImport()
		, Guid("F6D51AE4-E07F-4C5E-8D19-7FC9D9152D6A")
		, TypeLibType(((short)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)))
		, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface __JalrirelWizard {
		
		[
			DispId(1), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void Help();
		
		/// <summary>
		/// BeforeStep hands the target and current step numbers by ref, so a handler may change
		/// NextStep and the new value is returned to the caller.
		/// </summary>
		[
			DispId(2), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void BeforeStep(
			[In()] [Out()] ref short NextStep
			, [In()] [Out()] ref short CurrentStep
		);
		
		/// <summary>
		/// AfterStep is the default event here, flagged with FUiDefault just as Change is for the
		/// text box.
		/// </summary>
		[
			DispId(3), 
			MethodImpl(MethodImplOptions.InternalCall), 
			TypeLibFunc(((short)(TypeLibFuncFlags.FUiDefault))), 
			PreserveSig
		]
		void AfterStep(
			[In()] [Out()] ref short CurrentStep
			, [In()] [Out()] ref short PreviousStep
		);
		
		[
			DispId(4), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void Cancel();
		
		[
			DispId(5), 
			MethodImpl(MethodImplOptions.InternalCall), 
			PreserveSig
		]
		void Finish();
	}
	
	
	/// <summary>
	/// Argument order follows AfterStep, current step first and then previous step.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelWizard_AfterStepEventHandler([In()] [Out()] ref short CurrentStep, [In()] [Out()] ref short PreviousStep);
	
	
	/// <summary>
	/// Argument order follows BeforeStep, next step first and then current step.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelWizard_BeforeStepEventHandler([In()] [Out()] ref short NextStep, [In()] [Out()] ref short CurrentStep);
	
	
	/// <summary>
	/// Cancel, Finish and Help carry no arguments, so their delegates are parameterless.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelWizard_CancelEventHandler();
	
	
	[ComVisible(false)]
	public delegate void __JalrirelWizard_FinishEventHandler();
	
	
	[ComVisible(false)]
	public delegate void __JalrirelWizard_HelpEventHandler();
}
