/*
 * Declares the managed view of a COM dual interface, so .NET code can call an external COM object
 * either through early-bound vtable calls or through late-bound IDispatch calls. The interface
 * holds no state of its own. Whatever a method reads or changes lives in the COM object that
 * implements it. Every method returns void, takes its text inputs as BSTRs and hands results back
 * through out parameters, with errorMsg as the last parameter in each signature. The Fuzzy
 * variants pair each list string with a matching TV string, on both the input and the output side.
 */
namespace Lattice
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// ComImport with this Guid binds the interface to the server's interface id, so the Guid must
    /// stay identical to that IID or the cast to this interface fails. TypeLibType(4160) is 0x1040,
    /// the TypeLibTypeFlags bits FDispatchable (0x1000) and FDual (0x40), which mark the interface
    /// as dual. Because it is dual and imported, its vtable slots follow the declaration order
    /// below, placed after the IDispatch methods. Inserting, removing or reordering members shifts
    /// every later slot and sends early-bound calls to the wrong server method.
    /// </summary>
    [ComImport, Guid("4A34C38E-597A-4AD9-87BD-F5FB66D8271F"), TypeLibType(4160)]
    public interface IFCAforInflexFacade
    {
        /// <summary>
        /// InternalCall means there is no managed body; the runtime forwards the call to the COM
        /// object. The DispId values are the member ids that late-bound callers use. They run from
        /// 1 up to 36 in declaration order and mix decimal with hex, so 0x10 is 16 and 0x1f is 31.
        /// A new member needs both the next vtable position and the next free id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetDbSource([In, MarshalAs(UnmanagedType.BStr)] string xmlConfig, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// Without PreserveSig, the COM HRESULT is hidden from the signature, and a failing HRESULT
        /// surfaces as a managed exception. errorMsg carries only whatever text the server chooses
        /// to set. A caller therefore has to handle both the exception and the string.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void ReadContextXML([In, MarshalAs(UnmanagedType.BStr)] string pathIn, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ReadContextSQL([In, MarshalAs(UnmanagedType.BStr)] string pathIn, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// ReReadContextSQL takes no input string. It can work only from state that the COM object
        /// already holds from earlier calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void ReReadContextSQL([MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// valid is marshaled as a plain 4-byte int rather than a VARIANT_BOOL, so the server's
        /// value arrives unchanged as a number. Callers should not assume it is only 0 or 1.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConceptA([In, MarshalAs(UnmanagedType.BStr)] string attributes, out int valid, [MarshalAs(UnmanagedType.BStr)] out string addedAtributes, [MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// The ext form returns the same first outputs as GetConceptA, followed by four more
        /// strings in the fixed order specAttributes, specObjects, genAttributes, genObjects. Out
        /// parameters bind by position, so swapping two of these in the declaration silently swaps
        /// the returned lists.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConceptAext([In, MarshalAs(UnmanagedType.BStr)] string attributes, out int valid, [MarshalAs(UnmanagedType.BStr)] out string addedAtributes, [MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// This is the object-side counterpart of GetConceptA: objects go in, and addedObjects and
        /// attributes come out, in place of attributes in and addedAtributes and objects out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void GetConceptO([In, MarshalAs(UnmanagedType.BStr)] string objects, out int valid, [MarshalAs(UnmanagedType.BStr)] out string addedObjects, [MarshalAs(UnmanagedType.BStr)] out string attributes, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void GetConceptOext([In, MarshalAs(UnmanagedType.BStr)] string objects, out int valid, [MarshalAs(UnmanagedType.BStr)] out string addedObjects, [MarshalAs(UnmanagedType.BStr)] out string attributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// The four GetAll methods take one list and return only a spec or a gen pair plus
        /// errorMsg. Unlike the GetConcept methods, they return no valid value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void GetAllSpecialisationsA([In, MarshalAs(UnmanagedType.BStr)] string attributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void GetAllSpecialisationsO([In, MarshalAs(UnmanagedType.BStr)] string objects, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void GetAllGeneralizationsA([In, MarshalAs(UnmanagedType.BStr)] string attributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void GetAllGeneralizationsO([In, MarshalAs(UnmanagedType.BStr)] string objects, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// In the fuzzy signatures, each list string travels with a TV string placed directly after
        /// it, for example attributes then attributesTV, and addedAtributes then addedAtributesTV.
        /// The two strings of a pair are separate BSTRs, so nothing in this declaration ties their
        /// element counts together.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConceptAFuzzy([In, MarshalAs(UnmanagedType.BStr)] string attributes, [In, MarshalAs(UnmanagedType.BStr)] string attributesTV, out int valid, [MarshalAs(UnmanagedType.BStr)] out string addedAtributes, [MarshalAs(UnmanagedType.BStr)] out string addedAtributesTV, [MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string objectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// This signature has two inputs and fourteen outputs. Every output is bound by position,
        /// so the list/TV pairs must keep exactly this order to line up with the server's method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void GetConceptAextFuzzy([In, MarshalAs(UnmanagedType.BStr)] string attributes, [In, MarshalAs(UnmanagedType.BStr)] string attributesTV, out int valid, [MarshalAs(UnmanagedType.BStr)] out string addedAtributes, [MarshalAs(UnmanagedType.BStr)] out string addedAtributesTV, [MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string objectsTV, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string specObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string genObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConceptOFuzzy([In, MarshalAs(UnmanagedType.BStr)] string objects, [In, MarshalAs(UnmanagedType.BStr)] string objectsTV, out int valid, [MarshalAs(UnmanagedType.BStr)] out string addedObjects, [MarshalAs(UnmanagedType.BStr)] out string addedObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string attributes, [MarshalAs(UnmanagedType.BStr)] out string attributesTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// This has the same shape as GetConceptAextFuzzy, with objects and attributes swapped in
        /// the inputs and in the first result pair.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConceptOextFuzzy([In, MarshalAs(UnmanagedType.BStr)] string objects, [In, MarshalAs(UnmanagedType.BStr)] string objectsTV, out int valid, [MarshalAs(UnmanagedType.BStr)] out string addedObjects, [MarshalAs(UnmanagedType.BStr)] out string addedObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string attributes, [MarshalAs(UnmanagedType.BStr)] out string attributesTV, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string specObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string genObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// It takes a path just like ReadContextXML, but has its own id, 17. Late-bound callers
        /// choose between the two by id, not by parameter shape.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void ReadContextXMLFuzzy([In, MarshalAs(UnmanagedType.BStr)] string pathIn, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// The file and XML setters come in pairs: one member takes a path and the other takes the
        /// text itself. Both receive a single BSTR, so marshaling cannot tell a path from XML
        /// content. Picking the right member is up to the caller.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void SetResiduatedLatticeFile([In, MarshalAs(UnmanagedType.BStr)] string path, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        void SetResiduatedLatticeXML([In, MarshalAs(UnmanagedType.BStr)] string xmlString, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void SetConstraintsFile([In, MarshalAs(UnmanagedType.BStr)] string path, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void SetConstraintsXML([In, MarshalAs(UnmanagedType.BStr)] string xmlString, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// nameObj comes before nameAttr, and both are plain BSTRs. Swapping the arguments at a
        /// call site still compiles and marshals.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void SetStressers([In, MarshalAs(UnmanagedType.BStr)] string nameObj, [In, MarshalAs(UnmanagedType.BStr)] string nameAttr, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// GetTopConcept takes no input and returns spec lists, while GetBottomConcept returns gen
        /// lists. Parameter names play no part in COM binding; only position and type do. Renaming
        /// a parameter is therefore harmless, but reordering is not.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void GetTopConcept([MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string atributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void GetBottomConcept([MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string atributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// The fuzzy top and bottom forms return eight strings, as four list/TV pairs, before
        /// errorMsg.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        void GetTopConceptFuzzy([MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string objectsTV, [MarshalAs(UnmanagedType.BStr)] out string atributes, [MarshalAs(UnmanagedType.BStr)] out string atributesTV, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string specObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        void GetBottomConceptFuzzy([MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string objectsTV, [MarshalAs(UnmanagedType.BStr)] out string atributes, [MarshalAs(UnmanagedType.BStr)] out string atributesTV, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string genObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAllSpecialisationsAFuzzy([In, MarshalAs(UnmanagedType.BStr)] string attributes, [In, MarshalAs(UnmanagedType.BStr)] string attributesTV, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string specObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAllSpecialisationsOFuzzy([In, MarshalAs(UnmanagedType.BStr)] string objects, [In, MarshalAs(UnmanagedType.BStr)] string objectsTV, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string specObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAllGeneralizationsAFuzzy([In, MarshalAs(UnmanagedType.BStr)] string attributes, [In, MarshalAs(UnmanagedType.BStr)] string attributesTV, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string genObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAllGeneralizationsOFuzzy([In, MarshalAs(UnmanagedType.BStr)] string objects, [In, MarshalAs(UnmanagedType.BStr)] string objectsTV, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string genObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// SaveConcepLatticeXML takes a path, and SaveConcepLatticeSQL takes an xmlConfig string,
        /// the same input shape as SetDbSource. Both report back only through errorMsg and return
        /// no result lists.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveConcepLatticeXML([In, MarshalAs(UnmanagedType.BStr)] string path, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        void SaveConcepLatticeSQL([In, MarshalAs(UnmanagedType.BStr)] string xmlConfig, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// This takes two input lists, objects and removeObjects, and returns two ints, isConcept
        /// and then valid, before the string results. Both ints are 4 bytes wide, so mixing up the
        /// two arguments compiles and marshals without complaint. The crisp form returns a single
        /// intent string where the fuzzy forms return removed lists and TV pairs.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConceptWithoutObjects([In, MarshalAs(UnmanagedType.BStr)] string objects, [In, MarshalAs(UnmanagedType.BStr)] string removeObjects, out int isConcept, out int valid, [MarshalAs(UnmanagedType.BStr)] out string intent, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// This mirrors GetConceptWithoutObjects on the attribute side and returns extent in place
        /// of intent.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConceptWithoutAttributes([In, MarshalAs(UnmanagedType.BStr)] string attributes, [In, MarshalAs(UnmanagedType.BStr)] string removeAttributes, out int isConcept, out int valid, [MarshalAs(UnmanagedType.BStr)] out string extent, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// removeObjects arrives without a TV companion, unlike objects, while the results begin
        /// with the removedObjects and removedObjectsTV pair. At 18 parameters, this method and the
        /// next are the longest signatures in the interface. Positional drift is easiest to miss
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        void GetConceptWithoutObjectsFuzzy([In, MarshalAs(UnmanagedType.BStr)] string objects, [In, MarshalAs(UnmanagedType.BStr)] string objectsTV, [In, MarshalAs(UnmanagedType.BStr)] string removeObjects, out int isConcept, out int valid, [MarshalAs(UnmanagedType.BStr)] out string removedObjects, [MarshalAs(UnmanagedType.BStr)] out string removedObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string attributes, [MarshalAs(UnmanagedType.BStr)] out string attributesTV, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string specObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string genObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
        /// <summary>
        /// This is the attribute-side mirror of GetConceptWithoutObjectsFuzzy. removeAttributes has
        /// no TV string, and the results begin with removedAttributes and removedAttributesTV,
        /// followed by the objects pair.
        /// </summary>
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConceptWithoutAttributesFuzzy([In, MarshalAs(UnmanagedType.BStr)] string attributes, [In, MarshalAs(UnmanagedType.BStr)] string attributesTV, [In, MarshalAs(UnmanagedType.BStr)] string removeAttributes, out int isConcept, out int valid, [MarshalAs(UnmanagedType.BStr)] out string removedAttributes, [MarshalAs(UnmanagedType.BStr)] out string removedAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string objects, [MarshalAs(UnmanagedType.BStr)] out string objectsTV, [MarshalAs(UnmanagedType.BStr)] out string specAttributes, [MarshalAs(UnmanagedType.BStr)] out string specAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string specObjects, [MarshalAs(UnmanagedType.BStr)] out string specObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string genAttributes, [MarshalAs(UnmanagedType.BStr)] out string genAttributesTV, [MarshalAs(UnmanagedType.BStr)] out string genObjects, [MarshalAs(UnmanagedType.BStr)] out string genObjectsTV, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
    }
}
