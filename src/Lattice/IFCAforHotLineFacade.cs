/*
 * Declares a COM interface that lets managed code call a facade implemented outside .NET. Every
 * string crosses the boundary as a BSTR, and results come back through out parameters rather than
 * return values. Most methods also return an errorMsg string.
 */
namespace Lattice
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport together with the Guid binds this interface to an existing COM type by that
    /// identifier, so the runtime supplies the implementation and the members have no managed
    /// bodies.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("7BDF2C5E-9704-4244-8FAD-B1DD0120FBA4")]
    public interface IFCAforHotLineFacade
    {
        /// <summary>
        /// Declaration order sets the vtable slots the runtime assumes for early-bound calls, so
        /// members should not be reordered. Each DispId gives its method the identifier used for
        /// late-bound calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void GetStartConcept([In, MarshalAs(UnmanagedType.BStr)] string attributes, [Out, MarshalAs(UnmanagedType.BStr)] out string additionalAttrs, [Out, MarshalAs(UnmanagedType.BStr)] out string incidents, [Out, MarshalAs(UnmanagedType.BStr)] out string solutions, [Out, MarshalAs(UnmanagedType.BStr)] out string possibleSpec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void ReadContextXML([In, MarshalAs(UnmanagedType.BStr)] string pathIn, [Out, MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ReadContextSQL([In, MarshalAs(UnmanagedType.BStr)] string xmlCofig, [Out, MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void GetConceptExt([In, MarshalAs(UnmanagedType.BStr)] string attributes, [Out, MarshalAs(UnmanagedType.BStr)] out string additionalAttrs, [Out, MarshalAs(UnmanagedType.BStr)] out string incidents, [Out, MarshalAs(UnmanagedType.BStr)] out string solutions, [Out, MarshalAs(UnmanagedType.BStr)] out string directSpec, [Out, MarshalAs(UnmanagedType.BStr)] out string otherSpec, [Out, MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void GetConceptOrd([In, MarshalAs(UnmanagedType.BStr)] string attributes, [Out, MarshalAs(UnmanagedType.BStr)] out string additionalAttrs, [Out, MarshalAs(UnmanagedType.BStr)] out string incidents, [Out, MarshalAs(UnmanagedType.BStr)] out string solutions, [Out, MarshalAs(UnmanagedType.BStr)] out string possibleSpec, [Out, MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void SetDbSource([In, MarshalAs(UnmanagedType.BStr)] string conString, [Out, MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void ReReadContextSQL([Out, MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// minNo is the only parameter that is not a string; it is passed as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void GetEquivalentIncidents([In] int minNo, [Out, MarshalAs(UnmanagedType.BStr)] out string incidents, [Out, MarshalAs(UnmanagedType.BStr)] out string errorMsg);
    }
}
