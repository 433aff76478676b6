/*
 * Converts one source column value into a destination column value during an import, either by
 * type conversion with optional null replacement or by evaluating a calculated expression. For
 * calculated columns InitInterpreter must run first: it rewrites bracketed column names in
 * DestExpression into variables, records each one's reader ordinal and registers the variables
 * with a new Evaluator. For each row, SetupVariables loads the reader values into those variables
 * and ConvertValue then evaluates the rewritten expression. Cast and format errors yield
 * DBNull.Value.
 */
namespace LANRERIA.DataExtractor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;
    using System.Windows.Forms;

    #region Using Interpret
    using LANRERIA.Interpreter;
    #endregion

    using LANRERIA.DataExtractor.DataProviders;
    #region Executor Managers partial part 2
    public class ColumnConvertor
    {
        public ColumnConvertor() { }
        #region Private parameters
        private System.Type m_DestType;
        private object m_NullValue;

        /// <summary>
        /// The expression produced by InitInterpreter, with every [Column] reference replaced by
        /// its variable name; null or empty means the column is not calculated.
        /// </summary>
        private string m_UsedExpression;
        private List<ValueMapTable> m_ExprMaping = null;
        private Evaluator m_Evaluator = null;
        #endregion

        #region Property '' Public NullValue
        /// <summary>
        /// ConvertValue treats a null value, or one whose ToString is empty, as no replacement, so
        /// DBNull then passes through unchanged.
        /// </summary>
        public object NullValue
        {
            get { return this.m_NullValue; }
            set { this.m_NullValue = value; }
        }
        #endregion
        #region Property '' Public SrcColumnIx
        private int m_SrcColumnIx = -1;
        
        public int SrcColumnIx
        {
            get { return this.m_SrcColumnIx; }
            set { this.m_SrcColumnIx = value; }
        }
        #endregion

        #region Property '' Public ChangeType
        /// <summary>
        /// Compares the short type name of DestType, such as "Int32", with the SrcType string, so
        /// SrcType must use that form for an unchanged type to be recognised.
        /// </summary>
        public bool ChangeType
        {
            get { return (this.m_DestType.Name != SrcType); }
        }
        #endregion
        #region Property '' Public SrcColName
        string m_SrcColName = "";

        public string SrcColName
        {
            get { return this.m_SrcColName; }
            set 
            { 
                if(this.m_SrcColName == value)
                    return;
                this.m_SrcColName = value; 
            }
        }
        #endregion
        #region Property '' Public SrcType
        string m_SrcType = "";

        public string SrcType
        {
            get { return this.m_SrcType; }
            set 
            { 
                if(this.m_SrcType == value)
                    return;
                this.m_SrcType = value; 
            }
        }
        #endregion
        #region Property '' Public DestColumnIx
        int m_DestColumnIx = -1;

        public int DestColumnIx
        {
            get { return this.m_DestColumnIx; }
            set 
            { 
                if(this.m_DestColumnIx == value)
                    return;
                this.m_DestColumnIx = value; 
            }
        }
        #endregion
        #region Property '' Public DestColName
        string m_DestColName = "";

        public string DestColName
        {
            get { return this.m_DestColName; }
            set 
            { 
                if(this.m_DestColName == value)
                    return;
                this.m_DestColName = value; 
            }
        }
        #endregion

        #region Property '' Public DestType
        public System.Type DestType
        {
            get { return this.m_DestType; }
            set
            {
                if (this.m_DestType == value)
                    return;
                this.m_DestType = value;
            }
        }
        #endregion

        #region Property '' Public DestExpression
        string m_DestExpression = "";

        public string DestExpression
        {
            get { return this.m_DestExpression; }
            set 
            { 
                if(this.m_DestExpression == value)
                    return;
                this.m_DestExpression = value; 
            }
        }
        #endregion

        #region Property '' Public IsCalculated
        /// <summary>
        /// True only after InitInterpreter has produced a non-empty expression; setting
        /// DestExpression alone does not make the column calculated.
        /// </summary>
        public bool IsCalculated
        {
            get { return (this.m_UsedExpression != null && this.m_UsedExpression.Length > 0); }
        }
        #endregion

        #region Method Public ConvertValue(source) : object
        /// <summary>
        /// Example: DestType Int32, source DBNull and NullValue "0" turn the source into "0" and
        /// return 0; the source "abc" makes Convert.ToInt32 throw FormatException and returns
        /// DBNull.Value.
        /// </summary>
        public object ConvertValue(object source)
        {
            opCode parsed;

            // The source argument is ignored here; the result depends only on the variables last
            // set by SetupVariables, so that call must come first for each row.
            if (this.IsCalculated)
            {
                try
                {
                    parsed = this.m_Evaluator.Parse(this.m_UsedExpression);
                    return parsed.Value;
                }
                catch (System.Exception e)
                {
                    // Only cast and format failures become DBNull; any other exception type
                    // propagates to the caller.
                    if (e is System.InvalidCastException || e is System.FormatException)
                    {
                        return DBNull.Value;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            try
            {
                if (!this.ChangeType) // correct type, replace or return old
                {
                    if (!(source is global::System.DBNull)) return source;
                    if (this.m_NullValue != null && this.m_NullValue.ToString() != string.Empty)
                        return this.m_NullValue;

                    return source;
                }
                else // Change type
                {
                    // The replacement NullValue is itself run through the conversion below, so it
                    // may be given in any form Convert accepts for DestType.
                    if (source is global::System.DBNull) // Replace null if needed
                    {
                        if (this.m_NullValue != null && this.m_NullValue.ToString() != string.Empty)
                        {
                            source = this.m_NullValue;
                        }
                        else
                        {
                            return source;
                        }
                    }
                    if (this.m_DestType == typeof(System.String))
                    {
                        return System.Convert.ToString(source);
                    }
                    if (this.m_DestType == typeof(System.Int32))
                    {
                        return System.Convert.ToInt32(source);
                    }
                    if (this.m_DestType == typeof(System.Double))
                    {
                        return System.Convert.ToDouble(source);
                    }
                    if (this.m_DestType == typeof(System.Boolean))
                    {
                        return System.Convert.ToBoolean(source);
                    }
                    if (this.m_DestType == typeof(System.DateTime))
                    {
                        return System.Convert.ToDateTime(source);
                    }
                    // Destination types other than the five listed are returned unconverted.
                    return source;
                }
            }
            catch (System.Exception ex)
            {
                if (ex is System.InvalidCastException || ex is System.FormatException)
                {
                    return DBNull.Value;
                }
                else
                {
                    throw;
                }
            }
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Returns the first column whose SourceColumnName equals srcName by exact, case-sensitive
        /// comparison, or null when none matches.
        /// </summary>
        internal ImportDataColumn FindImportColumn(List<ImportDataColumn> zdroj, String srcName)
        {
            foreach (ImportDataColumn column in zdroj)
            {
                if (column.SourceColumnName == srcName)
                {
                    return column;
                }
            }
            return null;
        }

        /// <summary>
        /// schema is read through its ColumnName and ColumnOrdinal fields, the layout of a data
        /// reader's schema table. Calling this again discards the previous evaluator and mapping.
        /// </summary>
        internal void InitInterpreter(List<ImportDataColumn> lstIData, DataTable schema)
        {
            this.m_Evaluator = new Evaluator(eParserSyntax.cSharp, true);
            this.m_ExprMaping = new List<ValueMapTable>();

            EvalFunctions functions = new EvalFunctions();

            this.m_Evaluator.AddEnvironmentFunctions(functions);
            // The capturing group makes Regex.Split keep each bracketed name as its own element:
            // "[Price]*[Qty]" splits into "", "[Price]", "*", "[Qty]", "" and is rebuilt as
            // "Col1*Col2".
            string pattern = @"(\[[^\]]*\])";


            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
            int vlozenych = 1;
            int index = -1;
            ValueMapTable mt = null;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string[] radky = regex.Split(this.m_DestExpression);
            for (int i = 0; i < radky.Length; i++)
            {
                var part = radky[i];

                if (part.StartsWith("["))
                {
                    mt = new ValueMapTable();
                    // Numbering follows occurrences, not columns, so "[A]+[A]" yields Col1 and
                    // Col2, both bound to column A.
                    mt.ExprVariable = string.Format("Col{0}", vlozenych++);
                    mt.DBNameColumn = part.TrimStart('[').TrimEnd(']');
                    ImportDataColumn idc = FindImportColumn(lstIData, mt.DBNameColumn);
                    // A referenced column that is not among the imported columns stops
                    // initialisation with an exception naming it.
                    if (idc == null) throw new ArgumentNullException(string.Format("Sloupec uvedený ve výpočtu ({0}), není zahrnut do importovaných dat.", mt.DBNameColumn));
                    EvalVariable ev = new EvalVariable(mt.ExprVariable, DataHelper.GetTypedObjectFromString(idc.SourceNetType), DataHelper.GetTypeFromString(idc.SourceNetType));
                    mt.EvalValue = ev;
                    functions.AddVariables(ev);

                    index = -1;
                    // Looks up the reader ordinal by column name; if no schema row matches,
                    // IndexDB keeps its default of 0.
                    foreach (DataRow row in schema.Rows)
                    {
                        index++;
                        if (row["ColumnName"].ToString() == mt.DBNameColumn)
                        {
                            mt.IndexDB = Convert.ToInt32(row["ColumnOrdinal"]);
                            break;
                        }
                    }

                    this.m_ExprMaping.Add(mt);
                    sb.Append(mt.ExprVariable);
                }
                else
                    sb.Append(part);
            }
            m_UsedExpression = sb.ToString();

        }

        /// <summary>
        /// Nastaví proměnné pro konvertory.
        /// </summary>
        public void SetupVariables(OleDbDataReader reader)
        {
            // Requires InitInterpreter first, because m_ExprMaping is null until then; a DBNull
            // reader value is passed to the evaluator as null.
            foreach (ValueMapTable mt in this.m_ExprMaping)
            {
                if (reader[mt.IndexDB] != DBNull.Value)
                {
                    mt.EvalValue.Value = reader[mt.IndexDB];
                }
                else
                {
                    mt.EvalValue.Value = null;
                }
            }
        }
        #endregion
    }


    /// <summary>
    /// Ties one expression variable to its source column name, its ordinal in the reader and the
    /// evaluator variable that receives each row's value.
    /// </summary>
    public class ValueMapTable
    {
        public ValueMapTable() { }

        public string ExprVariable;
        public string DBNameColumn;
        public int IndexDB;
        public EvalVariable EvalValue;
    }
    #endregion
}
