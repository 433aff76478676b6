/*
 * Builds a drawing as XML by loading a template file, adding fixed shapes and the connectors that
 * join them, and returning the result as a string. GenerateDrawing loads the template into the
 * shared m_xmlDoc field, and every helper then creates its elements through that document.
 * AddShapes finds the target Shapes node and calls AddShape, AddConnector and AddConnect.
 * AddConnect needs its connector and both shapes to already exist under Shapes. FormattedXML can
 * re-indent a whole document, falling back to the unindented markup if reading or writing fails.
 */
namespace LatticeGraphControls
{
	public class VisioDoc
	{
		/// <summary>
		/// Set by each GenerateDrawing call and read by every helper, so helpers only work after a
		/// template has been loaded.
		/// </summary>
		private System.Xml.XmlDocument m_xmlDoc;

		//вот тут для Visio 2003 
		private const string m_visNameSpace = "http://schemas.microsoft.com/visio/2003/core";


		/// <summary>
		/// Returns InnerXml, the whole document with its added nodes as one unindented string, and
		/// leaves the file on disk unchanged.
		/// </summary>
		public string GenerateDrawing(string sBaseFilePath)
		{
			//check file
			System.IO.FileInfo fInfo = new System.IO.FileInfo(sBaseFilePath);
			// The existence check runs before the load, so a wrong path raises this exception
			// rather than an I/O error from the XML loader.
			if (!fInfo.Exists)
			{
				throw new System.Exception("File does not exist!");
			}
			

			//load document
			m_xmlDoc = new System.Xml.XmlDocument();
			// With no resolver, the load does not fetch external DTDs or entities that the
			// template refers to.
			m_xmlDoc.XmlResolver = null;
			m_xmlDoc.Load(sBaseFilePath);
			
			//draw shapes
			AddShapes();
			// Every call reloads the template, so repeated calls return the same output rather
			// than adding shapes twice.
			return m_xmlDoc.InnerXml;
		}

		

		/// <summary>
		/// The template must contain a Pages element whose Page child holds a Shapes child, because
		/// each lookup below reads the node found by the one before it.
		/// </summary>
		private void AddShapes()
		{
			//get documentElement
			System.Xml.XmlNode ndDocRoot = m_xmlDoc.DocumentElement;

			//****add key attribute to <VisioDocument> 
			//****to help Visio open this xml-file as *.vdx
			System.Xml.XmlAttribute attrKey = ndDocRoot.Attributes["key"];
			// Both root attributes are dropped so the output is written without them, as the
			// comment above describes.
			ndDocRoot.Attributes.Remove(attrKey);
			System.Xml.XmlAttribute attrStart = ndDocRoot.Attributes["start"];
			ndDocRoot.Attributes.Remove(attrStart);

			//----------find Page element---------

			//NOTE:  "Pages" can contain more than one "Page" element!!!
			//here is the search of first(?) <Page>
			System.Xml.XmlNodeList nodeList1 = 
					m_xmlDoc.GetElementsByTagName("Pages");
			// Only the first Pages element in document order is used, even if more appear later.
			System.Xml.XmlNode ndPages = nodeList1.Item(0);//<Pages>
			System.Xml.XmlNode ndThePage = null;

			// The first child named Page wins, and later pages receive nothing.
			foreach(System.Xml.XmlNode thisNode in ndPages.ChildNodes)
			{
				if (thisNode.Name == "Page")
				{
					ndThePage = thisNode;//<Page>
					break;
				}
			}

			//----------Add shapes -----------------

			System.Xml.XmlNode ndtheShapes = null;
			
			// Only direct children of the page are checked, so a Shapes element nested deeper is
			// not found.
			foreach (System.Xml.XmlNode theShape in ndThePage.ChildNodes)
			{
				if (theShape.Name == "Shapes")
				{
					ndtheShapes = theShape;
					break;
				}
			}

			// Shapes 20, 40 and 60 use master 3 and sit in a column at x 5 with y 8, 6 and 4, and
			// shape 80 uses master 2 and carries the text "Test".
			AddShape(ref ndtheShapes, 20, 3, "", 5.0, 8.0);
			AddShape(ref ndtheShapes, 40, 3, "", 5.0, 6.0);
			AddShape(ref ndtheShapes, 60, 3, "", 5.0, 4.0);
			AddShape(ref ndtheShapes, 80, 2, "Test", 2.0, 2.0);

			// Connector IDs 999 and 998 share the ID space with the shapes, so they must not
			// repeat 20, 40, 60 or 80.
			AddConnector(ref ndtheShapes, 999, 0);
			AddConnector(ref ndtheShapes, 998, 0);

			// Connector 999 links shape 20 to shape 40, and connector 998 links shape 40 to shape
			// 60, giving a chain down the column, while shape 80 stays unlinked.
			AddConnect(ref ndThePage, 999, 20, 40);
			AddConnect(ref ndThePage, 998, 40, 60);
		}


