/*
 * Builds a derived context from the source context by grouping its rows into categories, based on
 * the attributes assigned in the selected definition. The source table is sorted by those grouping
 * attributes and walked once. Each run of consecutive rows with equal grouping values becomes one
 * CategoryItem. For each remaining column, the item counts the rows whose value is not DBNull. The
 * result is a new Context with one object per category. Each object gets relations for its
 * grouping values and truth values derived from those per-column frequencies. While the rows are
 * walked, every source row is also appended to the caller's mapping table together with its
 * category index.
 */
using System;
using System.Collections.Generic;


using System.Data;


using LANRERIA.ResidualLatticeNS;

namespace LANRERIA.ContextClasses
{
    /// <summary>
    /// Only Kategorie is written by the XmlSerializer; the lattice, source context and active
    /// context are marked XmlIgnore and must be set again after deserialization.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(CategorizedContextDefs))]
    public class CategorizedContextManager 
    {
        #region member Variables
        /// <summary>
        /// Result of the last CreateContext call, exposed as ActiveContext; null when no definition
        /// is selected.
        /// </summary>
        private Context m_Context;
        private ResidualLattice m_Lattice = null;
        [System.Xml.Serialization.XmlIgnore]
        public ResidualLattice Lattice
        {
            get { return this.m_Lattice; }
            set { m_Lattice = value; }
        }
        /// <summary>
        /// Category definitions; the one used for building is the first whose Selected flag is set.
        /// </summary>
        private List<CategorizedContextDefs> m_Kategorie = null;
        public List<CategorizedContextDefs> Kategorie
        {
            get { return this.m_Kategorie; }
            set { m_Kategorie = value; }
        }
        /// <summary>
        /// Must be set before any context is built: CreateCategorizedContext reads its table,
        /// attributes and truth values without a null check.
        /// </summary>
        private Context m_SourceContext = null;
        [System.Xml.Serialization.XmlIgnore]
        public Context SourceContext
        {
            get { return m_SourceContext; }
            set { m_SourceContext = value; }
        }
        /// <summary>
        /// Only consulted when the source truth values have the same count as the definition's
        /// lattice, and then just to sort its truth values.
        /// </summary>
        private ResidualLattice m_SrcContextLattice = null;
        #endregion
        #region Constructor
        public CategorizedContextManager()
        {
            // Starts empty so that Clone, AllObjectsCount and the selection lookups can enumerate
            // it without a null check.
            this.m_Kategorie = new List<CategorizedContextDefs>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// creates copy four clone method
        /// </summary>
        /// <returns>clone isntance</returns>
        public CategorizedContextManager Clone()
        {
            CategorizedContextManager Result = new CategorizedContextManager();
            // The source context is shared by reference. The active context and SrcContextLattice
            // are not copied and stay null in the clone.
            Result.SourceContext = SourceContext;
            // The lattice and each definition are copied through their own Clone methods, so
            // changing them in the clone leaves this instance unchanged.
            Result.m_Lattice = m_Lattice == null ? null : m_Lattice.Clone();
            foreach (CategorizedContextDefs item in m_Kategorie)
            {
                Result.m_Kategorie.Add(item.Clone());  
            }
            return Result;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the count of all objects
        /// /// </summary>
        /// <param name="kategoryName">name of ctegory</param>
        /// <returns>The sum of all objects in category</returns>
        public long AllObjectsCount(string kategoryName)
        {
            // Returns 0 when no definition has this name or its CategoryDetail is empty. Detail is
            // only filled once a context has been built from that definition.
            long RecordCounter = 0;
            foreach (CategorizedContextDefs items in m_Kategorie)
            {
                if (items.CategoryName == kategoryName)
                {
                    foreach (CategoryItem detail in items.CategoryDetail)
                        RecordCounter += detail.RecordCount;
                    // Only the first definition with a matching name is summed.
                    break;  
                }
            }
            return RecordCounter;
        }

        public CategorizedContextDefs SelectedDef
        {
            get
            {
                CategorizedContextDefs def = null;
                // Returns null when nothing is selected.
                def = m_Kategorie.Find(sel => sel.Selected);
                return def;
            }
        }
        /// <summary>
        /// return definitions, which are selectioned
        /// /// </summary>
        /// <returns>DataTable of selected categorized ccountexts</returns>
        private CategorizedContextDefs GetSelectedCategoryDefs()
        {
            CategorizedContextDefs def = null;
            foreach (CategorizedContextDefs items in m_Kategorie)
            {
                if (items.Selected)
                {
                    def = items;
                    break;
                }
            }
            return def;
        }

        /// <summary>
        /// Gets the DataTable, according to selectiotion in list of categories
        /// /// </summary>
        /// <param name="MappingSourceData">Mapping DataTable</param>
        /// <returns>Mapped or null DataTable</returns>
        public DataTable GetActiveCategorizedContextDataTable(DataTable MappingSourceData)
        {
            CategorizedContextDefs cDef = null;
           

            cDef = GetSelectedCategoryDefs();
            // Building the table also appends rows to MappingSourceData and replaces the
            // definition's CategoryDetail as a side effect.
            return cDef == null?null:GetCategorizedContextDataTable(cDef, MappingSourceData);
        }
        /// <summary>
        /// Gets the DataTable for definiton
        /// /// </summary>
        /// <param name="cDefs">Definition</param>
        /// <param name="MappingSourceData">Mapping Table</param>
        /// <returns>DataTable</returns>
        public DataTable GetCategorizedContextDataTable(CategorizedContextDefs cDefs, DataTable MappingSourceData)
        {
            if (cDefs == null)
                return null;
            Context lanreriaCTX = null;
            // Rebuilds the categories from the current source data on every call; nothing is
            // cached.
            lanreriaCTX = CreateCategorizedContext(cDefs, MappingSourceData);
            return lanreriaCTX.GetTableContext();
        }

        /// <summary>
        /// Gets the lattice of m_Context
        /// </summary>
        public ResidualLattice SrcContextLattice
        {
            get { return m_SrcContextLattice; }
            set { m_SrcContextLattice = value; }
        }
        /// <summary>
        /// Creates the Lanreria_Context for selected assignement definition
        /// /// </summary>
        /// <param name="cDefs">Definition of datacategories</param>
        /// <param name="MappingSourceData">mapping DataTable</param>
        /// <returns>Returns the specified </returns>
        private Context CreateCategorizedContext(CategorizedContextDefs cDefs, DataTable MappingSourceData)
        {
            DataTable retTable = MappingSourceData;
            bool UseShortNames = cDefs.UseShortNames;
            // Column indexes taken from this table are used both as keys in the definition's maps
            // and to index rows of the sorted copy, so both share one column order.
            DataTable TheWholeData = m_SourceContext.GetTableContext();
            DataView dvOrderedWholeData = new DataView(TheWholeData);
            string sort = string.Empty;
            foreach (ContextAtribut atribut in cDefs.AssignedAttributes)
                sort += atribut.AtributeName+", ";
            // Example: attributes A and B give "A, B, ", which is trimmed to "A, B". Sorting makes
            // rows with equal grouping values adjacent, and the grouping loop below depends on
            // that.
            dvOrderedWholeData.Sort = sort.TrimEnd(' ', ',');
            //sort DataTable
            DataTable OrderedWholeData = dvOrderedWholeData.ToTable();
            // Schema-only copy, used just to enumerate columns and get the column count.
            DataTable CategoriesObjects = OrderedWholeData.Clone();

            //Vyhledani sloupcu sdruzovaci tabulky (matice)
            List<int> IndexesOfGroupingColumns = new List<int>();
            int indexCol = 0;
            indexCol = 0; // eventualni vymazani sloupcu ID

            Dictionary<int, string> columnsNames = new Dictionary<int, string>();
            //map column name and att name
            Dictionary<int, string> ColumnServerNameAndAttribName = new Dictionary<int, string>();
            
            foreach(ContextAtribut att in cDefs.AssignedAttributes)
            {
                // IndexOf returns -1 for a name not in the table. Dictionary.Add throws if two
                // assigned attributes resolve to the same index.
                indexCol = OrderedWholeData.Columns.IndexOf(att.AtributeName);
                IndexesOfGroupingColumns.Add(indexCol);
                ColumnServerNameAndAttribName.Add(indexCol, att.AtributeName);
            }

            //vyhledani atributu, se kterymi se dale nebude pracovat
            List<int> IndexesOfRestColumns = new List<int>();
            { //docasne ohraniceni pro osetreni
                // Every column that is not a grouping column becomes a counted column, including
                // the first two columns.
                System.Collections.IEnumerator ie = CategoriesObjects.Columns.GetEnumerator();
                while (ie.MoveNext())
                {
                    DataColumn dc = (DataColumn)ie.Current;

                    indexCol = CategoriesObjects.Columns.IndexOf(dc.ColumnName);
                    if (!IndexesOfGroupingColumns.Exists(hodnota => hodnota==indexCol))
                    {
                        IndexesOfRestColumns.Add(indexCol);
                        columnsNames.Add(indexCol, dc.ColumnName);
                    }
                }
            }
            cDefs.m_ColumnsNames = columnsNames;
            cDefs.m_ColumnsAttributeMap = ColumnServerNameAndAttribName;
            //Vybrani sloupcu sdruzovaci tabulky (matice)
            int CategoryCounter = 1;

            CategoryItem citem = null;
            // current holds the grouping values of the category being filled, and actual those of
            // the row being read. Both are keyed by the same column indexes, which
            // CompareGroupToEqual requires.
            Dictionary<int, object> current = new Dictionary<int, object>();
            foreach (int ix in IndexesOfGroupingColumns)
                current.Add(ix, null);

            Dictionary<int, object> actual = new Dictionary<int, object>();
            foreach (int ix in IndexesOfGroupingColumns)
                actual.Add(ix, null);

            bool first = true;

            List<CategoryItem> citems = new List<CategoryItem>();

            int categoryIndex = -1;
            string ccategoryName = string.Empty;
            // Because the rows are sorted, a change in any grouping value starts a new category,
            // and equal values never reappear later.
            foreach (DataRow dr in OrderedWholeData.Rows)
            {
                foreach (int ix in IndexesOfGroupingColumns)
                    actual[ix] = dr[ix];
                // The first row always opens a category: current still holds nulls, while row
                // cells hold values or DBNull.
                if (!CompareGroupToEqual(actual, current) || first == true)
                {
                    ccategoryName = string.Empty;
                    citem = new CategoryItem();
                    // Short names look like "Cat_1"; long names look like "Cat_1/($_$) :". The
                    // placeholder is replaced once all rows are counted.
                    if (UseShortNames)
                        citem.CategoryName = string.Format("{0}_{1}", cDefs.CategoryName, CategoryCounter++);
                    else
                        citem.CategoryName = string.Format("{0}_{1}/($_$) :", cDefs.CategoryName, CategoryCounter++);
                    citem.Items.Clear();
                    foreach (int kl in actual.Keys)
                        citem.Items.Add(kl, actual[kl]);
                    citem.ColCounters.Clear();
                    foreach (int colCounter in IndexesOfRestColumns)
                        citem.ColCounters.Add(colCounter, 0);
                    citems.Add(citem);
                    categoryIndex++;
                    foreach (int ix in IndexesOfGroupingColumns)
                        current[ix] = dr[ix];                   
                    first = false;
                }
                citem.RecordCount++;
                // Appends (category index, first column) for each source row, so MappingSourceData
                // must accept these two values in that order. The index equals the OID given to
                // the category's object below.
                retTable.Rows.Add(categoryIndex, dr[0]);
                // Starting at 2 leaves columns 0 and 1 with a count of 0. They therefore never get
                // a frequency relation, because GetTruthValueID returns -1 for 0.
                for (int j = 2; j < CategoriesObjects.Columns.Count; j++)
                {
                    if (citem.ColCounters.ContainsKey(j))
                        if (dr[j] != DBNull.Value)
                            citem.ColCounters[j] = (int)citem.ColCounters[j] + 1;
                }
            }
            if (!UseShortNames)
            {
                foreach (CategoryItem items in citems)
                {
                    // Example: 3 of 12 rows gives "Cat_1/(3: 25.00%) :". The {1:F} format prints
                    // the percentage in fixed-point form.
                    string name = items.CategoryName.Replace("$_$",
                        string.Format("{0}: {1:F}%", items.RecordCount,
                        (double)((items.RecordCount) * 100) / OrderedWholeData.Rows.Count));
                    items.CategoryName = name;
                }
            }
            cDefs.CategoryDetail = citems;
            // Long names additionally get the names of the grouping attributes present in each
            // category.
            if (!UseShortNames)
                UpdateCategoryName(cDefs);
            //creating new context
            Context lanreria_ctx = new Context();
            // Sorted before being handed to the new context, so GetTruthValueID and the
            // order-based lookup index levels in sorted order.
            cDefs.Lattice.SortTruthValues();
            lanreria_ctx.TruthValuesGroup = cDefs.Lattice.AssignedTruthValues;
            //vytvoreni si mapovani sloupcu bez pomocneho kategorizacniho sloupce (tj definovany Atribut) a ID atributu z base

            Dictionary<int, int> tableColumnToAttrID = new Dictionary<int, int>();
            ContextAtribut attr = null;
            indexCol = 0; //security switch
            foreach (ContextAtribut att in m_SourceContext.CAtributes)
            {
                indexCol = OrderedWholeData.Columns.IndexOf(att.AtributeName);
                // Grouping attributes are left out of the new context when RemoveKategoryAttr is
                // set. Every other source attribute is copied with its original AID.
                if (!(cDefs.RemoveKategoryAttr && IndexesOfGroupingColumns.Exists( hodnota =>hodnota== indexCol)))
                {
                    attr = new ContextAtribut();
                    attr.AID = att.AID;
                    attr.AtributeName = att.AtributeName;
                    attr.AtributeType = att.AtributeType;
                    attr.Description = att.Description;
                    lanreria_ctx.CAtributes.Add(attr);
                    // Maps a table column to the attribute ID used for relations. Add throws if
                    // two source attributes resolve to the same column index.
                    tableColumnToAttrID.Add(indexCol, (int)attr.AID);
                }
            }
            ContextObject cObj = null;
            ContextRelation cRel = null;
            long counter = 0;
            foreach (CategoryItem val in citems)
            {
                cObj = new ContextObject();
                // OIDs run from 0 in category order, matching the category indexes written to the
                // mapping table.
                cObj.OID = counter++;
                cObj.Name = val.CategoryName;
                lanreria_ctx.CObjects.Add(cObj);
                // Grouping values are turned into relations only when the grouping attributes are
                // kept in the context.
                if (!cDefs.RemoveKategoryAttr)
                {
                    #region udaje o hodnote cetnosti
                    bool sm = false;
                    if (m_SourceContext.TruthValuesGroup != null)
                        sm = m_SourceContext.TruthValuesGroup.ValuesCount > 0;
                    else
                        sm = false;
                    bool TheyAreSame = false;
                    if (sm) //pokud je zadan nejaky seznam pravdivostnich hodnot a ma alespon jeden prvek
                    {
                        // The source truth values can only be mapped level by level when both
                        // lists have the same length.
                        TheyAreSame = m_SourceContext.TruthValuesGroup.ValuesCount == cDefs.Lattice.AssignedTruthValues.ValuesCount;
                        //pokud je zadain skutecne lattice, pak seradim seznam pravdivostnich hodnot, matice teto hodnty nastaveni v base nemuselo být se vstupnim souborem :)
                        if (m_SrcContextLattice != null)
                        {
                            m_SrcContextLattice.SortTruthValues();
                            cDefs.Lattice.SortTruthValues();
                        }
                    }
                    int indexValue = -1;
                    #endregion
                    //vytvareni vazeb
                    foreach (int pk in val.Items.Keys)
                    {
                        // A DBNull grouping value produces no relation for that attribute.
                        if (val.Items[pk] != DBNull.Value)
                        {
                            cRel = lanreria_ctx.NewContextRelation();
                            cRel.ObjectID = cObj.OID;
                            // The key is a grouping column index and must exist in the map, which
                            // holds when RemoveKategoryAttr is false.
                            cRel.AtributeID = tableColumnToAttrID[pk];
                            //nastavovani intervalu cetnosti
                            if (!(sm && TheyAreSame)) //bez seznamu pravdivostnich hodnot nebo s jinym poctem hodnot se bere maximalni hodnota
                                cRel.TruthValueID = cDefs.Lattice.GetMaxTruthValue().TruthValueOID;
                            else if (TheyAreSame) //pokud se mají pravdivostní hodnoty stejné, pak se brani podle počtu hodnot
                            {
                                // Finds the position of the grouping value in the source list and
                                // takes the lattice value at the same position. When the value is
                                // not found (-1), TruthValueID is set to -1.
                                indexValue = m_SourceContext.TruthValuesGroup.GetOrderByValue(val.Items[pk]);
                                if (indexValue >= 0)
                                    cRel.TruthValueID = cDefs.Lattice.AssignedTruthValues.TruthValues[indexValue].TruthValueOID;
                                else
                                    cRel.TruthValueID = -1;
                            }
                            lanreria_ctx.AddContextRelation(cRel);
                        }
                    }
                }

                #region vmeztovani rozpozane hodnoty
                // Each counted column is turned into a truth value from the share of the
                // category's rows where that column is filled. A share of 0, or one nearer the
                // lowest level, adds no relation.
                foreach (int key in val.ColCounters.Keys)
                {
                    int ind = GetTruthValueID(val.RecordCount, val.ColCounters[key], lanreria_ctx.TruthValuesGroup);
                    if (ind >= 0)
                    {
                        cRel = lanreria_ctx.NewContextRelation();
                        cRel.ObjectID = cObj.OID;
                        cRel.AtributeID = tableColumnToAttrID[key];
                        cRel.TruthValueID = ind;
                        lanreria_ctx.AddContextRelation(cRel);
                    }
                }
                #endregion
            }

            // Called only after all attributes, objects and relations have been added.
            lanreria_ctx.InitAfterDeserialize();
            return lanreria_ctx;

        }

        /// <summary>
        /// Updates the Category group by string names
        /// /// </summary>
        /// <param name="cDefs">defintion</param>
        private void UpdateCategoryName(CategorizedContextDefs cDefs)
        {
            // With attribute groups, each category name also lists every group that none of the
            // category's present attributes belongs to, marked "(N/A)".
            if (cDefs.AttributeGroups.Count > 0)
            {
                Dictionary<string, bool> Maping = new Dictionary<string, bool>();
                // Dictionary.Add throws if two groups share a name.
                foreach (CategoryAttributeGroup item in cDefs.AttributeGroups)
                    Maping.Add(item.GroupName, false);
                foreach (CategoryItem items in cDefs.CategoryDetail)
                {
                    foreach (KeyValuePair<int, object> kv in items.Items)
                    {
                        if (kv.Value != DBNull.Value)
                        {
                            // Example: "Cat_1/(3: 25.00%) :" with Age and Sex present becomes
                            // "Cat_1/(3: 25.00%) :Age, Sex" after the trailing comma is trimmed.
                            items.CategoryName += string.Format("{0}, ", cDefs.ColumnsAttributeMap[kv.Key]);
                            foreach (CategoryAttributeGroup item in cDefs.AttributeGroups)
                            {
                                if (item.Attributes.ContainsValue(cDefs.ColumnsAttributeMap[kv.Key]))
                                    Maping[item.GroupName] = true;
                            }
                        }
                    }
                    foreach (KeyValuePair<string, bool> item in Maping)
                    {
                        if (!item.Value)
                            items.CategoryName += string.Format("{0}(N/A), ", item.Key);
                    }
                    items.CategoryName = items.CategoryName.TrimEnd(',', ' ');
                    // The flags are cleared for every group before the next category, so
                    // membership is judged per category.
                    foreach (CategoryAttributeGroup item in cDefs.AttributeGroups)
                        Maping[item.GroupName] = false;
                }
            }
            else
            {
                foreach (CategoryItem items in cDefs.CategoryDetail)
                {
                    foreach (KeyValuePair<int, object> kv in items.Items)
                    {
                        if (kv.Value != DBNull.Value)
                        {
                            items.CategoryName += string.Format("{0}, ", cDefs.ColumnsAttributeMap[kv.Key]);                       
                        }
                    }
                    items.CategoryName = items.CategoryName.TrimEnd(',', ' ');
                }
            }
        }

        /// <summary>
        /// Rounds the share columCount/AllRow to the nearest of the evenly spaced levels 0,
        /// 1/(n-1), ..., 1 and returns that level's OID; the lowest level gives -1. Example with n
        /// = 3: part = 0.5 and r = 0.25. A share of 0.2 is below 0.25, so it returns -1. A share of
        /// 0.6 first falls below 0.75 at j = 1, so it returns TruthValues[1]. A share of 1.0 falls
        /// below 1.25 at j = 2, so it returns TruthValues[2].
        /// </summary>
        private int GetTruthValueID(long AllRow, int columCount, TruthValues.TruthValuesGroup truthValuesGroup)
        {
            //cetnost prostrana
            int ret = -1;
            double val = (double)columCount / (double)AllRow;
            if (val != 0)
            {
                double part = 1.0 / (truthValuesGroup.ValuesCount - 1);
                double r =  part/ 2;
                for (int j = 0; j < truthValuesGroup.ValuesCount; j++)
                {
                    if (val < j * part + r)
                    {
                        if (j == 0)
                        {
                            ret = -1;
                            break;
                        }
                        ret = truthValuesGroup.TruthValues[j].TruthValueOID;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Compares the values of each key of groupFirst. Two nulls count as equal, and a null
        /// against a non-null as different. Every key of groupFirst must also exist in groupSecond,
        /// or the indexer throws.
        /// </summary>
        private bool CompareGroupToEqual(Dictionary<int, object> groupFirst, Dictionary<int, object> groupSecond)
        {
            bool eq = true;
            foreach (int key in groupFirst.Keys)
            {
                if (groupFirst[key] != null && groupSecond[key] != null)
                {
                    if (!groupFirst[key].Equals((object)groupSecond[key]))
                        return false;
                }
                else
                {
                    if (!(groupFirst[key] == null && groupSecond[key] == null))
                        return false;
                }
            }
            return eq;
        }
        /// <summary>
        /// Test, if is set at least one categorized context definition
        /// </summary>
        public bool IsActiveDefinition
        {
            get 
            {
                // True only when the list is non-empty and at least one definition is flagged
                // Selected.
                return m_Kategorie.Count > 0 && m_Kategorie.Exists(sel => sel.Selected);
            }
        }

        /// <summary>
        /// deactivates selected category
        /// /// </summary>
        public void DeactivateSelectedCategory()
        {
            // Clears only the first selected definition.
            CategorizedContextDefs selected = m_Kategorie.Find(sel => sel.Selected);
            if (selected != null)
                selected.Selected = false;
        }
        [System.Xml.Serialization.XmlIgnore]
        public Context ActiveContext
        {
            get { return m_Context; }
            set { m_Context = value; }
        }
        /// <summary>
        /// Gets the context specified by definition
        /// /// </summary>
        /// <param name="MappingSourceData">Source data for category count</param>
        public void CreateContext(DataTable MappingSourceData)
        {
            // When a definition is active, the new context replaces ActiveContext and rows are
            // appended to MappingSourceData; otherwise ActiveContext is set to null.
            if (IsActiveDefinition)
            {
                CategorizedContextDefs selected = null;
                selected = GetSelectedCategoryDefs();
                if (selected == null)
                    m_Context  = null;
                m_Context = CreateCategorizedContext(selected, MappingSourceData);
            }
            else
                m_Context = null;
        }
        #endregion
    }
}
