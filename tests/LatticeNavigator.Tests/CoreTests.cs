/*
 * Checks the core of the program end to end. A crisp context is written to XML and read back with
 * its relations and ID seeds. The expression evaluator runs with column variables and environment
 * functions. A project is saved and reopened through the BussinesManager singleton. DataManager
 * fills its object, attribute and association tables. The Read helper queries those tables through
 * the SqlCeCommand classes on the DataManager's own connection, so the last test also exercises
 * that command and reader path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using LANRERIA.BussinesLayer;
using LANRERIA.BussinesLayer.Managers;
using LANRERIA.ContextClasses;
using LANRERIA.DataPersistor;
using LANRERIA.DataStorage;
using LANRERIA.Interpreter;
using System.Data.SqlServerCe;
using Xunit;

namespace LatticeNavigator.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ContextReadFromXmlIsSavedAndLoadedWithItsRelations()
        {
            // TestData.CrispContext gives three objects, two attributes and four relations, as the
            // asserts below pin down.
            Context context = TestData.CrispContext();
            Assert.Equal(3, context.CObjects.Count);
            Assert.Equal(4, context.CRelations.Count);
            Assert.Equal("o1", context.CRelations[0].CObject.Name);

            string file = Path.Combine(TestData.NewFolder(), "context.xml");
            PersistorManager.SaveObjectToXML(context, file, null);
            Context loaded = (Context)PersistorManager.LoadObjectFromXML(typeof(Context), file, null);

            Assert.Equal(new[] { "a", "b" }, loaded.CAtributes.ConvertAll(a => a.AtributeName));
            ContextRelation last = loaded.CRelations[3];
            Assert.Equal("o3", last.CObject.Name);
            Assert.Equal("b", last.Atribut.AtributeName);
            // the ID seeds follow the loaded items
            Assert.Equal(3, loaded.NewContextAtribut().AID);
            Assert.Equal(5, loaded.NewContextRelation().RID);
        }

        [Fact]
        public void ExpressionIsEvaluatedWithColumnVariablesAndFunctions()
        {
            // the same calls as DataExtractorDataCell.InitInterpreter and ConvertValue
            Evaluator evaluator = new Evaluator(eParserSyntax.cSharp, true);
            EvalFunctions functions = new EvalFunctions();
            evaluator.AddEnvironmentFunctions(functions);
            EvalVariable col1 = new EvalVariable("Col1", 0.0, typeof(double));
            EvalVariable col2 = new EvalVariable("Col2", "", typeof(string));
            functions.AddVariables(col1);
            functions.AddVariables(col2);

            col1.Value = 2.5;
            col2.Value = " abc ";
            // With Col1 = 2.5, the expression gives 2.5 * 2 + 1 = 6.
            Assert.Equal(6.0, Convert.ToDouble(evaluator.Parse("Col1*2+1").Value));
            Assert.Equal("ABC", evaluator.Parse("Upper(Trim(Col2))").Value);
            Assert.Equal("big", evaluator.Parse("If(Col1 > 2, \"big\", \"small\")").Value);
            // 1 January 2020 was a Wednesday, and 3 matches .NET's DayOfWeek numbering, where
            // Sunday is 0.
            Assert.Equal(3, Convert.ToInt32(evaluator.Parse("DayOfWeek(Date(2020, 1, 1))").Value));

            // Only the variable's Value changes, and nothing is registered again, so the next
            // Parse reads the variable's current value.
            col1.Value = 1.0;
            Assert.Equal("small", evaluator.Parse("If(Col1 > 2, \"big\", \"small\")").Value);
        }

        [Fact]
        public void ProjectIsSavedAndReadBack()
        {
            BussinesManager manager = BussinesManager.Instance();
            // The singleton is shared, so the test sets a fresh project of its own before saving.
            manager.CurrentProject = new ProjectClass();
            manager.CurrentProject.ContextNormal = TestData.CrispContext();
            string file = Path.Combine(TestData.NewFolder(), "project.lnp");

            manager.SaveProject(file);
            // A new empty project before the read makes sure the asserts can pass only from what
            // the file holds.
            manager.CurrentProject = new ProjectClass();
            manager.ReadProjectFromFile(file);

            Context context = manager.CurrentProject.ActiveContext;
            Assert.Equal(4, context.CRelations.Count);
            Assert.Equal("o2", context.CRelations[2].CObject.Name);
            Assert.Equal("a", context.CRelations[2].Atribut.AtributeName);
        }

        [Fact]
        public void DataManagerFillsTheExchangeStoreFromAContext()
        {
            Context context = TestData.CrispContext();
            string dir = TestData.NewFolder();
            // the calls of NavigationManager.InicializeNavigation
            using (DataManager dm = new DataManager(dir))
            {
                // Names are given in pairs of table and key column; Associations takes two key
                // columns and the truth value column.
                dm.CreateTables("Objects", "ObjectID", "Attributes", "AttributeID", "Associations", "ObjectID", "AttributeID", "TruthValueID");
                dm.FastInsertValueO(context.CObjects, "Objects");
                dm.FastInsertValueA(context.CAtributes, "Attributes");
                dm.FastInsertRelace(context.CRelations, "Associations");

                Assert.Equal(new[] { "1", "2", "3" }, Read(dm, "SELECT ObjectID FROM Objects ORDER BY ObjectID"));
                Assert.Equal(new[] { "1", "2" }, Read(dm, "SELECT AttributeID FROM Attributes ORDER BY AttributeID"));
                // The pairs are object 1 with attributes 1 and 2, object 2 with attribute 1, and
                // object 3 with attribute 2, every one stored with TruthValueID -1; || is SQLite's
                // string concatenation.
                Assert.Equal(new[] { "1:1:-1", "1:2:-1", "2:1:-1", "3:2:-1" },
                    Read(dm, "SELECT ObjectID || ':' || AttributeID || ':' || TruthValueID FROM Associations ORDER BY ObjectID, AttributeID"));
            }
        }

        /// <summary>
        /// Reads the first column of every row as text. Closing the reader also disposes the SQLite
        /// command behind it, so nothing is left open on the DataManager's connection.
        /// </summary>
        private static List<string> Read(DataManager dm, string sql)
        {
            List<string> result = new List<string>();
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = dm.Connection;
            cmd.CommandText = sql;
            SqlCeDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
                result.Add(reader[0].ToString());
            reader.Close();
            return result;
        }
    }
}
