/*
 * Passes formal contexts to ConceptLatticeFacadeClass and returns or writes the computed concept
 * lattice. A context can be loaded from an XML file into m_Context and later serialized back to an
 * XML string for computation. Alternatively, a caller can pass XML text directly, or hand over
 * whole files together with a parameter document built from the algorithm and fuzzy settings.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

using ConceptLatticeCoreNet;

namespace LatticeVisualizer.FCAS
{
	public class MainExporter
	{
		/// <summary>
		/// Set only by LoadFromFile; until then, ComputeLattice() returns an empty string.
		/// </summary>
		private SContext m_Context;
		
		public MainExporter()
		{
			
		}

		public void LoadFromFile(string filename)
		{
			using (StreamReader sr = new StreamReader(filename))
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTDs are skipped and no external resources are resolved while the context is
				// read.
				settings.DtdProcessing = DtdProcessing.Ignore;
				settings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(sr, settings))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(SContext));
					m_Context = (SContext) serializer.Deserialize(reader);
				}
			}
		}

		public string ComputeLattice()
		{
			if(m_Context != null)
			{
				// The loaded context is turned back into XML text because the facade takes a
				// string.
				StringWriter sw = new StringWriter(new StringBuilder());
				XmlSerializer serializer = new XmlSerializer(typeof(SContext));
				serializer.Serialize(sw, m_Context);
				string strContext = sw.ToString();

				ConceptLatticeFacadeClass facade = new ConceptLatticeFacadeClass();
				return facade.ComputeConceptLattice(strContext);
			}

			return String.Empty;
		}

		public string ComputeLattice(string data)
		{
			// Null yields an empty string without calling the facade, but an empty string is still
			// passed to it.
			if(data != null)
			{
				ConceptLatticeFacadeClass facade = new ConceptLatticeFacadeClass();
				return facade.ComputeConceptLattice(data);
			}

			return String.Empty;
		}

        public void ComputeLatticeXMLFile(string fileIn, string fileOut, bool fuzzy, string fuzzyAlg, string alg, int valuescnt, string lvisFile, bool lSetGodel, bool crisp)
        {
            // Both algorithm names are required, although only one is used depending on fuzzy.
            if (fuzzyAlg == null || alg == null)
            {
                Exception ex = new Exception("Algorithms for compute lattice are not selected.\n Please assign proper algorithms in application settings.");
                throw ex;
            }

            ConceptLatticeFacadeClass facade = new ConceptLatticeFacadeClass();

            string archStr = string.Empty;

            // build archstring

            archStr = "<Parametrs>";

            // For fuzzy with Godel, 3 values and crisp, the result is
            // <Parametrs><Algorithm>A</Algorithm><Fuzzy><L-set>Godel</L-set><NumberOfValues>3</NumberOfValues><Crisp>true</Crisp></Fuzzy></Parametrs>;
            // when fuzzy is false, only the Algorithm element is written. Names are inserted
            // without XML escaping.
            archStr = archStr + "<Algorithm>";

            if (fuzzy)
            {
                archStr = archStr + fuzzyAlg;
            }
            else
            {
                archStr = archStr + alg;
            }

            archStr = archStr + "</Algorithm>";

            if (fuzzy)
            {
                archStr = archStr + "<Fuzzy>";

                archStr = archStr + "<L-set>";

                if (lSetGodel)
                {
                    archStr = archStr + "Godel";
                }
                else
                {
                    archStr = archStr + "Lukasiewicz";
                }

                archStr = archStr + "</L-set>";

                archStr = archStr + "<NumberOfValues>";

                archStr = archStr + valuescnt.ToString();

                archStr = archStr + "</NumberOfValues>";

				// The Crisp element is written only in fuzzy mode and only when crisp is true.
				if (crisp)
                {
                    archStr = archStr + "<Crisp>true</Crisp>";
                }

                archStr = archStr + "</Fuzzy>";
            }

            archStr = archStr + "</Parametrs>";

            // Earlier output and lvis files are removed before the facade runs, so they are gone
            // even if the computation then fails.
            if (File.Exists(fileOut))
            {
                File.Delete(fileOut);
            }

            if (File.Exists(lvisFile))
            {
                File.Delete(lvisFile);
            }

            // lvisFile is only deleted here; the facade receives the input path, the output path
            // and the parameters.
            facade.ComputeConceptLatticeXMLP(fileIn, fileOut, archStr);
        }
	}
}