		private void AddShape(
			ref System.Xml.XmlNode ndShapes,
			int idShape,
			int idMaster,
			string text, 
			double x, 
			double y)
		{
			System.Xml.XmlElement eleShape = 
				m_xmlDoc.CreateElement("Shape", m_visNameSpace );
			System.Xml.XmlElement XForm = 
			        m_xmlDoc.CreateElement("XForm", m_visNameSpace);

			System.Xml.XmlElement PinX = 
				m_xmlDoc.CreateElement("PinX", m_visNameSpace);
			
			System.Xml.XmlElement PinY = 
				m_xmlDoc.CreateElement("PinY", m_visNameSpace);

			System.Xml.XmlElement Text = 
				m_xmlDoc.CreateElement("Text", m_visNameSpace);
			//***Shape element
			eleShape.SetAttribute("ID", idShape.ToString());
			eleShape.SetAttribute("NameU", "Koncept");
			// Master must be the ID of a master that the template defines.
			eleShape.SetAttribute("Master", idMaster.ToString());
		
			//***XFrom element

			eleShape.AppendChild(XForm);

			//***PinX element
			PinX.InnerText = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// The invariant culture keeps a dot as the decimal mark on every locale, so 5.5
			// becomes "5.5", not "5,5", and 5.0 becomes "5".
			PinY.InnerText = y.ToString(System.Globalization.CultureInfo.InvariantCulture);

			XForm.AppendChild(PinX);
			XForm.AppendChild(PinY);

			//***Text element
			Text.InnerText = text;
			eleShape.AppendChild(Text);

			//****add to <Shapes> 
			ndShapes.AppendChild(eleShape);

		}


		
		/// <summary>
		/// Writes two Connect records per connector: its BeginX is glued to the PinX of idShape1,
		/// and its EndX to the PinX of idShape2.
		/// </summary>
		private void AddConnect(
				ref System.Xml.XmlNode ndPage, 
				int idConn, 
				int idShape1, 
				int idShape2)
		{
			//****add <Connects> if need
			System.Xml.XmlNodeList NodeList1 = 
					((System.Xml.XmlElement)ndPage).GetElementsByTagName("Connects");

			System.Xml.XmlNode ndConnects;

			// The first call creates a Connects element under the page, and later calls find and
			// reuse it, so every link collects in one list.
			if (NodeList1.Count == 0)
			{
				ndConnects = 
					m_xmlDoc.CreateElement("Connects", m_visNameSpace);
				ndPage.AppendChild(ndConnects);
			} 

			else
			{
                ndConnects = NodeList1.Item(0);
			}
				


			System.Xml.XmlElement eleConnect;
			
			//***Shape1 and Shape2 to Connector
			eleConnect= m_xmlDoc.CreateElement("Connect", m_visNameSpace);
			eleConnect.SetAttribute("FromSheet", idConn.ToString());
			eleConnect.SetAttribute("FromCell", "BeginX");
			eleConnect.SetAttribute("ToSheet", idShape1.ToString());
			eleConnect.SetAttribute("ToCell", "PinX");
			ndConnects.AppendChild(eleConnect);
			
			eleConnect = 
				m_xmlDoc.CreateElement("Connect", m_visNameSpace);
			eleConnect.SetAttribute("FromSheet", idConn.ToString());
			eleConnect.SetAttribute("FromCell", "EndX");
			eleConnect.SetAttribute("ToSheet", idShape2.ToString());
			eleConnect.SetAttribute("ToCell", "PinX");
			ndConnects.AppendChild(eleConnect);

		}

