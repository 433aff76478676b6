using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using LANRERIA.ContextClasses;
using LANRERIA.ContextExtractor.Columns;
using LANRERIA.MVAController.Scale;
using LANRERIA.MVAController;
using LANRERIA.TruthValues;
using System.ComponentModel;

namespace LANRERIA.ContextExtractor
{
  /// <summary>
  /// Vlastní jádro pro extrakci dat pro formální kontext,
  /// </summary>
  [Serializable()]
  public class ContextExtractorManager
  {
    private List<ContextDataColumn> m_ContextColumns;
    private bool m_Fuzzy;
    private TruthValuesGroup m_TVGroup;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public ContextExtractorManager()
    {
      m_ContextColumns = new List<ContextDataColumn>();

      m_Fuzzy = false;
      m_TVGroup = null;
    }

    /// <summary>
    /// Seznam kontextových sloupců.
    /// </summary>
    public List<ContextDataColumn> ContextColumns
    {
      get { return m_ContextColumns; }
      set { m_ContextColumns = value; }
    }


    /// <summary>
    ///Metoda vytvoří klasický, nebo fuzzy kotext na základě aktuálního pole kotekstových sloupců.
    /// @param aktuální datová tabulka
    /// @param name sloupce obsahující jména objektů nebo " "
    /// @param Zpracovávající thread pro aktualizace stavové lišty
    ///@return plně nadifénovaný kontxet
    /// </summary>
    public Context CreateContext(DataTable sourceDta, string objNameColumn, BackgroundWorker backWorker)
    {
      int updateProgressCount = 0;
      // The step is one row per percent of the table. Tables with under 100 rows get a step of 1,
      // so progress is reported on every row and the modulo below never divides by zero.
      int onePercentProgressVal = sourceDta.Rows.Count / 100;
      if (onePercentProgressVal == 0)
      {
        onePercentProgressVal = 1;
      }


      //index sloupce, který obsahuje identifikaci vzorků kotextu
      int idObjectIndex = -1;
      //obsahuje jména sloupců
      if (objNameColumn != string.Empty)
      {
        // IndexOf returns -1 for an unknown column name. In that case the generated "obj"+ID names
        // are used.
        idObjectIndex = sourceDta.Columns.IndexOf(objNameColumn);
      }


      Context context = new Context();
      ContextObject concObj = null;

      context.TruthValuesGroup = m_TVGroup;

      //vytvoření interní datových struktur pro provádění operací nad kontektem
      //v --- klíč sloupce, s přiřazenou stupnicí
      ColumnPosition[] columnsPositions = new ColumnPosition[m_ContextColumns.Count];
      for (int i = 0; i < m_ContextColumns.Count; i++)
      {
        columnsPositions[i] = new ColumnPosition();
        //doplnění indexu odpovídajícíhu k názvne sloupce 
        // klíčem je poziční index sloupce vzhledem k tabulce kotextu
        //assingedScale je přířazená stupnice k tomuto sloupci
        columnsPositions[i].ColumnIndex = sourceDta.Columns.IndexOf(m_ContextColumns[i].ColumnName);
        columnsPositions[i].AssignedScale = m_ContextColumns[i].AssignedScale;
      }

      //má objekt nějaké atributy?
      bool haveAnyAttributesRule = false;

      //počet sloupců VSTUPNÍ tabulky
      int columnCount = sourceDta.Columns.Count;

      //hodnoty buňky tabulky
      Scale scale = null;
      List<IScaleAtribute> listOfTransformedValues = null;
      object cellObject = null;

      //vytvořené atributy a vztahy pro obecnou stupici
      ContextAtribut concAtr = null;
      ContextRelation concRel = null;

      foreach (DataRow currentRow in sourceDta.Rows)
      {
        concObj = new ContextObject();
        // Column 0 of the source table must hold a value that converts to Int64; it becomes the
        // object ID.
        concObj.OID = Convert.ToInt64(currentRow[0]);

        //Jméno objektuje-li zadáno, pak se použije, je-li sloupec kde informace je nepoužije se objekt+OID
        if (idObjectIndex >= 0)
        {
          concObj.Name = Convert.ToString(currentRow[idObjectIndex]);
        }
        else
        {
          concObj.Name = "obj" + Convert.ToString(currentRow[0]);
        }
        

        if ((backWorker != null) && backWorker.WorkerReportsProgress)
        {
          int percentProgressVal = updateProgressCount % onePercentProgressVal;

          if (percentProgressVal == 0)
          {
            // Cancellation is checked only when progress is reported, and then null is returned
            // instead of a partial context.
            if (backWorker.CancellationPending)
            {
              return null;
            }
            //aby nedocházelo k pomalému výpočtu, je nutné 
            //měnit hodnoty každé procento
            backWorker.ReportProgress(Math.Min(100, updateProgressCount / onePercentProgressVal));
          }

          updateProgressCount++;
        }

        haveAnyAttributesRule = false;
        
        
        //asociovaným stupicím se provede transformace hodnoty
        //pro každý asociovaný sloupec 
        for (int i = 0; i < columnsPositions.Length; i++)
        {
          bool maskedValue = false;

          //stupnice, která je asociovaná ke sloupci
          scale = columnsPositions[i].AssignedScale;
          //hodnota buňky vstupní tabulky
          cellObject = currentRow[columnsPositions[i].ColumnIndex];
          
          //typ hodnoty buňky
          Type nullableType = (cellObject == null) ? null : cellObject.GetType();
          
          //stupnice je-li null, pak to je sloupec použitý  pro operaci Seskup
          if (scale != null)
          {
            //text
            if (nullableType == typeof(string))
            {
              listOfTransformedValues = scale.TransformValue<string>(cellObject);
            } //CanConvert > double
            else if (nullableType == typeof(double))
            {
              listOfTransformedValues = scale.TransformValue<double>(cellObject);
            }//CanConvert > bool
            else if (nullableType == typeof(bool))
            {
              listOfTransformedValues = scale.TransformValue<bool>(cellObject);
            } // CanConvert > datum a čas
            else if (nullableType == typeof(DateTime))
            {
              listOfTransformedValues = scale.TransformValue<DateTime>(cellObject);
            } // CanConvert > celočíselné typy
            else if ((nullableType == typeof(Int16)) ||
                     (nullableType == typeof(Int32)) ||
                     (nullableType == typeof(Int64)))
            {
              // All integer widths are sent to the long transform, so the scale must handle Int16
              // and Int32 values boxed as themselves.
              listOfTransformedValues = scale.TransformValue<long>(cellObject);
            }
            else
            {
              listOfTransformedValues = null;
            }

            ///
            /// Není-li stupnice konvertibilní nebo je-li hodnota ukrytá 
            /// NULL maskována na jinou kategorii .
            /// 
          }
          else
          {
            maskedValue = true;

              //NULL je typu string prázdny string
              if (cellObject == null)
              {
                  // nullableType is null whenever cellObject is null, so none of these
                  // substitutions can match.
                  if (nullableType == typeof(string))
                  {
                      cellObject = string.Empty;
                  }
                  else if (nullableType == typeof(Int16) || nullableType == typeof(Int32) || nullableType == typeof(Int64))
                  {
                      cellObject = Int64.MinValue;
                  }
                  else if (nullableType == typeof(bool))
                  {
                      cellObject = false;
                  }
                  else if (nullableType == typeof(double))
                  {
                      cellObject = double.MinValue;
                  }
                  else if (nullableType == typeof(DateTime))
                  {
                      cellObject = DateTime.MinValue;
                  }
              }


              listOfTransformedValues = null;
            }

            ///
            /// Kontroluje se všechny atribúty 
            /// a všechny atributy se připojí k tomuto kontextu
            /// 
            if (listOfTransformedValues != null)
            {
              foreach (IScaleAtribute scalaAttr in listOfTransformedValues)
              {
                haveAnyAttributesRule = true;

                // A new attribute is created for every relation. Whether attributes with the same
                // name are merged depends on AddContextAtribut, which gets it by ref and may swap
                // the instance; that is why AID is read only after the call.
                concAtr = context.NewContextAtribut();
                concAtr.AtributeName = scalaAttr.ScaleAtribute.Name;

                context.AddContextAtribut(ref concAtr);
                concRel = context.NewContextRelation();

                concRel.Atribut = concAtr;
                concRel.AtributeID = concAtr.AID;
                concRel.CObject = concObj;
                concRel.ObjectID = concObj.OID;
                concRel.TruthValue = scalaAttr.TruthValue;
                concRel.TruthValueID = scalaAttr.TruthValue.TruthValueOID;

                context.AddContextRelation(concRel);
              }
            }
            

        }

        //je-li alespoň jeden atribut k objektu, pak se tento objekt připojí
        //ke kontextu
        if (haveAnyAttributesRule)
        {
          // Rows that produced no attribute are left out of the context entirely, though their
          // relations have already been added.
          context.AddContextObject(concObj);
        }
      }

      return context;
    }

