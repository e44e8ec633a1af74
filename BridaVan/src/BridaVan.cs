/*
 * Declares three interop enums, each pinned to a fixed Guid, whose explicit integer values are
 * what COM callers pass across the boundary.
 */
#pragma warning disable CS1591

namespace BridaVan {
	using System;
	using System.Runtime.InteropServices;
	
	
	[
		Guid("6A014979-EA16-4103-A32E-8963C73989BB")
	]
	public enum AutoShow {
		
		/// <summary>
		/// None is zero, so it is the value any uninitialised AutoShow takes.
		/// </summary>
		None = 0,
		
		Departments = 1,
		
		StkCatgs = 2,
		
		TaxCodes = 3,
		
		Couriers = 4,
	}
	
	
	[
		GuidAttribute("562ACCFF-BAF8-4DFA-BE64-D91E5ECD9162")
	]
	public enum pslBackStyleConstants {
		pslTransparent = 0,
		pslOpaque = 1,
	}
	
	
	[
		GuidAttribute("F4A1E7A8-615C-48EE-ABDC-69A9C610CA08")
	]
	public enum pslBorderStyleConstants {
		pslNone = 0,
		pslFixedSingle = 1,
	}
}
