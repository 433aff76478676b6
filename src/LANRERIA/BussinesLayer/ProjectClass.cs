/*
 * Holds the working state of one project: the data provider and its imported table, the context
 * extractor, two parallel sets of context, residual lattice and X/Y stressers (normal and
 * categorized), plus constraints, favourites, extended concept info and a category-to-row map. The
 * ActiveCategorizedContext flag selects the set that ActiveContext, ActiveResidualLattice,
 * ActiveContextDataSource, StresserX and StresserY read, and the set the StresserX and StresserY
 * setters write. The *Normal and *Categorized properties reach one set directly, whatever the flag
 * says. The constructor creates only the managers, the lists and an empty map table; provider,
 * contexts, lattices and stressers start null and are assigned from outside. GenerateUPOLXML
 * merges the XML of a context and a lattice into one document, and StoreFavorites turns navigation
 * concepts into attribute-ID records.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

using LANRERIA.CommonClasses;
using LANRERIA.ContextClasses;
using LANRERIA.Navigation.BaseClass;
using LANRERIA.ResidualLatticeNS;
using System.Windows.Forms;
using LANRERIA.DataExtractor.DataProviders;
using System.Xml;
using LANRERIA.ContextExtractor;
using System.Data;
using LANRERIA.ResidualLatticeNS.Operations;
using LANRERIA.MVAController.Scale;
using System.Xml.Serialization;

namespace LANRERIA.BussinesLayer
{
    /// <summary>
    /// XmlInclude names the derived scale, stresser and navigation types so that XmlSerializer can
    /// recognise them when they turn up in fields typed as their base classes.
    /// </summary>
    [Serializable, XmlInclude(typeof(LANRERIA.Navigation.BaseClass.FavoritesConcepts)),
       XmlInclude(typeof(LANRERIA.Navigation.BaseClass.ConceptExtendedInfo)),
       XmlInclude(typeof(LANRERIA.MVAController.Scale.SingleScaleValue<int>)),
       XmlInclude(typeof(LANRERIA.MVAController.Scale.SingleScaleValue<char>)),
       XmlInclude(typeof(LANRERIA.MVAController.Scale.IntervalScaleValue<DateTime>)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.SingleScaleValue<bool>)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.SingleScaleValue<string>)),
        XmlInclude(typeof(LANRERIA.ResidualLatticeNS.Operations.Stresser)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.IntervalScaleValue<char>)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.SingleScaleValue<System.DateTime>)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.IntervalScaleValue<int>)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.SingleScaleValue<long>)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.IntervalScaleValue<long>)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.SingleScaleValue<double>)),
        XmlInclude(typeof(LANRERIA.MVAController.Scale.IntervalScaleValue<double>))]
    public class ProjectClass
    {
        
        private ContextExtractorManager m_ContextExtractor;
        private Context m_Context;
        private BaseDataProvider m_DataProvider;

        private DateTime m_Created;
        private ConstrainsManager m_ConstrainManager = null;
        private Stresser m_StresserX = null;
        private Stresser m_StresserY = null;
        private CategorizedContextManager m_CategoryManager = null;
        private Context m_CategorizedContext = null;
        /// <summary>
        /// When true, the Active* properties and StresserX/StresserY use the categorized fields
        /// below instead of the normal ones.
        /// </summary>
        private bool m_ActiveCategorizedContext = false;
        private ResidualLattice m_ResidualLattice;
        private ResidualLattice m_CategorizedResidualLattice = null;
        private Stresser m_StresserXCategory = null;
        private Stresser m_StresserYCategory = null;

        private FavoritesConcepts m_FavoritesLst;
        /// <summary>
        /// Created empty in the constructor, so it is non-null unless the setter assigns null.
        /// </summary>
        private System.Collections.Generic.List<LANRERIA.Navigation.BaseClass.ConceptExtendedInfo> m_ExtendedInfoList = null;
        /// <summary>
        /// Links categorized rows to imported rows by the ID_CAT and ROWID columns that
        /// InitContextDataMap defines.
        /// </summary>
        private DataTable m_CategorizedContextDataMap;

        /// <summary>
        /// Context, lattices, stressers and provider stay null here, so callers must set them
        /// before reading the Active* properties.
        /// </summary>
        public ProjectClass()
        {
            m_ConstrainManager = new ConstrainsManager();
            m_CategoryManager = new CategorizedContextManager();
            m_FavoritesLst = new FavoritesConcepts();
            m_ExtendedInfoList = new System.Collections.Generic.List<LANRERIA.Navigation.BaseClass.ConceptExtendedInfo>(); 

            // Gives the map its columns but no rows.
            InitContextDataMap();
        }

    
        #region "Properties"
        public ContextExtractorManager ContextExtractor
        {
            get { return m_ContextExtractor; }
            set { m_ContextExtractor = value; }
        }
        
        public Context ContextNormal
        {
            get { return m_Context; }
            set { m_Context = value; }
        }

        /// <summary>
        /// With the flag set this returns the categorized context, which is null until
        /// ContextCategorized is assigned, even if a normal context exists.
        /// </summary>
        public Context ActiveContext
        {
            get { return m_ActiveCategorizedContext ? m_CategorizedContext : m_Context; }
        }

        public BaseDataProvider DataProvider
        {
            get { return m_DataProvider; }
            set { m_DataProvider = value; }
        }

        public DateTime Created
        {
            get { return m_Created; }
            set { m_Created = value; }
        }
      
        /// <summary>
        /// Shows the Excel file name only when the provider is an XCelDataProvider and its imported
        /// table has at least one row; with any other provider, no provider or zero rows the result
        /// is "New project".
        /// </summary>
        public override string ToString()
        {
            if (m_DataProvider != null
                && m_DataProvider.ImportedData.Rows.Count > 0)
            {
                if (m_DataProvider is XCelDataProvider)
                    return (m_DataProvider as XCelDataProvider).FileName;
            }
            return "New project";

        }

        #endregion

        #region "Residual Lattice Part"
        public ResidualLattice ResidualNormal
        {
            get { return m_ResidualLattice; }
            set { m_ResidualLattice = value; }
        }

        public ResidualLattice ActiveResidualLattice
        {
            get { return m_ActiveCategorizedContext ? m_CategorizedResidualLattice : m_ResidualLattice; }
        }
        #endregion

        #region "Constrain Part"
        public ConstrainsManager ConstrainManager
        {
            get { return m_ConstrainManager; }
            set { m_ConstrainManager = value; }
        }
        #endregion


        #region "Stresser Part Integration"
        
        /// <summary>
        /// Always the normal-set stresser, unaffected by ActiveCategorizedContext.
        /// </summary>
        public Stresser StresserNormalX
        {
            get { return m_StresserX; }
            set { m_StresserX = value; }

        }

        /// <summary>
        /// The getter and the setter follow the flag, so a value set while categorized mode is on
        /// is read back only while the flag stays on; with the flag off the same property reaches
        /// m_StresserX.
        /// </summary>
        public Stresser StresserX
        {
            get
            {
                return m_ActiveCategorizedContext ? m_StresserXCategory : m_StresserX;
            }
            set
            {
                if (m_ActiveCategorizedContext)
                    m_StresserXCategory = value;
                else
                    m_StresserX = value;
            }
        }

        public Stresser StresserNormalY
        {
            get { return m_StresserY; }
            set { m_StresserY = value; }

        }

        /// <summary>
        /// Same routing as StresserX, applied to the Y-axis pair.
        /// </summary>
        public Stresser StresserY
        {
            get
            {
                return m_ActiveCategorizedContext ? m_StresserYCategory : m_StresserY;
            }
            set
            {
                if (m_ActiveCategorizedContext)
                    m_StresserYCategory = value;
                else
                    m_StresserY = value;
            }
        }

        public CategorizedContextManager CategoryManager
        {
            get
            {
                return m_CategoryManager;
            }
            set
            {
                m_CategoryManager = value;
            }
        }

        public Context ContextCategorized
        {
            get { return m_CategorizedContext; }
            set { m_CategorizedContext = value; }
        }

        /// <summary>
        /// Gives null whenever the categorized context is active, and also when no provider is set;
        /// only in normal mode with a provider does it return the provider's imported table.
        /// </summary>
        public DataTable ActiveContextDataSource
        {
            get {
                return m_ActiveCategorizedContext ? null : (m_DataProvider != null ? m_DataProvider.ImportedData : null)  ; }
        }

        
        public ResidualLattice ResidualCategorized
        {
            get { return m_CategorizedResidualLattice; }
            set { m_CategorizedResidualLattice = value; }
        }

        public bool ActiveCategorizedContext
        {
            get { return m_ActiveCategorizedContext; }
            set { m_ActiveCategorizedContext = value; }
        }

        public Stresser StresserCategoryX
        {
            get { return m_StresserXCategory; }
            set { m_StresserXCategory = value; }
        }

        public Stresser StresserCategoryY
        {
            get { return m_StresserYCategory; }
            set { m_StresserYCategory = value; }
        }

        #endregion

        #region "Public Method"
        /// <summary>
        /// Builds one XML document: the TruthDegrees element of the lattice followed by the Context
        /// element, both under an LANRERIA root that has version 1.0.
        /// </summary>
        public string GenerateUPOLXML(Context context, ResidualLattice residual)
        {
            StringBuilder xmlContext = null;

            // A null context is turned into an empty builder so that the parse below is skipped
            // and no Context element is written.
            if (context == null)
                xmlContext = new StringBuilder();
            else
                xmlContext = context.GetXmlPresentation();

            XmlDocument xmlContextDoc = null;
            XmlNode ctxNode = null;
            if (xmlContext.Length > 0)
            {
                xmlContextDoc = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities that the
                // generated text might reference.
                xmlContextDoc.XmlResolver = null;
                xmlContextDoc.LoadXml(xmlContext.ToString());

                // The context XML must have a LANRERIA root with a Context child; any other shape
                // throws ArgumentException rather than being dropped silently.
                ctxNode = xmlContextDoc.SelectSingleNode("LANRERIA/Context");
                if (ctxNode == null)
                    throw new ArgumentException("The structure of context is not recognized");
            }

            StringBuilder xmlResidual = null;
            
            // A null lattice is handled the same way as a null context: nothing is parsed and no
            // TruthDegrees element is written.
            if (residual == null)
                xmlResidual = new StringBuilder();
            else
                xmlResidual = residual.GetXmlPresentation();


            XmlDocument xmlResidualDoc = null;
            XmlNode latNode = null;
            if (xmlResidual.Length > 0)
            {
                xmlResidualDoc = new XmlDocument();
                xmlResidualDoc.XmlResolver = null;
                xmlResidualDoc.LoadXml(xmlResidual.ToString());

                // The lattice XML must be LANRERIA/TruthDegrees, or ArgumentException is thrown
                // before any output is built.
                latNode = xmlResidualDoc.SelectSingleNode("LANRERIA/TruthDegrees");
                if (latNode == null)
                    throw new ArgumentException("The structure of residual lattice is not recognized");
            }


            StringBuilder xmlSB = new StringBuilder();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // The writer's own declaration is suppressed and the one on the next lines is written
            // raw, so the output always claims utf-8 even though it is built in a UTF-16
            // StringBuilder.
            settings.OmitXmlDeclaration = true;

			using (XmlWriter xmlWrt = XmlWriter.Create(xmlSB, settings))
			{
				xmlWrt.WriteStartDocument();
				xmlWrt.WriteRaw(@"<?xml version=""1.0"" encoding=""utf-8""?> ");
				xmlWrt.WriteStartElement("LANRERIA");
				xmlWrt.WriteAttributeString("version", "1.0");

				// TruthDegrees is written before Context; with both inputs null or empty the
				// result is just the declaration and an empty LANRERIA element with version 1.0.
				if (latNode != null)
					xmlWrt.WriteRaw(latNode.OuterXml);

				if (ctxNode != null)
					xmlWrt.WriteRaw(ctxNode.OuterXml);

				xmlWrt.WriteEndElement();
				xmlWrt.WriteEndDocument();
				// Flushing before the writer is disposed makes sure all output reaches xmlSB
				// before it is read.
				xmlWrt.Flush();
			}

            string toReturn = xmlSB.ToString();
            return toReturn;
        }

        public FavoritesConcepts FavoritesLst
        {
            get { return m_FavoritesLst; }
            set { m_FavoritesLst = value; }
        }
        /// <summary>
        /// Replaces the stored favourites rather than appending: the existing list is cleared
        /// first, or created if it is null.
        /// </summary>
        public void StoreFavorites(System.Collections.Generic.List<LANRERIA.Navigation.BaseClass.StoredConcept> lst)
        {
            if (m_FavoritesLst != null)
                m_FavoritesLst.FavoritesList.Clear();
            else
                m_FavoritesLst = new FavoritesConcepts();

            // An empty input leaves the favourites empty, because clearing has already happened.
            if (lst.Count == 0) return;

            foreach (StoredConcept item in lst)
            {
                // Fuzzy concepts are stored as FStoredConceptX with two parallel lists; position i
                // in AttributesIDs and AttributesTVIDs describes the same attribute, e.g.
                // attributes (ID 3, truth value 2) and (ID 5, truth value 1) give [3,5] and [2,1].
                bool isFuzzy = item.SConcept is LANRERIA.Navigation.BaseClass.FuzzyConcept;
                StoredConceptX sCX;
                if (isFuzzy)
                {
                    sCX = new LANRERIA.Navigation.BaseClass.FStoredConceptX();
                    foreach (FuzzyConceptAttribute attr in (item.SConcept as LANRERIA.Navigation.BaseClass.FuzzyConcept).Intents.ConceptAttributes)
                    {
                        sCX.AttributesIDs.Add(attr.AttributeID);
                        (sCX as FStoredConceptX).AttributesTVIDs.Add(attr.TruthValueID);
                    }
                }
                else
                {
                    // Crisp concepts keep only their attribute IDs, with no truth values.
                    sCX = new StoredConceptX();
                    foreach (LANRERIA.Navigation.BaseClass.ConceptAttribute attr in item.SConcept.Intents.ConceptAttributes)
                        sCX.AttributesIDs.Add(attr.AttributeID);
                }
                sCX.Description = item.Description;
                // IconID marks the kind of concept stored: 1 for fuzzy, 0 for crisp.
                sCX.IconID = isFuzzy ? 1:0;
                
                m_FavoritesLst.FavoritesList.Add(sCX);
            }
        }

        public System.Collections.Generic.List<LANRERIA.Navigation.BaseClass.ConceptExtendedInfo> ExtendedInfoList
        {
            get { return m_ExtendedInfoList; }
            set { m_ExtendedInfoList = value; }
        }
        #endregion
        /// <summary>
        /// Creates a fresh empty table; calling it again discards any rows already mapped.
        /// </summary>
        internal void InitContextDataMap()
        {
            m_CategorizedContextDataMap = new DataTable("ContextMap");
            DataColumn categorizedContextIDColumn = new DataColumn("ID_CAT", typeof(int));
            m_CategorizedContextDataMap.Columns.Add(categorizedContextIDColumn);
            m_CategorizedContextDataMap.Columns.Add("ROWID", typeof(long));
        }

        public DataTable CategorizedContextDataMap
        {
            get { return m_CategorizedContextDataMap; }
            set { m_CategorizedContextDataMap = value; }
        }

    }
}
