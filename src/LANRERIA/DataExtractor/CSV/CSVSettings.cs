/*
 * Holds the settings for importing a text file and turns them into one schema.ini section through
 * GetSchemaIniContent. A caller fills the properties and adds one CsvRowDef per column to DefRows,
 * then asks for the text; the order of DefRows becomes Col1, Col2 and so on. Date formats are kept
 * as an enum value and mapped to and from text by their position in the array from
 * GetDateTimeEnumNames. CsvRowDef also maps short .NET type names to column types.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using LANRERIA.DataExtractor.CSV;

namespace LANRERIA.DataExtractor.CSV
{
    /// <summary>
    /// Třída pro nastavení vlastností schema.ini souboru pro import dat
    /// </summary>
    public class CSVSettings
    {
        /// <summary>
        /// The constructor creates this list empty, so a fresh instance writes no ColN lines; Clone
        /// adds its copied rows to the list that the new instance's constructor created.
        /// </summary>
        List<CsvRowDef> m_DefRows = null;
        public CSVSettings()
        {
            m_DefRows = new List<CsvRowDef>();
        }
        /// <summary>
        /// Written into the schema as MaxScanRows.
        /// </summary>
        private int m_MaxScan = 10;
        /// <summary>
        /// Maximální počet řádků, které jsou prohledávány
        /// </summary>
        public int MaxScan
        {
            get {return m_MaxScan;}
            set {m_MaxScan = value;}
        }

        private string m_FileName = string.Empty;
        /// <summary>
        /// Jméno souboru ke zpracování
        /// </summary>
        public string FileName
        {
            get{return m_FileName;}
            set {m_FileName = value;}
        }
        private string m_Path = string.Empty;
        /// <summary>
        /// Cesta k Souboru, kde probíhá zpracování
        /// </summary>
        public string FilePath
        {
            get {return m_Path;}
            set { m_Path = value;
            }
        }
        private CSVFormatEnum m_Format = CSVFormatEnum.CSVDelimited;
        /// <summary>
        /// formát souboru pro zpracování, defautní je modul "Delimited" 
        /// </summary>
        public CSVFormatEnum Format
        {
            get{return m_Format;}
            set {m_Format = value;}
        }
        private CSVCharacterSetEnum m_CharSet = CSVCharacterSetEnum.ANSI;
        /// <summary>
        /// Typ znakové sady, defaultní je ANSI
        /// </summary>
        public CSVCharacterSetEnum CharSet
        {
            get {return m_CharSet;}
            set {m_CharSet = value;}
        }
        /// <summary>
        /// Used in the output only when Format is Delimited, where it goes inside Delimited(...).
        /// </summary>
        private char m_ColumnSeparator = ';';
        /// <summary>
        /// Znak, který odděluje jednotlivé sloupce
        /// </summary>
        public char ColumnSeparator
        {
            set{m_ColumnSeparator = value;}
            get{return m_ColumnSeparator;}
        }
        /// <summary>
        /// Taken from the application's current culture when the instance is created, so a later
        /// change of culture does not alter existing instances; written as DecimalSymbol.
        /// </summary>
        string m_DecSeparator = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// Desetinný oddělovač - default je platný pro instalaci klienta aplikace
        /// </summary>
        public string DecSeparator
        {
            set {m_DecSeparator = value;}
            get {return m_DecSeparator;}
        }
        /// <summary>
        /// True writes ColNameHeader=true, false writes ColNameHeader=false.
        /// </summary>
        private bool m_FirstLineRow = true;
        /// <summary>
        /// Příznak hlavičky souboru
        /// </summary>
        public bool FirstLineRow
        {
            set {m_FirstLineRow = value;}
            get {return m_FirstLineRow;}
        }

        /// <summary>
        /// definice jednotlivých sloupců importovaného souboru
        /// </summary>
        public List<CsvRowDef> DefRows
        {
            set {m_DefRows = value;}
            get {return m_DefRows;}
        }
        private CSVDateTimeFormatEnum m_DtTiFormat = CSVDateTimeFormatEnum.dmyp;
        public CSVDateTimeFormatEnum DtTiFormat
        {
            get {return m_DtTiFormat;}
            set {m_DtTiFormat = value;}
        }
        /// <summary>
        /// Vrací obsah schema.ini souboru s podle vlastností definovaných instancí
        /// </summary>
        public string GetSchemaIniContent()
        {
            // Lines are added in a fixed order: the section header, which holds the file name
            // without the path, then the settings, then one line per column definition.
            StringBuilder rs = new StringBuilder();
            rs.AppendLine(string.Format("[{0}]", m_FileName));
            rs.AppendLine(string.Format("ColNameHeader={0}", m_FirstLineRow ? "true":"false"));
            // Only the Delimited value gets the separator in parentheses, for example ';' gives
            // Format=Delimited(;); any other format value is written as its enum member name.
            string tmp = (this.m_Format == CSVFormatEnum.Delimited )?
                string.Format("Delimited({0})", m_ColumnSeparator):
                m_Format.ToString()
                ;
            rs.AppendLine(string.Format("Format={0}", tmp));
            rs.AppendLine(string.Format("CharacterSet={0}", m_CharSet.ToString()));
            rs.AppendLine(string.Format("DateTimeFormat={0}", TranslateDateFormat(m_DtTiFormat)));
            rs.AppendLine(string.Format("DecimalSymbol={0}", m_DecSeparator));
            rs.AppendLine(string.Format("MaxScanRows={0}", m_MaxScan));
            // Column numbers start at 1 and rise by one per entry, so they follow the order of
            // DefRows and not any stored index.
            int i=1;
            foreach (CsvRowDef row in m_DefRows)
            {
                // An empty ColumnName falls back to ColN. For example the third entry, unnamed, of
                // type Text gives Col3="Col3" Text, and in FixedLength with width 10 it gives
                // Col3="Col3" Text Width 10.
                if (m_Format == CSVFormatEnum.FixedLength)
                    rs.AppendLine(string.Format("Col{0}=\"{1}\" {2} Width {3}",i, row.ColumnName.Length == 0? "Col" + i.ToString(): row.ColumnName, row.DataType.ToString(), row.ColumnWidth.ToString()));
                else
                    rs.AppendLine(string.Format("Col{0}=\"{1}\" {2}",i, row.ColumnName.Length == 0? "Col" + i.ToString(): row.ColumnName, row.DataType.ToString()));
                i++;

            }
            string res = rs.ToString();
            return res;
        }
        /// <summary>
        /// Vrací textový formát datum a čas podle vlastnosti CSVDateTimeFormatEnum
        /// </summary>
        public static string TranslateDateFormat(CSVDateTimeFormatEnum hodnota)
        {
            // Each enum member is matched to a fixed index in the name array, for example dmyp
            // gives sa[0], "dd.mm.yy". Any value outside the eight listed throws
            // ArgumentException. This method and GetDatTimeEnumFromString both depend on the array
            // order, so reordering the array changes both mappings.
            string[] sa = GetDateTimeEnumNames();
            return (
                (hodnota == CSVDateTimeFormatEnum.dmyp)? sa[0]:
                (hodnota == CSVDateTimeFormatEnum.dmyyp)? sa[1]:
                (hodnota == CSVDateTimeFormatEnum.mdym)? sa[2]:
                (hodnota == CSVDateTimeFormatEnum.mdys)? sa[3]:
                (hodnota == CSVDateTimeFormatEnum.mdyym)? sa[4]:
                (hodnota == CSVDateTimeFormatEnum.mdyys)? sa[5]:
                (hodnota == CSVDateTimeFormatEnum.ymdp)? sa[6]:
                (hodnota == CSVDateTimeFormatEnum.yymsp)? sa[7]: 
                    throw(new ArgumentException("Neznáná hodnota formátu datumu a času: " + hodnota.ToString()))
                );
        }
        /// <summary>
        /// Vrací pole textových formátu datum a čas
        /// </summary>
        public static string [] GetDateTimeEnumNames()
        {
            // A new array is built on each call, so a caller that changes the returned array does
            // not affect later lookups.
            string[] res = 
            {
                "dd.mm.yy"
                ,"dd.mm.yyyy"
                ,"yy.mm.dd"
                ,"yyyy.mm.dd"
                ,"mm-dd-yy"
                ,"mm-dd-yyyy"
                ,"mm/dd/yy"
                ,"mm/dd/yyyy"
            };
            return res;
        }
        /// <summary>
        /// Vrací Enum hodnotu formáton datum a čas podle textu
        /// </summary>
        public static CSVDateTimeFormatEnum GetDatTimeEnumFromString(string hodnota)
        {
            // Matching uses exact, case-sensitive string equality: "dd.mm.yyyy" gives dmyyp, while
            // "DD.MM.YYYY" or an empty string throws ArgumentException.
            if (hodnota == null)throw(new ArgumentNullException("Nezadaná hodnota k převodu datumu a času"));
            string[] sa = GetDateTimeEnumNames();
            return (
                (hodnota == sa[0])? CSVDateTimeFormatEnum.dmyp:
                (hodnota == sa[1])? CSVDateTimeFormatEnum.dmyyp:
                (hodnota == sa[2])? CSVDateTimeFormatEnum.mdym:
                (hodnota == sa[3])? CSVDateTimeFormatEnum.mdys:
                (hodnota == sa[4])? CSVDateTimeFormatEnum.mdyym:
                (hodnota == sa[5])? CSVDateTimeFormatEnum.mdyys:
                (hodnota == sa[6])? CSVDateTimeFormatEnum.ymdp:
                (hodnota == sa[7])? CSVDateTimeFormatEnum.yymsp: 
                throw(new ArgumentException("Neznáná hodnota formátu datumu a času: " + hodnota))
                );
        }
        /// <summary>
        /// Vrací plné jméno cesty/souboru
        /// </summary>
        public string FullFileName
        {
            // A backslash is inserted only when a path is set: path "C:\data" and file "a.csv"
            // give "C:\data\a.csv", and an empty path gives just "a.csv".
            get {return m_Path + (m_Path.Length > 0 ? "\\": "") + m_FileName;}

        }
        /// <summary>
        /// Vrací hlubokou kopii instance CSVSettings
        /// </summary>
        public CSVSettings Clone()
        {
            // The new instance starts with default values and an empty list, and each setting is
            // then copied across. Each row is copied into a new CsvRowDef, so editing columns on
            // the copy leaves the original's rows untouched.
            CSVSettings rs = new CSVSettings();
            rs.ColumnSeparator = this.ColumnSeparator;
            rs.DecSeparator = this.DecSeparator;
            rs.DtTiFormat = this.DtTiFormat;
            rs.FileName= this.FileName;
            rs.FirstLineRow = this.FirstLineRow;
            rs.Format = this.Format;
            rs.CharSet = this.CharSet;
            rs.FilePath = this.FilePath;
            rs.MaxScan = this.MaxScan;
            foreach(CsvRowDef crd in m_DefRows)
            {
                CsvRowDef rd = new CsvRowDef();
                rd.ColumnName = crd.ColumnName;
                rd.ColumnWidth = crd.ColumnWidth;
                rd.DataType= crd.DataType;
                rs.m_DefRows.Add(rd);
            }
            return rs;
        }

    }
    /// <summary>
    /// Třída definuje jednotlivé sloupce v importovaném CSV souboru
    /// </summary>
    public class CsvRowDef
    {
        private string m_ColumnName = string.Empty;
        /// <summary>
        /// Název sloupce
        /// </summary>
        public string ColumnName
        {
            get {return m_ColumnName;}
            set {m_ColumnName = value;}
        }
        /// <summary>
        /// Written into the schema, as Width, only for the FixedLength format.
        /// </summary>
        private int m_ColumnWidth = 0;
        /// <summary>
        /// šířka sloupce
        /// </summary>
        public int ColumnWidth
        {
            get{return m_ColumnWidth;}
            set {m_ColumnWidth = value;}
        }
        private CSVRowTypeEnum m_DataType = CSVRowTypeEnum.Text;
        /// <summary>
        /// Datový typ sloupce
        /// </summary>
        public CSVRowTypeEnum DataType
        {
            get {return m_DataType;}
            set {m_DataType =value;}
        }
        /// <summary>
        /// Vrací hlubokou kopii instance CsvRowDef
        /// </summary>
        public CsvRowDef Clone()
        {
            // Copies the backing fields directly, so no property logic runs during the copy.
            CsvRowDef RS = new CsvRowDef();
            RS.m_ColumnName = this.m_ColumnName;
            RS.m_DataType = this.m_DataType;
            RS.m_ColumnWidth = this.m_ColumnWidth;
            return RS;
        }

        public static CSVRowTypeEnum ConvertNet2CsvType(string netTypeName)
        {
            // The comparison uses Type.Name, so it expects short names such as "Int32", not
            // "System.Int32". Integer types map to Long, and float, double and decimal map to
            // Double; any name not listed, and null, give Text.
            CSVRowTypeEnum it =
                (netTypeName == typeof(string).Name) ? CSVRowTypeEnum.Text :
                (netTypeName == typeof(int).Name) ? CSVRowTypeEnum.Long :
                (netTypeName == typeof(long).Name) ? CSVRowTypeEnum.Long :
                (netTypeName == typeof(byte).Name) ? CSVRowTypeEnum.Long :
                (netTypeName == typeof(short).Name) ? CSVRowTypeEnum.Long :
                (netTypeName == typeof(double).Name) ? CSVRowTypeEnum.Double :
                (netTypeName == typeof(float).Name) ? CSVRowTypeEnum.Double :
                (netTypeName == typeof(decimal).Name) ? CSVRowTypeEnum.Double :
                (netTypeName == typeof(DateTime).Name) ? CSVRowTypeEnum.DateTime :
                (netTypeName == typeof(bool).Name) ? CSVRowTypeEnum.Boolean :  
                 CSVRowTypeEnum.Text;
            return it;
        }
    }
}