    /// <summary>
    /// Zda je kontext nejasný (pokud ne, pak je to klasický BOOL kontext).
    /// </summary>
    public bool Fuzzy
    {
        get { return m_Fuzzy; }
        set { m_Fuzzy = value; }
    }

    /// <summary>
    /// Hodnoty fuzzy logic kontextu.
    /// </summary>
    public TruthValuesGroup TVGroup
    {
        get { return m_TVGroup; }
        set { m_TVGroup = value; }
    }

    /// <summary>
    /// Zjisti celkový počet atributů ve všech 
    /// stupnicích asociovaných ke kontextovým sloupcům.
    /// </summary>
    /// <returns>celkový počet atributů</returns>
    public int GetAllNewAtributes()
    {
        int count = 0;

        foreach (ContextDataColumn columnObj in this.m_ContextColumns)
        {
            if (columnObj.AssignedScale != null)
            {
                // Counts the attributes of every scale, even where several columns share a scale.
                // Columns without a scale add nothing.
                count += columnObj.AssignedScale.ScaleAtributes.Count;
            }
        }


        return count;
    }

    /// <summary>
    /// Konvertuje context na datovou tabulku.
    /// </summary>
    /// <param name="context">kontext určeny ke konverzi na datovou tabulku</param>
    /// <returns>datová tablka typu BOOL nebo FUZZY</returns>
    public DataTable _GetContextDataTable(Context context)
    {
      Hashtable attrTable = new Hashtable();
      DataTable dataTable = new DataTable();

      //příprava sloupců pro tvorbu 
      dataTable.Columns.Add("Object ID");
      dataTable.Columns.Add("Object Name");

      foreach (ContextAtribut ca in context.CAtributes)
      {
        dataTable.Columns.Add(ca.AtributeName);
        //index přístupu
        int index = dataTable.Columns.IndexOf(ca.AtributeName);

        // Hashtable.Add throws on a repeated AID. Two attributes with the same name would make the
        // second Columns.Add throw first.
        attrTable.Add(ca.AID, index);
      }

      DataRow currentRow = null;
      long lastOid = Int64.MinValue;

      foreach (ContextRelation concRel in context.CRelations)
      {
        // A new table row starts whenever ObjectID changes. Relations must come grouped by object,
        // or one object is split across several rows.
        if (lastOid != concRel.ObjectID)
        {
          if (currentRow != null)
          {
            dataTable.Rows.Add(currentRow);
          }

          currentRow = dataTable.NewRow();
          currentRow[0] = concRel.ObjectID;
          currentRow[1] = concRel.CObject.Name;
        }

        //podle id atributu v hash tabulce se zjistí odpovídající pozice sloupce v tabulce
        int pos = (int)attrTable[concRel.AtributeID];

        // A crisp context writes 1 and leaves the other cells DBNull. A fuzzy one writes the
        // truth-value item, which needs TVGroup to be set.
        currentRow[pos] = m_Fuzzy ? m_TVGroup.FindItemByIDObj((int)concRel.TruthValueID) : (object)1;

        lastOid = concRel.ObjectID;
      }
      //přidání posléze zpracovaného řádku tabulky
      if (currentRow != null)
      {
        dataTable.Rows.Add(currentRow);
      }

      return dataTable;
    }

  }
}
