using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LANRERIA.BussinesLayer;
using LANRERIA.ContextClasses;
using LANRERIA.ResidualLatticeNS;
using LatticeNavigator.Forms;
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

        [Fact]
        public void RecentProjectPathIsShortenedInTheMiddle()
        {
            MethodInfo compact = typeof(fmMain).GetMethod("PathCompactPathEx", BindingFlags.NonPublic | BindingFlags.Static);
            StringBuilder sb = new StringBuilder(50);
            string path = "/home/user/projects/formal concept analysis/animals/2024/zoo.xml";

            compact.Invoke(null, new object[] { sb, path, 50, 0 });
            Assert.Equal(49, sb.Length);
            Assert.StartsWith("/home/user/projects/formal conc", sb.ToString());
            Assert.EndsWith(".../zoo.xml", sb.ToString());

            compact.Invoke(null, new object[] { sb, "/tmp/zoo.xml", 50, 0 });
            Assert.Equal("/tmp/zoo.xml", sb.ToString());
        }
    }
}
