/*
 * Saves and loads the configuration and graph objects as SOAP-serialized text files through the
 * Utils string helpers; saving overwrites any existing file.
 */
using System.IO;
using LatticeGraphControls.SimpleGraph;

namespace LatticeGraphControls
{
	internal static class Loader
	{
		public static void SaveConfiguration(string fileName, LatticeGraphConfiguration config)
		{
			string xml = Utils.ObjectToStringSoap(config);
			File.WriteAllText(fileName, xml);
		}

		public static LatticeGraphConfiguration LoadConfiguration(string fileName)
		{
			string xml = File.ReadAllText(fileName);
			// The cast throws InvalidCastException when the file holds a different serialized
			// type.
			return (LatticeGraphConfiguration)Utils.StringToObjectSoap(xml);
		}

		internal static Graph LoadGraph(string fileName)
		{
			string xml = File.ReadAllText(fileName);
			return (Graph)Utils.StringToObjectSoap(xml);
		}

		internal static void SaveGraph(string fileName, Graph graph)
		{
			string xml = Utils.ObjectToStringSoap(graph);
			File.WriteAllText(fileName, xml);
		}
	}
}
