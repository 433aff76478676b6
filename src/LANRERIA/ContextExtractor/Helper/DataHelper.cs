/*
 * Reads distinct values out of a DataTable. SelectDistinctColumn returns the sorted distinct
 * values of one column, capped at maxCount, and reports the first and last sorted values as min
 * and max. SelectDistinctUni builds a new table of distinct value combinations over several
 * columns. It sorts all rows by those columns so duplicates sit next to each other, then keeps a
 * row only when it differs from the previously kept one, using three private helpers to compare,
 * copy and remember values.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections;

namespace LANRERIA.ContextExtractor.Helper
{
  public static class DataHelper
  {
    public static ArrayList SelectDistinctColumn(DataTable sourceTable, string colName, int maxCount, out object min, out object max)
    {
      ArrayList distinct = new ArrayList();

      // ToTable(true, colName) yields a one-column table with duplicate values removed; sorting
      // its view puts the smallest value first and the largest last.
      DataTable t = sourceTable.DefaultView.ToTable(true, colName);
      t.DefaultView.Sort = colName;

      if (t.DefaultView.Count == 0)
      {
        min = null;
        max = null;
        return distinct;
      }
      
      // A DBNull at either end of the sorted view is reported as null rather than DBNull.
      min = t.DefaultView[0][0] is DBNull ? null : t.DefaultView[0][0];
      max = t.DefaultView[t.DefaultView.Count - 1][0] is DBNull ? null : t.DefaultView[t.DefaultView.Count - 1][0];

      int count = 0;
      foreach (DataRowView drv in t.DefaultView)
      {
        // After maxCount values the loop keeps iterating but adds nothing; with maxCount 3 and
        // five distinct values, only the first three sorted values are returned.
        if (count >= maxCount)
          continue;
        
        if (drv[0] is DBNull)
        {
          distinct.Add("(null)");
        }
        else
        {
          distinct.Add(drv[0]);
        }
        
        count++;
      }
      return distinct;
    }

     
    /// <summary>
    /// Zjiskat unikátní seznam složený z fieldNames zadané ve zdrojové tabulce a pole.
    /// </summary>
    /// <param name="sourceTable">zdrojová tabulka</param>
    /// <param name="maxCount">maximální počet unikátních hodnot </param>
    /// <param name="fieldNames">pole názvů sloupců, které se skupinují</param>
    /// <returns>pole záznamů unikátního vniku z fieldNames</returns>
    public static DataTable SelectDistinctUni(DataTable sourceTable, int maxCount, params string[] fieldNames)
    {
      if ((fieldNames == null) || fieldNames.Length == 0)
      {
        throw new ArgumentNullException("FieldNames not assigned");
      }

      // All entries start as null, so the first sorted row never matches and is always kept.
      object[] lastValues = new object[fieldNames.Length];
      DataTable newTable = new DataTable();

      foreach (string fieldName in fieldNames)
      {
        newTable.Columns.Add(fieldName, sourceTable.Columns[fieldName].DataType);
      }

      // An empty filter selects every row, and the sort string such as "a, b" makes equal
      // combinations adjacent.
      DataRow[] allRows = sourceTable.Select("", string.Join(", ", fieldNames));
      int opCount = 0;
      foreach (DataRow dataRow in allRows)
      {
        if (!fieldValuesAreEqual(lastValues, dataRow, fieldNames))
        {
          newTable.Rows.Add(createRowClone(dataRow, newTable.NewRow(), fieldNames));
          setLastValues(lastValues, dataRow, fieldNames);

          // The check runs after the add and before the increment; with maxCount 2, rows are kept
          // at opCount 0, 1 and 2, and the loop stops after the third.
          if (opCount == maxCount)
            break;

          opCount++;          
        }
      }
      return newTable;
    }

    private static bool fieldValuesAreEqual(object[] lastValues, DataRow currentRow, string[] fieldNames)
    {
      bool areEqual = true;

      for (int i = 0; i < fieldNames.Length; i++)
      {
        // A null entry counts as different, which is how the first row gets through.
        if (lastValues[i] == null || !lastValues[i].Equals(currentRow[fieldNames[i]]))
        {
          areEqual = false;
          break;
        }
      }
      return areEqual;
    }

    private static DataRow createRowClone(DataRow sourceRow, DataRow newRow, string[] fieldNames)
    {
      foreach (string fieldName in fieldNames)
      {
        // newRow comes from newTable, whose columns were created with these same names and types.
        newRow[fieldName] = sourceRow[fieldName];
      }
      return newRow;
    }

    private static void setLastValues(object[] lastValues, DataRow sourceRow, string[] fieldNames)
    {
      for (int i = 0; i < fieldNames.Length; i++)
      {
        lastValues[i] = sourceRow[fieldNames[i]];
      }
    }
  }
}
