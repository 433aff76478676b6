using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using LANRERIA.ContextClasses;
using LANRERIA.Navigation.BaseClass;
using Manager = LANRERIA.Navigation.Manager.NavigationManager;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.ResidualLatticeNS.Operations;
using NavigationVisualizer.Forms;
using Xunit;

namespace LatticeNavigator.Tests
{
    /// <summary>
    /// The FCA engine's answers through NavigationManager, as the navigation window asks for them,
    /// against concept lattices worked out by hand.
    /// </summary>
    public class NavigationTests : IDisposable
    {
        /// <summary>
        /// Objects o1..o5, attributes a b c d: o1 ab, o2 ac, o3 bc, o4 abc, o5 d.
        /// Its concepts (extent / intent), worked out by hand:
        ///   top  o1 o2 o3 o4 o5 / -         lower: a, b, c, d
        ///   a    o1 o2 o4 / a               upper: top    lower: ab, ac
        ///   b    o1 o3 o4 / b               upper: top    lower: ab, bc
        ///   c    o2 o3 o4 / c               upper: top    lower: ac, bc
        ///   ab   o1 o4 / a b                upper: a, b   lower: abc
        ///   ac   o2 o4 / a c                upper: a, c   lower: abc
        ///   bc   o3 o4 / b c                upper: b, c   lower: abc
        ///   abc  o4 / a b c                 upper: ab, ac, bc   lower: bottom
        ///   d    o5 / d                     upper: top    lower: bottom
        ///   bottom  - / a b c d             upper: abc, d
        /// </summary>
        const string CrispXml =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><LANRERIA version=\"1.0\"><Context name=\"c\" tdName=\"\" objects=\"5\" attribs=\"4\"><Comment/>" +
            "<Objects><Object id=\"1\"><Label>o1</Label></Object><Object id=\"2\"><Label>o2</Label></Object><Object id=\"3\"><Label>o3</Label></Object>" +
            "<Object id=\"4\"><Label>o4</Label></Object><Object id=\"5\"><Label>o5</Label></Object></Objects>" +
            "<Attribs><Attrib id=\"1\"><Label>a</Label></Attrib><Attrib id=\"2\"><Label>b</Label></Attrib><Attrib id=\"3\"><Label>c</Label></Attrib><Attrib id=\"4\"><Label>d</Label></Attrib></Attribs>" +
            "<Rels><Rel objectId=\"1\" attribId=\"1\"/><Rel objectId=\"1\" attribId=\"2\"/><Rel objectId=\"2\" attribId=\"1\"/><Rel objectId=\"2\" attribId=\"3\"/>" +
            "<Rel objectId=\"3\" attribId=\"2\"/><Rel objectId=\"3\" attribId=\"3\"/><Rel objectId=\"4\" attribId=\"1\"/><Rel objectId=\"4\" attribId=\"2\"/>" +
            "<Rel objectId=\"4\" attribId=\"3\"/><Rel objectId=\"5\" attribId=\"4\"/></Rels></Context></LANRERIA>";

