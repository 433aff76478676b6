/*
 * Builds a seven-row people table, scales its Age column, and checks the contexts that
 * ContextExtractorManager and CategorizedContextManager make from it, along with the project and
 * scales files written and read back. The Data region holds the shared pieces: People gives the
 * rows, AgeGroups and Older the scales, Extractor the configured manager, and Categories a
 * category definition. Incidences turns any context into a sorted list of
 * "object:attribute[:value]" strings so the tests can compare whole contexts at once. Each test
 * builds its own objects; the project test also goes through BussinesManager.Instance(), setting
 * its CurrentProject before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using LANRERIA.BussinesLayer;
using LANRERIA.BussinesLayer.Managers;
using LANRERIA.ContextClasses;
using LANRERIA.ContextExtractor;
using LANRERIA.ContextExtractor.Columns;
using LANRERIA.DataPersistor;
using LANRERIA.MVAController;
using LANRERIA.MVAController.Scale;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.TruthValues;
using Xunit;

namespace LatticeNavigator.Tests
{
    /// <summary>
    /// Context creation from imported data through ContextExtractorManager with scales as the
    /// scales manager and its wizard build them, the categorized context, and the project and
    /// scale files that keep them.
    /// </summary>
    public class ContextCreationTests
    {
        [Fact]
        public void BivalentScaleGivesEachRowTheAttributeOfItsInterval()
        {
            // Bivalent case: no truth values group, so Incidences is also called without one and
            // the strings carry no value.
            ContextExtractorManager cem = Extractor(AgeGroups(), false, null);

            Context context = cem.CreateContext(People(), "Name", null);

            // young <= 20, middle 21..40, old >= 41
            Assert.Equal(new[] { "Anna:young", "Boris:middle", "Cyril:middle", "Dana:old", "Emil:old", "Filip:young", "Gita:middle" },
                Incidences(context, null));
            // Every age falls in exactly one interval, so none of the seven rows is left out.
            Assert.Equal(7, context.CObjects.Count);
            // Filip is the sixth row, whose LANRERIA_PK_RID is 5, and his object identifier is
            // expected to match it.
            Assert.Equal(5, context.CObjects.Find(o => o.Name == "Filip").OID);
        }

        [Fact]
        public void FuzzyScaleGivesEachRowTheTruthValueOfItsInterval()
        {
            TruthValuesGroup group = LatticeValues();
            // The same group is passed to the scale, the manager and Incidences, so the truth
            // value identifiers in the relations resolve against it.
            ContextExtractorManager cem = Extractor(Older(group), true, group);

            Context context = cem.CreateContext(People(), "Name", null);

            // older: 20..39 in degree 0.5, 40 and more in degree 1, younger rows have no attribute
            // and are left out of the context
            Assert.Equal(new[] { "Boris:older:0.5", "Cyril:older:0.5", "Dana:older:1", "Emil:older:1", "Gita:older:0.5" },
                Incidences(context, group));
            // Anna (15) and Filip (8) are under 20 and have no relation, so 7 - 2 = 5 objects
            // remain.
            Assert.Equal(5, context.CObjects.Count);
            // The context must keep the very group instance given to the extractor.
            Assert.Same(group, context.TruthValuesGroup);
        }

        [Fact]
        public void CategorizedContextGroupsObjectsWithTheSameValues()
        {
            TruthValuesGroup group = LatticeValues();
            Context source = Extractor(Older(group), true, group).CreateContext(People(), "Name", null);
            CategorizedContextManager manager = Categories(source, group);
            // A fresh ProjectClass supplies the empty table that CreateContext fills.
            DataTable map = new ProjectClass().CategorizedContextDataMap;

            manager.CreateContext(map);

            // Boris, Cyril, Gita have older 0.5 and Dana, Emil older 1
            Context categorized = manager.ActiveContext;
            // The five objects share only two distinct values of older (0.5 and 1), giving two
            // categories named from the "Cat1" prefix.
            Assert.Equal(new[] { "Cat1_1:older:0.5", "Cat1_2:older:1" }, Incidences(categorized, group));
            // 3 = Boris, Cyril, Gita at 0.5; 2 = Dana, Emil at 1.
            Assert.Equal(new long[] { 3, 2 }, manager.SelectedDef.CategoryDetail.ConvertAll(c => c.RecordCount));
            // Five rows, one for each of the five objects of the source context.
            Assert.Equal(5, map.Rows.Count);
        }

        [Fact]
        public void OpenedProjectRecreatesTheContextAndKeepsTheCategorizedContext()
        {
            TruthValuesGroup group = LatticeValues();
            ProjectClass project = new ProjectClass();
            // The project is assembled step by step, with the categorized context made active.
            project.ContextExtractor = Extractor(Older(group), true, group);
            project.ContextNormal = project.ContextExtractor.CreateContext(People(), "Name", null);
            project.CategoryManager = Categories(project.ContextNormal, group);
            project.CategoryManager.CreateContext(project.CategorizedContextDataMap);
            project.ResidualCategorized = project.CategoryManager.Lattice;
            project.ContextCategorized = project.CategoryManager.ActiveContext;
            project.ActiveCategorizedContext = true;
            string file = Path.Combine(TestData.NewFolder(), "project.xml");

            BussinesManager manager = BussinesManager.Instance();
            manager.CurrentProject = project;
            manager.SaveProject(file);
            // Reading the file replaces CurrentProject, so opened is the loaded project, not the
            // one built above.
            manager.ReadProjectFromFile(file);
            ProjectClass opened = manager.CurrentProject;

            // the scale transforms the values again, so the context can be recreated
            Assert.Equal(new[] { "Boris:older:0.5", "Cyril:older:0.5", "Dana:older:1", "Emil:older:1", "Gita:older:0.5" },
                Incidences(opened.ContextExtractor.CreateContext(People(), "Name", null), opened.ContextExtractor.TVGroup));
            // The Double type of the truth values has to survive the save and load.
            Assert.Equal(TypeTruthValueEnum.Double, opened.ContextExtractor.TVGroup.Typ);
            // the categorized context is the active one and can be shown and defined again
            CategorizedContextManager categories = opened.CategoryManager;
            // These identity checks require the loaded project and its category manager to refer
            // to the same context and lattice objects, not to equal copies.
            Assert.Same(opened.ContextCategorized, opened.ActiveContext);
            Assert.Same(opened.ContextCategorized, categories.ActiveContext);
            Assert.Same(opened.ResidualCategorized, categories.Lattice);
            Assert.Same(opened.ResidualCategorized, categories.SelectedDef.Lattice);
            Assert.Equal(TypeTruthValueEnum.Double, categories.Lattice.AssignedTruthValues.Typ);
            // Two rows, one per category made before saving.
            Assert.Equal(2, categories.ActiveContext.GetTableContext().Rows.Count);
        }

        [Fact]
        public void ScaleAddedAfterTheScalesFileIsLoadedGetsAFreeIdentifier()
        {
            MultiValueController controller = new MultiValueController();
            ManyValuedAtribute mva = controller.CreateNewMVAAtribute();
            mva.Name = "Age";
            mva.ValueType = Scale.coLong;
            controller.AddMVAtribute(mva);
            Scale scale = AgeGroups();
            // The identifier is taken from the attribute before the scale is added to it.
            scale.ScaleOID = mva.GetNewOID();
            mva.AddScale(scale);
            string file = Path.Combine(TestData.NewFolder(), "scales.xml");

            // the scales manager saves and loads the controller file of the scales folder
            PersistorManager.SaveObjectToXML(controller, file, null);
            MultiValueController loaded = (MultiValueController)PersistorManager.LoadObjectFromXML(typeof(MultiValueController), file, null);
            // InitConrollerAfterLoad runs between loading and the next GetNewOID; the assertion
            // checks that the loaded attribute then avoids identifiers already in use.
            loaded.InitConrollerAfterLoad();

            Assert.NotEqual(scale.ScaleOID, loaded.ManyValuedAtributes[0].GetNewOID());
        }

        #region Data

        /// <summary>
        /// Imported data as the CSV provider gives it: the row identifier first, then the columns.
        /// </summary>
        internal static DataTable People()
        {
            DataTable table = new DataTable("ImportedData");
            // The row identifier column comes first, ahead of the data columns.
            table.Columns.Add("LANRERIA_PK_RID", typeof(long));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Age", typeof(int));
            table.Columns.Add("City", typeof(string));
            string[] names = { "Anna", "Boris", "Cyril", "Dana", "Emil", "Filip", "Gita" };
            // The ages are chosen so that each bivalent interval gets at least one row and two
            // rows stay under 20 for the fuzzy scale.
            int[] ages = { 15, 22, 35, 47, 61, 8, 30 };
            string[] cities = { "Praha", "Brno", "Praha", "Olomouc", "Brno", "Praha", "Olomouc" };
            for (int i = 0; i < names.Length; i++)
                table.Rows.Add((long)i, names[i], ages[i], cities[i]);
            return table;
        }

        /// <summary>
        /// The scale the wizard makes for an Integer attribute with three bivalent characteristics
        /// and limits 20, 21, 40, 41.
        /// </summary>
        internal static Scale AgeGroups()
        {
            // The outer limits are long.MinValue and long.MaxValue, so every integer age lands in
            // some interval; values between 20 and 21 cannot occur for int ages.
            Scale scale = new Scale(-1, "AgeGroups", Scale.coLong, EnumScaleType.User);
            Relate(scale, Interval(scale, long.MinValue, 20), Atribute(scale, "young"), null);
            Relate(scale, Interval(scale, 21, 40), Atribute(scale, "middle"), null);
            Relate(scale, Interval(scale, 41, long.MaxValue), Atribute(scale, "old"), null);
            return scale;
        }

        /// <summary>
        /// A fuzzy scale of three truth values made in the scales manager, with the truth values of
        /// the residual lattice put in as the scale assignment does.
        /// </summary>
        private static Scale Older(TruthValuesGroup group)
        {
            // Only TruthValues[1] and [2] get relations; ages under 20 get none and so no
            // attribute.
            FuzzyScale scale = new FuzzyScale(1, "Older", Scale.coLong, 3, EnumScaleType.User);
            ScaleAtribute older = Atribute(scale, "older");
            Relate(scale, Interval(scale, 20, 39), older, scale.TruthValues[1]);
            Relate(scale, Interval(scale, 40, long.MaxValue), older, scale.TruthValues[2]);
            // The relations are built on the original scale; the clone then takes the lattice's
            // group through ReplaceTruthValues, and that clone is what callers get.
            FuzzyScale assigned = (FuzzyScale)scale.Clone();
            assigned.ReplaceTruthValues(group);
            return assigned;
        }

        private static ScaleAtribute Atribute(Scale scale, string name)
        {
            ScaleAtribute atr = scale.CreateNewScaleAtribute();
            atr.Name = name;
            scale.AddScaleAtribute(null, atr);
            return atr;
        }

        private static ScaleValue Interval(Scale scale, long from, long to)
        {
            // The cast assumes that an interval value of type coLong is an
            // IntervalScaleValue<long>; anything else throws InvalidCastException.
            IntervalScaleValue<long> val = (IntervalScaleValue<long>)scale.CreateNewScaleValue(true, Scale.coLong);
            val.ValueFrom = from;
            val.ValueTo = to;
            scale.AddScaleValue(null, val);
            return val;
        }

        private static void Relate(Scale scale, ScaleValue val, ScaleAtribute atr, TruthValue truthValue)
        {
            // A null truth value gives a plain bivalent relation; otherwise the scale must be a
            // FuzzyScale or the cast throws.
            if (truthValue == null)
                scale.AddScaleRelation(val, atr);
            else
                ((FuzzyScale)scale).AddScaleRelation(val, atr, truthValue);
        }

        /// <summary>
        /// The truth values 0, 0.5, 1 of a residual lattice generated in the residual lattice
        /// editor.
        /// </summary>
        private static TruthValuesGroup LatticeValues()
        {
            // Three values spread from 0.0 to 1.0 under the name "TvGroup".
            return TruthValuesGroup.CreateTruthValueGroup<double>("TvGroup", TypeTruthValueEnum.Double, 3, 0.0, 1.0, 4);
        }

        /// <summary>
        /// The Age column scaled as EfmScaleAssignment leaves it.
        /// </summary>
        internal static ContextExtractorManager Extractor(Scale scale, bool fuzzy, TruthValuesGroup group)
        {
            ContextDataColumn column = new ContextDataColumn();
            column.ColumnName = "Age";
            // The type is stored by name, here "Int32", not as a Type.
            column.ColumnType = typeof(int).Name;
            column.Selected = true;
            // An empty values list; the values come from the table passed to CreateContext.
            column.ValuesList = new List<object>();
            column.AssignedScale = scale;
            ContextExtractorManager cem = new ContextExtractorManager();
            // Age is the only scaled column; Name is passed to CreateContext separately as the
            // object name column.
            cem.ContextColumns = new List<ContextDataColumn> { column };
            cem.Fuzzy = fuzzy;
            cem.TVGroup = group;
            return cem;
        }

        /// <summary>
        /// A selected category definition over the attribute older, as EfmCategorizedContext
        /// leaves it.
        /// </summary>
        private static CategorizedContextManager Categories(Context source, TruthValuesGroup group)
        {
            ResidualLattice lattice = new ResidualLattice();
            lattice.Name = "L3";
            lattice.AssignedTruthValues = group;
            CategorizedContextManager manager = new CategorizedContextManager();
            manager.SourceContext = source;
            manager.Lattice = lattice;
            // "Cat1" is the prefix seen in the category names Cat1_1 and Cat1_2.
            CategorizedContextDefs defs = new CategorizedContextDefs(lattice, "Cat1");
            defs.UseShortNames = true;
            // Find returns null if the source has no attribute named older; contexts made from
            // Older always have one.
            defs.AddAttribute(source.CAtributes.Find(a => a.AtributeName == "older"));
            defs.Selected = true;
            manager.Kategorie.Add(defs);
            return manager;
        }

        /// <summary>
        /// "object:attribute" per relation, with ":value" of the truth value when group is given.
        /// </summary>
        private static List<string> Incidences(Context context, TruthValuesGroup group)
        {
            List<string> result = new List<string>();
            foreach (ContextRelation rel in context.CRelations)
            {
                // Each relation must point at an existing object and attribute; a missing one
                // makes Find return null and the .Name access throws.
                string name = context.CObjects.Find(o => o.OID == rel.ObjectID).Name;
                string atr = context.CAtributes.Find(a => a.AID == rel.AtributeID).AtributeName;
                // The truth value identifier is cast to int for FindItemByID, and the item found
                // is turned into text by concatenation, giving "0.5" or "1" here.
                result.Add(group == null ? name + ":" + atr : name + ":" + atr + ":" + group.FindItemByID((int)rel.TruthValueID));
            }
            // Sorting ordinally makes the comparison independent of the order of CRelations.
            result.Sort(StringComparer.Ordinal);
            return result;
        }

        #endregion
    }
}
