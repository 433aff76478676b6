using System;
using System.Data;
using System.IO;
using System.Xml;
using LANRERIA.DataPersistor;
using Xunit;

namespace LatticeNavigator.Tests
{
    public class PersistTests
    {
        [Fact]
        public void TablesAreWrittenIntoOneExcelWorkbook()
        {
            DataTable data = new DataTable();
            data.Columns.Add("Name", typeof(string));
            data.Columns.Add("Count", typeof(int));
            data.Rows.Add("alpha", 3);
            data.Rows.Add("beta", DBNull.Value);
            string file = Path.Combine(TestData.NewFolder(), "data.xls");

            // as fmMain saves a context with its data: several tables, the last one writes the file
            TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Excel_XML, data, file, "Context", "", "", "", false, null, false);
            Assert.False(File.Exists(file));
            TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Excel_XML, data, file, "Data", "", "", "", false, null, true);

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            XmlNodeList sheets = doc.SelectNodes("/ss:Workbook/ss:Worksheet", ns);
            Assert.Equal(2, sheets.Count);
            Assert.Equal("Data", sheets[1].Attributes["ss:Name"].Value);
            XmlNodeList rows = sheets[1].SelectNodes("ss:Table/ss:Row", ns);
            Assert.Equal(3, rows.Count);
            Assert.Equal("Name|Count", CellTexts(rows[0], ns));
            Assert.Equal("alpha|3", CellTexts(rows[1], ns));
            Assert.Equal("beta|", CellTexts(rows[2], ns));
            Assert.Equal("Number", rows[1].SelectSingleNode("ss:Cell[2]/ss:Data", ns).Attributes["ss:Type"].Value);
        }

        private static string CellTexts(XmlNode row, XmlNamespaceManager ns)
        {
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            foreach (XmlNode cell in row.SelectNodes("ss:Cell", ns))
                texts.Add(cell.InnerText);
            return string.Join("|", texts);
        }
    }
}
