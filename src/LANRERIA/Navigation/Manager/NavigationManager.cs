/*
 * Drives navigation of a concept lattice held by a COM lattice engine. InicializeNavigation copies
 * a context's objects, attributes and relations into exchange tables, writes the config.xml the
 * engine reads, passes the engine the residuated lattice, constraints and stressers, and then
 * builds the top and bottom concepts. Later calls send the selected concept's attribute or object
 * ID lists, closed by -1, to the engine and parse the comma lists it returns back into Concept
 * objects, filling the shared ancestor and successor lists. A crisp path and a fuzzy path run side
 * by side, and the fuzzy one also carries truth value IDs that index PoleTV.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using LANRERIA.ContextClasses;
using LANRERIA.Navigation.BaseClass;
using LANRERIA.ResidualLatticeNS.Operations;

using Lattice;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.TruthValues;
using LANRERIA.DataStorage;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using LANRERIA.CommonClasses;
using System.Xml;

namespace LANRERIA.Navigation.Manager
{
    /// <summary>
    /// The task of this class is to provide contextual information and mange all dependencies for concept
    /// navigation
    /// </summary>
    public class NavigationManager : IDisposable
    {
        #region Private constants / XML const tags
        /// <summary>
        /// These names serve both as table names and as field names in the exchange tables and in
        /// the XML handed to the engine. DataManager.CreateTables gets the same strings, so the
        /// database side and the config side match only while both take them from these constants.
        /// </summary>
        const string STR_TableName = "TableName";
        const string STR_DBConfig = "DBConfig";
        const string STR_ConnectionString = "ConnectionString";
        const string STR_Objects = "Objects";
        const string STR_Attributes = "Attributes";
        const string STR_Associations = "Associations";
        const string STR_FieldName = "FieldName";
        const string STR_ObjectID = "ObjectID";
        const string STR_AttributeID = "AttributeID";
        const string STR_TruthValueID = "TruthValueID";
        const string STR_ObjectFieldName = "ObjectFieldName";
        const string STR_AttributeFieldName = "AttributeFieldName";
        const string STR_TruthValueFieldName = "TruthValueFieldName";
        const string STR_Configxml = "config.xml";
        /// <summary>
        /// Name of the extra column that TransformToFuzzyContext appends to the fuzzy copy of the
        /// context; DetailOfObjects writes each object's truth value into it.
        /// </summary>
        public const string STR_LANRERIA_FuzzyValue = "LANRERIA_FuzzyValue";
		#endregion

        /// <summary>
        /// Mechanism for retrieving stressers
        /// </summary>
        #region Public Members
        public StresserDelegate RetrieveStressers= null;

        /// <summary>
        /// Residuated lattice of truth values. Three things depend on it, and each needs the
        /// context to have a truth value group and this lattice to have assigned values.
        /// InicializeNavigation sends its XML to the engine, AssignStressers passes stresser names,
        /// and PoleTV is built from it. Otherwise an empty XML is sent, no stressers are passed and
        /// PoleTV is null.
        /// </summary>
        public ResidualLattice ActiveRLattice = null;

        /// <summary>
        /// Stressers whose Name is sent to the engine; UpdateStressersInLattice replaces both from
        /// RetrieveStressers.
        /// </summary>
        public Stresser StresserO = null;
        
        public Stresser StresserA = null;

        /// <summary>
        /// When set, its active constraints XML is sent to the engine during initialization and by
        /// UpdateConstraintsInLattice; when null, no constraints are sent.
        /// </summary>
        public ConstrainsManager ConstraintsManager = null;

        public global::NavigationManager.UndoRedoManager URManager = null;

        /// <summary>
        /// Set by the caller while it replays an undo or redo step, so that NavigateToConcept does
        /// not push the concept being left onto URManager once more.
        /// </summary>
        public bool UndoRedoAction = false;
		#endregion

        #region Private Members
        /// <summary>
        /// Table used for object detail and user-readable names. Rows.Find is called on it, so it
        /// needs a primary key on the object ID. InicializeNavigation sets it to the caller's table
        /// or, when that is null, to the context table.
        /// </summary>
        private DataTable m_SourceData;

        private Concept m_SelectedConcept;

        private List<Concept> m_Succestors;

        private List<Concept> m_Ancestors;

        /// <summary>
        /// Either KonceptySvazu or FuzzyKonceptySvazu, chosen once in the constructor. The fuzzy
        /// methods cast it to FuzzyKonceptySvazu, so they need a manager built with fuzzy set to
        /// true.
        /// </summary>
        private KonceptySvazu m_KonceptySvazu = null;

        /// <summary>
        /// Column index of ObjectColName inside m_SourceData, or -1 when there is no data or no
        /// such column; only the ObjectColName setter recomputes it.
        /// </summary>
        private int m_IxObjectColName = -1;

        private string m_ObjectColName = string.Empty;

        private Concept m_TopConcept;

        private Concept m_BottomConcept;

		/// <summary>
		/// Context handed to InicializeNavigation; its attribute and object lists are the lookup
		/// tables that turn engine ID lists back into concept members.
		/// </summary>
		private Context m_SourceContext = null;

        /// <summary>
        /// Table produced by the context itself; used for crisp detail when the kontext overload is
        /// called, and as the source of the fuzzy copy.
        /// </summary>
        private DataTable m_ContextData;

        private List<StoredConcept> m_ConceptStoreList;

        /// <summary>
        /// Copy of the context table with an extra truth value column. It is non-null only after
        /// InicializeNavigation has run with the fuzzy helper, and TryToCreateFavorites relies on
        /// that to pick the fuzzy path.
        /// </summary>
        private LANRERIADataTable m_FuzzyContext =null;

        /// <summary>
        /// Cached pole of truth values from the active lattice; it is reset to null at each
        /// initialization so that PoleTV rebuilds it.
        /// </summary>
        private TruthValue[] m_poleTV = null;

        /// <summary>
        /// OIDs of the first and last non-null pole entries. They are set as a side effect of
        /// reading PoleTV, and set to -1 when no truth values apply.
        /// </summary>
        private int MinTVid = -1;

        private int MaxTVid = -1;

        /// <summary>
        /// Lattice engine that receives every navigation query. It is created in the constructor
        /// and nulled by Dispose and ReleaseCOM, after which calls on it fail.
        /// </summary>
        private Lattice.CFCAforInflexFacade m_COMLattice = null;
        #endregion

		#region Constructor
		/// <summary>
		/// Constructor for navigation manager
		/// </summary>
		/// <param name="fuzzy">Switch for determination if we need only Crisp or Fuzzy concepts</param>
		public NavigationManager(bool fuzzy)
        {
			// Inicialization. Inicializated KonceptySvazu can be one of KonceptySvazu or FuzzyKonceptySvazu.
			m_KonceptySvazu = (!fuzzy) ? new KonceptySvazu() : new FuzzyKonceptySvazu();

			// List of Ancestors
			m_Ancestors = new List<Concept>();

			// List of Successors
			m_Succestors = new List<Concept>();

			//  List of stored concepts
			m_ConceptStoreList = new List<StoredConcept>();

			// Create and initialization connection to COM
			m_COMLattice = new Lattice.CFCAforInflexFacadeClass();

            // The fuzzy flag only picks the helper type. Initialization picks crisp or fuzzy
            // concepts by whether the context has a truth value group, so the flag and the context
            // must agree for InitTopBottomFuzzy to get a FuzzyKonceptySvazu. The COM engine and
            // the undo manager are made once for each manager.
            URManager = new global::NavigationManager.UndoRedoManager();
		}
        #endregion

        #region Public Methods
        /// <summary>
        /// SelectedConcept
        /// </summary>
        public Concept SelectedConcept
        {
            get { return m_SelectedConcept; }
            set { m_SelectedConcept = value; }
        }

        /// <summary>
        /// Navigates to the given concept and stores the previous one for undo
        /// </summary>
        /// <param name="concept">target concept</param>
        public void NavigateToConcept(Concept concept)
        {
            // The concept being left is stored before the field is overwritten, so that undo can
            // return to it. On the first navigation after initialization this stores the top
            // concept.
            if (!UndoRedoAction)
            {
                URManager.Store(m_SelectedConcept);
            }

            m_SelectedConcept = concept;

            // SetupManagerToConcept sets m_SelectedConcept again and refills Ancestors and
            // Succestors from the engine, so both lists are valid only for the concept passed
            // here.
            SetupManagerToConcept(concept);
        }

        /// <summary>
        /// Creates datatable with detail data for objects of concept extent
        /// </summary>
        /// <param name="concept">concept</param>
        /// <returns>datatable with objects detail</returns>
        public DataTable DetailOfObjects(Concept concept)
        {
            // Rows are found by ObjectID in m_SourceData and copied into an empty clone, so the
            // result keeps the source schema; objects with no matching row are skipped. Without
            // source data, a two-column table of ID and description is built from the concept
            // itself. Example: extent {3,7} with only row 3 in the source gives a one-row table.
            DataTable tempTable = null;
            DataRow tempRow = null;

            if (m_SourceData != null)
            {
                tempTable = m_SourceData.Clone();

                foreach (ConceptObject cot in concept.Extents.ConceptObjects)
                {
                    tempRow = m_SourceData.Rows.Find(cot.ObjectID);

                    if (tempRow != null)
                    {
                        tempTable.ImportRow(tempRow);
                    }
                }
            }
            else
            {
                tempTable = new DataTable();
                tempTable.Columns.Add(STR_ObjectID, typeof(int));
                tempTable.Columns.Add("Description", typeof(string));

                foreach (ConceptObject cot in concept.Extents.ConceptObjects)
                {
                    tempRow = tempTable.NewRow();
                    tempRow[0] = cot.ObjectID;
                    tempRow[1] = cot.Description;
                    tempTable.Rows.Add(tempRow);
                }
            }

            // Marks every copied or added row as unchanged, so consumers see a table with no
            // pending edits.
            tempTable.AcceptChanges();

            return tempTable;
        }

        /// <summary>
        /// Creates datatable with detail data for objects of concept extent taken from the context data
        /// </summary>
        /// <param name="concept">concept</param>
        /// <param name="kontext">detail is taken from context data</param>
        /// <returns>datatable with objects detail</returns>
        public DataTable DetailOfObjects(Concept concept, bool kontext)
        {
            // Fuzzy concepts read from the fuzzy copy of the context and crisp ones from the
            // context table. When the chosen table is null, the same ID and description fallback
            // as in the other overload is used.
            DataTable source = (concept is FuzzyConcept) ? m_FuzzyContext : m_ContextData;

            DataTable tempTable = null;
            DataRow tempRow = null;

            if (source != null)
            {
                if (concept is FuzzyConcept)
                {
                    tempTable = source.Clone();
                    tempTable.BeginLoadData();

                    // The ordinal is taken from the clone, which has the same column order as the
                    // source, so it also addresses the source row.
                    int ixFuzzyValue = tempTable.Columns[STR_LANRERIA_FuzzyValue].Ordinal;

                    foreach (FuzzyConceptObject fcot in concept.Extents.ConceptObjects)
                    {
                        tempRow = (LANRERIADataRow)source.Rows.Find(fcot.ObjectID);

                        if (tempRow != null)
                        {
                            // The truth value is written into the row of m_FuzzyContext itself
                            // before that row is imported. The copy therefore gets the current
                            // value, and the shared table keeps whatever value was written last
                            // for that object.
                            tempRow[ixFuzzyValue] = fcot.TruthValue;
                            tempTable.ImportRow(tempRow);
                        }
                    }

                    tempTable.EndLoadData();
                }
                else
                {
                    tempTable = source.Clone();
                    tempTable.BeginLoadData();

                    foreach (ConceptObject cot in concept.Extents.ConceptObjects)
                    {
                        tempRow = source.Rows.Find(cot.ObjectID);

                        if (tempRow != null)
                        {
                            tempTable.ImportRow(tempRow);
                        }
                    }

                    tempTable.EndLoadData();
                }
            }
            else
            {
                tempTable = new DataTable();
                tempTable.Columns.Add(STR_ObjectID, typeof(int));
                tempTable.Columns.Add("Description", typeof(string));

                foreach (ConceptObject cot in concept.Extents.ConceptObjects)
                {
                    tempRow = tempTable.NewRow();
                    tempRow[0] = cot.ObjectID;
                    tempRow[1] = cot.Description;
                    tempTable.Rows.Add(tempRow);
                }
            }

            tempTable.AcceptChanges();

            return tempTable;
        }

        /// <summary>
        /// Get Bottom concept in the lattice
        /// </summary>
        /// <returns></returns>
        public Concept GetBottomConcept()
        {
            return m_BottomConcept;
        }

        /// <summary>
        /// SourceData
        /// </summary>
        public DataTable SourceData
        {
            get { return m_SourceData; }
            set { m_SourceData = value; }
        }

        /// <summary>
        /// Get the Successors
        /// </summary>
        public List<Concept> Succestors
        {
            get { return m_Succestors; }
        }

        /// <summary>
        /// Get the Ancestors
        /// </summary>
        public List<Concept> Ancestors
        {
            get { return m_Ancestors; }
        }

        /// <summary>
        /// Attributes differently
        /// </summary>
        /// <param name="lstAtrib"></param>
        public void GetAttributesDiff(Concept concept, out List<ContextAtribut> lstAtrib)
        {
            // Collects the context attributes that the concept's intent lacks, comparing AID with
            // AttributeID in a nested scan. Example: context attributes 1,2,3 and intent {2} give
            // [1,3]. The result is null rather than an empty list when the intent already holds
            // every attribute.
            List<ContextAtribut> lst = new List<ContextAtribut>();
            bool isThere = false;
            foreach (ContextAtribut catr in m_KonceptySvazu.KontextHelper.UsedContext.CAtributes)
            {
                isThere = true;
                foreach (ConceptAttribute catrux in concept.Intents.ConceptAttributes)
                {
                    if (catrux.AttributeID == catr.AID)
                    {
                        isThere = false;
                        break;

                    }

                }

                if (isThere)
                {
                    lst.Add(catr);
                }
            }

            if (lst.Count > 0)
            {
                lstAtrib = lst;
            }
            else
            {
                lstAtrib = null;
            }
            
        }

                /// <summary>
        /// Objects differently
        /// </summary>
        /// <param name="lstObjects"></param>
        public void GetObjectsDiff(Concept concept, out List<ContextObject> lstObjects)
        {
            // Same scan as GetAttributesDiff on the object side: it returns the context objects
            // whose OID is missing from the extent, or null when the extent covers them all.
            List<ContextObject> lst = new List<ContextObject>();
            bool isThere = false;
            foreach (ContextObject catr in m_KonceptySvazu.KontextHelper.UsedContext.CObjects)
            {
                isThere = true;
                foreach (ConceptObject catrux in concept.Extents.ConceptObjects)
                {
                    if (catrux.ObjectID == catr.OID)
                    {
                        isThere = false;
                        break;

                    }

                }

                if (isThere)
                {
                    lst.Add(catr);
                }
            }

            if (lst.Count > 0)
            {
                lstObjects = lst;
            }
            else
            {
                lstObjects = null;
            }
        }
        
        /// <summary>
        /// Returns current columns displayed in detail of objects
        /// </summary>
        /// <returns></returns>
        public List<DataColumn> GetColumnsOfObjectDetail()
        {
            // In the fuzzy case the columns come from m_SourceData, in the crisp case from the
            // helper's CObjectData. InicializeNavigation points both at the same table, so they
            // differ only if SourceData is replaced afterwards.
            List<DataColumn> lstDC = new List<DataColumn>();

            
            if (m_KonceptySvazu is FuzzyKonceptySvazu)
            {
                foreach (DataColumn dcm in m_SourceData.Columns)
                {
                    lstDC.Add(dcm);
                }
            }
            else
            {
                foreach (DataColumn dc in m_KonceptySvazu.KontextHelper.CObjectData.Columns)
                {
                    lstDC.Add(dc);
                }
            }

            return lstDC;
        }

        /// <summary>
        /// Represents the column name of object name in original context (the datatable must contain it)
        /// </summary>
        public string ObjectColName
        {
            get { return m_ObjectColName; }
            // The index is resolved from m_SourceData at the moment of setting, so this must be
            // set after the data is in place. Replacing SourceData later leaves the old index in
            // place.
            set
            {
                m_ObjectColName = value;

                int tempIX = -1;

                if (m_SourceData != null)
                {
                    tempIX = m_SourceData.Columns.IndexOf(m_ObjectColName);
                }

                m_IxObjectColName = tempIX;
            }
        }

        /// <summary>
        /// Get user readable objects name
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <returns></returns>
        public string GetUserObjectName(long ObjectID)
        {
            // Returns an empty string when no name column is known or the ID has no row; otherwise
            // the cell is converted with ToString.
            string tempValue = string.Empty;

            // No object datatable colum name
            if (m_IxObjectColName >= 0)
            {
                DataRow tempRow = m_SourceData.Rows.Find(ObjectID);

                if (tempRow != null)
                {
                    tempValue = tempRow[m_IxObjectColName].ToString();
                }
            }

            return tempValue;
        }

        /// <summary>
        /// Check whether concept is direct successor
        /// </summary>
        /// <param name="cnc"></param>
        /// <returns></returns>
        public bool IsConceptDirectSucessor(Concept cnc)
        {
            // Membership uses Concept.Equals against the lists filled by the last
            // SetupManagerToConcept call, so the answer refers to the concept selected now.
            return m_Succestors.Find(conce => conce.Equals(cnc)) != null;
        }

        /// <summary>
        /// Check whether concept is direct ancestor
        /// </summary>
        /// <param name="cnc"></param>
        /// <returns></returns>
        public bool IsConceptDirectAncestor(Concept cnc)
        {
            return m_Ancestors.Find(conce => conce.Equals(cnc)) != null;
        }

        /// <summary>
        /// Removes the trailing list terminator (-1) and separators from the list of IDs
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static string TrimListTerminator(string list)
        {
            // Engine lists end with ",-1" and may carry extra commas. Commas are trimmed, a final
            // -1 is removed, and then commas are trimmed again. Example: "5,7,-1" becomes "5,7",
            // and "-1" alone becomes an empty string.
            string tempList = list.TrimEnd(',');

            if (tempList.EndsWith("-1"))
            {
                tempList = tempList.Substring(0, tempList.Length - 2);
            }

            return tempList.TrimEnd(',');
        }

        /// <summary>
        /// Function convert result from GetAllPossibleSpecializationsByAtr from COM lattice to list of attributes
        /// </summary>
        /// <param name="listAttributes"></param>
        /// <returns></returns>
        private List<ConceptAttribute> CreateListAtrFromListID(string listAttributes)
        {
            // Each non-empty ID is parsed and looked up by AID in the source context. IDs without
            // a matching attribute are dropped, and a non-numeric item makes int.Parse throw. An
            // empty engine list splits into one empty item, which is skipped, so the result is an
            // empty list.
            string[] items = TrimListTerminator(listAttributes).Split(',');

            if (items.Length == 0)
            {
                return null;
            }

            List<ConceptAttribute> listCA = new List<ConceptAttribute>();

            ConceptAttribute cat = null;
            ContextAtribut catr = null;

            foreach (string item in items)
            {
                if (item != string.Empty)
                {
                    catr = m_SourceContext.CAtributes.Find(catrux => catrux.AID == int.Parse(item));

                    if (catr != null)
                    {
                        cat = new ConceptAttribute((int)catr.AID, catr.AtributeName, catr.Description);

                        listCA.Add(cat);
                    }
                }

            }

            return listCA;
        }

        /// <summary>
        /// Convert the result of COM lattice for objcts to output the list of ConceptObjects
        /// </summary>
        /// <param name="listObjects"></param>
        /// <returns></returns>
        private List<ConceptObject> CreateListObjFromListID(string listObjects)
        {
            // Object counterpart of CreateListAtrFromListID: IDs are matched by OID in the source
            // context and turned into ConceptObjects that carry the object's name.
            string[] items = TrimListTerminator(listObjects).Split(',');

            if (items.Length == 0)
            {
                return null;
            }

            List<ConceptObject> listCA = new List<ConceptObject>();

            ConceptObject cat = null;
            ContextObject catr = null;

            foreach (string item in items)
            {
                if (item != string.Empty)
                {
                    catr = m_SourceContext.CObjects.Find(catrux => catrux.OID == int.Parse(item));

                    if (catr != null)
                    {
                        cat = new ConceptObject((int)catr.OID, catr.Name);

                        listCA.Add(cat);
                    }
                }

            }

            return listCA;
        }

        /// <summary>
        /// Get all possible specializations by attribute lists
        /// returns output lists
        /// 1, DISTINGUIS ATTRIBUTES
        /// 2. OBJCTS
        /// </summary>
        /// <param name="cnc"></param>
        /// <param name="listCA"></param>
        /// <param name="listCO"></param>
        public void GetAllPossibleSpecializationsByAtr(Concept cnc,
                                                      out List<ConceptAttribute> listCA,
                                                      out List<ConceptObject> listCO)
        {
            // The concept's attribute ID list gets the closing -1, and the engine answers with
            // attribute and object ID lists that are mapped back through the source context. Any
            // return code other than OK becomes a DataException.
            string str=cnc.GetAtributesIDList()+"-1";
            string tempListAtributes,tempListObjects;
            string tempReturnCode;

            m_COMLattice.GetAllSpecialisationsA(str, out tempListAtributes, out tempListObjects, out tempReturnCode);

            if (tempReturnCode == "OK")
            {
               
               listCO=CreateListObjFromListID(tempListObjects);

               listCA = CreateListAtrFromListID(tempListAtributes);

            }
            else
            {
                throw new DataException("There is problem to get specializations by attributes for concept");
            }
        }

        /// <summary>
        /// Get all possible generalizations by attribute lists
        /// returns output lists
        /// 1, DISTINGUIS ATTRIBUTES
        /// 2. OBJCTS
        /// </summary>
        /// <param name="cnc"></param>
        /// <param name="listCA"></param>
        /// <param name="listCO"></param>

        public void GetAllPossibleGeneralizationsByAtr(Concept cnc,
                                                      out List<ConceptAttribute> listCA,
                                                      out List<ConceptObject> listCO)
        {
            // Mirror of GetAllPossibleSpecializationsByAtr that uses the engine's generalization
            // query; the same ID mapping and OK check apply.
            string str = cnc.GetAtributesIDList() + "-1";
            string tempListAtributes, tempListObjects;
            string tempReturnCode;

            m_COMLattice.GetAllGeneralizationsA(str, out tempListAtributes, out tempListObjects, out tempReturnCode);

            if (tempReturnCode == "OK")
            {

                listCO = CreateListObjFromListID(tempListObjects);

                listCA = CreateListAtrFromListID(tempListAtributes);

            }
            else
            {
                throw new DataException("There is problem to get generalizations by attributes for concept");
            }
        }

        /// <summary>
        /// Creates datatable with detail data for objects differently from extent of object concept
        /// </summary>
        /// <param name="concept"></param>
        /// <param name="AllData">You have to pass here whole datatable is uksed for present whole context</param>
        /// <returns></returns>
        public DataTable CreateObjectDiffDTable(Concept concept, DataTable AllData)
        {
            // Returns the rows of AllData whose ID in column 0 is not in the concept's extent, in
            // column 0 order. The extent IDs go into a SortedList for ContainsKey lookups, so a
            // repeated object ID in the extent makes Add throw. Example: AllData IDs 1 to 5 and
            // extent {2,4} give rows 1, 3 and 5.
            DataTable temp = AllData.Clone();
            SortedList<long, object> sl = new SortedList<long, object>(concept.Extents.ConceptObjects.Count);

            // First step - creation of sorted object IDs list ...
            foreach (ConceptObject cot in concept.Extents.ConceptObjects)
            {
                sl.Add(cot.ObjectID, null);
            }
            DataView dv = new DataView(AllData);
            dv.Sort = AllData.Columns[0].ColumnName;

            temp.BeginLoadData();

            foreach (DataRowView drw in dv)
            {
                // Column 0 must hold a value that Convert.ToInt64 accepts; a DBNull or non-numeric
                // text there throws.
                if (!sl.ContainsKey(Convert.ToInt64(drw.Row[0])))
                {
                    temp.ImportRow(drw.Row);
                }
            }

            temp.EndLoadData();

            temp.AcceptChanges();

            return temp;
        }

        /// <summary>
        /// Method returns list of truth values if concept is crisp then is returns null
        /// note! concept store list must be loaded to KonceptySvazu component before run this method
        /// </summary>
        /// <returns>return the list of truth values</returns>
        public List<TruthValue> GetListTruthValues()
        {
            // Returns the context's truth values only when the helper is the fuzzy one; crisp
            // managers get null.
            return ((m_KonceptySvazu is FuzzyKonceptySvazu) ? m_SourceContext.TruthValuesGroup.TruthValues : null);
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Create config.xml inicialization file for COM
        /// </summary>
        /// <param name="connectionstring">Connection string to database</param>
        /// <returns>XML string of document</returns>
        private string CreateXMLInicializationFile(string connectionstring)
        {
            // Builds the XML configuration the engine reads. A DBConfig root holds the connection
            // string and, for the objects, attributes and associations tables, their table and
            // field names. The same text is both written to config.xml and passed to SetDbSource.
            StringBuilder stbuild = new StringBuilder();

            XmlWriterSettings ws = new XmlWriterSettings();
            ws.Indent = true;
            ws.Encoding = Encoding.UTF8;
            ws.OmitXmlDeclaration = true;

            using (XmlWriter xm = XmlWriter.Create(stbuild, ws ))
            {
                // Start document in UTF-8 coding . It is very important because of NON-ANSII char can be in $GUID
                // It was very complicated bug to find!
                xm.WriteStartDocument();
                // The writer's own declaration is suppressed by OmitXmlDeclaration and written raw
                // instead. A StringBuilder target would otherwise be declared as utf-16, so this
                // is what makes the text announce utf-8.
                xm.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?> ");

                // Start DBConfig element ...
                xm.WriteStartElement(STR_DBConfig);
                xm.WriteElementString(STR_ConnectionString, connectionstring);

                // Start Object element
                xm.WriteStartElement(STR_Objects);

                xm.WriteElementString(STR_TableName, STR_Objects);
                xm.WriteElementString(STR_FieldName, STR_ObjectID);

                xm.WriteEndElement();
                
                // Start Attributes element
                xm.WriteStartElement(STR_Attributes);

                xm.WriteElementString(STR_TableName, STR_Attributes);
                xm.WriteElementString(STR_FieldName, STR_AttributeID);

                xm.WriteEndElement();

                // Start Associations element - three columns for fuzzy purposes
                xm.WriteStartElement(STR_Associations);

                xm.WriteElementString(STR_TableName, STR_Associations);
                xm.WriteElementString(STR_ObjectFieldName, STR_ObjectID);
                xm.WriteElementString(STR_AttributeFieldName, STR_AttributeID);
                xm.WriteElementString(STR_TruthValueFieldName, STR_TruthValueID);

                xm.WriteEndElement();

                xm.WriteEndElement();

                xm.WriteEndDocument();
                // Write all buffered data ...
                xm.Flush();

            }

            return stbuild.ToString();
        }

        /// <summary>
        /// Inicialization of Navigation manager with data from outside
        /// </summary>
        /// <param name="usedContext">Context is currently being used</param>
        /// <param name="dta">datatable with original context data###</param>
        /// <returns></returns>
        public bool InicializeNavigation(Context usedContext,DataTable dta)
        {
            // The steps run in this order: pick the data tables, point the helper at the context,
            // build the fuzzy copy and drop the cached pole. Then the exchange directory is
            // ensured, the tables are created and filled, and config.xml is written. The
            // residuated lattice is sent, the engine is connected to the data, constraints and
            // stressers are sent, and top and bottom are read last from the configured engine. The
            // method returns true or throws.
            m_ContextData = usedContext.GetContextDataTable();

            // copy reference to 
            if (dta != null)
            {
                m_SourceData = dta;
            }
            else // or create own data table from context
            {
                // we need this table if we are creating pseudoattribute datatable for C# lattice ...
                m_SourceData = m_ContextData;
            }

            m_SourceContext = usedContext;

            m_KonceptySvazu.KontextHelper.UsedContext = usedContext;
            m_KonceptySvazu.KontextHelper.CObjectData = m_SourceData;
            // create fuzzy datatable
            if (m_KonceptySvazu is FuzzyKonceptySvazu)
            {
                TransformToFuzzyContext(m_ContextData);
            }

            // Clears the pole cache so that PoleTV rebuilds it, together with MinTVid and MaxTVid,
            // from the ActiveRLattice now in place.
            m_poleTV = null;

            // Retrieve  last exchange directory from settings..
            global::NavigationManager.Properties.Settings.Default.Reload();

            // When the stored directory is empty or no longer exists, it is replaced by an
            // Exchange folder next to the executing assembly, saved, and created if missing. A
            // stored directory that exists is used as it is.
            if ((global::NavigationManager.Properties.Settings.Default.ExchangeDirectory == string.Empty) ||
                (!System.IO.Directory.Exists(global::NavigationManager.Properties.Settings.Default.ExchangeDirectory)))
            {
                string str = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // we have to store last exchange directory to set ...
                global::NavigationManager.Properties.Settings.Default.ExchangeDirectory = str + "\\Exchange";

                // Save it
                global::NavigationManager.Properties.Settings.Default.Save();

                if (!System.IO.Directory.Exists(global::NavigationManager.Properties.Settings.Default.ExchangeDirectory))
                {
                    System.IO.Directory.CreateDirectory(global::NavigationManager.Properties.Settings.Default.ExchangeDirectory);
                }
            }

            // Inicialize data manager...
            DataManager dm = new DataManager(global::NavigationManager.Properties.Settings.Default.ExchangeDirectory);

            // Objects and attributes each get an ID table, and associations get object, attribute
            // and truth value ID fields. These names match the ones written into the config XML
            // below.
            dm.CreateTables(STR_Objects, STR_ObjectID, STR_Attributes, STR_AttributeID, STR_Associations, STR_ObjectID, STR_AttributeID,STR_TruthValueID);

            string exchangeStr = dm.ConnectionString;

            // The engine is configured with the DataManager's OleDB connection string, embedded in
            // the XML.
            string strXml = CreateXMLInicializationFile(dm.OleDBConnection);
            
            // deploy XML configuration file to disk...
            System.IO.StreamWriter strWrit = new System.IO.StreamWriter(global::NavigationManager.Properties.Settings.Default.ExchangeDirectory + System.IO.Path.DirectorySeparatorChar + STR_Configxml);
            
            using (strWrit)
            {
                strWrit.Write(strXml);
            }


            // Call bulk copy ..
            dm.FastInsertValueO(usedContext.CObjects,STR_Objects);
            dm.FastInsertValueA(usedContext.CAtributes, STR_Attributes);

            // for fuzzy context in navigation the fourth field must be there
            dm.FastInsertRelace(usedContext.CRelations,STR_Associations);

            string sResult = string.Empty;
            
            // Lattice XML is sent only when the context has truth values and the active lattice
            // has assigned values. Otherwise an empty string is sent. A non-OK reply throws in
            // either case.
            if ((m_SourceContext.TruthValuesGroup != null) && (ActiveRLattice != null) && (ActiveRLattice.AssignedTruthValues.ValuesCount > 0 ))
            {
                AssignRLattice(ActiveRLattice.GetXmlPresentation().ToString());
            }
            else
            {
                AssignRLattice(string.Empty);
            }
                

            // inicialize lattice to DB
            m_COMLattice.SetDbSource(strXml, out sResult);

            // Any reply other than OK aborts initialization with the engine's message.
            if (sResult != "OK")
            {
                 throw new DataException("Error in SetDBSource\n"+sResult);
            }

            //  Assign constraints
            if (ConstraintsManager != null)
            {
                // Assign constraints..
                AssignConstraints(ConstraintsManager.GetActiveConstraints());
            }

            // Assign stresser later..
            AssignStressers(StresserA != null ? StresserA.Name : string.Empty, StresserO != null ? StresserO.Name : string.Empty);

            // Reads top and bottom from the engine; which method runs depends on whether the
            // context has a truth value group.
            InitToPBottomConcept();

            // Initial location TOP or BOTTOM
            bool isTop=true;

           if (isTop)
           {
               // Selection starts at the top concept. The ancestor and successor lists stay empty
               // until NavigateToConcept or SetupManagerToConcept runs.
               m_SelectedConcept = m_TopConcept;
           }
           else
           {
               m_SelectedConcept = m_BottomConcept;
           }

            return true;
        }

        /// <summary>
        /// Builds m_FuzzyContext from the context table. Columns are recreated with name, type and
        /// caption only, and the primary key is mapped by the ordinal of the source's first key
        /// column. An object-typed truth value column is appended, and imported rows leave it empty
        /// until DetailOfObjects fills it. The source must have a primary key, or reading
        /// PrimaryKey[0] throws.
        /// </summary>
        private void TransformToFuzzyContext(DataTable contextData)
        {
            m_FuzzyContext = new LANRERIA.CommonClasses.LANRERIADataTable();

           
            // InicializeNavigation passes m_ContextData itself, so there this guard and the
            // parameter refer to the same table.
            if (m_ContextData != null)
            {
                m_FuzzyContext.BeginLoadData();

                try
                {
                    // Copy old source columns ....
                    foreach (DataColumn dc in contextData.Columns)
                    {
                        DataColumn tempDC = new DataColumn(dc.ColumnName, dc.DataType);
                        tempDC.Caption = dc.Caption;
                        m_FuzzyContext.Columns.Add(tempDC);
                    }

                    m_FuzzyContext.PrimaryKey = new DataColumn[1] { m_FuzzyContext.Columns[contextData.PrimaryKey[0].Ordinal] };

                    // Create new column 
                    DataColumn dc1 = new DataColumn();
                    dc1.ColumnName = STR_LANRERIA_FuzzyValue;
                    dc1.Caption = "Truth value";
                    dc1.DataType = typeof(object);

                    m_FuzzyContext.Columns.Add(dc1);

                    foreach (DataRow dr in contextData.Rows)
                    {
                        m_FuzzyContext.ImportRow(dr); 
                    }                
                }
                finally
                {
                    // EndLoadData sits in finally, so the table leaves load mode even when a
                    // column copy or an import throws.
                    m_FuzzyContext.EndLoadData();
                }

            }
        }

        /// <summary>
        /// Stresser names are sent only in the fuzzy setting with an active lattice that holds
        /// values; otherwise nothing is sent. SetStressers takes the object stresser first, the
        /// reverse of this method's parameter order.
        /// </summary>
        private void AssignStressers(string stresserAName, string stresserOName)
        {
            string tempReturnCode;
            if ((m_SourceContext.TruthValuesGroup != null) && (ActiveRLattice != null) && (ActiveRLattice.AssignedTruthValues.ValuesCount > 0))
            {
                m_COMLattice.SetStressers(stresserOName, stresserAName,out tempReturnCode);

                if (tempReturnCode != "OK")
                {
                    throw new DataException("Error inicialize stressers in COM");
                }
            }
        }

        /// <summary>
        /// Sends the constraints XML to the engine; a non-OK reply throws.
        /// </summary>
        private void AssignConstraints(string xmlConstraints)
        {
            string tempResult;

            m_COMLattice.SetConstraintsXML(xmlConstraints,out tempResult);

            if (tempResult != "OK")
            {
                throw new DataException("Error inicialize constraints in COM");
            }
        }

        /// <summary>
        /// Sends the residuated lattice XML, or an empty string in the crisp case; a non-OK reply
        /// throws with the engine's message.
        /// </summary>
        private void AssignRLattice(string xmlLattice)
        {
            string tempResult;

            m_COMLattice.SetResiduatedLatticeXML(xmlLattice, out tempResult);

            if (tempResult != "OK")
            {
                throw new DataException("Error inicialize residuallattice in COM:\n" + tempResult);
            }

        }

        /// <summary>
        /// Public, so top and bottom can be read again from the engine. The branch follows the
        /// context's truth value group, not the manager's fuzzy flag.
        /// </summary>
        public void InitToPBottomConcept()
        {
            if (m_SourceContext.TruthValuesGroup == null)
            {
                InitTopBottomBivalent();
            }
            else
            {
                InitTopBottomFuzzy();
            }
        }

        /// <summary>
        /// Initialization of top and bottom concept for fuzzy case
        /// </summary>
        private void InitTopBottomFuzzy()
        {
            // Needs a FuzzyKonceptySvazu helper and a non-null ActiveRLattice. With a crisp helper
            // fks is null and concept creation fails.
            FuzzyKonceptySvazu fks = m_KonceptySvazu as FuzzyKonceptySvazu;

            string tempMIntSets, tempMInt, tempMObjectTV, tempOldTable, tempMExt, tempMExtTV, tempMAtrTV, tempMAttTV, tempMode;

            try
            {
                m_COMLattice.GetTopConceptFuzzy(out tempMIntSets, out tempMInt, out tempMObjectTV, out tempOldTable, out tempMExt, out tempMExtTV, out tempMAtrTV, out tempMAttTV, out tempMode);
            }
            catch (Exception COMException)
            {
                throw new DataException("Exception in GetTopConceptFuzzy\n" + COMException.Message);
            }

            // Fuzzy value - top
            TruthValue topFuzName = ActiveRLattice.GetMaxTruthValue();

            // PoleTV is the first argument, so its getter runs before MinTVid and MaxTVid are
            // read. C# evaluates arguments left to right, so those two already hold the values the
            // getter just computed.
            FuzzyConcept topf = fks.CreateSingleConcept(PoleTV, tempMIntSets, tempMInt, tempMObjectTV, tempOldTable, null, false, false, false, MinTVid, MaxTVid);

            // Top gets the fixed OID -10 and bottom gets -100, the same values the crisp
            // initializer uses.
            topf.OID = -10;

            m_TopConcept = topf;

            // UpdateCrisply is called with MaxTVid after the concept is stored; the bottom concept
            // below gets the same call.
            topf.UpdateCrisply(MaxTVid);


            try
            {
                m_COMLattice.GetBottomConceptFuzzy(out tempMIntSets, out tempMInt, out tempMObjectTV, out tempOldTable, out tempMExt, out tempMExtTV, out tempMAtrTV, out tempMAttTV, out tempMode);
            }
            catch (Exception COMException)
            {
                throw new DataException("Exception in GetBootomConceptFuzzy\n" + COMException.Message);
            }

            FuzzyConcept bottomf = fks.CreateSingleConcept(PoleTV, tempMIntSets, tempMInt, tempMObjectTV, tempOldTable, null, false, false, false, MinTVid, MaxTVid);

            bottomf.OID = -100;

            m_BottomConcept = bottomf;

            bottomf.UpdateCrisply(MaxTVid);

        }

        /// <summary>
        /// Built lazily from ActiveRLattice.GetTVPole and cached. The first non-null entry gives
        /// MinTVid, and the last non-null entry, scanning down to index 1, gives MaxTVid. Example:
        /// the pole [null, a, null, b] sets MinTVid to a's OID and MaxTVid to b's. Without truth
        /// values both IDs become -1 and null is returned. The cache then stays empty, so the next
        /// read checks again.
        /// </summary>
        internal TruthValue[] PoleTV
        {

            get
            {
                if (m_poleTV != null)
                {
                    return m_poleTV;
                }

                if ((m_SourceContext.TruthValuesGroup != null) && (ActiveRLattice != null) && (ActiveRLattice.AssignedTruthValues.ValuesCount > 0))
                {
                    // Truth value IDs in the engine's fuzzy lists are used directly as positions
                    // in this array by the fuzzy list converters.
                    m_poleTV = ActiveRLattice.GetTVPole();

                    for (int ix = 0; ix < m_poleTV.Length; ix++)
                    {
                        if (m_poleTV[ix] != null)
                        {
                            MinTVid = m_poleTV[ix].TruthValueOID;
                            break;
                        }
                    }

                    for (int ix = (m_poleTV.Length - 1); ix > 0; ix--)
                    {
                        if (m_poleTV[ix] != null)
                        {
                            MaxTVid = m_poleTV[ix].TruthValueOID;
                            break;
                        }
                    }

                    return m_poleTV;
                }

                // Zero value of truth values detection in navigation..                
                MinTVid = -1;
                MaxTVid = -1;

                return null;
            }
        }

        /// <summary>
        /// Initialization of TOP and BOTTOM for crisp concepts
        /// </summary>
        private void InitTopBottomBivalent()
        {
            string tempMIntSets, tempMInt, tempOldTable, tempMExt, tempMode;
            try
            {
                m_COMLattice.GetTopConcept(out tempMIntSets, out tempMInt, out tempOldTable, out tempMExt, out tempMode);
            }
            catch (Exception COMException)
            {
                throw new DataException("Exception in GetTopConcept\n" + COMException.Message);
            }

            // The two ID lists from the engine are handed to the helper in the same argument order
            // used for neighbour concepts, with no parent concept.
            Concept top = m_KonceptySvazu.CreateSingleConcept(tempMIntSets, tempMInt, null, false,false,false);

            top.OID = -10;

            m_TopConcept = top;
            try
            {
                m_COMLattice.GetBottomConcept(out tempMIntSets, out tempMInt, out tempOldTable, out tempMExt, out tempMode);
            }
            catch (Exception COMException)
            {
                throw new DataException("Exception in GetBottomConcept\n" + COMException.Message);
            }

            Concept bottom = m_KonceptySvazu.CreateSingleConcept(tempMIntSets, tempMInt, null, false,false,false);

            bottom.OID = -100;

            m_BottomConcept = bottom;
        }

        /// <summary>
        /// Creation of neighbors for selected concept
        /// </summary>
        /// <param name="general">determination if Generalization or Generalizations will be processed</param>
        /// <param name="cct">pointer to selected concept</param>
        /// <param name="extents">extents for each other concept</param>
        /// <param name="intents">extents for each other concept</param>
        internal void CreateNeigbours(bool general, Concept cct, string[] extents, string[] intents)
        {
            Concept koncept = null;
            // Clears the helper's concept list before creating neighbours. Each call fills either
            // successors (general false) or ancestors (general true), and SetupToConcept clears
            // both lists beforehand.
            m_KonceptySvazu.m_lstConcept.Clear();

            if (!general)
            {

                // The loop stops one short of the array length because the final split entry is
                // the "-1" that closes the whole answer, and it is not turned into a concept.
                for (int i = 0; i < extents.Length - 1; i++)
                {
                    string sset = extents[i];

                    string svalue = intents[i];

                    koncept = m_KonceptySvazu.CreateSingleConcept(sset, svalue, cct,general,false,true);

                    // A candidate with the bottom's attribute count is left out. When nothing
                    // remains, the bottom itself is added unless the selected concept already has
                    // that count. Example: a selected concept with 2 attributes, where every
                    // candidate has the bottom's 5, gives [bottom].
                    if (koncept.AttributesCount != m_BottomConcept.AttributesCount)
                    {
                        m_Succestors.Add(koncept);
                    }

                }

                if (m_Succestors.Count == 0)
                {
                    if (m_SelectedConcept.AttributesCount != m_BottomConcept.AttributesCount)
                    {
                        m_Succestors.Add(m_BottomConcept);
                    }
                }

            }
            else
            {

                for (int i = 0; i < extents.Length - 1; i++)
                {
                    string sset = extents[i];

                    string svalue = intents[i];

                    koncept = m_KonceptySvazu.CreateSingleConcept(sset, svalue, cct,general,false,true);

                    // Ancestors follow the same rule with object counts against the top. Top-sized
                    // candidates are dropped, and the top is added only if none remain and the
                    // selected concept is not top-sized.
                    if (koncept.ObjectsCount != m_TopConcept.ObjectsCount)
                    {
                        m_Ancestors.Add(koncept);
                    }
                }

                if (m_Ancestors.Count == 0)
                {
                    if (m_SelectedConcept.ObjectsCount != m_TopConcept.ObjectsCount)
                    {
                        m_Ancestors.Add(m_TopConcept);
                    }
                }
                
            }
        }
        
        /// <summary>
        /// Returns list of attributes OIDs for selected concept. Function is used for C# lattice ,
        /// because C# lattice is using attribute ID's in insted of or together with it's TOGging
        /// </summary>
        /// <param name="concept">concept</param>
        /// <returns></returns>
        internal string GetAttributeIDList(Concept concept)
        {
            // Produces "a,b,-1" from the intent's attribute IDs; an empty intent gives "-1".
            StringBuilder attlist = new StringBuilder();

            foreach (ConceptAttribute cat in concept.Intents.ConceptAttributes)
            {
                attlist.Append(string.Format("{0},", cat.AttributeID));                
            }

            attlist.Append("-1");

            return attlist.ToString();

        }

        /// <summary>
        /// Select ConceptViewControl required concept in the with same selected (advantages same or different list
        /// analize 
        /// </summary>
        /// <param name="concept">selected concept</param>
        internal void SetupManagerToConcept(Concept concept) 
        {
            // determine concept type
            if (concept is FuzzyConcept)
            {
                // The static type picks the overload: the cast selects the FuzzyConcept version,
                // and a crisp concept binds to the Concept version.
                SetupToConcept(concept as FuzzyConcept);
            }
            else
            {
                SetupToConcept(concept);
            }

        }

        /// <summary>
        /// Setup Crips concept
        /// </summary>
        /// <param name="concept">selected concept</param>
        private void SetupToConcept(Concept concept)
        {
            m_SelectedConcept = concept;
            m_Succestors.Clear();
            m_Ancestors.Clear();
            int verifid;
            string extl, intl, sucl, sucv, genl, genv, verrc;

            try
            {
                // The shorter list is sent: the attribute IDs when the intent is no larger than
                // the extent, the object IDs otherwise. Example: a concept with 2 attributes and
                // 10 objects goes through GetConceptAext with its attribute ID list and a closing
                // -1.
                if (concept.AttributesCount <= concept.ObjectsCount)
                {
                    string tempAttID = concept.GetAtributesIDList();

                    m_COMLattice.GetConceptAext(tempAttID + "-1", out verifid, out intl, out extl, out genv, out genl, out sucv, out sucl, out verrc);
                }
                else
                {
                    string strIDList = concept.GetObjectsIDList();
                    m_COMLattice.GetConceptOext(strIDList + "-1", out verifid, out intl, out extl, out genv, out genl, out sucv, out sucl, out verrc);
                }

            }
            catch (Exception ex)
            {
                throw new DataException("Exception in GetConceptAext\n" + ex.Message);
            }

            //convert strings to arrays...
            if (verrc == "OK")
            {
                // hide ...
                concept.Hidden = verifid == 0;

                // The engine returns each neighbour as an ID list closed by -1 and the lists are
                // joined back to back, the whole closed by one more -1 ("1,2,-1,4,-1,-1"), so
                // splitting on ",-1," yields one entry per neighbour and a last entry "-1".
                string[] intsets = sucl.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);
                string[] ints = sucv.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);

                // The suc lists go to CreateNeigbours with general set to true, which fills
                // m_Ancestors, and the gen lists below fill m_Succestors. Within each pair the
                // entries are matched by index.
                CreateNeigbours(true, concept, intsets, ints);

                intsets = genl.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);
                ints = genv.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);

                CreateNeigbours(false, concept, intsets, ints);
            }
            else
            {
                throw new DataException("Error in navigation call GetConceptAext in COM component\n" + verrc);
            }
        }

        /// <summary>
        /// Setup Fuzzy concept
        /// </summary>
        /// <param name="concept">selected concept</param>
        private void SetupToConcept(FuzzyConcept concept)
        {
            m_SelectedConcept = concept;
            m_Succestors.Clear();
            m_Ancestors.Clear();
            string atrl,atrTV;
            int verifid;
            string extl, extTV, intl, intTV, genl, genv, genlTV, genvTV, sucl, sucv, sucTVl, sucTVv, stoError;

            try
            {
                // Same choice of the shorter list as in the crisp case. Each fuzzy ID list comes
                // with a parallel truth value list that is passed alongside it.
                if (concept.AttributesCount <= concept.ObjectsCount)
                {
                    atrTV = concept.GetAttributeIDList(out atrl,true);
                    

                    m_COMLattice.GetConceptAextFuzzy(atrTV,atrl, out verifid, out intl, out intTV, out extl, out extTV, out sucv, out sucTVv, out sucl, out sucTVl, out genv, out genvTV, out genl, out genlTV, out stoError);
                }
                else
                {
                    string strIDList = concept.GetObjectsIDList(out atrTV,true);
                    m_COMLattice.GetConceptOextFuzzy(strIDList,atrTV, out verifid, out intl, out intTV, out extl,out extTV, out sucv, out sucTVv, out sucl, out sucTVl, out genv, out genvTV, out genl, out genlTV, out stoError);
                }

            }
            catch (Exception ex)
            {
                throw new DataException("Exception in GetConceptAextFuzzy\n" + ex.Message);
            }

            //convert strings to arrays...
            if (stoError == "OK")
            {
                // Here the gen lists and their truth value lists fill the ancestors (general true)
                // and the suc lists fill the successors. All four arrays in a call are read by the
                // same index.
                string[] intsets = genl.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);
                string[] ints = genlTV.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);

                string[] intsetsv = genv.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);
                string[] intsv = genvTV.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);


                CreateFuzzyNeigbours(true, concept, intsets, ints, intsetsv, intsv);

                intsets = sucl.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);
                ints = sucTVl.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);

                intsetsv = sucv.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);
                intsv = sucTVv.Split(new string[] { ",-1," }, StringSplitOptions.RemoveEmptyEntries);


                CreateFuzzyNeigbours(false, concept, intsets, ints, intsetsv, intsv);
            }
            else
            {
                throw new DataException("Error in navigation call GetConceptAExtFuzzy in COM component\n" + stoError);
            }

        }

        /// <summary>
        /// Navigates to concept defined by attributes list (crisp or fuzzy mode)
        /// </summary>
        /// <param name="atrList">attribute list of OIDs</param>
        /// <param name="atrTV">OIDs of truth values attributes</param>
        /// <returns>new Created Concept</returns>
        public Concept NavigateToConceptA(string atrList, string atrTV)
        {
            Concept tempConcept = null;
            // crisp
            if (atrTV == string.Empty)
            {
                int verifid;
                string rintsets, rattrs, rres;
                m_COMLattice.GetConceptA(atrList, out verifid, out rintsets, out rattrs, out rres);

                if (rres == "OK")
                {
                    // TrimEnd removes every trailing '-' and '1' character and stops at the last
                    // comma, so "3,5,-1" becomes "3,5,".
                    string tempStr = atrList.TrimEnd('-', '1');
                    tempStr = tempStr + rintsets;

                    // verifid == 0 is passed as a flag, as SetupToConcept does for Hidden. The new
                    // concept has no parent and does not become the selection.
                    tempConcept = m_KonceptySvazu.CreateSingleConcept(rattrs, tempStr, null, false,verifid==0,true);
                }
                else
                {
                    throw new DataException("Error attribute closure");
                }
            }
            else
            {// fuzzy
                int verifid;

                string rintsets, rintTV, extoids, extTV, rres;

                try
                {
                    m_COMLattice.GetConceptAFuzzy(atrList, atrTV, out verifid, out rintsets, out rintTV, out extoids, out extTV, out rres);
                }
                catch (Exception COMException)
                {
                    throw new DataException("Exception in GetConceptAFuzzy\n" + COMException.Message);
                }

                if (rres == "OK")
                {
                    string FintSets, FTVs;

                    // The requested attributes and their truth values are merged with those the
                    // engine returns; for an ID present in both, the returned value wins.
                    JoinFuzzySets(atrList, atrTV, rintsets, rintTV, out FintSets, out FTVs);

                    tempConcept = ((FuzzyKonceptySvazu)m_KonceptySvazu).CreateSingleConcept(PoleTV, extoids, extTV, FintSets, FTVs, null, false, verifid==0,true, MinTVid, MaxTVid);
                }
                else
                {
                    throw new DataException("Error fuzzy attribute closure GetConceptAFuzzy\n" + rres);
                }

            }

            return tempConcept;
        }

        /// <summary>
        /// Function join source fuzzy set with add fuzzy set and store them into dest and detTV
        /// </summary>
        /// <param name="listSrc"></param>
        /// <param name="listTvSrc"></param>
        /// <param name="listAdd"></param>
        /// <param name="listTVAdd"></param>
        /// <param name="dest"></param>
        /// <param name="destTV"></param>
        public void JoinFuzzySets(string listSrc, string listTvSrc, string listAdd, string listTVAdd, out string dest, out string destTV)
        {
            // SRC
            string lstS = listSrc.TrimEnd('-', '1');
            // Both pairs lose their -1 terminator and are split into parallel ID and truth value
            // arrays. Example: source "1,2,-1" with "3,4,-1" and additions "2,5,-1" with "6,7,-1"
            // give IDs 1,2,5 with values 3,6,7, written as "1,2,5,-1" and "3,6,7,-1".
            string lstTVS = listTvSrc.TrimEnd('-', '1');

            // ADDING
            string lstA = listAdd.TrimEnd('-', '1');
            string lstTVA = listTVAdd.TrimEnd('-', '1');

            string[] rintsets = lstS.Split(new char [] {','}, StringSplitOptions.RemoveEmptyEntries);
            string[] rTVs = lstTVS.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string[] eintsets = lstA.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] eTVs = lstTVA.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            Dictionary<int,int> dic = new Dictionary<int,int>();

            for (int lx = 0; lx < rintsets.Length; lx ++)
            {
                // A repeated ID in the source list makes Dictionary.Add throw, and a truth value
                // list shorter than its ID list throws IndexOutOfRangeException.
                dic.Add(int.Parse(rintsets[lx]),int.Parse(rTVs[lx]));
            }

            Dictionary<int, int> dicNew = new Dictionary<int, int>();

            for (int lx = 0; lx < eintsets.Length; lx++)
            {
                int ix= int.Parse(eintsets[lx]);
                int tv = int.Parse(eTVs[lx]);

                if (dic.ContainsKey(ix))
                {
                    // An addition for an ID already present overwrites its value and keeps its
                    // place. New IDs are collected separately, so they come after all source IDs
                    // in the output.
                    dic[ix] = tv;
                }
                else
                {
                    dicNew.Add(ix, tv);
                }

            }

            StringBuilder ListIDs = new StringBuilder();
            StringBuilder ListTVs = new StringBuilder();

            foreach (int iKey in dic.Keys)
            {
                ListIDs.Append(string.Format("{0},", iKey));
                ListTVs.Append(string.Format("{0},", dic[iKey]));
            }

            foreach (int iKey in dicNew.Keys)
            {
                ListIDs.Append(string.Format("{0},", iKey));
                ListTVs.Append(string.Format("{0},", dicNew[iKey]));
            }

            // The closing -1 restores the engine's list format; two empty inputs give "-1" and
            // "-1".
            ListIDs.Append("-1");
            ListTVs.Append("-1");

            dest = ListIDs.ToString();
            destTV = ListTVs.ToString();
        }

        /// <summary>
        /// Navigates to concept defined by objects list (crisp or fuzzy mode)
        /// </summary>
        /// <param name="objList">attribute list of OIDs</param>
        /// <param name="objTV">OIDs of truth values of objects</param>
        /// <returns></returns>
        public Concept NavigateToConceptO(string objList, string objTV)
        {
            // Object counterpart of NavigateToConceptA: an empty truth value list runs the crisp
            // object closure, otherwise the fuzzy one runs. The given IDs are put in front of the
            // engine's extent list, or merged with it in the fuzzy case. The concept is built but
            // not selected.
            Concept tempConcept = null;
            // crisp
            if (objTV == string.Empty)
            {
                int verifid;
                string rextents, rintents, rres;
                try
                {
                    m_COMLattice.GetConceptO(objList, out verifid, out rextents, out rintents, out rres);
                }
                catch (Exception COMException)
                {
                    throw new DataException("Exception in GetConceptO\n" + COMException.Message);
                }

                if (rres == "OK")
                {
                    string tempStr = objList.TrimEnd('-', '1');
                    tempStr = tempStr + rextents;

                    tempConcept = m_KonceptySvazu.CreateSingleConcept(tempStr, rintents, null,false,verifid==0,true);
                }
                else
                {
                    throw new DataException("Error objects closure\n" + rres);
                }
            }
            else
            {// fuzzy
                int verifid;

                string rextents, rextTV, rattrs, rintTV, rres;

                try
                {
                    m_COMLattice.GetConceptOFuzzy(objList, objTV, out verifid, out rextents, out rextTV, out rattrs,out rintTV, out rres);
                }
                catch (Exception COMException)
                {
                    throw new DataException("Exception in GetConceptOFuzzy\n" + COMException.Message);
                }

                if (rres == "OK")
                {
                    string FExtent, FTVs;

                    JoinFuzzySets(objList, objTV, rextents, rextTV, out FExtent, out FTVs);

                    tempConcept = ((FuzzyKonceptySvazu)m_KonceptySvazu).CreateSingleConcept(PoleTV, FExtent, FTVs, rattrs, rintTV, null, false, verifid==0,true, MinTVid, MaxTVid);
                }
                else
                {
                    throw new DataException("Error fuzzy objects closure\n" + rres);
                }

            }

            return tempConcept;
        }

        /// <summary>
        /// Methods return top concept
        /// </summary>
        /// <returns></returns>
        public Concept GetTopConcept()
        {
            return m_TopConcept;
        }

        /// <summary>
        /// Disposing
        /// </summary>
        public void Dispose()
        {
            // Only drops the reference; ReleaseCOM is the method that releases the COM object and
            // forces finalization.
            m_COMLattice = null;
        }

        /// <summary>
        /// Provides top concept of the lattice
        /// </summary>
        public Concept TopConcept
        {
            get { return m_TopConcept; }
            set { m_TopConcept = value; }
        }

        /// <summary>
        /// Provides bottom concept of the lattice
        /// </summary>
        public Concept BottomConcept
        {
            get { return m_BottomConcept; }
            set { m_BottomConcept = value; }
        }

        /// <summary>
        /// context of active directory which is currenbtly used ...
        /// </summary>
        public DataTable ContextData
        {
            get { return m_ContextData; }
            set { m_ContextData = value; }
        }

        /// <summary>
        /// Save lattice to XML file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <returns>success</returns>
        public bool SaveConceptLattice(string filename)
        {
            string tempResult;

            // Engine failures come back as false rather than as an exception.
            m_COMLattice.SaveConcepLatticeXML(filename, out tempResult);

            return (tempResult == "OK") ? true : false;
        }
        
        /// <summary>
        /// Creation of neighbors for selected concept
        /// </summary>
        /// <param name="general">determination if Generalization or Generalizations will be processed</param>
        /// <param name="cct">pointer to selected concept</param>
        /// <param name="extents">extents for each other concept</param>
        /// <param name="extentsTV">object truth values</param>
        /// <param name="intents">extents for each other concept</param>
        /// <param name="intentsTV">attributes truth values</param>
        internal void CreateFuzzyNeigbours(bool general, FuzzyConcept cct, string[] extents, string[] extentsTV, string[] intents, string[] intentsTV)
        {
            // Fuzzy version of CreateNeigbours with the same keep-or-fallback rule, but it
            // compares crisp counts (CrisplyAttributesCount, CrisplyObjectsCount). The selected,
            // top and bottom concepts must all be FuzzyConcepts for the casts to succeed.
            FuzzyConcept koncept = null;
            ((FuzzyKonceptySvazu)m_KonceptySvazu).m_lstConcept.Clear();

            if (!general)
            {

                // As in the crisp case, the final split entry is the closing "-1" and is
                // skipped. The four arrays are read by the same index, so the engine must return
                // them with equal lengths.
                for (int i = 0; i < extents.Length - 1; i++)
                {
                    string sset = extents[i];
                    string extTV = extentsTV[i];

                    string svalue = intents[i];

                    string TVvalue = intentsTV[i];

                    // PoleTV comes before MinTVid and MaxTVid in the argument list, so both are
                    // computed before they are read.
                    koncept = ((FuzzyKonceptySvazu)m_KonceptySvazu).CreateSingleConcept(PoleTV,sset, extTV, svalue,TVvalue,cct,general,false,true, MinTVid, MaxTVid);

                    if (koncept.CrisplyAttributesCount != ((FuzzyConcept)m_BottomConcept).CrisplyAttributesCount)
                    {
                        m_Succestors.Add(koncept);
                    }

                }

                if (m_Succestors.Count == 0)
                {
                    if (((FuzzyConcept)m_SelectedConcept).CrisplyAttributesCount != ((FuzzyConcept)m_BottomConcept).CrisplyAttributesCount)
                    {
                        m_Succestors.Add(m_BottomConcept);
                    }
                }

            }
            else
            {


                for (int i = 0; i < extents.Length - 1; i++)
                {
                    string sset = extents[i];
                    string extTV = extentsTV[i];

                    string svalue = intents[i];
                    string TVvalue = intentsTV[i];

                    koncept = ((FuzzyKonceptySvazu)m_KonceptySvazu).CreateSingleConcept(PoleTV,sset, extTV, svalue, TVvalue, cct, general, false, true, MinTVid, MaxTVid);


                    if (koncept.CrisplyObjectsCount != ((FuzzyConcept)m_TopConcept).CrisplyObjectsCount)
                    {
                        m_Ancestors.Add(koncept);
                    }
                }

                if (m_Ancestors.Count == 0)
                {
                    if (((FuzzyConcept)m_SelectedConcept).CrisplyObjectsCount != ((FuzzyConcept)m_TopConcept).CrisplyObjectsCount)
                    {
                        m_Ancestors.Add(m_TopConcept);
                    }
                }
            }
        }

        /// <summary>
        /// Update constraints in lattice
        /// </summary>
        public void UpdateConstraintsInLattice()
        {
            if (ConstraintsManager != null)
            {
                // Assign constraints..
                AssignConstraints(ConstraintsManager.GetActiveConstraints());
            }

        }

        /// <summary>
        /// Update stresser in lattice
        /// </summary>
        public void UpdateStressersInLattice()
        {
            if (RetrieveStressers == null)
            {
                return; // fol only crisp case
            }

            Stresser tempSO, tempSA;

            // retrieve stressers
            RetrieveStressers(out tempSO, out tempSA);

            // The delegate fills the object stresser first and the attribute stresser second. Both
            // are stored before their names are sent, and AssignStressers sends nothing outside
            // the fuzzy setting.
            StresserA = tempSA;
            StresserO = tempSO;

            AssignStressers(StresserA != null ? StresserA.Name : string.Empty, StresserO != null ? StresserO.Name : string.Empty);
        }

        #endregion

        #region Fuzzy functions

        /// <summary>
        /// Sends the fuzzy concept's two lists from GetAttributeIDList to the engine, then maps the
        /// returned attribute and object IDs, with their truth value IDs, into fuzzy members. The
        /// concept must be a FuzzyConcept for the cast.
        /// </summary>
        public void GetAllFuzzyPossibleGeneralizationsByAtr(Concept cnc,
                                                          out List<FuzzyConceptAttribute> seznamA,
                                                          out List<FuzzyConceptObject> seznamO)
        {
            string strOm;
            string strAm = ((FuzzyConcept)cnc).GetAttributeIDList(out strOm, true);

            string strA, strTVA, strO, strTVO, rcode;

            try
            {
                m_COMLattice.GetAllGeneralizationsAFuzzy(strAm, strOm, out strA, out strTVA, out strO, out strTVO, out rcode);
            }
            catch (Exception COMException)
            {
                throw new DataException("Exception in GetAllGeneralizationsAFuzzy\n" + COMException.Message);
            }

            // Any null output is turned into an error code. A missing list and a failed call
            // therefore end in the same DataException below, rather than in a null dereference
            // during parsing.
            if ((strA == null) || (strTVA == null) || (strO == null) || (strTVO == null))
            {
                rcode = "ERR GetAllGeneralizationsFuzzy null value returned";
            }

            if (rcode == "OK")
            {
                seznamO = CreateListObjFromListIDFuzzy(strO, strTVO);
                seznamA = CreateListAtrFromListIDFuzzy(strA, strTVA);

            }
            else
            {
                throw new DataException("There is problem to get fuzzy generalizations by attributes for concept:\n" + rcode);
            }
        }

        /// <summary>
        /// Specialization twin of the fuzzy generalization query, with the same null-to-error
        /// conversion and OK check.
        /// </summary>
        public void GetAllFuzzyPossibleSpecializationsByAtr(Concept cnc,
                                                  out List<FuzzyConceptAttribute> seznamA,
                                                  out List<FuzzyConceptObject> seznamO)
        {
            string strOm;
            string strAm = ((FuzzyConcept)cnc).GetAttributeIDList(out strOm, true);

            string strA, strTVA, strO, strTVO, rcode;

            try
            {
                m_COMLattice.GetAllSpecialisationsAFuzzy(strAm, strOm, out strA, out strTVA, out strO, out strTVO, out rcode);
            }
            catch (Exception COMException)
            {
                throw new DataException("Exception in GetAllSpecialisationsAFuzzy\n" + COMException.Message);
            }

            if ((strA == null) || (strTVA == null) || (strO == null) || (strTVO == null))
            {
                rcode = "ERR: GetAllSpecialisationsAFuzzy null value returned";
            }

            if (rcode == "OK")
            {
                seznamO = CreateListObjFromListIDFuzzy(strO, strTVO);
                seznamA = CreateListAtrFromListIDFuzzy(strA, strTVA);
            }
            else
            {
                throw new DataException("There is problem to get fuzzy specializations by attributes for concept:\n" + rcode);
            }
        }

        /// <summary>
        /// Function convert result from GetAllPossibleSpecializationsByAtr from COM lattice to list of attributes
        /// </summary>
        /// <param name="listAttributes"></param>
        /// <returns></returns>
        private List<FuzzyConceptAttribute> CreateListAtrFromListIDFuzzy(string listAttributes, string listTV)
        {
            // IDs and truth value IDs are split separately and paired by position. ix advances for
            // every item, including skipped ones, so the pairing stays aligned. Each truth value
            // ID is an index into PoleTV: IDs "4,9" with values "2,5" give attribute 4 with
            // PoleTV[2] and attribute 9 with PoleTV[5]. PoleTV must be non-null, which needs an
            // active lattice with values.
            string[] items = TrimListTerminator(listAttributes).Split(',');
            string[] itemsTV = TrimListTerminator(listTV).Split(',');

            if (items.Length == 0)
            {
                return null;
            }

            List<FuzzyConceptAttribute> listCA = new List<FuzzyConceptAttribute>();
            
            FuzzyConceptAttribute cat=null;
            ContextAtribut catr=null;

            int ix = 0;

            int tvid = 0;

            foreach (string item in items)
            {
                if (item != string.Empty)
                {
                    catr = m_SourceContext.CAtributes.Find(catrux => catrux.AID == int.Parse(item));

                    if (catr != null)
                    {
                        tvid = int.Parse(itemsTV[ix]);

                        cat = new FuzzyConceptAttribute((int)catr.AID, catr.AtributeName, catr.Description,PoleTV[tvid].Value);
                        cat.TruthValueID = (int)PoleTV[tvid].TruthValueOID;

                        listCA.Add(cat);
                    }
                }

                ix++;
            }

            return listCA;
        }

        /// <summary>
        /// Convert the result of COM lattice for objcts to output the list of ConceptObjects
        /// </summary>
        /// <param name="listObjects"></param>
        /// <returns></returns>
        private List<FuzzyConceptObject> CreateListObjFromListIDFuzzy(string listObjects, string listTV)
        {
            // Object counterpart, with the same positional pairing between object IDs and pole
            // indexes.
            string[] items = TrimListTerminator(listObjects).Split(',');
            string[] itemsTV = TrimListTerminator(listTV).Split(',');

            if (items.Length == 0)
            {
                return null;
            }

            List<FuzzyConceptObject> listCA = new List<FuzzyConceptObject>();

            FuzzyConceptObject cat = null;
            ContextObject catr = null;

            int ix = 0;

            int tvid = 0;

            foreach (string item in items)
            {
                if (item != string.Empty)
                {
                    catr = m_SourceContext.CObjects.Find(catrux => catrux.OID == int.Parse(item));

                    if (catr != null)
                    {
                        tvid = int.Parse(itemsTV[ix]);

                        cat = new FuzzyConceptObject((int)catr.OID, catr.Name,PoleTV[tvid].Value);
                        cat.TruthValueID = (int)PoleTV[tvid].TruthValueOID;

                        listCA.Add(cat);
                    }
                }

                ix++;
            }

            return listCA;
        }
        
        #endregion

        /// <summary>
        /// Release all instance of COMLattice 
        /// in order to able overwrite/delete config.xml 
        /// </summary>
        public void ReleaseCOM()
        {
            // Calls ReleaseComObject repeatedly on the engine, and any exception ends the loop and
            // is swallowed. The reference is then nulled and a full collection with finalizers is
            // forced, so the engine lets go of config.xml. Nothing in this class creates the
            // engine again, so navigation calls fail afterwards.
            try
            {
                while (Marshal.ReleaseComObject(m_COMLattice) >= 0)
                {
                    ;
                }
            }
            catch
            {
               // Do nothing. Exception is present when COM was not instanced yet...
            }
            finally
            {
                m_COMLattice = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        #region Accurate verification with TruthValues information
        /// <summary>
        /// Returns every context attribute together with a status list at the same indexes. The
        /// status is the member's TruthValueID when a fuzzy intent contains it, 1 when a crisp
        /// intent contains it, and -1 when it is absent. Example: crisp attributes 1,2,3 with
        /// intent {2} give [-1,1,-1]. Both lists are null for a context without attributes.
        /// </summary>
        public void GetAllAttributesAndTV(Concept concept, out List<ContextAtribut> lstAtrib, out List<int> lstTV)
        {
            List<ContextAtribut> lst = new List<ContextAtribut>();
            List<int> lsttv = new List<int>();

            bool isFuzzyCase = (concept is FuzzyConcept);

            foreach (ContextAtribut catr in m_KonceptySvazu.KontextHelper.UsedContext.CAtributes)
            {
                lst.Add(catr);

                if (isFuzzyCase)
                {
                    FuzzyConceptAttribute fcatrux = (FuzzyConceptAttribute)concept.Intents.ConceptAttributes.Find(f => f.AttributeID == catr.AID);

                    if (fcatrux != null)
                    {
                        lsttv.Add((int)fcatrux.TruthValueID);
                    }
                    else
                    {
                        lsttv.Add(-1);
                    }

                }
                else
                {
                   ConceptAttribute catrux = concept.Intents.ConceptAttributes.Find(f => f.AttributeID == catr.AID);

                    if (catrux != null)
                    {
                        lsttv.Add(1);
                    }
                    else
                    {
                        lsttv.Add(-1);
                    }

                }
            }

            if (lst.Count > 0)
            {
                lstAtrib = lst;
            }
            else
            {
                lstAtrib = null;
            }

            if (lsttv.Count > 0)
            {
                lstTV = lsttv;
            }
            else
            {
                lstTV = null;
            }


        }


        /// <summary>
        /// Object counterpart: every context object with its truth value ID, 1 or -1 against the
        /// concept's extent, at the same index.
        /// </summary>
        public void GetAllObjectsAndTV(Concept concept, out List<ContextObject> lstObj, out List<int> lstTV)
        {
            List<ContextObject> lst = new List<ContextObject>();
            List<int> lsttv = new List<int>();

            bool isFuzzyCase = (concept is FuzzyConcept);

            foreach (ContextObject catr in m_KonceptySvazu.KontextHelper.UsedContext.CObjects)
            {
                lst.Add(catr);

                if (isFuzzyCase)
                {
                    FuzzyConceptObject fcatrux = (FuzzyConceptObject)concept.Extents.ConceptObjects.Find(f => f.ObjectID == catr.OID);

                    if (fcatrux != null)
                    {
                        lsttv.Add((int)fcatrux.TruthValueID);
                    }
                    else
                    {
                        lsttv.Add(-1);
                    }

                }
                else
                {
                    ConceptObject catrux = concept.Extents.ConceptObjects.Find(f => f.ObjectID == catr.OID);

                    if (catrux != null)
                    {
                        lsttv.Add(1);
                    }
                    else
                    {
                        lsttv.Add(-1);
                    }

                }
            }

            if (lst.Count > 0)
            {
                lstObj = lst;
            }
            else
            {
                lstObj = null;
            }

            if (lsttv.Count > 0)
            {
                lstTV = lsttv;
            }
            else
            {
                lstTV = null;
            }
        }

        #endregion

        #region stored concepts
        /// <summary>
        /// List of stored concepts
        /// </summary>
        public List<StoredConcept> ConceptStoreList
        {
            get { return this.m_ConceptStoreList; }
            set { this.m_ConceptStoreList = value; }
        }

        /// <summary>
        /// Add Concept to storage
        /// </summary>
        /// <param name="cnc">concept</param>
        /// <param name="description">description</param>
        public void AddCurrentToStorage(Concept cnc, string description)
        {

            // Stores the concept with a snapshot of its object detail taken from m_SourceData now;
            // ImportRow copies the rows, so later edits to the source do not reach the stored
            // table.
            StoredConcept sc = new StoredConcept();

            sc.Description = description;

            sc.SConcept = cnc;

            sc.Data = DetailOfObjects(cnc);

            m_ConceptStoreList.Add(sc);

        }

        /// <summary>
        /// Rebuilds favourite concepts by attribute closure and adds each one to the store. The
        /// fuzzy path, chosen when m_FuzzyContext exists, expects FStoredConceptX entries with a
        /// truth value ID for every attribute ID. The crisp path expects StoredConceptX entries,
        /// and other entry types fail the foreach cast. The current selection is not changed.
        /// </summary>
        public void TryToCreateFavorites(FavoritesConcepts favoritesConcepts)
        {
            if (favoritesConcepts != null)
            {

                if (favoritesConcepts.FavoritesList.Count > 0)
                {

                    Concept concept;

                    if (m_FuzzyContext != null)
                    {
                        foreach (FStoredConceptX sfcx in favoritesConcepts.FavoritesList)
                        {
                            StringBuilder sbA = new StringBuilder();
                            StringBuilder sbTV = new StringBuilder();

                            // Builds "a,b,-1" and the matching "t1,t2,-1" in step; an entry with
                            // no attributes gives "-1" for both lists.
                            for (int i = 0; i < sfcx.AttributesIDs.Count; i++)
                            {
                                sbA.Append(string.Format("{0},", sfcx.AttributesIDs[i]));
                                sbTV.Append(string.Format("{0},", sfcx.AttributesTVIDs[i]));

                            }

                            sbTV.Append("-1");
                            sbA.Append("-1");


                            FuzzyConcept cnc = (FuzzyConcept)NavigateToConceptA(sbA.ToString(), sbTV.ToString());

                            AddCurrentToStorage(cnc, sfcx.Description);

                        }

                    }
                    else
                    {
                        foreach (StoredConceptX sc in favoritesConcepts.FavoritesList)
                        {
                            StringBuilder sb = new StringBuilder();

                            for (int i = 0; i < sc.AttributesIDs.Count; i++)
                            {
                                sb.Append(string.Format("{0},", sc.AttributesIDs[i]));
                            }

                            // With an empty truth value list, NavigateToConceptA takes the crisp
                            // closure.
                            sb.Append("-1");                           

                            concept = (Concept)NavigateToConceptA(sb.ToString(), string.Empty);

                            AddCurrentToStorage(concept, sc.Description);

                        }

                    }
                }

            }
        }


        #endregion
    }
}
