/*
 * Runtime-callable wrapper for a COM class identified by its Guid. Creating it with new
 * instantiates the COM object. Every method is an extern forwarded to that object, with strings
 * marshalled as BSTR. Results come back only through out strings.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lattice
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("139491D5-D7AB-4C5F-8D1B-2B2492FE84D7")]
	public class CFCAforHotLineFacadeClass : IFCAforHotLineFacade, CFCAforHotLineFacade
	{
		/// <summary>
		/// Returns four result strings for the given attributes and, unlike GetConceptOrd, reports
		/// no errorMsg.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void GetStartConcept([In, MarshalAs(UnmanagedType.BStr)] string attributes,
			[MarshalAs(UnmanagedType.BStr)] out string additionalAttrs,
			[MarshalAs(UnmanagedType.BStr)] out string incidents,
			[MarshalAs(UnmanagedType.BStr)] out string solutions,
			[MarshalAs(UnmanagedType.BStr)] out string possibleSpec);

		/// <summary>
		/// Loads the context from the file path in pathIn and reports problems through errorMsg.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void ReadContextXML([In, MarshalAs(UnmanagedType.BStr)] string pathIn,
			[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

		/// <summary>
		/// Loads the context from an SQL source described by the xmlCofig string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ReadContextSQL([In, MarshalAs(UnmanagedType.BStr)] string xmlCofig,
			[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

		/// <summary>
		/// Like GetConceptOrd, but it splits the specialisations into directSpec and otherSpec.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void GetConceptExt([In, MarshalAs(UnmanagedType.BStr)] string attributes,
			[MarshalAs(UnmanagedType.BStr)] out string additionalAttrs,
			[MarshalAs(UnmanagedType.BStr)] out string incidents,
			[MarshalAs(UnmanagedType.BStr)] out string solutions,
			[MarshalAs(UnmanagedType.BStr)] out string directSpec,
			[MarshalAs(UnmanagedType.BStr)] out string otherSpec,
			[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void GetConceptOrd([In, MarshalAs(UnmanagedType.BStr)] string attributes,
			[MarshalAs(UnmanagedType.BStr)] out string additionalAttrs,
			[MarshalAs(UnmanagedType.BStr)] out string incidents,
			[MarshalAs(UnmanagedType.BStr)] out string solutions,
			[MarshalAs(UnmanagedType.BStr)] out string possibleSpec,
			[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

		/// <summary>
		/// Sets the database connection string and reports failures through errorMsg.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void SetDbSource([In, MarshalAs(UnmanagedType.BStr)] string conString,
			[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

		/// <summary>
		/// Takes no input and repeats the SQL load with the settings already held by the COM
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void ReReadContextSQL([MarshalAs(UnmanagedType.BStr)] out string errorMsg);

		/// <summary>
		/// minNo is the only non-string input across these methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void GetEquivalentIncidents([In] int minNo,
			[MarshalAs(UnmanagedType.BStr)] out string incidents,
			[MarshalAs(UnmanagedType.BStr)] out string errorMsg);
	}
}
