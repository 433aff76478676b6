using System;
using System.IO;
using LANRERIA.ContextClasses;

// The tests share the business manager, the table persistor and the saved settings.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LatticeNavigator.Tests
{
    /// <summary>
    /// Small contexts and temporary folders shared by the tests.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// Objects 1..3, attributes 1..2; 1 has both, 2 has a, 3 has b.
        /// </summary>
        public const string ContextXml =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><LANRERIA version=\"1.0\"><Context name=\"c\" tdName=\"\" objects=\"3\" attribs=\"2\">" +
            "<Objects><Object id=\"1\"><Label>o1</Label></Object><Object id=\"2\"><Label>o2</Label></Object><Object id=\"3\"><Label>o3</Label></Object></Objects>" +
            "<Attribs><Attrib id=\"1\"><Label>a</Label></Attrib><Attrib id=\"2\"><Label>b</Label></Attrib></Attribs>" +
            "<Rels><Rel objectId=\"1\" attribId=\"1\"/><Rel objectId=\"1\" attribId=\"2\"/><Rel objectId=\"2\" attribId=\"1\"/><Rel objectId=\"3\" attribId=\"2\"/></Rels>" +
            "</Context></LANRERIA>";

        public static Context CrispContext()
        {
            return Context.CreateFromXML(ContextXml, null);
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lntest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