        /// <summary>
        /// Degrees 0 &lt; 0.5 &lt; 1 (ids 1, 2, 3) with the Łukasiewicz operations, a globalization
        /// hedge, and the context (rows x, columns y1 y2): x1 1 0, x2 0.5 0.5, x3 0 1.
        /// With a -> b = min(1, 1 - a + b) every one of the 9 fuzzy sets of attributes is an
        /// intent; its concepts (extent x1 x2 x3 / intent y1 y2), a 3 x 3 grid:
        ///   K00 1 1 1 / 0 0 (top)      K10 1 1 .5 / .5 0      K20 1 .5 0 / 1 0
        ///   K01 .5 1 1 / 0 .5          K11 .5 1 .5 / .5 .5    K21 .5 .5 0 / 1 .5
        ///   K02 0 .5 1 / 0 1           K12 0 .5 .5 / .5 1     K22 0 .5 0 / 1 1 (bottom)
        /// Kij lies below Kkl when i &gt;= k and j &gt;= l; K11's upper neighbours are K10 and K01,
        /// its lower ones K21 and K12.
        /// With the globalization hedge on objects only crisp sets of objects generate intents:
        /// {} K22, {x1} K20, {x2} K11, {x3} K02, {x1 x2} K10, {x2 x3} K01, {x1 x3} and all: K00.
        /// K21 and K12 are gone, so K11's only lower neighbour is the bottom K22.
        /// </summary>
        const string FuzzyXml =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><LANRERIA version=\"1.0\">" +
            "<TruthDegrees name=\"L3\" count=\"3\" ops=\"L\"><Comment/><TypeValues>String</TypeValues>" +
            "<Degrees><Degree id=\"1\"><Label>0</Label></Degree><Degree id=\"2\"><Label>0.5</Label></Degree><Degree id=\"3\"><Label>1</Label></Degree></Degrees>" +
            "<Orders><Order lessDegreeId=\"1\" greaterDegreeId=\"2\"/><Order lessDegreeId=\"2\" greaterDegreeId=\"3\"/></Orders>" +
            "<Mults/><Ress/><Stresser name=\"globalization\" which=\"G\"/></TruthDegrees>" +
            "<Context name=\"f\" tdName=\"L3\" objects=\"3\" attribs=\"2\" defDegree=\"3\"><Comment/>" +
            "<Objects><Object id=\"1\"><Label>x1</Label></Object><Object id=\"2\"><Label>x2</Label></Object><Object id=\"3\"><Label>x3</Label></Object></Objects>" +
            "<Attribs><Attrib id=\"1\"><Label>y1</Label></Attrib><Attrib id=\"2\"><Label>y2</Label></Attrib></Attribs>" +
            "<Rels><Rel objectId=\"1\" attribId=\"1\" degreeId=\"3\"/><Rel objectId=\"1\" attribId=\"2\" degreeId=\"1\"/>" +
            "<Rel objectId=\"2\" attribId=\"1\" degreeId=\"2\"/><Rel objectId=\"2\" attribId=\"2\" degreeId=\"2\"/>" +
            "<Rel objectId=\"3\" attribId=\"1\" degreeId=\"1\"/><Rel objectId=\"3\" attribId=\"2\" degreeId=\"3\"/></Rels></Context></LANRERIA>";

        readonly object m_Settings;
        readonly string m_OldExchange;

        public NavigationTests()
        {
            // NavigationManager reloads its settings, so the exchange folder is saved there
            Type t = typeof(Manager).Assembly.GetType("NavigationManager.Properties.Settings");
            m_Settings = t.GetProperty("Default").GetValue(null, null);
            m_OldExchange = Exchange;
            Exchange = TestData.NewFolder();
        }

        public void Dispose()
        {
            Exchange = m_OldExchange;
        }

        string Exchange
        {
            get { return (string)m_Settings.GetType().GetProperty("ExchangeDirectory").GetValue(m_Settings, null); }
            set
            {
                m_Settings.GetType().GetProperty("ExchangeDirectory").SetValue(m_Settings, value, null);
                m_Settings.GetType().GetMethod("Save").Invoke(m_Settings, null);
            }
        }

