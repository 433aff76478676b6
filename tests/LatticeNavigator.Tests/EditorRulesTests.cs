/*
 * Tests the residual lattice, truth value group and scale models, and drives their WinForms
 * editors through the static entry points the program calls. Model tests build objects with small
 * helpers and check the results by position or by formatted id strings: generated operations,
 * order and bounds, hedge checks, XML round trips through PersistorManager, and how scale values
 * map to attributes. Form tests go through OpenAndClose. It runs an entry point on an STA thread
 * while a timer cancels each modal form on top, or hands it to an onTop callback.
 * EditInResidualEditor builds on OpenAndClose to run scripted steps inside the residual editor.
 * Saved files go to folders from TestData.NewFolder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LANRERIA.CommonForms;
using LANRERIA.CommonForms.Forms;
using LANRERIA.DataPersistor;
using LANRERIA.MVAController;
using LANRERIA.MVAController.Scale;
using LANRERIA.ResidualLatticeEditor.Forms;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.ResidualLatticeNS.Operations;
using LANRERIA.ScaleEditor;
using LANRERIA.ScaleEditor.Forms;
using LANRERIA.TruthValues;
using LANRERIA.TruthValuesEditor.Forms;
using ResidualLatticeEditor.Forms;
using Xunit;
using ScaleClass = LANRERIA.MVAController.Scale.Scale;

namespace LatticeNavigator.Tests
{
    /// <summary>
    /// Rules the residual lattice, truth value and scale editors rest on, and their forms opening
    /// from the entry points the program calls.
    /// </summary>
    public class EditorRulesTests
    {
        #region Residual lattices

        /// <summary>
        /// A lattice as EfmNewLattice builds it with "Generate" checked (count values of [0, 1]),
        /// with the operations EfmResidualEditor.CreateNewLattice then generates.
        /// </summary>
        private static ResidualLattice NewChain(ResidualOperationTypeEnum ops, int count)
        {
            // The values are rounded to 4 decimals. With count 3 they come out as 0.0, 0.5 and
            // 1.0, which the round-trip test below depends on.
            TruthValuesGroup gr = TruthValuesGroup.CreateTruthValueGroup<double>("TvGroup", TypeTruthValueEnum.Double, count, 0.0, 1.0, 4);
            ResidualLattice lattice = new ResidualLattice();
            lattice.OperationType = ops;
            lattice.Name = "chain";
            lattice.Comment = "a chain";
            lattice.AssignedTruthValues = gr;
            lattice.CreateOrderForTV();
            lattice.GenerateOperations();
            return lattice;
        }

        /// <summary>
        /// The four numbers are expected result positions for the pairs (2,2) and (1,2) under
        /// multiplication and (2,1) and (2,0) under residuum. Łukasiewicz: 2/3*2/3 = max(0, 1/3) =
        /// position 1; 1/3*2/3 = 0; 2/3-&gt;1/3 = min(1, 2/3) = position 2; 2/3-&gt;0 = 1/3 =
        /// position 1. Gödel gives min(2,2)=2, min(1,2)=1, 2-&gt;1 = 1 and 2-&gt;0 = 0.
        /// </summary>
        [Theory]
        // positions 0..3 stand for 0, 1/3, 2/3, 1
        // Łukasiewicz: a*b = max(0, a+b-1), a->b = min(1, 1-a+b); Gödel: a*b = min, a->b = 1 if a<=b else b
        [InlineData(ResidualOperationTypeEnum.Łukasiewicz, 1, 0, 2, 1)]
        [InlineData(ResidualOperationTypeEnum.Gödel, 2, 1, 1, 0)]
        public void GeneratedOperationsOnAChainAreAdjoint(ResidualOperationTypeEnum ops, int mult22, int mult12, int res21, int res20)
        {
            // A 4-value chain has 4*4 = 16 ordered pairs, so a complete table for each operation
            // has 16 entries.
            ResidualLattice lattice = NewChain(ops, 4);
            // Degree ids are turned into list positions, so results compare as indexes 0..3
            // whatever OIDs the group gave out. Comparing positions with <= only means order
            // because the group lists the chain ascending.
            List<int> ids = lattice.AssignedTruthValues.TruthValues.Select(tv => tv.TruthValueOID).ToList();
            Func<int, int> pos = id => ids.IndexOf(id);
            // ToDictionary throws on a repeated pair. Building it therefore also checks that no
            // pair occurs twice, and the counts below check that none is missing.
            Dictionary<Tuple<int, int>, int> mult = lattice.Multiplications.ToDictionary(m => Tuple.Create(pos(m.FirstDegreeId), pos(m.SecondDegreeId)), m => pos(m.ResultDegreeId));
            Dictionary<Tuple<int, int>, int> res = lattice.Ress.ToDictionary(r => Tuple.Create(pos(r.FirstDegreeId), pos(r.SecondDegreeId)), r => pos(r.ResultDegreeId));

            Assert.Equal(16, mult.Count);
            Assert.Equal(16, res.Count);
            Assert.Equal(mult22, mult[Tuple.Create(2, 2)]);
            Assert.Equal(mult12, mult[Tuple.Create(1, 2)]);
            Assert.Equal(res21, res[Tuple.Create(2, 1)]);
            Assert.Equal(res20, res[Tuple.Create(2, 0)]);
            // Checks every one of the 64 triples (a, b, c) for the adjunction: a*b <= c exactly
            // when a <= b->c. Only 1 as a left unit is checked, not commutativity.
            for (int a = 0; a < 4; a++)
                for (int b = 0; b < 4; b++)
                {
                    // 1 is the unit of multiplication and a -> a = 1
                    Assert.Equal(a, mult[Tuple.Create(3, a)]);
                    Assert.Equal(3, res[Tuple.Create(a, a)]);
                    for (int c = 0; c < 4; c++)
                        Assert.True((mult[Tuple.Create(a, b)] <= c) == (a <= res[Tuple.Create(b, c)]),
                            string.Format("{0} * {1} <= {2} must hold exactly when {0} <= {1} -> {2}", a, b, c));
                }

            // user tables are entered by hand and never generated
            lattice.OperationType = ResidualOperationTypeEnum.User;
            // Both tables are cleared before the call. An empty result therefore shows that
            // GenerateOperations adds nothing for User, rather than leaving old rows behind.
            lattice.ClearOperationsUserT();
            lattice.GenerateOperations();
            Assert.Empty(lattice.Multiplications);
            Assert.Empty(lattice.Ress);
        }

        [Fact]
        public void OrderSortsTheDegreesAndGivesBoundsAndHedgeRules()
        {
            // string degrees as EfmNewLattice makes them, entered out of order
            TruthValuesGroup gr = new TruthValuesGroup("TvGroup", TypeTruthValueEnum.String);
            // Added in the list order high, low, mid. The order rows below define low < mid <
            // high, so the list does not start sorted.
            foreach (string label in new[] { "high", "low", "mid" })
            {
                TruthValue tv = gr.CreateNewTruthValue();
                tv.Value = label;
                gr.TruthValues.Add(tv);
            }
            ResidualLattice lattice = new ResidualLattice();
            lattice.AssignedTruthValues = gr;
            Func<string, int> id = label => gr.TruthValues.First(tv => tv.ValueString == label).TruthValueOID;
            // The two links mid<high and low<mid form a chain. FullOrder then holds and the bounds
            // are low and high.
            lattice.Orders.Add(new Order { LessDegreeID = id("mid"), GreaterDegreeID = id("high") });
            lattice.Orders.Add(new Order { LessDegreeID = id("low"), GreaterDegreeID = id("mid") });

            Assert.True(lattice.FullOrder);
            Assert.Equal("low", lattice.GetMinTruthValue().ValueString);
            Assert.Equal("high", lattice.GetMaxTruthValue().ValueString);

            // globalization: 1 stays 1, everything else drops to 0
            DataTable glob = lattice.GetDefaultStresser(false);
            // GetDefaultStresser returns rows of (from id, to id). Labels are sorted as strings,
            // so the check does not depend on row order.
            Assert.Equal(new[] { "high>high", "low>low", "mid>low" }, glob.Rows.Cast<DataRow>().Select(r => Label(gr, r[0]) + ">" + Label(gr, r[1])).OrderBy(s => s));
            DataTable identity = lattice.GetDefaultStresser(true);
            Assert.All(identity.Rows.Cast<DataRow>(), r => Assert.Equal(r[0], r[1]));

            // the hedge checks compare positions, so they sort the degrees first
            lattice.Stressers.Add(Hedge(lattice, "glob", id("low"), id("low"), id("mid"), id("low"), id("high"), id("high")));
            lattice.Stressers.Add(Hedge(lattice, "up", id("low"), id("low"), id("mid"), id("high"), id("high"), id("high")));
            lattice.Stressers.Add(Hedge(lattice, "drop1", id("low"), id("low"), id("mid"), id("mid"), id("high"), id("mid")));
            // CheckStresserMappings returns a header line per stresser, followed by either the
            // no-problem line or the first broken rule for that stresser.
            Assert.Equal(new[]
            {
                "Stresser glob :", " --- No problem ---",
                "Stresser up :", "Truth degrees can be only the same or smaller than source (rule a* <= a)",
                "Stresser drop1 :", "Truth degrees of maximal element can't be changed (rule 1* = 1)",
            }, lattice.CheckStresserMappings());
            // Running the check left the group itself sorted low, mid, high, so the checks change
            // the caller's group.
            Assert.Equal(new[] { "low", "mid", "high" }, gr.TruthValues.Select(tv => tv.ValueString));

            // low below both others is no chain: no bounds
            lattice.Orders[0].LessDegreeID = id("low");
            lattice.Orders[0].GreaterDegreeID = id("high");
            Assert.False(lattice.FullOrder);
            Assert.Null(lattice.GetMinTruthValue());
            Assert.Null(lattice.GetMaxTruthValue());
        }

        /// <summary>
        /// DataTable cells come back as object. Convert.ToInt32 reads the boxed id before
        /// FindItemByID turns it into the degree's label.
        /// </summary>
        private static string Label(TruthValuesGroup gr, object id)
        {
            return gr.FindItemByID(Convert.ToInt32(id));
        }

        /// <summary>
        /// fromTo is a flat list of from/to id pairs, so it must have an even length. The stresser
        /// is returned without being added, and callers add it to lattice.Stressers themselves.
        /// </summary>
        private static Stresser Hedge(ResidualLattice lattice, string name, params int[] fromTo)
        {
            Stresser s = lattice.GetNewStresser();
            s.Name = name;
            s.Which = StresserTypeEnum.Stresser_U;
            for (int i = 0; i < fromTo.Length; i += 2)
                s.Mappings.Add(new Maping { FromDegreeId = fromTo[i], ToDegreeId = fromTo[i + 1] });
            return s;
        }

        [Fact]
        public void LatticeSavedByTheEditorIsLoadedBack()
        {
            // A 3-value Gödel chain with ids ids[0..2] for 0, 0.5 and 1. The user hedge maps 0 to
            // 0, 0.5 to 0 and 1 to 0.5.
            ResidualLattice lattice = NewChain(ResidualOperationTypeEnum.Gödel, 3);
            int[] ids = lattice.AssignedTruthValues.TruthValues.Select(tv => tv.TruthValueOID).ToArray();
            // The globalization and identity stressers get no mappings here. After loading they
            // must be rebuilt from the degrees.
            Stresser glob = lattice.GetNewStresser();
            glob.Name = "globalization";
            glob.Which = StresserTypeEnum.Stresser_G;
            lattice.Stressers.Add(glob);
            Stresser ident = lattice.GetNewStresser();
            ident.Name = "identity";
            ident.Which = StresserTypeEnum.Stresser_I;
            lattice.Stressers.Add(ident);
            lattice.Stressers.Add(Hedge(lattice, "user", ids[0], ids[0], ids[1], ids[0], ids[2], ids[1]));

            string file = Path.Combine(TestData.NewFolder(), "chain.rlt");
            // The lattice is written with the generic persistor and read back through
            // ResidualLattice.CreateFromXML from the file text, so the two paths must agree on
            // format.
            PersistorManager.SaveObjectToXML(lattice, file, null);
            ResidualLattice loaded = ResidualLattice.CreateFromXML(File.ReadAllText(file));

            Assert.Equal("chain", loaded.Name);
            Assert.Equal("a chain", loaded.Comment);
            Assert.Equal(ResidualOperationTypeEnum.Gödel, loaded.OperationType);
            Assert.Equal(TypeTruthValueEnum.Double, loaded.AssignedTruthValues.Typ);
            // The OIDs must survive unchanged, because orders, operations and mappings refer to
            // degrees only by id.
            Assert.Equal(ids, loaded.AssignedTruthValues.TruthValues.Select(tv => tv.TruthValueOID));
            Assert.Equal(new object[] { 0.0, 0.5, 1.0 }, loaded.AssignedTruthValues.TruthValues.Select(tv => tv.Value));
            // Each collection is compared as formatted strings in list order, so the order of rows
            // is checked as well as their content.
            Assert.Equal(lattice.Orders.Select(o => o.LessDegreeID + "<" + o.GreaterDegreeID), loaded.Orders.Select(o => o.LessDegreeID + "<" + o.GreaterDegreeID));
            Assert.Equal(lattice.Multiplications.Select(Triple), loaded.Multiplications.Select(Triple));
            Assert.Equal(lattice.Ress.Select(Triple), loaded.Ress.Select(Triple));

            // standard hedges are rebuilt from the degrees, user hedges keep their mappings
            Assert.Equal(new[] { "globalization", "identity", "user" }, loaded.Stressers.Select(s => s.Name));
            Assert.Equal(new[] { "Stresser_G", "Stresser_I", "Stresser_U" }, loaded.Stressers.Select(s => s.Which.ToString()));
            Func<Stresser, IEnumerable<string>> maps = s => s.Mappings.Select(m => m.FromDegreeId + ">" + m.ToDegreeId);
            // Globalization rebuilt on a 3-chain: the top ids[2] keeps itself and both lower
            // degrees drop to ids[0].
            Assert.Equal(new[] { ids[0] + ">" + ids[0], ids[1] + ">" + ids[0], ids[2] + ">" + ids[2] }, maps(loaded.Stressers[0]));
            Assert.Equal(ids.Select(i => i + ">" + i), maps(loaded.Stressers[1]));
            Assert.Equal(maps(lattice.Stressers[2]), maps(loaded.Stressers[2]));
        }

        [Fact]
        public void ResidualEditorHandsBackTheLatticeAsEdited()
        {
            // a middle value deleted: the other two keep their regenerated operations
            ResidualLattice lattice = NewChain(ResidualOperationTypeEnum.Gödel, 3);
            int[] ids = lattice.AssignedTruthValues.TruthValues.Select(tv => tv.TruthValueOID).ToArray();
            // Index 1 is the middle degree 0.5. After deleting it, 2 values remain with 2*2 = 4
            // entries per operation, and no product may still point at the removed id.
            EditInResidualEditor(ref lattice, editor =>
            {
                Control<ListBox>(editor, "lbValues").SelectedIndex = 1;
                Control<Button>(editor, "btnDeleteTV").PerformClick();
            });
            Assert.Equal(new[] { ids[0], ids[2] }, lattice.AssignedTruthValues.TruthValues.Select(tv => tv.TruthValueOID));
            Assert.Equal(4, lattice.Multiplications.Count);
            Assert.Equal(4, lattice.Ress.Count);
            Assert.All(lattice.Multiplications, m => Assert.NotEqual(ids[1], m.ResultDegreeId));

            // a hedge mapping deleted and an order row added but left empty
            lattice = NewChain(ResidualOperationTypeEnum.Gödel, 3);
            ids = lattice.AssignedTruthValues.TruthValues.Select(tv => tv.TruthValueOID).ToArray();
            List<string> orders = lattice.Orders.Select(o => o.LessDegreeID + "<" + o.GreaterDegreeID).ToList();
            // The user hedge maps 0 to 0, 0.5 to 0 and 1 to 1, before the editor opens.
            lattice.Stressers.Add(Hedge(lattice, "user", ids[0], ids[0], ids[1], ids[0], ids[2], ids[2]));
            EditInResidualEditor(ref lattice, editor =>
            {
                // Row 0 holds the first mapping, ids[0]>ids[0]. Deleting it must leave the other
                // two in their order.
                DataGridView mappings = Control<DataGridView>(editor, "grvStresser");
                mappings.CurrentCell = mappings.Rows[0].Cells[0];
                Control<Button>(editor, "btnStresserDelete").PerformClick();
            }, editor =>
            {
                // Each step runs on its own tick. The add button is pressed twice on the second
                // tab, and the unchanged order list shows that empty rows are not saved.
                Control<TabControl>(editor, "tabControlOrder").SelectedIndex = 1;
                Control<Button>(editor, "btnAddTV").PerformClick();
                Control<Button>(editor, "btnAddTV").PerformClick();
            });
            Assert.Equal(new[] { ids[1] + ">" + ids[0], ids[2] + ">" + ids[2] }, lattice.Stressers[0].Mappings.Select(m => m.FromDegreeId + ">" + m.ToDegreeId));
            Assert.Equal(orders, lattice.Orders.Select(o => o.LessDegreeID + "<" + o.GreaterDegreeID));

            // Add mapping with no hedge selected, then a new empty lattice and its first value
            ResidualLattice chain = lattice = NewChain(ResidualOperationTypeEnum.Gödel, 3);
            EditInResidualEditor(ref lattice,
                editor => Control<Button>(editor, "btnStresserAdd").PerformClick(),
                editor => Control<Button>(editor, "btnSelfNewLattice").PerformClick(),
                editor => Control<Button>(editor, "btnAddTV").PerformClick());
            Assert.NotSame(chain, lattice);
            // The new lattice started from an empty Double group (see EfmNewLattice in
            // EditInResidualEditor), and the add step gave it the 0.5 typed into EfmTVEditor.
            Assert.Equal(new object[] { 0.5 }, lattice.AssignedTruthValues.TruthValues.Select(tv => tv.Value));
            int id = lattice.AssignedTruthValues.TruthValues[0].TruthValueOID;
            // With one degree only the reflexive pair id<id may appear. Assert.All also passes
            // when there are no order rows.
            Assert.All(lattice.Orders, o => Assert.Equal(id + "<" + id, o.LessDegreeID + "<" + o.GreaterDegreeID));
        }

        /// <summary>
        /// Searches child controls at every depth. A missing name fails with an index error and a
        /// wrong type with a cast error, and either fails the test.
        /// </summary>
        private static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Residual lattice manager > detail of a lattice: runs each step on the editor, answers
        /// Yes to its questions, enters 0.5 as a new truth value and an empty Double group as a
        /// new lattice, then presses OK.
        /// </summary>
        private static void EditInResidualEditor(ref ResidualLattice lattice, params Action<Form>[] steps)
        {
            // Lambdas cannot capture a ref parameter, so the editor works on a local that is
            // copied back only after an OK result.
            ResidualLattice edited = lattice;
            int step = 0;
            // busy blocks the next step while one is still running, including while a dialog it
            // opened is on top. step counts the steps started, and after the last one the OK
            // button is pressed.
            bool busy = false;
            Exception error = null;
            DialogResult result = DialogResult.None;
            OpenAndClose(() => result = EfmResidualEditor.ShowResidualEditorDetail(null, ref edited), top =>
            {
                // Returning true tells OpenAndClose not to cancel the editor. It stays open until
                // a step or the final OK closes it.
                if (top is EfmResidualEditor)
                {
                    if (!busy)
                    {
                        busy = true;
                        Action<Form> act = (step < steps.Length) ? steps[step] : f => Control<Button>(f, "btnOk").PerformClick();
                        step++;
                        // The step is posted to the form's message queue instead of running inside
                        // the tick. The tick therefore returns at once, and any modal dialog the
                        // step opens is handled on later ticks.
                        top.BeginInvoke((Action)(() =>
                        {
                            try { act(top); }
                            catch (Exception ex) { error = error ?? ex; top.Close(); }
                            busy = false;
                        }));
                    }
                    return true;
                }
                // The value is typed here, and the shared code below then presses the form's
                // accept button.
                if (top is EfmTVEditor)
                    Control<TextBox>(top, "edValue").Text = "0.5";
                if (top is EfmNewLattice)
                {
                    // Type Double with chkPouzit cleared. Per the summary this yields the empty
                    // Double group, where NewChain's checked box would have generated values.
                    Control<ComboBox>(top, "cmbTyp").SelectedItem = TypeTruthValueEnum.Double;
                    Control<CheckBox>(top, "chkPouzit").Checked = false;
                }
                // EfmNewLattice's OK is found by name and other forms use their AcceptButton.
                // Returning false for a form without one lets OpenAndClose cancel or close it.
                IButtonControl ok = (top is EfmNewLattice) ? Control<Button>(top, "btnOK") : top.AcceptButton;
                if (ok == null)
                    return false;
                ok.PerformClick();
                return true;
            });
            if (error != null)
                throw new Exception("editor step failed: " + error, error);
            // The ref argument is replaced only after an OK result, so a failed or cancelled edit
            // leaves the caller's lattice as it was.
            Assert.Equal(DialogResult.OK, result);
            lattice = edited;
        }

        /// <summary>
        /// Formats an operation row as "first,second=result" so tables compare as string sequences
        /// in order.
        /// </summary>
        private static string Triple(Multipl m) { return m.FirstDegreeId + "," + m.SecondDegreeId + "=" + m.ResultDegreeId; }
        private static string Triple(Res r) { return r.FirstDegreeId + "," + r.SecondDegreeId + "=" + r.ResultDegreeId; }

        #endregion

        #region Truth value groups

        [Fact]
        public void TruthValueGroupIsSpreadOverItsIntervalAndOrdered()
        {
            // the calls of EfmNewGroup and EfmNewLattice
            TruthValuesGroup dbl = TruthValuesGroup.CreateTruthValueGroup<double>("d", TypeTruthValueEnum.Double, 4, 0.0, 1.0, 2);
            // the rounded step 0.33 is added up, the last value is the interval end
            double[] values = dbl.TruthValues.Select(tv => (double)tv.Value).ToArray();
            // Step (1-0)/3 rounded to 2 decimals is 0.33. Added up it gives 0.33 and 0.66, and the
            // last value is set to 1.0, not 0.99. The precision 10 absorbs the small floating
            // error of the sums.
            double[] expected = { 0.0, 0.33, 0.66, 1.0 };
            Assert.Equal(expected.Length, values.Length);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], values[i], 10);
            // The integer step 10/3 rounded to 0 decimals is 3, so the values are 0, 3, 6, then
            // the end 10.
            TruthValuesGroup ints = TruthValuesGroup.CreateTruthValueGroup<int>("i", TypeTruthValueEnum.Integer, 4, 0, 10, 0);
            Assert.Equal(new object[] { 0, 3, 6, 10 }, ints.TruthValues.Select(tv => tv.Value));
            List<int> oids = ints.TruthValues.Select(tv => tv.TruthValueOID).ToList();
            // Comparing with the sorted distinct list checks that the OIDs are both ascending and
            // unique.
            Assert.Equal(oids.OrderBy(o => o).Distinct(), oids);

            // Rejected inputs: fewer than two values, a start above the end, and a String group,
            // which has no interval to spread over.
            Assert.Throws<ArgumentException>(() => TruthValuesGroup.CreateTruthValueGroup<int>("i", TypeTruthValueEnum.Integer, 1, 0, 10, 0));
            Assert.Throws<ArgumentException>(() => TruthValuesGroup.CreateTruthValueGroup<double>("d", TypeTruthValueEnum.Double, 3, 1.0, 0.0, 2));
            Assert.Throws<ArgumentException>(() => TruthValuesGroup.CreateTruthValueGroup<string>("s", TypeTruthValueEnum.String, 3, "a", "z", 0));

            // min and max go by value, not by list position
            dbl.TruthValues.Reverse();
            ints.TruthValues.Reverse();
            Assert.Equal(0.0, dbl.GetMinTruthValue().Value);
            Assert.Equal(1.0, dbl.GetMaxTruthValue().Value);
            Assert.Equal(0, ints.GetMinTruthValue().Value);
            Assert.Equal(10, ints.GetMaxTruthValue().Value);

            // a categorized context picks the lattice degree at the position of the source label
            TruthValuesGroup labels = new TruthValuesGroup("l", TypeTruthValueEnum.String);
            foreach (string label in new[] { "low", "mid", "high" })
            {
                TruthValue tv = labels.CreateNewTruthValue();
                tv.Value = label;
                labels.TruthValues.Add(tv);
            }
            // GetOrderByValue returns the zero-based position of the label, or -1 when no value
            // matches.
            Assert.Equal(1, labels.GetOrderByValue("mid"));
            Assert.Equal(2, labels.GetOrderByValue("high"));
            Assert.Equal(-1, labels.GetOrderByValue("none"));
        }

        [Fact]
        public void TruthValueGroupsLoadedFromXmlGetTheirTypeBack()
        {
            TruthValuesController controller = new TruthValuesController();
            controller.AddGroup(TruthValuesGroup.CreateTruthValueGroup<int>("ints", TypeTruthValueEnum.Integer, 3, 0, 10, 0));
            controller.AddGroup(TruthValuesGroup.CreateTruthValueGroup<double>("doubles", TypeTruthValueEnum.Double, 3, 0.0, 1.0, 2));
            // A group with no values. Its Double type is not restored after loading, and the
            // assert below expects String for it.
            controller.AddGroup(new TruthValuesGroup("empty", TypeTruthValueEnum.Double));
            string folder = TestData.NewFolder();
            string file = Path.Combine(folder, "groups.xml");

            // as EfmTruthValuesEditor saves and loads the controller
            PersistorManager.SaveObjectToXML(controller, file, "");
            // The controller is saved and loaded with an empty third argument, as the editor does,
            // instead of the null used elsewhere.
            TruthValuesController loaded = (TruthValuesController)PersistorManager.LoadObjectFromXML(typeof(TruthValuesController), file, "");

            Assert.Equal(new[] { "ints", "doubles", "empty" }, loaded.TruthValuesGroup.Select(g => g.Name));
            Assert.Equal(new[] { "Integer", "Double", "String" }, loaded.TruthValuesGroup.Select(g => g.Typ.ToString()));
            Assert.Equal(controller.TruthValuesGroup[0].TruthValues.Select(tv => tv.TruthValueOID), loaded.TruthValuesGroup[0].TruthValues.Select(tv => tv.TruthValueOID));
            // 3 integers over 0..10: step 5, giving 0, 5, 10.
            Assert.Equal(new object[] { 0, 5, 10 }, loaded.TruthValuesGroup[0].TruthValues.Select(tv => tv.Value));

            // and one group saved alone
            string groupFile = Path.Combine(folder, "group.xml");
            PersistorManager.SaveObjectToXML(controller.TruthValuesGroup[1], groupFile, "");
            TruthValuesGroup group = (TruthValuesGroup)PersistorManager.LoadObjectFromXML(typeof(TruthValuesGroup), groupFile, "");
            Assert.Equal(TypeTruthValueEnum.Double, group.Typ);
            Assert.Equal(new object[] { 0.0, 0.5, 1.0 }, group.TruthValues.Select(tv => tv.Value));
        }

        #endregion

        #region Scales

        private static ScaleAtribute Attribute(ScaleClass scale, string name)
        {
            // The attribute is created by the scale and then added with a null first argument.
            // Every scale helper here passes null that way.
            ScaleAtribute a = scale.CreateNewScaleAtribute();
            a.Name = name;
            scale.AddScaleAtribute(null, a);
            return a;
        }

        private static ScaleValue Single<T>(ScaleClass scale, T value, params ScaleAtribute[] attributes)
        {
            // The cast to SingleScaleValue<T> throws when T does not match the scale's value type.
            // The helper's type argument must therefore agree with the coLong, coDouble and
            // similar constant the scale was built with.
            SingleScaleValue<T> v = (SingleScaleValue<T>)scale.CreateNewScaleValue(false, scale.ValueType);
            v.Value = value;
            return Relate(scale, v, attributes);
        }

        private static ScaleValue Interval<T>(ScaleClass scale, T from, T to, params ScaleAtribute[] attributes)
        {
            IntervalScaleValue<T> v = (IntervalScaleValue<T>)scale.CreateNewScaleValue(true, scale.ValueType);
            v.ValueFrom = from;
            v.ValueTo = to;
            return Relate(scale, v, attributes);
        }

        /// <summary>
        /// The value is added to the scale before its relations, so AddScaleRelation links a value
        /// the scale already holds.
        /// </summary>
        private static ScaleValue Relate(ScaleClass scale, ScaleValue v, ScaleAtribute[] attributes)
        {
            scale.AddScaleValue(null, v);
            foreach (ScaleAtribute a in attributes)
                scale.AddScaleRelation(v, a);
            return v;
        }

        /// <summary>
        /// Keeps the order TransformValue returned, which the ordered asserts depend on.
        /// </summary>
        private static string[] Names(List<IScaleAtribute> relations)
        {
            return relations.Select(r => r.ScaleAtribute.Name).ToArray();
        }

        [Fact]
        public void ScaleMatchesValuesOfEachSupportedType()
        {
            // Integer: data cells of any integer width go through TransformValue<long>
            ScaleClass ints = new ScaleClass(1, "age", ScaleClass.coLong, EnumScaleType.User);
            ScaleAtribute small = Attribute(ints, "small"), ten = Attribute(ints, "ten");
            Interval<long>(ints, 0, 10, small);
            Single<long>(ints, 10, ten);
            // 10 lies on the inclusive end of 0..10 and equals the single value 10, so both
            // attributes match. 11 matches neither.
            Assert.Equal(new[] { "small", "ten" }, Names(ints.TransformValue<long>(10)));
            Assert.Equal(new[] { "small" }, Names(ints.TransformValue<long>((short)0)));
            Assert.Empty(ints.TransformValue<long>(11L));
            // A double probe is accepted on an integer scale, while a string probe is rejected
            // with ArgumentException.
            Assert.Equal(new[] { "small", "ten" }, Names(ints.TransformValue<double>(10.0)));
            Assert.Throws<ArgumentException>(() => ints.TransformValue<string>("10"));

            ScaleClass dbl = new ScaleClass(2, "temp", ScaleClass.coDouble, EnumScaleType.User);
            ScaleAtribute low = Attribute(dbl, "low"), high = Attribute(dbl, "high");
            Interval<double>(dbl, 0.0, 0.5, low);
            Interval<double>(dbl, 0.5, 1.0, high);
            // 0.5 is the end of one interval and the start of the other, so both match. Both
            // bounds are inclusive.
            Assert.Equal(new[] { "low", "high" }, Names(dbl.TransformValue<double>(0.5)));
            Assert.Equal(new[] { "high" }, Names(dbl.TransformValue<long>(1L)));
            // a whole number is compared with the bounds as a double, 0 is not inside 0.5-1.0
            Assert.Equal(new[] { "low" }, Names(dbl.TransformValue<long>(0L)));
            Assert.Empty(dbl.TransformValue<double>(1.5));

            ScaleClass text = new ScaleClass(3, "colour", ScaleClass.coString, EnumScaleType.Nominal);
            Single<string>(text, "red", Attribute(text, "warm"));
            Assert.Equal(new[] { "warm" }, Names(text.TransformValue<string>("red")));
            Assert.Empty(text.TransformValue<string>("blue"));

            ScaleClass flag = new ScaleClass(4, "flag", ScaleClass.coBoolean, EnumScaleType.Nominal);
            Single<bool>(flag, true, Attribute(flag, "yes"));
            Single<bool>(flag, false, Attribute(flag, "no"));
            // Each bool value matches only its own attribute.
            Assert.Equal(new[] { "no" }, Names(flag.TransformValue<bool>(false)));

            ScaleClass date = new ScaleClass(5, "day", ScaleClass.coDatum, EnumScaleType.User);
            Interval<DateTime>(date, new DateTime(2020, 1, 1), new DateTime(2020, 12, 31), Attribute(date, "y2020"));
            // The last day of the interval matches, and the day after it matches nothing.
            Assert.Equal(new[] { "y2020" }, Names(date.TransformValue<DateTime>(new DateTime(2020, 12, 31))));
            Assert.Empty(date.TransformValue<DateTime>(new DateTime(2021, 1, 1)));
        }

        [Fact]
        public void RelationsGiveTheAttributesOfAValueAfterCloneDeleteAndLoad()
        {
            ScaleClass scale = new ScaleClass(1, "age", ScaleClass.coLong, EnumScaleType.User);
            ScaleAtribute small = Attribute(scale, "small"), big = Attribute(scale, "big");
            Interval<long>(scale, 0, 9, small);
            Interval<long>(scale, 10, 99, big);
            // 10 is the start of 10..99 (big) and also a single value tied to small. The result
            // lists big first, following the order in which the values were added.
            ScaleValue ten = Single<long>(scale, 10, small);
            Assert.Equal(new[] { "big", "small" }, Names(scale.TransformValue<long>(10L)));

            // the scales manager saves and loads the controller; links are rebuilt from the ids
            MultiValueController controller = new MultiValueController();
            ManyValuedAtribute mva = controller.CreateNewMVAAtribute();
            mva.Name = "age";
            mva.ValueType = ScaleClass.coLong;
            mva.AddScale(scale);
            controller.AddMVAtribute(mva);
            string file = Path.Combine(TestData.NewFolder(), "scales.scl");
            PersistorManager.SaveObjectToXML(controller, file, null);
            MultiValueController loaded = (MultiValueController)PersistorManager.LoadObjectFromXML(typeof(MultiValueController), file, null);
            // InitConrollerAfterLoad is called before the loaded scale is used, so the relations
            // are linked again before TransformValue runs.
            loaded.InitConrollerAfterLoad();
            ScaleClass loadedScale = loaded.ManyValuedAtributes[0].Scales[0];
            Assert.Equal(new[] { "big", "small" }, Names(loadedScale.TransformValue<long>(10L)));
            Assert.Equal(new[] { "small" }, Names(loadedScale.TransformValue<long>(3L)));

            // a clone answers with its own attributes
            ScaleClass clone = scale.Clone();
            // Each matched attribute must be one of the clone's own objects. This is why deleting
            // from the original below leaves the clone's answer unchanged.
            Assert.All(clone.TransformValue<long>(10L), r => Assert.Contains(r.ScaleAtribute, clone.ScaleAtributes));

            // deleting an attribute deletes its relations from the values and the scale
            scale.DeleteScaleAtribute(small);
            // Of the three relations only big's relation with 10..99 remains. The single value 10
            // loses its only relation, and 3 now matches nothing.
            Assert.Single(scale.Relations);
            Assert.Empty(ten.ScaleRelations);
            Assert.Equal(new[] { "big" }, Names(scale.TransformValue<long>(10L)));
            Assert.Empty(scale.TransformValue<long>(3L));
            Assert.Equal(new[] { "big", "small" }, Names(clone.TransformValue<long>(10L)));
        }

        [Fact]
        public void FuzzyScaleRelationsCarryOnlyItsTruthValues()
        {
            // EfmScaleEditor.BuildScale with four truth values of [0, 1]
            FuzzyScale fuzzy = new FuzzyScale(1, "temp", ScaleClass.coDouble, 4, EnumScaleType.User);
            // Four values over [0, 1] with a step of 0.3333: 0.3333 added twice gives 0.6666, not
            // 0.6667, and the last value is set to 1.0.
            Assert.Equal(new object[] { 0.0, 0.3333, 0.6666, 1.0 }, fuzzy.TruthValues.Select(tv => tv.Value));
            Assert.True(fuzzy.IsFuzzyScaleTV01());
            ScaleAtribute warm = Attribute(fuzzy, "warm");
            IntervalScaleValue<double> mild = (IntervalScaleValue<double>)fuzzy.CreateNewScaleValue(true, ScaleClass.coDouble);
            mild.ValueFrom = 15.0;
            mild.ValueTo = 25.0;
            fuzzy.AddScaleValue(null, mild);
            // The relation carries the scale's third truth value, 0.6666, which TransformValue
            // reports for any probe inside 15..25.
            fuzzy.AddScaleRelation(mild, warm, fuzzy.TruthValues[2]);

            IScaleAtribute hit = fuzzy.TransformValue<double>(20.0).Single();
            Assert.Same(warm, hit.ScaleAtribute);
            Assert.Equal(0.6666, hit.TruthValueRelation);
            // A truth value that does not belong to the scale is rejected. The exception is
            // matched by type name.
            Exception foreign = Assert.ThrowsAny<Exception>(() => fuzzy.AddScaleRelation(mild, warm, new TruthValueConcrete<double>(0.5)));
            Assert.Equal("WrongFScaleTruthValueException", foreign.GetType().Name);

            // EfmScaleAssignment puts the lattice's degrees in place of the scale's, by position
            TruthValuesGroup degrees = TruthValuesGroup.CreateTruthValueGroup<double>("g", TypeTruthValueEnum.Double, 4, 0.0, 1.0, 2);
            // The scale's degrees are swapped for the group's by position, so the relation on
            // position 2 now holds the group's third value and its OID. A group with a different
            // count throws ArgumentException.
            fuzzy.ReplaceTruthValues(degrees);
            hit = fuzzy.TransformValue<double>(20.0).Single();
            Assert.Same(degrees.TruthValues[2], hit.TruthValue);
            Assert.Equal(degrees.TruthValues[2].TruthValueOID, fuzzy.Relations[0].TruthValueOID);
            Assert.Throws<ArgumentException>(() => fuzzy.ReplaceTruthValues(TruthValuesGroup.CreateTruthValueGroup<double>("g", TypeTruthValueEnum.Double, 3, 0.0, 1.0, 2)));

            // a bivalent scale made fuzzy keeps its relations with the given degree
            ScaleClass bivalent = new ScaleClass(2, "colour", ScaleClass.coString, EnumScaleType.Nominal);
            Single<string>(bivalent, "red", Attribute(bivalent, "warm"));
            TruthValue one = degrees.TruthValues[3];
            // Each bivalent relation becomes a fuzzy one carrying the given degree, and the result
            // is that same instance.
            ScaleClass converted = ScaleClass.ConvertScaleToFuzzy(bivalent, one);
            hit = converted.TransformValue<string>("red").Single();
            Assert.IsType<FuzzyScale>(converted);
            Assert.Same(one, hit.TruthValue);
        }

        #endregion

        #region Forms

        /// <summary>
        /// Runs the entry point on its own STA thread while a WinForms timer closes whatever form
        /// is on top; returns the names of the forms it closed. Any exception, thrown or raised in
        /// an event handler, fails the test. A form that onTop handles (returns true) is left open.
        /// </summary>
        internal static List<string> OpenAndClose(Action entryPoint, Func<Form, bool> onTop = null)
        {
            // error is written on the form thread and read after Join, which makes the write
            // visible to this thread.
            List<string> closed = new List<string>();
            Exception error = null;
            // Forms need an STA thread. entryPoint shows its dialogs modally on this thread, and
            // the timer fires only while such a dialog pumps messages.
            Thread thread = new Thread(() =>
            {
                // Application.ThreadException receives exceptions raised in event handlers inside
                // the message loop. Only the first is kept.
                ThreadExceptionEventHandler onError = (s, e) => { if (error == null) error = e.Exception; };
                Application.ThreadException += onError;
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
                {
                    timer.Interval = 400;
                    timer.Tick += (s, e) =>
                    {
                        // modeless windows (the wait window) are left to their caller
                        Form top = Form.ActiveForm;
                        // ActiveForm can be null or modeless, for example when the test process
                        // has no focus. In that case the last visible modal form in OpenForms is
                        // taken, which is the innermost open dialog.
                        if (top == null || !top.Modal)
                            top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                        if (top != null && (onTop == null || !onTop(top)))
                        {
                            // as a user would: the Cancel button (Esc) where the form has one
                            closed.Add(top.GetType().Name);
                            // The form's name is recorded before closing, so the returned list
                            // shows each cancelled form in the order it was met, including forms
                            // opened more than once.
                            IButtonControl cancel = top.CancelButton;
                            if (cancel != null)
                                cancel.PerformClick();
                            else
                                top.Close();
                        }
                    };
                    timer.Start();
                    try { entryPoint(); }
                    catch (Exception ex) { error = ex; }
                    timer.Stop();
                }
                Application.ThreadException -= onError;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The test fails if the thread has not ended within 90 seconds, and an error caught on
            // that thread is then rethrown here.
            Assert.True(thread.Join(TimeSpan.FromSeconds(90)), "a form did not close");
            if (error != null)
                throw new Exception("form failed: " + error, error);
            return closed;
        }

        [Fact]
        public void EditorFormsOpenAndCloseFromTheirEntryPoints()
        {
            ResidualLattice lattice = NewChain(ResidualOperationTypeEnum.Łukasiewicz, 3);
            Stresser glob = lattice.GetNewStresser();
            glob.Name = "globalization";
            glob.Which = StresserTypeEnum.Stresser_G;
            // The globalization mappings come from the default table. The (int) unboxing expects
            // the id columns to hold int.
            foreach (DataRow row in lattice.GetDefaultStresser(false).Rows)
                glob.Mappings.Add(new Maping { FromDegreeId = (int)row[0], ToDegreeId = (int)row[1] });
            lattice.Stressers.Add(glob);
            TruthValuesController tvController = new TruthValuesController();
            tvController.AddGroup(TruthValuesGroup.CreateTruthValueGroup<int>("ints", TypeTruthValueEnum.Integer, 3, 0, 10, 0));
            MultiValueController mvController = new MultiValueController();
            ManyValuedAtribute mva = mvController.CreateNewMVAAtribute();
            mva.Name = "age";
            mva.ValueType = ScaleClass.coLong;
            // The scale takes its id from the attribute's GetNewOID.
            ScaleClass scale = new ScaleClass(mva.GetNewOID(), "decades", ScaleClass.coLong, EnumScaleType.User);
            Interval<long>(scale, 0, 9, Attribute(scale, "child"));
            mva.AddScale(scale);
            mvController.AddMVAtribute(mva);
            string folder = TestData.NewFolder();

            List<string> opened = OpenAndClose(() =>
            {
                ResidualLattice none = null;
                // The timer cancels the manager, so Cancel is the expected result and the null
                // lattice is not filled.
                Assert.Equal(DialogResult.Cancel, EfmResidualEditor.ShowResidualEditor(null, ref none));
                ResidualLattice edited = lattice;
                EfmResidualEditor.ShowResidualEditorDetail(null, ref edited);
                Stresser x = null, y = null;
                // The timer also cancels the assignment dialog, so no stresser is given back.
                Assert.Equal(DialogResult.Cancel, EfmAssignStressers.AssignStressers(null, lattice, ref x, ref y));
                Assert.Null(x);
                EfmOrders.VisualizeOrder(null, lattice);
                using (EfmTruthValuesEditor editor = new EfmTruthValuesEditor())
                {
                    // The controller is set before ShowDialog so the editor opens with the one
                    // integer group.
                    editor.m_TVController = tvController;
                    editor.ShowDialog();
                }
                using (EfmScaleEditor editor = new EfmScaleEditor())
                    editor.ShowFormMVA(null, mvController, folder, ".scl");
                // A cancelled wizard returns null instead of a scale.
                Assert.Null(EfmMVAWizard.CreateScaleForMVAWizzard(null, ScaleClass.coLong, null, null, null, null, "age"));
                string valueType = "", name = "", description = "";
                EnumDateTimeFormat format = EnumDateTimeFormat.None;
                using (EfmNewObject dlg = new EfmNewObject())
                    dlg.CreateMultiValueAtribute(null, ref valueType, ref name, ref description, ref format);
                bool fuzzy = false;
                int count = 2;
                EnumScaleType scaleType = EnumScaleType.User;
                List<TruthValue> truthValues = null;
                string scaleValueType = mva.ValueType;
                using (EfmNewObject dlg = new EfmNewObject())
                    dlg.CreateScale(null, mva, ref name, ref scaleValueType, ref format, ref fuzzy, ref count, ref scaleType, ref description, ref truthValues);
                fmScaleDetail.ShowScaleDetail(scale);
            });

            foreach (string form in new[] { "EfmResidualEditor", "EfmAssignStressers", "EfmOrders", "EfmTruthValuesEditor", "EfmScaleEditor", "EfmMVAWizard", "EfmNewObject", "fmScaleDetail" })
                Assert.Contains(form, opened);
            // ShowResidualEditor and ShowResidualEditorDetail both open an EfmResidualEditor. The
            // two EfmNewObject entries come from the attribute and scale dialogs.
            Assert.Equal(2, opened.Count(f => f == "EfmResidualEditor"));
            Assert.Equal(2, opened.Count(f => f == "EfmNewObject"));
        }

        [Fact]
        public void ScaleWizardKeepsTheChosenScaleType()
        {
            // Scales manager > new scale by the wizard: a String scale of three values, type Nominal
            ScaleClass scale = null;
            // The three strings become the scale's values. On every tick while the wizard is on
            // top, Nominal is chosen and Next pressed, until the wizard closes and returns its
            // scale. Other forms get false and are cancelled.
            OpenAndClose(() => scale = EfmMVAWizard.CreateScaleForMVAWizzard(null, ScaleClass.coString, null, null, null,
                new System.Collections.ArrayList { "Brno", "Olomouc", "Praha" }, "city"), top =>
            {
                if (!(top is EfmMVAWizard))
                    return false;
                ((ComboBox)top.Controls.Find("cmbScaleType", true)[0]).SelectedItem = EnumScaleType.Nominal;
                ((Button)top.Controls.Find("btnNext", true)[0]).PerformClick();
                return true;
            });

            Assert.Equal(EnumScaleType.Nominal, scale.ScaleType);
            // One attribute per given value: 3 strings give 3 attributes.
            Assert.Equal(3, scale.ScaleAtributes.Count);
        }

        [Fact]
        public void SharedDialogsOpenAndClose()
        {
            TruthValuesGroup group = TruthValuesGroup.CreateTruthValueGroup<double>("d", TypeTruthValueEnum.Double, 3, 0.0, 1.0, 2);
            DataTable table = new DataTable();
            table.Columns.Add("Col01", typeof(int));
            table.Rows.Add(1);

            List<string> opened = OpenAndClose(() =>
            {
                // the wait window is shown modeless and closed by its caller
                EfmWaitWindow wait = new EfmWaitWindow();
                wait.Show();
                wait.Refresh();
                Application.DoEvents();
                Assert.True(wait.Visible);
                wait.Close();

                // The first error text contains a line break, inside the dialog's text.
                EfmErrorDlg.ShowErrors(null, "Errors", new[] { "first\nline", "second" });
                string text = "name";
                EfmEditTextBox.MsgBoxAskForText(null, "Name", "New", ref text);
                EfmShowText.ShowText(null, "Text", ref text);
                EfmShowText.EditShowText(null, "Text", ref text);
                EfmShowData.ExecuteShowData(null, table, "Data", "rows", true);
                object selected;
                // The second truth value is preselected by its OID, and each item shows
                // ValueString.
                CommonForms.Forms.EfmTruthValue.ShowComboValueSelect(null, "Value", "Truth value", group.TruthValues.ToArray(),
                    "ValueString", "TruthValueOID", group.TruthValues[1].TruthValueOID, out selected);
                object value;
                EfmTVEditor.GetTruthValue(null, out value, 0.5, TypeTruthValueEnum.Double);
                // The control is hosted in a plain Form shown modally, which the timer cancels and
                // records under the name "Form".
                using (Form host = new Form())
                {
                    host.Controls.Add(new LatticeNavigator.UserControls.ListViewComboEditControl { View = View.Details, Dock = DockStyle.Fill });
                    host.ShowDialog();
                }
            });

            // The exact list also fixes the order in which the dialogs open. EfmShowText appears
            // twice, once for ShowText and once for EditShowText.
            Assert.Equal(new[] { "EfmErrorDlg", "EfmEditTextBox", "EfmShowText", "EfmShowText", "EfmShowData", "EfmTruthValue", "EfmTVEditor", "Form" }, opened);
        }

        #endregion
    }
}
