// Stand-in for the outside FCA engine, the COM server whose interop class is
// src/Lattice/CFCAforInflexFacadeClass.cs (Mono cannot create COM objects). This managed class
// of the same name reads the exchange store that config.xml names and computes the concepts
// itself. Answers keep the formats NavigationManager, KonceptySvazu and FuzzyKonceptySvazu
// parse: id lists "3,5,-1" closed by -1, truth degrees as degree ids in a parallel list; a
// neighbour list holds each neighbour's changes against the current concept closed by -1, the
// whole closed by one more -1 ("1,2,-1,4,-1,-1" for two neighbours, "-1" for none).
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Lattice
{
    /// <summary>
    /// The FCA engine: SetDbSource reads objects, attributes and the relation; SetResiduatedLatticeXML
    /// gives the truth degrees (none: crisp), SetStressers the hedges; the query methods answer
    /// closures, top and bottom, neighbours and possible paths; SaveConcepLatticeXML writes every
    /// concept. Errors come back in errorMsg ("OK" on success).
    /// </summary>
    public class CFCAforInflexFacadeClass : IFCAforInflexFacade, CFCAforInflexFacade
    {
        const string STR_OK = "OK";
        const string STR_Empty = "-1";

        TruthScale m_Scale = TruthScale.Crisp();
        string m_HedgeO = string.Empty;
        string m_HedgeA = string.Empty;
        int[] m_ObjectIds;
        int[] m_AttributeIds;
        List<int[]> m_Rows;
        FcaContext m_Context;
        XmlDocument m_Constraints;

        #region set up

        /// <summary>
        /// Reads the DBConfig document NavigationManager writes: ConnectionString (its Data Source
        /// is the store), Objects and Attributes (TableName, FieldName), Associations (TableName,
        /// ObjectFieldName, AttributeFieldName, TruthValueFieldName).
        /// </summary>
        public virtual void SetDbSource(string xmlConfig, out string errorMsg)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlConfig);
                string conn = Text(doc, "DBConfig/ConnectionString");
                using (SqlCeConnection con = new SqlCeConnection(conn))
                {
                    con.Open();
                    List<int[]> objects = Read(con, Text(doc, "DBConfig/Objects/TableName"), Text(doc, "DBConfig/Objects/FieldName"));
                    List<int[]> attributes = Read(con, Text(doc, "DBConfig/Attributes/TableName"), Text(doc, "DBConfig/Attributes/FieldName"));
                    m_Rows = Read(con, Text(doc, "DBConfig/Associations/TableName"), Text(doc, "DBConfig/Associations/ObjectFieldName"),
                        Text(doc, "DBConfig/Associations/AttributeFieldName"), Text(doc, "DBConfig/Associations/TruthValueFieldName"));
                    m_ObjectIds = objects.ConvertAll(r => r[0]).ToArray();
                    m_AttributeIds = attributes.ConvertAll(r => r[0]).ToArray();
                }
                m_Context = null;
                errorMsg = STR_OK;
            }
            catch (Exception ex)
            {
                errorMsg = Error(ex);
            }
        }

        /// <summary>The residuated lattice as ResidualLattice.GetXmlPresentation writes it; empty: crisp.</summary>
        public virtual void SetResiduatedLatticeXML(string xmlString, out string errorMsg)
        {
            try
            {
                m_Scale = string.IsNullOrEmpty(xmlString) ? TruthScale.Crisp() : TruthScale.FromXml(xmlString);
                m_HedgeO = string.Empty;
                m_HedgeA = string.Empty;
                m_Context = null;
                errorMsg = STR_OK;
            }
            catch (Exception ex)
            {
                errorMsg = Error(ex);
            }
        }

        /// <summary>
        /// Keeps the Constraints document ConstrainsManager.GetActiveConstraints writes (empty: no
        /// constraints). Only its form is checked: the content of a constraint is not defined by
        /// any code that writes it, so no concept is marked invalid by it.
        /// </summary>
        public virtual void SetConstraintsXML(string xmlString, out string errorMsg)
        {
            try
            {
                XmlDocument doc = null;
                if (!string.IsNullOrEmpty(xmlString))
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(xmlString);
                    if (doc.DocumentElement.Name != "Constraints")
                        throw new FormatException("the constraints are not a Constraints element");
                }
                m_Constraints = doc;
                errorMsg = STR_OK;
            }
            catch (Exception ex)
            {
                errorMsg = Error(ex);
            }
        }

        /// <summary>Hedges by their names in the residuated lattice; an empty name is the identity.</summary>
        public virtual void SetStressers(string nameObj, string nameAttr, out string errorMsg)
        {
            try
            {
                m_Scale.Hedge(nameObj);
                m_Scale.Hedge(nameAttr);
                m_HedgeO = nameObj ?? string.Empty;
                m_HedgeA = nameAttr ?? string.Empty;
                m_Context = null;
                errorMsg = STR_OK;
            }
            catch (Exception ex)
            {
                errorMsg = Error(ex);
            }
        }

        #endregion

        #region concepts

        public virtual void GetConceptA(string attributes, out int valid, out string addedAtributes, out string objects, out string errorMsg)
        {
            string[] r = Call(() => Concept(false, attributes, null, false));
            valid = 1;
            addedAtributes = r[0];
            objects = r[2];
            errorMsg = r[12];
        }

        public virtual void GetConceptAext(string attributes, out int valid, out string addedAtributes, out string objects, out string specAttributes, out string specObjects, out string genAttributes, out string genObjects, out string errorMsg)
        {
            string[] r = Call(() => Concept(false, attributes, null, true));
            valid = 1;
            addedAtributes = r[0];
            objects = r[2];
            specAttributes = r[4];
            specObjects = r[6];
            genAttributes = r[8];
            genObjects = r[10];
            errorMsg = r[12];
        }

        public virtual void GetConceptO(string objects, out int valid, out string addedObjects, out string attributes, out string errorMsg)
        {
            string[] r = Call(() => Concept(true, objects, null, false));
            valid = 1;
            addedObjects = r[0];
            attributes = r[2];
            errorMsg = r[12];
        }

        public virtual void GetConceptOext(string objects, out int valid, out string addedObjects, out string attributes, out string specAttributes, out string specObjects, out string genAttributes, out string genObjects, out string errorMsg)
        {
            string[] r = Call(() => Concept(true, objects, null, true));
            valid = 1;
            addedObjects = r[0];
            attributes = r[2];
            specAttributes = r[4];
            specObjects = r[6];
            genAttributes = r[8];
            genObjects = r[10];
            errorMsg = r[12];
        }

        public virtual void GetConceptAFuzzy(string attributes, string attributesTV, out int valid, out string addedAtributes, out string addedAtributesTV, out string objects, out string objectsTV, out string errorMsg)
        {
            string[] r = Call(() => Concept(false, attributes, attributesTV, false));
            valid = 1;
            addedAtributes = r[0];
            addedAtributesTV = r[1];
            objects = r[2];
            objectsTV = r[3];
            errorMsg = r[12];
        }

        public virtual void GetConceptAextFuzzy(string attributes, string attributesTV, out int valid, out string addedAtributes, out string addedAtributesTV, out string objects, out string objectsTV, out string specAttributes, out string specAttributesTV, out string specObjects, out string specObjectsTV, out string genAttributes, out string genAttributesTV, out string genObjects, out string genObjectsTV, out string errorMsg)
        {
            string[] r = Call(() => Concept(false, attributes, attributesTV, true));
            valid = 1;
            addedAtributes = r[0];
            addedAtributesTV = r[1];
            objects = r[2];
            objectsTV = r[3];
            specAttributes = r[4];
            specAttributesTV = r[5];
            specObjects = r[6];
            specObjectsTV = r[7];
            genAttributes = r[8];
            genAttributesTV = r[9];
            genObjects = r[10];
            genObjectsTV = r[11];
            errorMsg = r[12];
        }

        public virtual void GetConceptOFuzzy(string objects, string objectsTV, out int valid, out string addedObjects, out string addedObjectsTV, out string attributes, out string attributesTV, out string errorMsg)
        {
            string[] r = Call(() => Concept(true, objects, objectsTV, false));
            valid = 1;
            addedObjects = r[0];
            addedObjectsTV = r[1];
            attributes = r[2];
            attributesTV = r[3];
            errorMsg = r[12];
        }

        public virtual void GetConceptOextFuzzy(string objects, string objectsTV, out int valid, out string addedObjects, out string addedObjectsTV, out string attributes, out string attributesTV, out string specAttributes, out string specAttributesTV, out string specObjects, out string specObjectsTV, out string genAttributes, out string genAttributesTV, out string genObjects, out string genObjectsTV, out string errorMsg)
        {
            string[] r = Call(() => Concept(true, objects, objectsTV, true));
            valid = 1;
            addedObjects = r[0];
            addedObjectsTV = r[1];
            attributes = r[2];
            attributesTV = r[3];
            specAttributes = r[4];
            specAttributesTV = r[5];
            specObjects = r[6];
            specObjectsTV = r[7];
            genAttributes = r[8];
            genAttributesTV = r[9];
            genObjects = r[10];
            genObjectsTV = r[11];
            errorMsg = r[12];
        }

        public virtual void GetTopConcept(out string objects, out string atributes, out string specAttributes, out string specObjects, out string errorMsg)
        {
            string[] r = Call(() => TopOrBottom(true));
            objects = r[0];
            atributes = r[2];
            specAttributes = r[4];
            specObjects = r[6];
            errorMsg = r[12];
        }

        public virtual void GetBottomConcept(out string objects, out string atributes, out string genAttributes, out string genObjects, out string errorMsg)
        {
            string[] r = Call(() => TopOrBottom(false));
            objects = r[0];
            atributes = r[2];
            genAttributes = r[8];
            genObjects = r[10];
            errorMsg = r[12];
        }

        public virtual void GetTopConceptFuzzy(out string objects, out string objectsTV, out string atributes, out string atributesTV, out string specAttributes, out string specAttributesTV, out string specObjects, out string specObjectsTV, out string errorMsg)
        {
            string[] r = Call(() => TopOrBottom(true));
            objects = r[0];
            objectsTV = r[1];
            atributes = r[2];
            atributesTV = r[3];
            specAttributes = r[4];
            specAttributesTV = r[5];
            specObjects = r[6];
            specObjectsTV = r[7];
            errorMsg = r[12];
        }

        public virtual void GetBottomConceptFuzzy(out string objects, out string objectsTV, out string atributes, out string atributesTV, out string genAttributes, out string genAttributesTV, out string genObjects, out string genObjectsTV, out string errorMsg)
        {
            string[] r = Call(() => TopOrBottom(false));
            objects = r[0];
            objectsTV = r[1];
            atributes = r[2];
            atributesTV = r[3];
            genAttributes = r[8];
            genAttributesTV = r[9];
            genObjects = r[10];
            genObjectsTV = r[11];
            errorMsg = r[12];
        }

        public virtual void GetAllSpecialisationsA(string attributes, out string specAttributes, out string specObjects, out string errorMsg)
        {
            string[] r = Call(() => Paths(attributes, null, false));
            specAttributes = r[4];
            specObjects = r[6];
            errorMsg = r[12];
        }

        public virtual void GetAllGeneralizationsA(string attributes, out string genAttributes, out string genObjects, out string errorMsg)
        {
            string[] r = Call(() => Paths(attributes, null, true));
            genAttributes = r[8];
            genObjects = r[10];
            errorMsg = r[12];
        }

        public virtual void GetAllSpecialisationsAFuzzy(string attributes, string attributesTV, out string specAttributes, out string specAttributesTV, out string specObjects, out string specObjectsTV, out string errorMsg)
        {
            string[] r = Call(() => Paths(attributes, attributesTV, false));
            specAttributes = r[4];
            specAttributesTV = r[5];
            specObjects = r[6];
            specObjectsTV = r[7];
            errorMsg = r[12];
        }

        public virtual void GetAllGeneralizationsAFuzzy(string attributes, string attributesTV, out string genAttributes, out string genAttributesTV, out string genObjects, out string genObjectsTV, out string errorMsg)
        {
            string[] r = Call(() => Paths(attributes, attributesTV, true));
            genAttributes = r[8];
            genAttributesTV = r[9];
            genObjects = r[10];
            genObjectsTV = r[11];
            errorMsg = r[12];
        }

        /// <summary>
        /// Writes every concept of the lattice, from the top down: LANRERIA/ConceptLattice with one
        /// Concept per concept, its Extent (Object id) and Intent (Attrib id); degreeId gives the
        /// truth degree when a residuated lattice is set.
        /// </summary>
        public virtual void SaveConcepLatticeXML(string path, out string errorMsg)
        {
            try
            {
                FcaContext k = Context;
                List<FcaConcept> all = k.All();
                XmlWriterSettings ws = new XmlWriterSettings();
                ws.Indent = true;
                ws.Encoding = new UTF8Encoding(false);
                using (XmlWriter w = XmlWriter.Create(path, ws))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement("LANRERIA");
                    w.WriteAttributeString("version", "1.0");
                    w.WriteStartElement("ConceptLattice");
                    w.WriteAttributeString("concepts", XmlConvert.ToString(all.Count));
                    w.WriteAttributeString("objects", XmlConvert.ToString(k.ObjectIds.Length));
                    w.WriteAttributeString("attribs", XmlConvert.ToString(k.AttributeIds.Length));
                    for (int i = 0; i < all.Count; i++)
                    {
                        w.WriteStartElement("Concept");
                        w.WriteAttributeString("id", XmlConvert.ToString(i + 1));
                        WriteSet(w, "Extent", "Object", all[i].Extent, k.ObjectIds);
                        WriteSet(w, "Intent", "Attrib", all[i].Intent, k.AttributeIds);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
                errorMsg = STR_OK;
            }
            catch (Exception ex)
            {
                errorMsg = Error(ex);
            }
        }

        #endregion

        #region not called by the program

        public virtual void ReadContextXML(string pathIn, out string errorMsg)
        {
            errorMsg = NotProvided("ReadContextXML");
        }

        public virtual void ReadContextSQL(string pathIn, out string errorMsg)
        {
            errorMsg = NotProvided("ReadContextSQL");
        }

        public virtual void ReReadContextSQL(out string errorMsg)
        {
            errorMsg = NotProvided("ReReadContextSQL");
        }

        public virtual void ReadContextXMLFuzzy(string pathIn, out string errorMsg)
        {
            errorMsg = NotProvided("ReadContextXMLFuzzy");
        }

        public virtual void SetResiduatedLatticeFile(string path, out string errorMsg)
        {
            errorMsg = NotProvided("SetResiduatedLatticeFile");
        }

        public virtual void SetConstraintsFile(string path, out string errorMsg)
        {
            errorMsg = NotProvided("SetConstraintsFile");
        }

        public virtual void SaveConcepLatticeSQL(string xmlConfig, out string errorMsg)
        {
            errorMsg = NotProvided("SaveConcepLatticeSQL");
        }

        public virtual void GetAllSpecialisationsO(string objects, out string specAttributes, out string specObjects, out string errorMsg)
        {
            specAttributes = specObjects = STR_Empty;
            errorMsg = NotProvided("GetAllSpecialisationsO");
        }

        public virtual void GetAllGeneralizationsO(string objects, out string genAttributes, out string genObjects, out string errorMsg)
        {
            genAttributes = genObjects = STR_Empty;
            errorMsg = NotProvided("GetAllGeneralizationsO");
        }

        public virtual void GetAllSpecialisationsOFuzzy(string objects, string objectsTV, out string specAttributes, out string specAttributesTV, out string specObjects, out string specObjectsTV, out string errorMsg)
        {
            specAttributes = specAttributesTV = specObjects = specObjectsTV = STR_Empty;
            errorMsg = NotProvided("GetAllSpecialisationsOFuzzy");
        }

        public virtual void GetAllGeneralizationsOFuzzy(string objects, string objectsTV, out string genAttributes, out string genAttributesTV, out string genObjects, out string genObjectsTV, out string errorMsg)
        {
            genAttributes = genAttributesTV = genObjects = genObjectsTV = STR_Empty;
            errorMsg = NotProvided("GetAllGeneralizationsOFuzzy");
        }

        public virtual void GetConceptWithoutObjects(string objects, string removeObjects, out int isConcept, out int valid, out string intent, out string specAttributes, out string specObjects, out string genAttributes, out string genObjects, out string errorMsg)
        {
            isConcept = valid = 0;
            intent = specAttributes = specObjects = genAttributes = genObjects = STR_Empty;
            errorMsg = NotProvided("GetConceptWithoutObjects");
        }

        public virtual void GetConceptWithoutAttributes(string attributes, string removeAttributes, out int isConcept, out int valid, out string extent, out string specAttributes, out string specObjects, out string genAttributes, out string genObjects, out string errorMsg)
        {
            isConcept = valid = 0;
            extent = specAttributes = specObjects = genAttributes = genObjects = STR_Empty;
            errorMsg = NotProvided("GetConceptWithoutAttributes");
        }

        public virtual void GetConceptWithoutObjectsFuzzy(string objects, string objectsTV, string removeObjects, out int isConcept, out int valid, out string removedObjects, out string removedObjectsTV, out string attributes, out string attributesTV, out string specAttributes, out string specAttributesTV, out string specObjects, out string specObjectsTV, out string genAttributes, out string genAttributesTV, out string genObjects, out string genObjectsTV, out string errorMsg)
        {
            isConcept = valid = 0;
            removedObjects = removedObjectsTV = attributes = attributesTV = STR_Empty;
            specAttributes = specAttributesTV = specObjects = specObjectsTV = STR_Empty;
            genAttributes = genAttributesTV = genObjects = genObjectsTV = STR_Empty;
            errorMsg = NotProvided("GetConceptWithoutObjectsFuzzy");
        }

        public virtual void GetConceptWithoutAttributesFuzzy(string attributes, string attributesTV, string removeAttributes, out int isConcept, out int valid, out string removedAttributes, out string removedAttributesTV, out string objects, out string objectsTV, out string specAttributes, out string specAttributesTV, out string specObjects, out string specObjectsTV, out string genAttributes, out string genAttributesTV, out string genObjects, out string genObjectsTV, out string errorMsg)
        {
            isConcept = valid = 0;
            removedAttributes = removedAttributesTV = objects = objectsTV = STR_Empty;
            specAttributes = specAttributesTV = specObjects = specObjectsTV = STR_Empty;
            genAttributes = genAttributesTV = genObjects = genObjectsTV = STR_Empty;
            errorMsg = NotProvided("GetConceptWithoutAttributesFuzzy");
        }

        #endregion

        #region computing

        /// <summary>The context with the current truth degrees and hedges, built when first needed.</summary>
        FcaContext Context
        {
            get
            {
                if (m_Rows == null)
                    throw new InvalidOperationException("SetDbSource has not been called");
                if (m_Context == null)
                    m_Context = new FcaContext(m_ObjectIds, m_AttributeIds, m_Rows, m_Scale, m_Scale.Hedge(m_HedgeO), m_Scale.Hedge(m_HedgeA));
                return m_Context;
            }
        }

        /// <summary>
        /// Answers in the order of the fuzzy methods: 0/1 the members of the generating set whose
        /// degree the closure changes (crisp: the added ones), 2/3 the other side of the concept,
        /// 4-7 the lower neighbours (attributes, objects), 8-11 the upper neighbours, 12 the
        /// result; each list is followed by its degree list. The crisp methods take the even ones.
        /// </summary>
        string[] Concept(bool byObjects, string ids, string tvs, bool ext)
        {
            FcaContext k = Context;
            int[] universe = byObjects ? k.ObjectIds : k.AttributeIds;
            int[] input = Parse(ids, tvs, universe);
            FcaConcept c = byObjects ? k.FromObjects(input) : k.FromAttributes(input);
            string[] r = Answer();
            Changes(input, byObjects ? c.Extent : c.Intent, universe, r, 0);
            Members(byObjects ? c.Intent : c.Extent, byObjects ? k.AttributeIds : k.ObjectIds, r, 2);
            if (ext)
            {
                Neighbours(c, k.Lower(c), r, 4);
                Neighbours(c, k.Upper(c), r, 8);
            }
            return r;
        }

        /// <summary>Top (objects, attributes, lower neighbours) or bottom (upper neighbours).</summary>
        string[] TopOrBottom(bool top)
        {
            FcaContext k = Context;
            FcaConcept c = top ? k.Top() : k.Bottom();
            string[] r = Answer();
            Members(c.Extent, k.ObjectIds, r, 0);
            Members(c.Intent, k.AttributeIds, r, 2);
            if (top)
                Neighbours(c, k.Lower(c), r, 4);
            else
                Neighbours(c, k.Upper(c), r, 8);
            return r;
        }

        /// <summary>
        /// Possible paths from the concept of the given attributes. Down (4-7): every attribute
        /// raised to the next degree, every object whose lowering gives another concept. Up
        /// (8-11): every object raised to the next degree, every attribute whose lowering gives
        /// another concept. Each member is listed with its degree in the concept reached.
        /// </summary>
        string[] Paths(string ids, string tvs, bool up)
        {
            FcaContext k = Context;
            FcaConcept c = k.FromAttributes(Parse(ids, tvs, k.AttributeIds));
            StringBuilder[] lists = { new StringBuilder(), new StringBuilder(), new StringBuilder(), new StringBuilder() };
            // raised members: attributes going down, objects going up
            bool objects = up;
            int[] hedge = objects ? k.HedgeO : k.HedgeA;
            int[] set = objects ? c.Extent : c.Intent;
            for (int m = 0; m < set.Length; m++)
                foreach (int a in k.LeastAbove(hedge, hedge[set[m]]))
                {
                    int[] raised = Hedged(hedge, set);
                    raised[m] = k.L.Join[raised[m], a];
                    FcaConcept d = objects ? k.FromObjects(raised) : k.FromAttributes(raised);
                    Add(lists, objects ? 2 : 0, objects ? k.ObjectIds[m] : k.AttributeIds[m], (objects ? d.Extent : d.Intent)[m]);
                }
            // lowered members: objects going down, attributes going up
            objects = !up;
            hedge = objects ? k.HedgeO : k.HedgeA;
            set = objects ? c.Extent : c.Intent;
            for (int m = 0; m < set.Length; m++)
                foreach (int b in k.GreatestBelow(hedge, hedge[set[m]]))
                {
                    int[] lowered = Hedged(hedge, set);
                    lowered[m] = b;
                    FcaConcept d = objects ? k.FromObjects(lowered) : k.FromAttributes(lowered);
                    if (d.Key != c.Key)
                        Add(lists, objects ? 2 : 0, objects ? k.ObjectIds[m] : k.AttributeIds[m], (objects ? d.Extent : d.Intent)[m]);
                }
            string[] r = Answer();
            int at = up ? 8 : 4;
            for (int i = 0; i < 4; i++)
                r[at + i] = lists[i].Append(STR_Empty).ToString();
            return r;
        }

        void Add(StringBuilder[] lists, int at, int id, int degree)
        {
            lists[at].Append(id).Append(',');
            lists[at + 1].Append(m_Scale.Ids[degree]).Append(',');
        }

        static int[] Hedged(int[] hedge, int[] set)
        {
            return Array.ConvertAll(set, v => hedge[v]);
        }

        /// <summary>
        /// A fuzzy set from an id list and its degree list (crisp: no degree list, every member
        /// has the greatest degree). Negative ids (the terminator) are skipped.
        /// </summary>
        int[] Parse(string ids, string tvs, int[] universe)
        {
            int[] set = new int[universe.Length];
            for (int i = 0; i < set.Length; i++)
                set[i] = m_Scale.Bottom;
            string[] items = (ids ?? string.Empty).Split(',');
            string[] degrees = tvs == null ? null : tvs.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Trim().Length == 0)
                    continue;
                int id = int.Parse(items[i], CultureInfo.InvariantCulture);
                if (id < 0)
                    continue;
                int ix = Array.IndexOf(universe, id);
                if (ix < 0)
                    throw new FormatException(string.Format(CultureInfo.InvariantCulture, "unknown id {0}", id));
                int degree = m_Scale.Top;
                if (degrees != null)
                {
                    if (i >= degrees.Length)
                        throw new FormatException("the degree list is shorter than the id list");
                    int tv = int.Parse(degrees[i], CultureInfo.InvariantCulture);
                    if (tv >= 0)
                        degree = m_Scale.IndexOf(tv);
                }
                set[ix] = m_Scale.Join[set[ix], degree];
            }
            return set;
        }

        /// <summary>Members (degree above the least) as id and degree lists at r[at], r[at + 1].</summary>
        void Members(int[] set, int[] ids, string[] r, int at)
        {
            int[] none = new int[set.Length];
            for (int i = 0; i < none.Length; i++)
                none[i] = m_Scale.Bottom;
            Changes(none, set, ids, r, at);
        }

        /// <summary>Members whose degree differs between from and to, with their degree in to.</summary>
        void Changes(int[] from, int[] to, int[] ids, string[] r, int at)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder tv = new StringBuilder();
            AppendChanges(from, to, ids, sb, tv);
            r[at] = sb.Append(STR_Empty).ToString();
            r[at + 1] = tv.Append(STR_Empty).ToString();
        }

        /// <summary>
        /// Each neighbour's changes against c, attributes at r[at] and objects at r[at + 2],
        /// every neighbour's list closed by -1 and the whole by one more -1.
        /// </summary>
        void Neighbours(FcaConcept c, List<FcaConcept> neighbours, string[] r, int at)
        {
            FcaContext k = Context;
            StringBuilder[] lists = { new StringBuilder(), new StringBuilder(), new StringBuilder(), new StringBuilder() };
            foreach (FcaConcept n in neighbours)
            {
                AppendChanges(c.Intent, n.Intent, k.AttributeIds, lists[0], lists[1]);
                AppendChanges(c.Extent, n.Extent, k.ObjectIds, lists[2], lists[3]);
                foreach (StringBuilder sb in lists)
                    sb.Append("-1,");
            }
            for (int i = 0; i < 4; i++)
                r[at + i] = lists[i].Append(STR_Empty).ToString();
        }

        void AppendChanges(int[] from, int[] to, int[] ids, StringBuilder sb, StringBuilder tv)
        {
            for (int i = 0; i < to.Length; i++)
                if (from[i] != to[i])
                {
                    sb.Append(ids[i]).Append(',');
                    tv.Append(m_Scale.Ids[to[i]]).Append(',');
                }
        }

        void WriteSet(XmlWriter w, string name, string item, int[] set, int[] ids)
        {
            w.WriteStartElement(name);
            for (int i = 0; i < set.Length; i++)
                if (set[i] != m_Scale.Bottom)
                {
                    w.WriteStartElement(item);
                    w.WriteAttributeString("id", XmlConvert.ToString(ids[i]));
                    if (!m_Scale.IsCrisp)
                        w.WriteAttributeString("degreeId", XmlConvert.ToString(m_Scale.Ids[set[i]]));
                    w.WriteEndElement();
                }
            w.WriteEndElement();
        }

        static string[] Answer()
        {
            string[] r = new string[13];
            for (int i = 0; i < 12; i++)
                r[i] = STR_Empty;
            r[12] = STR_OK;
            return r;
        }

        static string[] Call(Func<string[]> f)
        {
            try
            {
                return f();
            }
            catch (Exception ex)
            {
                string[] r = Answer();
                r[12] = Error(ex);
                return r;
            }
        }

        static string Error(Exception ex)
        {
            return "ERR: " + ex.Message;
        }

        static string NotProvided(string method)
        {
            return "ERR: " + method + " is not provided by the stand-in engine";
        }

        static string Text(XmlDocument doc, string path)
        {
            XmlNode n = doc.SelectSingleNode(path);
            if (n == null)
                throw new FormatException(path + " is missing in the configuration");
            return n.InnerText.Trim();
        }

        /// <summary>The int columns of a table of the store, row by row.</summary>
        static List<int[]> Read(SqlCeConnection con, string table, params string[] columns)
        {
            List<int[]> rows = new List<int[]>();
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = con;
            cmd.CommandText = string.Format("SELECT {0} FROM [{1}]",
                string.Join(", ", Array.ConvertAll(columns, c => "[" + c + "]")), table);
            SqlCeDataReader reader = cmd.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    int[] row = new int[columns.Length];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = Convert.ToInt32(reader[i], CultureInfo.InvariantCulture);
                    rows.Add(row);
                }
            }
            finally
            {
                reader.Close();
            }
            return rows;
        }

        #endregion
    }
}