        [Fact]
        public void CrispLatticeIsNavigatedThroughTopNeighboursAndBottom()
        {
            Manager nm = new Manager(false);
            Assert.True(nm.InicializeNavigation(Context.CreateFromXML(CrispXml, null), null));
            Assert.Equal("o1 o2 o3 o4 o5 / -", Show(nm.TopConcept));
            Assert.Equal("- / a b c d", Show(nm.BottomConcept));

            nm.NavigateToConcept(nm.TopConcept);
            Assert.Empty(nm.Ancestors);
            Assert.Equal(new[] { "o1 o2 o4 / a", "o1 o3 o4 / b", "o2 o3 o4 / c", "o5 / d" }, Show(nm.Succestors));

            nm.NavigateToConcept(nm.Succestors[0]);
            Assert.Equal(new[] { "o1 o2 o3 o4 o5 / -" }, Show(nm.Ancestors));
            Assert.Equal(new[] { "o1 o4 / a b", "o2 o4 / a c" }, Show(nm.Succestors));

            nm.NavigateToConcept(nm.Succestors[0]);
            Assert.Equal(new[] { "o1 o2 o4 / a", "o1 o3 o4 / b" }, Show(nm.Ancestors));
            Assert.Equal(new[] { "o4 / a b c" }, Show(nm.Succestors));

            nm.NavigateToConcept(nm.Succestors[0]);
            Assert.Equal(new[] { "o1 o4 / a b", "o2 o4 / a c", "o3 o4 / b c" }, Show(nm.Ancestors));
            Assert.Equal(new[] { "- / a b c d" }, Show(nm.Succestors));

            nm.NavigateToConcept(nm.BottomConcept);
            Assert.Equal(new[] { "o4 / a b c", "o5 / d" }, Show(nm.Ancestors));
            Assert.Empty(nm.Succestors);

            // the concept of d has the bottom as its only lower neighbour
            nm.NavigateToConcept(nm.Ancestors[1]);
            Assert.Equal(new[] { "o1 o2 o3 o4 o5 / -" }, Show(nm.Ancestors));
            Assert.Equal(new[] { "- / a b c d" }, Show(nm.Succestors));
        }

        [Fact]
        public void CrispConceptsOfSetsOfAttributesAndObjectsAreTheirClosures()
        {
            Manager nm = new Manager(false);
            nm.InicializeNavigation(Context.CreateFromXML(CrispXml, null), null);

            Assert.Equal("o1 o4 / a b", Show(nm.NavigateToConceptA("1,2,-1", string.Empty)));
            // {o2, o3} share c only, and c's extent adds o4
            Assert.Equal("o2 o3 o4 / c", Show(nm.NavigateToConceptO("2,3,-1", string.Empty)));
            Assert.Equal("- / a b c d", Show(nm.NavigateToConceptA("2,4,-1", string.Empty)));
            Assert.Equal("o1 o2 o3 o4 o5 / -", Show(nm.NavigateToConceptO("1,5,-1", string.Empty)));

            // the possible paths down from ab: every attribute not in the intent, and the objects
            // whose removal gives another concept (without o1: abc; without o4 the closure is ab
            // again); up: the attributes whose removal gives another concept, the other objects
            List<ConceptAttribute> attrs;
            List<ConceptObject> objs;
            nm.GetAllPossibleSpecializationsByAtr(nm.NavigateToConceptA("1,2,-1", string.Empty), out attrs, out objs);
            Assert.Equal(new[] { "c", "d" }, attrs.Select(a => a.AttributeName));
            Assert.Equal(new[] { "o1" }, objs.Select(o => o.Description));
            nm.GetAllPossibleGeneralizationsByAtr(nm.NavigateToConceptA("1,2,-1", string.Empty), out attrs, out objs);
            Assert.Equal(new[] { "a", "b" }, attrs.Select(a => a.AttributeName));
            Assert.Equal(new[] { "o2", "o3", "o5" }, objs.Select(o => o.Description));
        }

