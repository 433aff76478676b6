/*
 * Carries a project in a form that can be serialized for saving and loading: provider type and
 * parameters, imported data and schema tables, import columns, context extractor, the normal and
 * categorized contexts, lattices and stressers, constraints, favourites, extended info and the
 * category row map. It holds values only; every field starts null or default and is filled through
 * its property. Once an instance has been deserialized, InitAfterDeserialize has to be called so
 * that the fuzzy lattice's assigned truth values run their own post-load step. That call does
 * nothing when no lattice was stored.
 */
using System;
using LANRERIA.CommonClasses;
using LANRERIA.ContextClasses;
using LANRERIA.Navigation.BaseClass;
using LANRERIA.ResidualLatticeNS;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Collections.Generic ;
using LANRERIA.ResidualLatticeNS.Operations;
using System.Xml.Serialization;
using LANRERIA.DataExtractor.DataProviders;
using LANRERIA.ContextExtractor;
using System.Data;

namespace LANRERIA.BussinesLayer
{
    /// <summary>
    /// XmlInclude lists the derived or nested types, such as scales, stressers, lattices and stored
    /// concepts, that XmlSerializer must recognise inside this object's properties.
    /// </summary>
    [Serializable, XmlInclude(typeof(LANRERIA.Navigation.BaseClass.FavoritesConcepts)),
    XmlInclude(typeof(LANRERIA.Navigation.BaseClass.ConceptExtendedInfo)),
XmlInclude(typeof(LANRERIA.Navigation.BaseClass.ConstrainsManager)),
XmlInclude(typeof(LANRERIA.Navigation.BaseClass.StoredConceptX)),
XmlInclude(typeof(LANRERIA.DataExtractor.DataProviders.ImportDataColumn)),
XmlInclude(typeof(LANRERIA.ContextExtractor.Columns.ContextDataColumn)),
XmlInclude(typeof(LANRERIA.MVAController.Scale.Scale)),
XmlInclude(typeof(LANRERIA.MVAController.Scale.FuzzyScale)),
XmlInclude(typeof(LANRERIA.ResidualLatticeNS.ResidualLattice)),
XmlInclude(typeof(LANRERIA.ResidualLatticeNS.Operations.Stresser)),
XmlInclude(typeof(LANRERIA.ContextClasses.CategorizedContextManager)),
XmlInclude(typeof(LANRERIA.Navigation.BaseClass.FStoredConceptX))]
    public class ProjectStore : IXmlDeserializable
    {
        /// <summary>
        /// XmlSerializer writes the public read/write properties below, so these backing fields are
        /// persisted only through them.
        /// </summary>
        private DateTime m_Created;
        private string m_ProviderType;
        /// <summary>
        /// Holds the data provider's parameters alongside ProviderType in a hashtable type that can
        /// be serialized.
        /// </summary>
        private SerializableHashtable m_ProviderParams;
        private DataTable m_ImportedData;
        private DataTable m_Columns;
        private DataTable m_Schema;
        private DataTable m_Tables;
        /// <summary>
        /// Left null unless assigned; XmlSerializer omits a null list, so a load can give back null
        /// here rather than an empty list.
        /// </summary>
        private System.Collections.Generic.List<LANRERIA.Navigation.BaseClass.ConceptExtendedInfo> m_ExtendedInfoList = null;
        private List<ImportDataColumn> m_ImportColumns;
        private ContextExtractorManager m_ContextExtManager;
        private Context m_Context;
        private LANRERIA.Navigation.BaseClass.ConstrainsManager m_Contrains;
        private Stresser m_StresserXCategory;
        private Stresser m_StresserYCategory;
        private ResidualLattice m_CategorizedResidualLattice = null;
        private FavoritesConcepts m_FavoritesLst;
        private DataTable m_CategorizedContextDataMap;

        public DateTime Created
        {
            get { return m_Created; }
            set
            {
                // Assigns only when the value differs; the result is the same as a plain
                // assignment.
                if (m_Created != value)
                {
                    m_Created = value;
                }
            }
        }

        public string ProviderType
        {
            get { return m_ProviderType; }
            set
            {
                if (m_ProviderType != value)
                {
                    m_ProviderType = value;
                }
            }
        }

