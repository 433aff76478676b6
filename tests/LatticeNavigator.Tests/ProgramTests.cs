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
        }

        [Fact]
        public void StateLogAddsOneLinePerMessageInItsStyle()
        {
            using (RichTextBox log = new RichTextBox())
            {
                MainHelper.UpdateStateLog(log, "saved", MessageStateEnum.Done);
                MainHelper.UpdateStateLog(log, "failed", MessageStateEnum.Error);

                Assert.Equal(new[] { "saved", "failed", "" }, log.Text.Split('\n'));
                log.Select(log.Text.IndexOf("failed"), 6);
                Assert.Equal(Color.Red.ToArgb(), log.SelectionColor.ToArgb());
                Assert.True(log.SelectionFont.Bold);
            }
        }
    }
}
