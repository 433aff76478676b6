/*
 * Writes DataTables as worksheets of one Excel XML workbook built with CarlosAg.ExcelXmlWriter.
 * The constructor creates the workbook together with its header and default styles. Each
 * PersistDataXcel call first describes the table through the base class. It then adds a named
 * sheet with a header row of mapped column names and one row per data row. Passing save as true
 * writes the file and discards the workbook, so several tables share one file only if save stays
 * false until the last call.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using CarlosAg.ExcelXmlWriter;
using System.Collections; 

namespace LANRERIA.DataPersistor
{
    public class StorageExcel : StorageDriver
    {
        /// <summary>
        /// Target path, used only when PersistDataXcel saves.
        /// </summary>
        string m_FileName;
        /// <summary>
        /// Set to null after saving; any later PersistDataXcel call then throws.
        /// </summary>
        CarlosAg.ExcelXmlWriter.Workbook m_ExcelWorkBook = null;

        /// <summary>
        /// No connection is used because the workbook is saved directly to m_FileName.
        /// </summary>
        public override string ConnectionString
        {
            get 
            {
                string result = string.Empty;
                
                return result;
            }
        }

        public StorageExcel(string fileName)
        {
            m_FileName = fileName;

            m_TableName = string.Empty;
            m_User = string.Empty;
            m_Password = string.Empty;
            m_ExcelWorkBook = new Workbook();
            m_ExcelWorkBook.ExcelWorkbook.ActiveSheetIndex = 0;
            m_ExcelWorkBook.Properties.Author = "LatticeNavigator";

            // The name HeaderStyle is also given to the header cells in PersistDataXcel; renaming
            // one requires renaming the other.
            WorksheetStyle headerStyle = m_ExcelWorkBook.Styles.Add("HeaderStyle");
            headerStyle.Font.FontName = "Tahoma";
            headerStyle.Font.Size = 10;
            headerStyle.Font.Bold = true;
            headerStyle.Alignment.Horizontal = CarlosAg.ExcelXmlWriter.StyleHorizontalAlignment.Center;
            headerStyle.Font.Color = "Black";
            headerStyle.Interior.Color = "Gray";
            headerStyle.Interior.Pattern = CarlosAg.ExcelXmlWriter.StyleInteriorPattern.Solid;
            //CellStyle
            WorksheetStyle csDefault = m_ExcelWorkBook.Styles.Add("Default");
            csDefault.Font.FontName = "Tahoma";
            csDefault.Font.Size = 10;
        }

        public void PersistDataXcel(DataTable data, Hashtable mappings, string Name, bool save)
        {
            // Stops reuse after a save has released the workbook.
            if (m_ExcelWorkBook == null)
            {
                throw new Exception("Není vytvořen objekt sešitu");
            }

            // Must come before the header loop, which reads the m_Columns list filled by this
            // call.
            PersistData(data, mappings);

            Worksheet worksheet1 = m_ExcelWorkBook.Worksheets.Add(Name);
            WorksheetRow row = null;
            row = worksheet1.Table.Rows.Add();

            //vežmeme do nadpisu
            for (int i = 0; i < data.Columns.Count; i++)
            {
                // Headers use the mapped names from m_Columns, so a mapping renames the heading
                // without changing which column's data is read.
                row.Cells.Add(new WorksheetCell(m_Columns[i].ColumnName, "HeaderStyle"));
            }

            // A fixed en-US culture gives a period decimal separator and one date format whatever
            // the thread culture is, for example 3.5 rather than 3,5.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            foreach (DataRow dataRow in data.Rows)
            {
                row = worksheet1.Table.Rows.Add();

                foreach (ColumnItem item in m_Columns)
                {
                    // A null value becomes an empty cell with no data type.
                    if (dataRow[item.Index] == DBNull.Value)
                    {
                        row.Cells.Add(new WorksheetCell(""));
                        continue;
                    }

                    if (item.NetType == typeof(string))
                    {
                        row.Cells.Add(new WorksheetCell(dataRow[item.Index].ToString(), DataType.String));
                        continue;
                    }

                    if (item.NetType == typeof(bool))
                    {
                        row.Cells.Add(new WorksheetCell(((bool)dataRow[item.Index]).ToString(), DataType.Boolean));
                        continue;
                    }

                    if (item.NetType == typeof(DateTime))
                    {
                        row.Cells.Add(new WorksheetCell(((DateTime)(dataRow[item.Index])).ToString(ci), DataType.DateTime));
                        continue;
                    }

                    // Only double, long and int become numeric cells. decimal, float, short and
                    // byte fall through to the string cell at the end.
                    if (item.NetType == typeof(double))
                    {
                        row.Cells.Add(new WorksheetCell(((Double)dataRow[item.Index]).ToString(ci), DataType.Number));
                        continue;
                    }

                    if (item.NetType == typeof(long))
                    {
                        row.Cells.Add(new WorksheetCell(((Int64)dataRow[item.Index]).ToString(ci), DataType.Number));
                        continue;
                    }

                    if (item.NetType == typeof(int))
                    {
                        row.Cells.Add(new WorksheetCell(((Int32)dataRow[item.Index]).ToString(ci), DataType.Number));
                        continue;
                    }

                    row.Cells.Add(new WorksheetCell(dataRow[item.Index].ToString(), DataType.String));
                }
            }

            // Saving writes the whole workbook, including sheets added by earlier calls with save
            // false, and then drops it.
            if (save)
            {
                m_ExcelWorkBook.Save(m_FileName);
                m_ExcelWorkBook = null;
            }
        }

        /// <summary>
        /// Only forwards to the base, so it rebuilds m_Columns without adding a sheet.
        /// </summary>
        public override void PersistData(DataTable data, Hashtable mappings)
        {
            base.PersistData(data, mappings);
        }
    }
}