        public SerializableHashtable ProviderParams
        {
            get { return m_ProviderParams; }
            set
            {
                // This check compares references, so assigning a different hashtable with the same
                // contents still replaces the stored one.
                if (m_ProviderParams != value)
                {
                    m_ProviderParams = value;
                }
            }
        }

        public System.Data.DataTable ImportedData
        {
            get { return m_ImportedData; }
            set { m_ImportedData = value; }
        }

        public System.Data.DataTable Columns
        {
            get { return m_Columns; }
            set { m_Columns = value; }
        }

        public System.Data.DataTable Schema
        {
            get { return m_Schema; }
            set { m_Schema = value; }
        }

        public System.Data.DataTable Tables
        {
            get { return m_Tables; }
            set { m_Tables = value; }
        }

        
        public System.Collections.Generic.List<LANRERIA.Navigation.BaseClass.ConceptExtendedInfo> ExtendedInfoList
        {
            get { return m_ExtendedInfoList; }
            set { m_ExtendedInfoList = value; }
        }


        public System.Collections.Generic.List<ImportDataColumn> ImportColumns
        {
            get { return m_ImportColumns; }
            set { m_ImportColumns = value; }
        }

        public ContextExtractorManager ContextExtractor
        {
            get { return m_ContextExtManager; }
            set { m_ContextExtManager = value;  }
        }

        public Context Context
        {
            get { return m_Context; }
            set { m_Context = value; }
        }


        public LANRERIA.Navigation.BaseClass.ConstrainsManager Contrains
        {
            get { return m_Contrains; }
            set { m_Contrains = value; }
        }

        #region "IXmlDeserializable Members"

        /// <summary>
        /// Runs only when a fuzzy lattice was loaded; the cast requires AssignedTruthValues to
        /// implement IXmlDeserializable, otherwise it throws InvalidCastException.
        /// </summary>
        public void InitAfterDeserialize()
        {
            if (m_RLattice != null)
                ((IXmlDeserializable)m_RLattice.AssignedTruthValues).InitAfterDeserialize();
        }

        #endregion

        /// <summary>
        /// This field backs FuzzyResidualLattice and is the lattice that InitAfterDeserialize works
        /// on.
        /// </summary>
        private ResidualLattice m_RLattice = null;
        /// <summary>
        /// Apart from ResidualCategorized, this is the only lattice property, and the only one that
        /// InitAfterDeserialize reaches.
        /// </summary>
        public ResidualLattice FuzzyResidualLattice
        {
            get { return m_RLattice; }
            set { m_RLattice = value; }
        }

        /// <summary>
        /// The X and Y stressers are stored both as a normal pair and as a categorized pair,
        /// matching the two sets of fields in ProjectClass.
        /// </summary>
        private Stresser m_StresserX = null;
        public Stresser StresserX
        {
            get { return m_StresserX; }
            set { m_StresserX = value; }

        }

        private Stresser m_StresserY = null;
        public Stresser StresserY
        {
            get { return m_StresserY; }
            set { m_StresserY = value; }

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

        /// <summary>
        /// Records the mode flag along with both sets, so that a loaded project keeps the normal
        /// and the categorized state.
        /// </summary>
        private bool m_ActiveCategorizedContext = false;
        public bool ActiveCategorizedContext
        {
            get { return m_ActiveCategorizedContext; }
            set { m_ActiveCategorizedContext = value; }
        }

        private Context m_CategorizedContext = null;
        public Context ContextCategorized
        {
            get { return m_CategorizedContext; }
            set { m_CategorizedContext = value; }
        }

        public ResidualLattice ResidualCategorized
        {
            get { return m_CategorizedResidualLattice; }
            set { m_CategorizedResidualLattice = value; }
        }

        private CategorizedContextManager m_CategoryManager = null;
        public CategorizedContextManager CategoryManager
        {
            get { return m_CategoryManager; }
            set { m_CategoryManager = value; }
        }

        public FavoritesConcepts FavoritesLst
        {
            get { return m_FavoritesLst; }
            set { m_FavoritesLst = value; }
        }

        /// <summary>
        /// Holds the category row map table along with its rows, so that the links between
        /// categories and rows are kept with the project.
        /// </summary>
        public DataTable CategorizedContextDataMap
        {
            get { return m_CategorizedContextDataMap; }
            set { m_CategorizedContextDataMap = value; }
        }
    }
}