        [Fact]
        public void FuzzyLatticeIsNavigatedWithTheResiduatedLattice()
        {
            Manager nm = FuzzyManager();
            Assert.Equal("x1/1 x2/1 x3/1 / -", Show(nm.TopConcept));
            Assert.Equal("x2/0.5 / y1/1 y2/1", Show(nm.BottomConcept));

            nm.NavigateToConcept(nm.TopConcept);
            Assert.Empty(nm.Ancestors);
            Assert.Equal(new[] { "x1/0.5 x2/1 x3/1 / y2/0.5", "x1/1 x2/1 x3/0.5 / y1/0.5" }, Show(nm.Succestors));

            // K10 -> K11
            nm.NavigateToConcept(nm.Succestors.Find(c => Show(c) == "x1/1 x2/1 x3/0.5 / y1/0.5"));
            Assert.Equal(new[] { "x1/1 x2/1 x3/1 / -" }, Show(nm.Ancestors));
            Assert.Equal(new[] { "x1/0.5 x2/1 x3/0.5 / y1/0.5 y2/0.5", "x1/1 x2/0.5 / y1/1" }, Show(nm.Succestors));

            nm.NavigateToConcept(nm.Succestors.Find(c => Show(c) == "x1/0.5 x2/1 x3/0.5 / y1/0.5 y2/0.5"));
            Assert.Equal(new[] { "x1/0.5 x2/1 x3/1 / y2/0.5", "x1/1 x2/1 x3/0.5 / y1/0.5" }, Show(nm.Ancestors));
            Assert.Equal(new[] { "x1/0.5 x2/0.5 / y1/1 y2/0.5", "x2/0.5 x3/0.5 / y1/0.5 y2/1" }, Show(nm.Succestors));

            nm.NavigateToConcept(nm.BottomConcept);
            Assert.Equal(new[] { "x1/0.5 x2/0.5 / y1/1 y2/0.5", "x2/0.5 x3/0.5 / y1/0.5 y2/1" }, Show(nm.Ancestors));
            Assert.Empty(nm.Succestors);

            // y1 to 0.5 generates K10; x3 fully and x2 to 0.5 generate K02
            Assert.Equal("x1/1 x2/1 x3/0.5 / y1/0.5", Show(nm.NavigateToConceptA("1,-1", "2,-1")));
            Assert.Equal("x2/0.5 x3/1 / y2/1", Show(nm.NavigateToConceptO("3,2,-1", "3,2,-1")));
        }

        [Fact]
        public void StresserOnObjectsLeavesOnlyCrisplyGeneratedConcepts()
        {
            Manager nm = FuzzyManager();
            nm.RetrieveStressers = delegate(out Stresser o, out Stresser a)
            {
                o = nm.ActiveRLattice.Stressers[0];
                a = null;
            };
            nm.UpdateStressersInLattice();

            nm.NavigateToConcept(nm.NavigateToConceptA("1,2,-1", "2,2,-1"));
            Assert.Equal(new[] { "x1/0.5 x2/1 x3/1 / y2/0.5", "x1/1 x2/1 x3/0.5 / y1/0.5" }, Show(nm.Ancestors));
            Assert.Equal(new[] { "x2/0.5 / y1/1 y2/1" }, Show(nm.Succestors));
        }

        [Fact]
        public void SavedLatticeListsEveryConcept()
        {
            Manager nm = new Manager(false);
            nm.InicializeNavigation(Context.CreateFromXML(CrispXml, null), null);
            string file = Path.Combine(TestData.NewFolder(), "lattice.xml");
            Assert.True(nm.SaveConceptLattice(file));

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            List<string> concepts = new List<string>();
            foreach (XmlNode c in doc.SelectNodes("LANRERIA/ConceptLattice/Concept"))
                concepts.Add(string.Join(" ", c.SelectNodes("Extent/Object").Cast<XmlNode>().Select(n => "o" + n.Attributes["id"].Value))
                    + " / " + string.Join(" ", c.SelectNodes("Intent/Attrib").Cast<XmlNode>().Select(n => n.Attributes["id"].Value)));
            concepts.Sort(StringComparer.Ordinal);
            Assert.Equal(new[] { " / 1 2 3 4", "o1 o2 o3 o4 o5 / ", "o1 o2 o4 / 1", "o1 o3 o4 / 2", "o1 o4 / 1 2",
                "o2 o3 o4 / 3", "o2 o4 / 1 3", "o3 o4 / 2 3", "o4 / 1 2 3", "o5 / 4" }, concepts);
        }

