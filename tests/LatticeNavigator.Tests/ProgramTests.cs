/*
 * Checks that a context written by ProjectClass.GenerateUPOLXML reads back through
 * Context.CreateFromXML but not as a residuated lattice, that attributes sharing a label merge,
 * and that MainHelper.UpdateStateLog appends one styled line per message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LANRERIA.BussinesLayer;
using LANRERIA.ContextClasses;
using LANRERIA.ResidualLatticeNS;
using LatticeNavigator.Helper;
using Xunit;

namespace LatticeNavigator.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ContextSavedWithTheSchemaOpensAgain()
        {
            // File > Save context using Velbevel schema, then File > Open context in xml format
            string xml = new ProjectClass().GenerateUPOLXML(TestData.CrispContext(), null);

            Assert.Throws<ArgumentException>(() => ResidualLattice.CreateFromXML(xml));
            Context context = Context.CreateFromXML(xml, null);

            Assert.Equal(new[] { "o1", "o2", "o3" }, context.CObjects.ConvertAll(o => o.Name));
            Assert.Equal(new[] { "1:1", "1:2", "2:1", "3:2" }, context.CRelations.ConvertAll(r => r.ObjectID + ":" + r.AtributeID));
            Assert.Null(context.TruthValuesGroup);

            // a second attribute with the same label is one attribute, with the relations of both
            Context merged = Context.CreateFromXML(TestData.ContextXml.Replace("<Label>b</Label>", "<Label>a</Label>"), null);
            // Once b is relabelled a, the relations 1:2 and 3:2 become 1:1 and 3:1, so o1 holds
            // two 1:1 entries.
            Assert.Equal(new[] { "1:1", "1:1", "2:1", "3:1" }, merged.CRelations.ConvertAll(r => r.ObjectID + ":" + r.AtributeID));
            // The duplicate relation adds no row: the table still has one row for each of the
            // three objects.
            Assert.Equal(3, merged.GetTableContext().Rows.Count);
        }

        [Fact]
        public void StateLogAddsOneLinePerMessageInItsStyle()
        {
            using (RichTextBox log = new RichTextBox())
            {
                MainHelper.UpdateStateLog(log, "saved", MessageStateEnum.Done);
                MainHelper.UpdateStateLog(log, "failed", MessageStateEnum.Error);

                // Each message ends with a newline, so splitting leaves a trailing empty string.
                Assert.Equal(new[] { "saved", "failed", "" }, log.Text.Split('\n'));
                log.Select(log.Text.IndexOf("failed"), 6);
                // An Error message is drawn in red and bold.
                Assert.Equal(Color.Red.ToArgb(), log.SelectionColor.ToArgb());
                Assert.True(log.SelectionFont.Bold);
            }
        }
    }
}
