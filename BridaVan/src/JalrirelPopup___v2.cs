/*
 * Declares a managed view of a COM interface for an object with text-box-like properties. Through
 * it, .NET code can read and set the object's colours, font, text and editing flags, a database
 * connection and registry-related strings, and can call its Refresh and OLEDrag methods. Because
 * the interface is ComImport and every accessor is InternalCall, nothing here has a managed body,
 * and each call is forwarded by the runtime to the underlying COM object. With no InterfaceType
 * attribute the interface is treated as dual. Early-bound calls use vtable slots in declaration
 * order, and late-bound calls use the DispId numbers.
 */
namespace BridaVan {
	/// <summary>
	/// The Guid is the interface ID the runtime asks for with QueryInterface when a COM object is
	/// cast to this type. It must match the IID the object actually implements, or the cast fails
	/// with InvalidCastException. The FHidden type-library flag only hides the interface from
	/// browsing tools and does not change how calls are made.
	/// </summary>
	[System.Runtime.InteropServices.Guid("CD9C7F95-8B3A-4F05-834B-E65A2D4C1726")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public interface JalrirelPopup___v2 {
		/// <summary>
		/// A property's get and set share one DispId, so a late-bound caller addresses the property
		/// by this number and chooses reading or writing by the invoke kind. Changing the number
		/// breaks late-bound callers even when the name stays the same.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027096)]
		bool Enabled {
			// InternalCall tells the runtime to supply the implementation, which here means
			// forwarding through the COM vtable. The getter and setter each take their own slot,
			// getter first, so adding or removing an accessor shifts every slot after it.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027096)]
			get;
			// The In attribute marshals the value one way, from caller to object. In a COM
			// interface, bool is marshaled by default as VARIANT_BOOL, so true crosses as -1 and
			// false as 0.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027096)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// The setter takes the BridaVan.AutoShow enum. COM passes it as its integer value, so a
		/// host can send a number outside the defined members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027095)]
		BridaVan.AutoShow AutoPopup {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027095)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027095)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// ComAliasName only records the OLE_COLOR type name for tools that read the metadata.
		/// Marshaling treats the value as a plain 32-bit unsigned integer, so any uint reaches the
		/// object unchecked.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027094)]
		[System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
		uint BackColor {
			// The getter repeats the alias on its return value so the type-library view of the
			// accessor matches the property.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027094)]
			[return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
			get;
			// The setter carries the same alias on its parameter. Without it, tools would see the
			// two accessors as different types.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027094)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
			set;
		}
		
		[System.Runtime.InteropServices.DispId(1745027093)]
		[System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
		uint ForeColor {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027093)]
			[return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027093)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
			set;
		}
		
		/// <summary>
		/// FontBold, FontItalic and FontUnderline are separate dispatch members with their own
		/// DispIds, distinct from the Font object below.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027092)]
		bool FontBold {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027092)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027092)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		[System.Runtime.InteropServices.DispId(1745027091)]
		bool FontItalic {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027091)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027091)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		[System.Runtime.InteropServices.DispId(1745027090)]
		bool FontUnderline {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027090)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027090)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// DispId -512 is the standard dispatch ID for a stock Font property, so containers that
		/// look up the font by that ID find this member.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-512)]
		stdole.StdFont Font {
			// The getter returns the font as an interface reference to a COM object, not as a
			// managed value.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(-512)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(-512)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		
		/// <summary>
		/// BorderStyle has only a getter here, so only one vtable slot is reserved for it. Adding a
		/// setter would move every later member's slot and break early-bound calls against the
		/// existing object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027089)]
		VBRUN.BorderStyleConstants BorderStyle {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027089)]
			get;
		}
		
		/// <summary>
		/// Refresh takes no arguments and returns nothing. Its DispId comes from a different
		/// numeric range than the properties, but its vtable position is fixed by where it is
		/// declared, not by that number.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610809376)]
		void Refresh();
		
		/// <summary>
		/// Text crosses COM as a BSTR in both directions, so the string is converted to and from a
		/// length-prefixed COM string on each call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027088)]
		string Text {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027088)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027088)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Alignment is read-only through this interface and comes back as a 16-bit short.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027087)]
		short Alignment {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027087)]
			get;
		}
		
		/// <summary>
		/// HideSelection is read-only here; any way to change it is not part of this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027086)]
		bool HideSelection {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027086)]
			get;
		}
		
		/// <summary>
		/// Locked is readable and writable, and like the other bool members it is marshaled as
		/// VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027085)]
		bool Locked {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027085)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027085)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// hwnd is read-only and is returned as a 32-bit int, so the handle value arrives in a
		/// signed 32-bit field.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027084)]
		int hwnd {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027084)]
			get;
		}
		
		/// <summary>
		/// MaxLength takes any int. Nothing in the interface limits the range, so zero or negative
		/// values are passed to the object as they are.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027083)]
		int MaxLength {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027083)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027083)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// MouseIcon passes a COM picture object as an interface reference in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027082)]
		stdole.StdPicture MouseIcon {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027082)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027082)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		
		/// <summary>
		/// MousePointer is a 16-bit short, so a caller holding an int must cast it. Any value
		/// outside -32768 to 32767 cannot be represented here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027081)]
		short MousePointer {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027081)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027081)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// MultiLine can only be read through this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027080)]
		bool MultiLine {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027080)]
			get;
		}
		
		/// <summary>
		/// Scrollbars is read-only and, like Alignment, comes back as a short rather than an enum.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027079)]
		short Scrollbars {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027079)]
			get;
		}
		
		/// <summary>
		/// oDbaseConn takes and returns an ADODB Connection object as a COM interface reference, so
		/// both sides work through the same COM object reference rather than a serialized value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027078)]
		ADODB.Connection oDbaseConn {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027078)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027078)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		
		/// <summary>
		/// RegistryPath is a read/write BSTR string with the same marshaling as Text.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027077)]
		string RegistryPath {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027077)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027077)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// AppName is another read/write BSTR string. Nothing in the interface constrains its
		/// content or length.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027076)]
		string AppName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027076)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027076)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// QtyDP is a read/write 16-bit short. Any range limits would have to be enforced by the
		/// object itself.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027075)]
		short QtyDP {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027075)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027075)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// UnitDP has the same short type and marshaling as QtyDP, with its own DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027074)]
		short UnitDP {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027074)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027074)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// OLEDragMode uses a VBRUN enum, which crosses COM as its underlying integer value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027073)]
		VBRUN.OLEDragConstants OLEDragMode {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027073)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027073)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// OLEDropMode also crosses COM as the integer value of its VBRUN enum, so the object sees
		/// a number rather than a named member.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027072)]
		VBRUN.OLEDropConstants OLEDropMode {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027072)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027072)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// OLEDrag takes no arguments and returns nothing. Like Refresh, its slot follows its
		/// position in the declaration.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610809387)]
		void OLEDrag();
		
		/// <summary>
		/// The last four members have DispIds numerically above all earlier ones but are declared
		/// last. Because vtable order follows declaration, any new member has to go after
		/// ForceUpperCase to keep existing slots in place.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027116)]
		bool ButtonVisible {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027116)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027116)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// Style takes the BridaVan.SgStyle enum. As with AutoPopup, the value crosses COM as an
		/// integer and is not range-checked here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027117)]
		BridaVan.SgStyle Style {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027117)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027117)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// AllowInvalid is a read/write flag marshaled as VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027118)]
		bool AllowInvalid {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027118)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027118)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		
		/// <summary>
		/// ForceUpperCase is the last declared member and so holds the final vtable slots of this
		/// interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027119)]
		bool ForceUpperCase {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027119)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027119)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
	}
}
