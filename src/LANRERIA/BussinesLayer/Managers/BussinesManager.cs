using System;
using System.Reflection;
using LANRERIA.CommonClasses;
using LANRERIA.ContextClasses;
using LANRERIA.ContextExtractor.Columns;
using LANRERIA.DataExtractor.DataProviders;
using LANRERIA.DataPersistor;
using LANRERIA.MVAController;
using LANRERIA.TruthValues;

namespace LANRERIA.BussinesLayer.Managers
{
    /// <summary>
    /// Jediná instance se současným projektem a controllery sdílenými editory.
    /// </summary>
    public class BussinesManager
    {
        private static BussinesManager m_Instance = null;

        private ProjectClass m_CurrentProject;
        private TruthValuesController m_ControllerTruthValues;
        private MultiValueController m_ControllerMultiValueAtr;
        private ProviderManager m_ProviderManager;

        private BussinesManager()
        {
            m_CurrentProject = new ProjectClass();
            m_ControllerTruthValues = new TruthValuesController();
            m_ControllerMultiValueAtr = new MultiValueController();
            m_ProviderManager = new ProviderManager();
        }

        public static BussinesManager Instance()
        {
            if (m_Instance == null)
                m_Instance = new BussinesManager();
            return m_Instance;
        }

        public ProjectClass CurrentProject
        {
            get { return m_CurrentProject; }
            set { m_CurrentProject = value; }
        }

        public TruthValuesController ControllerTruthValues
        {
            get { return m_ControllerTruthValues; }
            set { m_ControllerTruthValues = value; }
        }

        public MultiValueController ControllerMultiValueAtr
        {
            get { return m_ControllerMultiValueAtr; }
            set { m_ControllerMultiValueAtr = value; }
        }

        /// <summary>
        /// The current provider is the data provider of the current project.
        /// </summary>
        public ProviderManager ProviderManager
        {
            get
            {
                m_ProviderManager.CurrentProvider = m_CurrentProject.DataProvider;
                return m_ProviderManager;
            }
        }

        public void EmptyFavorites()
        {
            if (m_CurrentProject.FavoritesLst != null)
                m_CurrentProject.FavoritesLst.FavoritesList.Clear();
        }

        /// <summary>
        /// Saves the current project as a ProjectStore into an XML file.
        /// </summary>
        public void SaveProject(string fileName)
        {
            ProjectClass project = m_CurrentProject;
            ProjectStore store = new ProjectStore();
            store.Created = project.Created;
            BaseDataProvider provider = project.DataProvider;
            if (provider != null)
            {
                store.ProviderType = (string)provider.GetType().GetField("ProviderID", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                store.ProviderParams = provider.GetSettings();
                if (provider.ImportedData != null && provider.ImportedData.TableName.Length == 0)
                    provider.ImportedData.TableName = "ImportedData";
                store.ImportedData = provider.ImportedData;
                store.Columns = provider.Columns;
                store.Schema = provider.Schema;
                store.Tables = provider.Tables;
                store.ImportColumns = provider.ImportColumns;
            }
            store.ExtendedInfoList = project.ExtendedInfoList;
            store.ContextExtractor = project.ContextExtractor;
            store.Context = project.ContextNormal;
            store.Contrains = project.ConstrainManager;
            store.FuzzyResidualLattice = project.ResidualNormal;
            store.StresserX = project.StresserNormalX;
            store.StresserY = project.StresserNormalY;
            store.StresserCategoryX = project.StresserCategoryX;
            store.StresserCategoryY = project.StresserCategoryY;
            store.ActiveCategorizedContext = project.ActiveCategorizedContext;
            store.ContextCategorized = project.ContextCategorized;
            store.ResidualCategorized = project.ResidualCategorized;
            store.CategoryManager = project.CategoryManager;
            store.FavoritesLst = project.FavoritesLst;
            store.CategorizedContextDataMap = project.CategorizedContextDataMap;

            PersistorManager.SaveObjectToXML(store, fileName, null);
        }

        /// <summary>
        /// Reads a project saved by SaveProject and makes it the current project.
        /// </summary>
        public void ReadProjectFromFile(string fileName)
        {
            ProjectStore store = (ProjectStore)PersistorManager.LoadObjectFromXML(typeof(ProjectStore), fileName, null);
            ProjectClass project = new ProjectClass();
            project.Created = store.Created;
            if (!string.IsNullOrEmpty(store.ProviderType))
            {
                BaseDataProvider provider = m_ProviderManager.CreateProviderByID(store.ProviderType);
                provider.SetupFromHashTable(store.ProviderParams);
                if (store.ImportedData != null)
                    provider.ImportedData = store.ImportedData;
                provider.Columns = store.Columns;
                provider.Schema = store.Schema;
                provider.Tables = store.Tables;
                if (store.ImportColumns != null)
                    provider.ImportColumns = store.ImportColumns;
                project.DataProvider = provider;
            }
            if (store.ExtendedInfoList != null)
                project.ExtendedInfoList = store.ExtendedInfoList;
            project.ContextExtractor = store.ContextExtractor;
            if (store.ContextExtractor != null && store.ContextExtractor.TVGroup != null)
                ((IXmlDeserializable)store.ContextExtractor.TVGroup).InitAfterDeserialize();
            // The XML keeps the scale relations only by identifiers; they are linked again so the
            // scales transform values when the context is recreated.
            if (store.ContextExtractor != null && store.ContextExtractor.ContextColumns != null)
            {
                foreach (ContextDataColumn column in store.ContextExtractor.ContextColumns)
                {
                    if (column.AssignedScale != null)
                        column.AssignedScale.InitScaleRelations();
                }
            }
            if (store.Context != null)
                store.Context.InitAfterDeserialize();
            project.ContextNormal = store.Context;
            if (store.Contrains != null)
                project.ConstrainManager = store.Contrains;
            project.ResidualNormal = store.FuzzyResidualLattice;
            project.StresserNormalX = store.StresserX;
            project.StresserNormalY = store.StresserY;
            project.StresserCategoryX = store.StresserCategoryX;
            project.StresserCategoryY = store.StresserCategoryY;
            project.ActiveCategorizedContext = store.ActiveCategorizedContext;
            if (store.ContextCategorized != null)
                store.ContextCategorized.InitAfterDeserialize();
            project.ContextCategorized = store.ContextCategorized;
            if (store.ResidualCategorized != null && store.ResidualCategorized.AssignedTruthValues != null)
                ((IXmlDeserializable)store.ResidualCategorized.AssignedTruthValues).InitAfterDeserialize();
            project.ResidualCategorized = store.ResidualCategorized;
            if (store.CategoryManager != null)
            {
                // The manager's and definitions' lattice and the active categorized context are not
                // in the XML; they are the stored categorized lattice and context.
                store.CategoryManager.Lattice = store.ResidualCategorized;
                store.CategoryManager.ActiveContext = store.ContextCategorized;
                store.CategoryManager.SourceContext = store.Context;
                foreach (CategorizedContextDefs defs in store.CategoryManager.Kategorie)
                    defs.Lattice = store.ResidualCategorized;
                project.CategoryManager = store.CategoryManager;
            }
            if (store.FavoritesLst != null)
                project.FavoritesLst = store.FavoritesLst;
            if (store.CategorizedContextDataMap != null)
                project.CategorizedContextDataMap = store.CategorizedContextDataMap;

            m_CurrentProject = project;
        }

        /// <summary>
        /// Releases the manager at the end of the program.
        /// </summary>
        public void BussinesManagerFinalize()
        {
            m_CurrentProject = null;
            m_Instance = null;
        }
    }
}
