/*
 * Holds the working state for one data-table column: the import column, the context column built
 * from it, a selection flag, the smallest and largest observed values and a list of values read
 * from the table. Each setter except Values returns early when the new value equals the stored one
 * and otherwise only assigns the field, so the guard just skips a redundant write. Because the
 * fields are typed object or reference types, `==` compares references, so a new boxed number
 * equal to the stored one is still assigned.
 */
using System;
using LANRERIA.DataExtractor.DataProviders;
using LANRERIA.ContextExtractor.Columns;
using System.Collections;

namespace LANRERIA.ContextExtractor.Helper
{
    /// <summary>
    /// Struktura popisující sloupec v datové tabulce.
    /// </summary>
    [Serializable]
    public class ColumnObject
    {
        private ImportDataColumn m_IColumn;
        private ContextDataColumn m_ContextColumn;
        private bool m_Select = false;
        private object m_MinValue = null;
        private object m_MaxValue = null;
        private ArrayList m_Values = null;

        /// <summary>
        /// Vrátí hodnotu typu string s informacemi o sloupci.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Needs IColumn to be set first; with m_IColumn null this line throws a
            // NullReferenceException instead of returning text.
            string colVal = string.Format("{0} - {1}", m_IColumn.UsedColName, m_IColumn.TypeColumn.ToString());
            return colVal;
        }

     

        /// <summary>
        /// Selection flag for this column, false for a new instance; the setter has no side effect
        /// beyond storing the value.
        /// </summary>
        public bool Select
        {
          get { return m_Select; }
          set 
          {
              if (m_Select == value)
              {
                  return;
              }

              m_Select = value; 
          
          }
        }

        /// <summary>
        /// Importní sloupec.
        /// </summary>
        public ImportDataColumn IColumn
        {
          get { return m_IColumn; }
          set 
          {
              if (m_IColumn == value)
              {
                  return;
              }

              m_IColumn = value;
          
          }
        }


        /// <summary>
        /// Kontextový sloupec.
        /// </summary>
        public ContextDataColumn ContextColumn
        {
          get { return m_ContextColumn; }
          set 
          {

              if (m_ContextColumn == value)
              {
                  return;
              }

              m_ContextColumn = value;
          
          }
        }

        /// <summary>
        /// Nejmenší hodnota ve sloupci
        /// </summary>
        public object MinValue
        {
            // MinValue and MaxValue stay null until a caller assigns them, for example from the
            // out values of DataHelper.SelectDistinctColumn.
            get { return m_MinValue; }
            set
            {
                if (m_MinValue == value)
                {
                    return;
                }
              m_MinValue = value;
            }
        }


        /// <summary>
        /// Nejvyší hodnota ve sloupci
        /// </summary>
        public object MaxValue
        {
            get { return m_MaxValue; }
            set
            {
                if (m_MaxValue == value)
                {
                    return;
                }
                m_MaxValue = value;
            }
        }


        /// <summary>
        /// Pole hodnot z tabulky.
        /// </summary>
        public ArrayList Values
        {
          get { return m_Values; }
          set { m_Values = value;}
        }
    }
}
