/*
 * Lets managed code drive a COM component through 36 void methods, each forwarded by the runtime
 * to the COM object, so no logic for them runs in managed code. Every input is a string passed as
 * a BSTR, and results come back through out strings or out ints, with an error message always
 * last. The class has no managed fields, so any state one call leaves for another lives on the COM
 * side; ReReadContextSQL and GetTopConcept, for example, take no input at all. Methods come in
 * families: plain calls, "ext" calls that add spec and gen lists, and Fuzzy calls that pair each
 * list with a TV string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lattice;

namespace Lattice
{
    /// <summary>
    /// ComImport with this Guid makes constructing the class create the registered COM class with
    /// that CLSID, so construction fails when the component is not registered.
    /// ClassInterfaceType.None means no class interface is generated, and callers reach the methods
    /// through the implemented interfaces. CFCAforInflexFacade follows the first entry in the base
    /// list, so it must be an interface.
    /// </summary>
    [ComImport]
    [Guid("65F6184A-459F-4722-A569-F7F779CA51B7")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CFCAforInflexFacadeClass : IFCAforInflexFacade, CFCAforInflexFacade
    {
        /// <summary>
        /// The DispIds run from 1 to 36 with no gaps, and late-bound callers invoke methods by
        /// these numbers, so renumbering or reusing one sends those callers to a different method.
        /// SetDbSource takes an xmlConfig string, as SaveConcepLatticeSQL does.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDbSource([In][MarshalAs(UnmanagedType.BStr)] string xmlConfig,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// [In] marshals pathIn one way only. The BSTR is built for the call, and nothing the
        /// callee does to it reaches the managed string. An out BSTR is turned into a managed
        /// string and freed, and a null BSTR arrives as null.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadContextXML([In][MarshalAs(UnmanagedType.BStr)] string pathIn,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// ReadContextSQL has the same signature as ReadContextXML. Only the name and DispId tell
        /// them apart, so calling the wrong one still compiles.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadContextSQL([In][MarshalAs(UnmanagedType.BStr)] string pathIn,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Takes no input, so whatever it reads again must come from state the COM object kept from
        /// earlier calls on this instance.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReReadContextSQL([MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The int valid is a plain 32-bit out value, and its meaning is set by the COM side. The
        /// added attributes and the objects come back as separate strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void GetConceptA([In][MarshalAs(UnmanagedType.BStr)] string attributes,out int valid,[MarshalAs(UnmanagedType.BStr)] out string addedAtributes,[MarshalAs(UnmanagedType.BStr)] out string objects,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Gives the same first four outputs as GetConceptA, then four more lists: specAttributes,
        /// specObjects, genAttributes and genObjects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void GetConceptAext(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string addedAtributes,
[MarshalAs(UnmanagedType.BStr)] out string objects,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Mirrors GetConceptA from the object side: objects go in, and addedObjects and attributes
        /// come out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void GetConceptO(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string addedObjects,
[MarshalAs(UnmanagedType.BStr)] out string attributes,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Mirrors GetConceptAext from the object side, with the same four spec and gen lists after
        /// attributes.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConceptOext(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string addedObjects,
[MarshalAs(UnmanagedType.BStr)] out string attributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Unlike the GetConcept calls, it returns no valid flag, only the two spec lists and
        /// errorMsg.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void GetAllSpecialisationsA(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Same outputs as GetAllSpecialisationsA, but it starts from an objects string.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAllSpecialisationsO(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The generalization counterpart of GetAllSpecialisationsA, returning genAttributes and
        /// genObjects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void GetAllGeneralizationsA(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Same outputs as GetAllGeneralizationsA, starting from objects.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAllGeneralizationsO(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Each list now travels with a TV string in a separate BSTR: attributesTV goes in beside
        /// attributes, and each output list has its own TV out. Keeping a list and its TV string
        /// aligned depends on the format the caller and the COM side share.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void GetConceptAFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
[In][MarshalAs(UnmanagedType.BStr)] string attributesTV,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string addedAtributes,
[MarshalAs(UnmanagedType.BStr)] out string addedAtributesTV,
[MarshalAs(UnmanagedType.BStr)] out string objects,
[MarshalAs(UnmanagedType.BStr)] out string objectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Traced count: 2 input strings, 1 out int, and 13 out strings, which are 6 list and TV
        /// pairs plus errorMsg. Out arguments bind by position, so adjacent string outs swapped at
        /// the call site compile without error.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConceptAextFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
[In][MarshalAs(UnmanagedType.BStr)] string attributesTV,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string addedAtributes,
[MarshalAs(UnmanagedType.BStr)] out string addedAtributesTV,
[MarshalAs(UnmanagedType.BStr)] out string objects,
[MarshalAs(UnmanagedType.BStr)] out string objectsTV,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string specObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string genObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The fuzzy mirror of GetConceptO: objects and objectsTV go in, and valid, added objects
        /// and attributes come out, each list with a TV string.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConceptOFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
[In][MarshalAs(UnmanagedType.BStr)] string objectsTV,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string addedObjects,
[MarshalAs(UnmanagedType.BStr)] out string addedObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string attributes,
[MarshalAs(UnmanagedType.BStr)] out string attributesTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The fuzzy mirror of GetConceptOext, with the same 13 out strings and the same order as
        /// GetConceptAextFuzzy. The first two pairs are the object and attribute lists.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConceptOextFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
[In][MarshalAs(UnmanagedType.BStr)] string objectsTV,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string addedObjects,
[MarshalAs(UnmanagedType.BStr)] out string addedObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string attributes,
[MarshalAs(UnmanagedType.BStr)] out string attributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string specObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string genObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Same signature as ReadContextXML. Only DispId 17 and the name select the fuzzy reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void ReadContextXMLFuzzy([In][MarshalAs(UnmanagedType.BStr)] string pathIn,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// SetResiduatedLatticeFile takes a path, while SetResiduatedLatticeXML takes XML text.
        /// Both are single strings, so passing one in place of the other still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void SetResiduatedLatticeFile([In][MarshalAs(UnmanagedType.BStr)] string path,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The text variant of SetResiduatedLatticeFile. It returns only errorMsg, so any effect
        /// stays on the COM side for later calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void SetResiduatedLatticeXML([In][MarshalAs(UnmanagedType.BStr)] string xmlString,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Takes a path in the same way as SetResiduatedLatticeFile. SetConstraintsXML is its text
        /// counterpart.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetConstraintsFile([In][MarshalAs(UnmanagedType.BStr)] string path,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Same pattern as SetResiduatedLatticeXML: a single XML string in, errorMsg out.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetConstraintsXML([In][MarshalAs(UnmanagedType.BStr)] string xmlString,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Both names are plain strings in nameObj, nameAttr order, so reversing them at a call
        /// site compiles.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStressers([In][MarshalAs(UnmanagedType.BStr)] string nameObj,[In][MarshalAs(UnmanagedType.BStr)] string nameAttr,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Takes no input and returns only spec lists besides objects and atributes.
        /// GetBottomConcept returns gen lists in their place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void GetTopConcept([MarshalAs(UnmanagedType.BStr)] out string objects,[MarshalAs(UnmanagedType.BStr)] out string atributes,[MarshalAs(UnmanagedType.BStr)] out string specAttributes,[MarshalAs(UnmanagedType.BStr)] out string specObjects,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The counterpart of GetTopConcept. It has the same four data outputs before errorMsg,
        /// with gen lists instead of spec lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void GetBottomConcept([MarshalAs(UnmanagedType.BStr)] out string objects,[MarshalAs(UnmanagedType.BStr)] out string atributes,[MarshalAs(UnmanagedType.BStr)] out string genAttributes,[MarshalAs(UnmanagedType.BStr)] out string genObjects,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Returns 8 data strings, 4 lists each followed by its TV string, and then errorMsg.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void GetTopConceptFuzzy(
[MarshalAs(UnmanagedType.BStr)] out string objects,
[MarshalAs(UnmanagedType.BStr)] out string objectsTV,
[MarshalAs(UnmanagedType.BStr)] out string atributes,
[MarshalAs(UnmanagedType.BStr)] out string atributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string specObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Same layout as GetTopConceptFuzzy, with genAttributes and genObjects pairs in place of
        /// the spec pairs.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBottomConceptFuzzy(
[MarshalAs(UnmanagedType.BStr)] out string objects,
[MarshalAs(UnmanagedType.BStr)] out string objectsTV,
[MarshalAs(UnmanagedType.BStr)] out string atributes,
[MarshalAs(UnmanagedType.BStr)] out string atributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string genObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Two inputs, then 4 outputs as 2 list and TV pairs, then errorMsg. There is no valid
        /// flag.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAllSpecialisationsAFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
[In][MarshalAs(UnmanagedType.BStr)] string attributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string specObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Same outputs as GetAllSpecialisationsAFuzzy, with the input being objects and objectsTV.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAllSpecialisationsOFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
[In][MarshalAs(UnmanagedType.BStr)] string objectsTV,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string specObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The generalization counterpart of GetAllSpecialisationsAFuzzy, with the same argument
        /// layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void GetAllGeneralizationsAFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
[In][MarshalAs(UnmanagedType.BStr)] string attributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string genObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Same layout as GetAllGeneralizationsAFuzzy, starting from objects and objectsTV.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAllGeneralizationsOFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
[In][MarshalAs(UnmanagedType.BStr)] string objectsTV,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string genObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Writes to a path and returns only errorMsg, so what it saves must already be held by the
        /// COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void SaveConcepLatticeXML([In][MarshalAs(UnmanagedType.BStr)] string path,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Takes an xmlConfig string, as SetDbSource does, rather than a path.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveConcepLatticeSQL([In][MarshalAs(UnmanagedType.BStr)] string xmlConfig,[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Takes two object strings and returns two ints, isConcept and then valid. Both are ints,
        /// so swapping them at the call site compiles. The result list is named intent, where the
        /// GetConcept calls use attributes.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConceptWithoutObjects(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
[In][MarshalAs(UnmanagedType.BStr)] string removeObjects,
out int isConcept,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string intent,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The attribute-side mirror of GetConceptWithoutObjects. It returns extent in place of
        /// intent, then the same four spec and gen lists.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConceptWithoutAttributes(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
[In][MarshalAs(UnmanagedType.BStr)] string removeAttributes,
out int isConcept,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string extent,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// Traced count: 3 inputs, 2 out ints, and 13 out strings, which are 6 list and TV pairs
        /// plus errorMsg. removeObjects has no TV companion, unlike objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void GetConceptWithoutObjectsFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string objects,
[In][MarshalAs(UnmanagedType.BStr)] string objectsTV,
[In][MarshalAs(UnmanagedType.BStr)] string removeObjects,
out int isConcept,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string removedObjects,
[MarshalAs(UnmanagedType.BStr)] out string removedObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string attributes,
[MarshalAs(UnmanagedType.BStr)] out string attributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string specObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string genObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);

        /// <summary>
        /// The attribute-side mirror of GetConceptWithoutObjectsFuzzy. removeAttributes has no TV
        /// string, and the first pair returned is removedAttributes with its TV, followed by
        /// objects.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetConceptWithoutAttributesFuzzy(
[In][MarshalAs(UnmanagedType.BStr)] string attributes,
[In][MarshalAs(UnmanagedType.BStr)] string attributesTV,
[In][MarshalAs(UnmanagedType.BStr)] string removeAttributes,
out int isConcept,
out int valid,
[MarshalAs(UnmanagedType.BStr)] out string removedAttributes,
[MarshalAs(UnmanagedType.BStr)] out string removedAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string objects,
[MarshalAs(UnmanagedType.BStr)] out string objectsTV,
[MarshalAs(UnmanagedType.BStr)] out string specAttributes,
[MarshalAs(UnmanagedType.BStr)] out string specAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string specObjects,
[MarshalAs(UnmanagedType.BStr)] out string specObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string genAttributes,
[MarshalAs(UnmanagedType.BStr)] out string genAttributesTV,
[MarshalAs(UnmanagedType.BStr)] out string genObjects,
[MarshalAs(UnmanagedType.BStr)] out string genObjectsTV,
[MarshalAs(UnmanagedType.BStr)] out string errorMsg);
    }
}
