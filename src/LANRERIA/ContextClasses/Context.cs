/*
 * Keeps a formal context as lists of objects, attributes and object–attribute relations, plus an
 * optional truth-values group that gives relations graded values. New attribute and relation ids
 * come from NewContextAtribut and NewContextRelation, and the Add methods then store the items.
 * The data is exported as one DataTable per list, each with a name map, or pivoted into a grid
 * with one row per object and one column per attribute. GetXmlPresentation writes a
 * LANRERIA/Context XML layout, and CreateFromXML rebuilds a context from that layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections;
using LANRERIA.CommonClasses;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Schema;
using System.Xml;
using System.Windows.Forms;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.TruthValues;

namespace LANRERIA.ContextClasses
{
    /// <summary>
    /// Format ovej triedy je usporiadanie prvkov do poli v poradi presne podla DB schemy
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(ContextRelation)), XmlInclude(typeof(ContextAtribut)), XmlInclude(typeof(LANRERIA.TruthValues.TruthValuesGroup)), XmlInclude(typeof(ContextObject))]
    public partial class Context : IXmlDeserializable
    {
        #region Attributes
        /// <summary>
        /// When null or empty, relations are stored with TruthValueID -1 and grid cells get the
        /// value 1.
        /// </summary>
        private LANRERIA.TruthValues.TruthValuesGroup m_TruthValuesGroup;
        private List<ContextAtribut> m_CAtributes;
        private List<ContextObject> m_CObjects;
        private List<ContextRelation> m_CRelations;
       
        #endregion

        #region Accessors
        /// <summary>
        /// The XML element names differ from the property names: Atributes, Objects and Relation.
        /// </summary>
        [XmlElement(ElementName = "TruthValuesGroup")]
        public LANRERIA.TruthValues.TruthValuesGroup TruthValuesGroup
        {
            get { return m_TruthValuesGroup; }
            set { m_TruthValuesGroup = value; }
        }

        [XmlElement(ElementName = "Atributes")]
        public List<ContextAtribut> CAtributes
        {
            get { return m_CAtributes; }
            set { m_CAtributes = value; }
        }

        [XmlElement(ElementName = "Objects")]
        public List<ContextObject> CObjects
        {
            get { return m_CObjects; }
            set { m_CObjects = value; }
        }

        [XmlElement(ElementName = "Relation")]
        public List<ContextRelation> CRelations
        {
            get { return m_CRelations; }
            set { m_CRelations = value; }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Returns a new attribute with its id set but does not add it to the list. Two calls made
        /// before AddContextAtribut therefore give the same AID.
        /// </summary>
        public ContextAtribut NewContextAtribut()
        {
            ContextAtribut newItem = new ContextAtribut();
            if (m_CAtributes.Count == 0)
            {
                // if the context is empty, the seed for first Atribute ID has been construct previosly with using constructor 
                newItem.AID = m_AtributeID; 
            }
            else
            {    // if m_CAtributes contains any item then the highest ID is used as MAX
                // With AIDs 3, 7 and 5 the loop keeps 7, so the new item gets 8. Gaps below the
                // maximum are not reused.
                long aNewID; 
                aNewID = -1;
                foreach (ContextAtribut aItem in m_CAtributes)
                {
                    if (aItem.AID >= aNewID)
                        aNewID = aItem.AID;
                }
                newItem.AID = aNewID + 1;
            }
            return newItem;
        }

        /// <summary>
        /// Post-increment: a fresh context hands out RID 1, then 2, and so on. The relation is not
        /// added to the list here.
        /// </summary>
        public ContextRelation NewContextRelation()
        {
            ContextRelation newItem = new ContextRelation();
            newItem.RID = this.m_RelationID++;
            return newItem;
        }

        /// <summary>
        /// A null argument is ignored, and object ids are not checked for duplicates.
        /// </summary>
        public void AddContextObject(ContextObject co)
        {
            if (co != null) //add new Item into the Context and hold ContextObject.ID as insertID for relation
                m_CObjects.Add(co);
        }

        /// <summary>
        /// Names are compared with ordinal, case-sensitive string equality. On a match the caller's
        /// reference is replaced by the stored attribute, so the caller ends up with the existing
        /// AID.
        /// </summary>
        public void AddContextAtribut(ref ContextAtribut catr)
        {
            if (catr != null)
            {
                // check for attribute with the same Name already exists in current context
                foreach (ContextAtribut aAttr in m_CAtributes)
                {
                    if (aAttr.AtributeName == catr.AtributeName)
                    {
                        // exsist attribute with the same name
                        catr = aAttr;
                        return;
                    }
                }
                m_CAtributes.Add(catr);
            }
        }

        /// <summary>
        /// Whatever TruthValueID the caller set is overwritten with -1 when there is no group or it
        /// holds no values.
        /// </summary>
        public void AddContextRelation(ContextRelation cr)
        {
            if ((TruthValuesGroup == null) || (TruthValuesGroup == null) || (TruthValuesGroup.ValuesCount == 0))
                cr.TruthValueID = -1; // add default-Truth value
            m_CRelations.Add(cr);    //Add new relation into the Context
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Both id seeds start at 1. The field initializers further down set the same values.
        /// </summary>
        public Context()
        {
            m_RelationID = 1;
            m_AtributeID = 1;
            m_CAtributes = new List<ContextAtribut>();
            m_CObjects = new List<ContextObject>();
            m_CRelations = new List<ContextRelation>();
        }

        #endregion
        #region PublicMethods

        /// <summary>
        /// heking because of struct Context (ID,Name) <-> class ContextObject(ID,Name)
        /// </summary>
        public DataTable GetTableObjects()
        {
            // An empty object list gives null, not an empty table, so callers must check for null.
            if (m_CObjects.Count == 0) return null;
            DataTable aTable = new DataTable();
            aTable.Columns.Add("ID", typeof(long));
            aTable.Columns.Add("Name", typeof(string));

            foreach (ContextObject item in m_CObjects)
            {
                aTable.Rows.Add(item.OID, item.Name);
            }
            return aTable;
        }

        /// <summary>
        /// Maps each column name of GetTableObjects to itself.
        /// </summary>
        public Hashtable GetMapObjects()
        {
            Hashtable ret = new Hashtable();
            ret.Add("ID", "ID");
            ret.Add("Name", "Name");
            return ret;
        }


        public DataTable GetTableAtributes()
        {
            if (m_CAtributes.Count == 0) return null;
            DataTable aTable = new DataTable();
            aTable.Columns.Add("ID", typeof(long));
            aTable.Columns.Add("Name", typeof(string));

            foreach (ContextAtribut item in m_CAtributes)
            {
                aTable.Rows.Add(item.AID, item.AtributeName);
            }
            return aTable;
            
        }
        public Hashtable GetMapAtributes()
        {
            Hashtable ret = new Hashtable();
            ret.Add("ID", "ID");
            ret.Add("Name", "Name");
            return ret;
        }


        /// <summary>
        /// One row per relation, in list order.
        /// </summary>
        public DataTable GetTableRelations()
        {
            if (m_CRelations.Count == 0) return null;
            DataTable aTable = new DataTable();
            aTable.Columns.Add("ID", typeof(long));
            aTable.Columns.Add("AttributeID", typeof(long));
            aTable.Columns.Add("ObjectID", typeof(long));
            aTable.Columns.Add("TruthValueID", typeof(long));

            foreach (ContextRelation item in m_CRelations)
            {
                aTable.Rows.Add(item.RID, item.AtributeID, item.ObjectID, item.TruthValueID);
            }
            return aTable;
            
        }

        /// <summary>
        /// Each column of GetTableRelations keeps its own name.
        /// </summary>
        public Hashtable GetMapRelations()
        {
            Hashtable ret = new Hashtable();
            ret.Add("ID", "ID");
            ret.Add("AttributeID", "AttributeID");
            ret.Add("ObjectID", "ObjectID");
            ret.Add("TruthValueID", "TruthValueID");
            return ret;
        }

        public DataTable GetTableTruthValues()
        {
            if (m_TruthValuesGroup == null) 
                return null;
            return m_TruthValuesGroup.GetTableTruthValues();
        }

        /// <summary>
        /// Returns null under the same condition as GetTableTruthValues, so the table and its map
        /// are both present or both missing.
        /// </summary>
        public Hashtable GetMapTruthValues()
        {
            if (m_TruthValuesGroup == null) return null;
            Hashtable ret = new Hashtable();
            ret.Add("ID", "ID");
            ret.Add("TruthValue", "TruthValue");
            return ret;
        }
       

        /// <summary>
        /// Builds a grid with ObjectID and ObjectName columns followed by one column per attribute
        /// name. The hashtable maps each attribute's AID to its column index, so the first
        /// attribute is at index 2.
        /// </summary>
        public DataTable  GetTableContext()
        {
            if (m_CRelations.Count == 0) return null;
            Hashtable ht = new Hashtable();
            DataTable aTable = new DataTable();
            aTable.Columns.Add("ObjectID");
            aTable.Columns.Add("ObjectName");
            
            foreach(ContextAtribut aAttribute in CAtributes )
            {
                aTable.Columns.Add(aAttribute.AtributeName);
                int aIndex = aTable.Columns.IndexOf(aAttribute.AtributeName);
                ht.Add(aAttribute.AID, aIndex);
            }
            DataRow aContextRow = null;
            //vypracuvanie udajov z kontextu/CRelations do tabulky
            long aLastID = Int64.MinValue;
            // A new row starts whenever ObjectID differs from the previous relation's, so each
            // object's relations must be consecutive. Objects ordered 1, 1, 2, 1 give three rows:
            // 1, 2 and 1 again. The Int64.MinValue start makes the first relation open a row.
            foreach (ContextRelation aRelationItem in m_CRelations)
            {
                // nova kopa relacii s nath _novyObjektID
                if (aLastID != aRelationItem.ObjectID)
                {
                    if (aContextRow != null) aTable.Rows.Add(aContextRow);
                    aContextRow = aTable.NewRow();
                    aContextRow[0] = aRelationItem.ObjectID;
                    aContextRow[1] = aRelationItem.CObject == null ? String.Empty : aRelationItem.CObject.Name;

                } // v opacnom pripade len zapisat pravdivostud nath dumed na prislusny Atribute slpec
                // A relation whose AtributeID has no column gives a null lookup, and unboxing that
                // null to Int32 throws NullReferenceException.
                Int32 aColumnsNumber = (Int32)ht[aRelationItem.AtributeID];
                // Columns were added without a type, so they default to string and every value is
                // stored as text. Cells of attributes that have no relation for the object stay
                // DBNull.
                aContextRow[aColumnsNumber] = m_TruthValuesGroup == null ? 1 : m_TruthValuesGroup.FindItemByIDObj((Int32)aRelationItem.TruthValueID);
                aLastID = aRelationItem.ObjectID;
            }
            // The last row is only finished after the loop, because a row is otherwise only added
            // when the next object begins.
            if (aContextRow != null) aTable.Rows.Add(aContextRow); //! pridane kvoli poslednemu riadku, ktory sa musi pridat silene
            return aTable;
        }
        /// <summary>
        /// creates XML presentation of context
        /// </summary>
        /// <returns>XML representation of context</returns>
        public StringBuilder GetXmlPresentation()
        {
            StringBuilder xml = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;
            settings.OmitXmlDeclaration = true;
            // save in different format from ContextSerializer
            using (XmlWriter writer = XmlWriter.Create(xml, settings))
            {
                // Decides both whether Context gets defDegree and whether each Rel gets degreeId,
                // so a context without values writes neither.
                bool useTruthValues = (this.m_TruthValuesGroup != null) && (this.m_TruthValuesGroup.ValuesCount > 0);
                writer.WriteStartDocument();
                // OmitXmlDeclaration keeps WriteStartDocument from writing a declaration. A
                // StringBuilder target would otherwise declare utf-16, so a utf-8 declaration is
                // written as raw text.
                writer.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?> ");
                writer.WriteStartElement("LANRERIA");
                writer.WriteAttributeString("version", "1.0");
                writer.WriteStartElement("Context");
                writer.WriteAttributeString("name", "Context_LN_3.x");
                writer.WriteAttributeString("tdName", "");
                // The objects and attribs counts are list counts, not the highest ids.
                writer.WriteAttributeString("objects", XmlConvert.ToString(CObjects.Count));
                writer.WriteAttributeString("attribs", XmlConvert.ToString(CAtributes.Count));
                if (useTruthValues)
                {
                    writer.WriteAttributeString("defDegree", XmlConvert.ToString(m_TruthValuesGroup.ValuesCount));
                }
                writer.WriteElementString("Comment", "");
                writer.WriteStartElement("Objects");
                foreach (ContextObject aObject in m_CObjects)
                {
                    writer.WriteStartElement("Object");
                    writer.WriteAttributeString("id", XmlConvert.ToString(aObject.OID));
                    writer.WriteElementString("Label", aObject.Name);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Attribs");
                foreach (ContextAtribut aAttribute in m_CAtributes )
                {
                    writer.WriteStartElement("Attrib");
                    writer.WriteAttributeString("id", XmlConvert.ToString(aAttribute.AID));
                    writer.WriteElementString("Label", aAttribute.AtributeName);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                    
                // Each Rel carries the ids of its object and attribute, not its own RID.
                // CreateFromXML assigns fresh RIDs when it reads them back.
                writer.WriteStartElement("Rels");
                foreach (ContextRelation aRelation in m_CRelations)
                {
                    writer.WriteStartElement("Rel");
                    writer.WriteAttributeString("objectId", XmlConvert.ToString(aRelation.ObjectID));
                    writer.WriteAttributeString("attribId", aRelation.AtributeID.ToString());
                    if (useTruthValues)
                    {
                        writer.WriteAttributeString("degreeId", XmlConvert.ToString(aRelation.TruthValueID));
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
            }
            return xml;
        }
        /// <summary>
        /// Loads the LANRERIA/Context layout that GetXmlPresentation writes; throws ArgumentException
        /// when that node is missing, and Int32.Parse throws on a missing or non-numeric id.
        /// </summary>
        public static Context CreateFromXML(string AXml, ResidualLattice rLattice)
        {
            // The truth values come from the lattice's AssignedTruthValues, and stay null when
            // there is no lattice.
            LANRERIA.TruthValues.TruthValuesGroup aTruthValues = null;
            if (rLattice == null)
                aTruthValues = null;
            else
                aTruthValues = rLattice.AssignedTruthValues == null ? null : rLattice.AssignedTruthValues;
            Context aContext = null;
            // create dom and read map parameters
            XmlDocument aDomcument = new XmlDocument();
            aDomcument.XmlResolver = null;
            aDomcument.LoadXml(AXml);
            System.Xml.XmlNode aMainNode = aDomcument.SelectSingleNode("LANRERIA/Context");
            if (aMainNode == null)
                throw new ArgumentException("The structure of document is not recognized");

            aContext = new Context();
            aContext.TruthValuesGroup = aTruthValues;
            XmlNode aChildNodes = null;
            aChildNodes = aMainNode.SelectSingleNode("Objects");

            ContextObject aCObject = null;
            string aObjName = string.Empty;
            if (aChildNodes != null)
                foreach (XmlNode aChildNode in aChildNodes.ChildNodes)
                {
                    aCObject = new ContextObject();
                    // Int32.Parse throws when the id attribute is missing or not numeric, and the
                    // whole load fails.
                    aCObject.OID = Int32.Parse(aChildNode.Attributes["id"].Value);
                    // The label is the first child's text. A node with no child gets a generated
                    // name such as Object_5 for id 5.
                    if (aChildNode.FirstChild != null)
                        aObjName = aChildNode.FirstChild.InnerText;
                    else
                        aObjName = String.Format("Object_{0}", Int32.Parse(aChildNode.Attributes["id"].Value));
                    aCObject.Name = aObjName;
                    aContext.AddContextObject(aCObject);
                }

            aChildNodes = aMainNode.SelectSingleNode("Attribs");
            ContextAtribut aCAtribute = null;
            Dictionary<long, ContextAtribut> aAttrMap = new Dictionary<long, ContextAtribut>();
            aObjName = string.Empty;
            if (aChildNodes != null)
                foreach (XmlNode aChildNode in aChildNodes.ChildNodes)
                {
                    aCAtribute = new ContextAtribut();
                    aCAtribute.AID = Int32.Parse(aChildNode.Attributes["id"].Value);
                    // Every attribute loaded from XML is typed as String.
                    aCAtribute.AtributeType = "String";
                    if (aChildNode.FirstChild != null)
                        aObjName = aChildNode.FirstChild.InnerText;
                    else
                        aObjName = String.Format("Attribute_{0}", Int32.Parse(aChildNode.Attributes["id"].Value));
                    aCAtribute.AtributeName = aObjName;
                    // A duplicate attribute name keeps the first attribute and drops this one;
                    // relations referring to the dropped id are redirected to the kept attribute.
                    aContext.AddContextAtribut(ref aCAtribute);
                    // Keyed by the id as it appears in the file. After a duplicate name the entry
                    // holds the kept attribute, whose AID may differ.
                    aAttrMap[Int32.Parse(aChildNode.Attributes["id"].Value)] = aCAtribute;
                }

            aChildNodes = aMainNode.SelectSingleNode("Rels");
            ContextRelation aCRelation = null;
            aObjName = string.Empty;
            if (aChildNodes != null)
                foreach (XmlNode aChildNode in aChildNodes.ChildNodes)
                {
                    // Relations get fresh sequential RIDs starting at 1, and are stored in file
                    // order. The grid builders rely on that order to group relations by object.
                    aCRelation = aContext.NewContextRelation();
                    aCRelation.AtributeID = Int32.Parse(aChildNode.Attributes["attribId"].Value);
                    ContextAtribut aKeptAttr;
                    if (aAttrMap.TryGetValue(aCRelation.AtributeID, out aKeptAttr))
                        aCRelation.AtributeID = aKeptAttr.AID;
                    aCRelation.ObjectID = Int32.Parse(aChildNode.Attributes["objectId"].Value);
                    // degreeId is read only when the lattice supplied truth values. Otherwise, or
                    // when the attribute is absent, the id is -1, and AddContextRelation may set
                    // it to -1 again.
                    if (aContext.TruthValuesGroup != null)
                        if (aChildNode.Attributes["degreeId"] != null)
                            aCRelation.TruthValueID = Int32.Parse(aChildNode.Attributes["degreeId"].Value);
                        else
                            aCRelation.TruthValueID = -1;
                    else aCRelation.TruthValueID = -1;

                    aContext.AddContextRelation(aCRelation);
                }
            // Runs only after all three lists are filled.
            aContext.InitAfterDeserialize();
            return aContext;
        }
        #endregion


        /// <summary>
        /// Seed of NewContextRelation, incremented on every call.
        /// </summary>
        private long m_RelationID =1; //because of NewContextRelation_method 
        /// <summary>
        /// Seed that NewContextAtribut uses only when the attribute list is empty. The shown code
        /// never changes it.
        /// </summary>
        private long m_AtributeID=1; //because of NewContextAtribut_method 

        /// <summary>
        /// Works like GetTableContext but uses the column names Object ID and Object Name. It
        /// returns an empty grid, not null, when there are no relations.
        /// </summary>
        public DataTable GetContextDataTable()
        {
                    Hashtable ht = new Hashtable();
                    DataTable aTable = new DataTable();
                    aTable.Columns.Add("Object ID");
                    aTable.Columns.Add("Object Name");

                    foreach (ContextAtribut aAttribute in CAtributes)
                    {
                        aTable.Columns.Add(aAttribute.AtributeName);
                        int aIndex = aTable.Columns.IndexOf(aAttribute.AtributeName);
                        ht.Add(aAttribute.AID, aIndex);
                    } 
                    DataRow aContextRow = null;
                    long aLastID = Int64.MinValue;
                    bool useTruth = this.m_TruthValuesGroup != null;
                    foreach (ContextRelation aRelationItem in CRelations)
                    {
                        // new object row with in relations CObject object
                        if (aLastID != aRelationItem.ObjectID)
                        {
                            // If the row exists, add it
                            if (aContextRow != null) aTable.Rows.Add(aContextRow);
                            aContextRow = aTable.NewRow();
                            aContextRow[0] = aRelationItem.ObjectID;
                            aContextRow[1] = aRelationItem.CObject == null ? String.Empty : aRelationItem.CObject.Name;                            
                        }                       
                        int aColumnsNumber = (int)ht[aRelationItem.AtributeID];
                        // The value is 1 only when there is no group at all. An empty but non-null
                        // group still goes through FindItemByIDObj.
                        aContextRow[aColumnsNumber] = useTruth ? m_TruthValuesGroup.FindItemByIDObj((int)aRelationItem.TruthValueID) : 1;                                                            
                        aLastID = aRelationItem.ObjectID;
                    }

                    if (aContextRow != null) aTable.Rows.Add(aContextRow);
                    // The key is set after all rows are added. If an object's relations were not
                    // consecutive, its id appears in two rows and setting the key throws.
                    aTable.PrimaryKey = new DataColumn[] {aTable.Columns[0]};
                    return aTable;
        }
    }
}