		/// <summary>
		/// The begin and end points start at 0, and their F formulas let the drawing program work
		/// out the real ends from the shapes that the Connect records glue them to.
		/// </summary>
		private void AddConnector(
			ref System.Xml.XmlNode ndShapes, 
			int idConn, 
			int idConnMaster)
		{
			System.Xml.XmlElement eleShape = 
					m_xmlDoc.CreateElement("Shape", m_visNameSpace);
			System.Xml.XmlElement eleXForm1D = m_xmlDoc.CreateElement("XForm1D", 
					m_visNameSpace);

			System.Xml.XmlElement eleBeginX = m_xmlDoc.CreateElement("BeginX", 
					m_visNameSpace);

			System.Xml.XmlElement eleBeginY = m_xmlDoc.CreateElement("BeginY", 
					m_visNameSpace);

			System.Xml.XmlElement eleEndX = m_xmlDoc.CreateElement("EndX", 
					m_visNameSpace);

			System.Xml.XmlElement eleEndY = m_xmlDoc.CreateElement("EndY", 
					m_visNameSpace);

			//***Shape for Connector
			eleShape.SetAttribute("ID", idConn.ToString());
			eleShape.SetAttribute("NameU", "Dynamic connector");
			eleShape.SetAttribute("Type","Shape");
			eleShape.SetAttribute("Master", idConnMaster.ToString());

			eleBeginX.SetAttribute("F", 
				"_WALKGLUE(BegTrigger,EndTrigger,WalkPreference)");
			eleBeginX.InnerText = "0";

			eleBeginY.SetAttribute("F", 
				"_WALKGLUE(BegTrigger,EndTrigger,WalkPreference)");
			eleBeginY.InnerText = "0";

			eleEndX.SetAttribute("F", 
				"_WALKGLUE(EndTrigger,BegTrigger,WalkPreference)");
			eleEndX.InnerText = "0";

			eleEndY.SetAttribute("F", 
				"_WALKGLUE(EndTrigger,BegTrigger,WalkPreference)");
			eleEndY.InnerText = "0";


			// The shape is appended before its children are built, which works because they are
			// all live nodes of the same document.
			ndShapes.AppendChild(eleShape);
			eleShape.AppendChild(eleXForm1D);
			eleXForm1D.AppendChild(eleBeginX);
			eleXForm1D.AppendChild(eleBeginY);
			eleXForm1D.AppendChild(eleEndX);
			eleXForm1D.AppendChild(eleEndY);

		}

		/// <summary>
		/// Помощник форматирования для красоты
		/// from http://support.microsoft.com/default.aspx?scid=kb;en-us;316301
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <returns></returns>
		private string FormattedXML(ref System.Xml.XmlDocument xmlDoc)
		{
			// All four are declared outside the try so the finally block can reach them.
			System.IO.StringReader strrXMLToFormat = null;
			System.Xml.XmlTextReader xtrFormat = null;
			System.IO.StringWriter strwrFormatted = null;
			System.Xml.XmlTextWriter xtwFormat = null;
			string strXML = xmlDoc.DocumentElement.OuterXml;
			string sFormattedXML;

			try
			{
				//Get the original source XML
				strrXMLToFormat = new System.IO.StringReader(strXML);
				xtrFormat = new System.Xml.XmlTextReader(strrXMLToFormat);

				//Prepare the formatted Xml output
				strwrFormatted = new System.IO.StringWriter();
				xtwFormat = new System.Xml.XmlTextWriter(strwrFormatted);
				xtwFormat.Formatting = System.Xml.Formatting.Indented;

				//Formatte the Xml source
				while (xtrFormat.Read())
				{
					// WriteNode copies each node with indentation, and the false argument leaves
					// default attributes out.
					xtwFormat.WriteNode(xtrFormat, false);
				}

				//Get the formatted Xml
				sFormattedXML = strwrFormatted.ToString();

				return sFormattedXML;
			}
			catch (System.Exception)
			{
				//Can't format xml, return normal string
				sFormattedXML = strXML;

				return sFormattedXML;
			}
			finally
			{
				xtwFormat.Close();
				xtrFormat.Close();
			}
		}

	}
}