        [Fact]
        public void UserPropertyIsComputedOverTheObjectsOfTheSelectedConcept()
        {
            // Context creation > User defined concept info: AvgAge, the average of the Age column
            // of the imported data the context is made from, keyed by row id as the CSV provider's
            DataTable data = ContextCreationTests.People();
            data.PrimaryKey = new[] { data.Columns[0] };
            ConceptExtendedInfo avgAge = new ConceptExtendedInfo { Name = "AvgAge", ExpressionString = "[Age]", ForAllFunction = GlobalFunctionEnum.FnAVG, Active = true };
            Manager nm = new Manager(false);
            Assert.True(nm.InicializeNavigation(ContextCreationTests.Extractor(ContextCreationTests.AgeGroups(), false, null).CreateContext(data, "Name", null), null));
            nm.NavigateToConcept(nm.TopConcept);
            nm.NavigateToConcept(nm.Succestors.Find(c => Show(c) == "Boris Cyril Gita / middle"));

            // Show user properties: the dialog computes the values as it is shown and leaves them
            // in the project's list
            Assert.Contains("EfmExtendedProperties", EditorRulesTests.OpenAndClose(() =>
                EfmExtendedProperties.ShowExtendedProperties(null, nm.SelectedConcept, data, null, new List<ConceptExtendedInfo> { avgAge })));

            // Boris 22, Cyril 35, Gita 30
            Assert.Equal(29.0, avgAge.Value);
        }

        [Fact]
        public void UnknownStresserAndBrokenConstraintsAreReported()
        {
            Manager nm = FuzzyManager();
            nm.RetrieveStressers = delegate(out Stresser o, out Stresser a)
            {
                o = null;
                a = new Stresser();
                a.Name = "not in the lattice";
            };
            Assert.Throws<DataException>(() => nm.UpdateStressersInLattice());

            LConstrains lc = new LConstrains();
            lc.Active = true;
            lc.Constrains = "<Constraint>";
            nm.ConstraintsManager = new ConstrainsManager();
            nm.ConstraintsManager.ConstrainsList.Add(lc);
            Assert.Throws<DataException>(() => nm.UpdateConstraintsInLattice());
            lc.Constrains = "<Constraint/>";
            nm.UpdateConstraintsInLattice();
        }

        static Manager FuzzyManager()
        {
            ResidualLattice rl = ResidualLattice.CreateFromXML(FuzzyXml);
            rl.GenerateOperations();
            Manager nm = new Manager(true);
            nm.ActiveRLattice = rl;
            Assert.True(nm.InicializeNavigation(Context.CreateFromXML(FuzzyXml, rl), null));
            return nm;
        }

        static string[] Show(List<Concept> concepts)
        {
            string[] s = concepts.Select(Show).ToArray();
            Array.Sort(s, StringComparer.Ordinal);
            return s;
        }

        /// <summary>"o1 o4 / a b"; fuzzy members with their degree, "x1/0.5"; "-" for none.</summary>
        static string Show(Concept c)
        {
            IEnumerable<string> ext = c.Extents.ConceptObjects.OrderBy(o => o.ObjectID)
                .Select(o => o is FuzzyConceptObject ? o.Description + "/" + ((FuzzyConceptObject)o).TruthValue : o.Description);
            IEnumerable<string> intent = c.Intents.ConceptAttributes.OrderBy(a => a.AttributeID)
                .Select(a => a is FuzzyConceptAttribute ? a.AttributeName + "/" + ((FuzzyConceptAttribute)a).TruthValue : a.AttributeName);
            return (ext.Any() ? string.Join(" ", ext) : "-") + " / " + (intent.Any() ? string.Join(" ", intent) : "-");
        }
    }
}
