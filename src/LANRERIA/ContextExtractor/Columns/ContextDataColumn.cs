using System;
using System.Collections.Generic;
using LANRERIA.MVAController.Scale;
using System.Xml.Serialization;

namespace LANRERIA.ContextExtractor.Columns
{
  /// <summary>
  /// Popisuje sloupec v importní databázi pro tvorbu Kontextu.
  /// </summary>
  [Serializable()]
  [XmlInclude(typeof(SingleScaleValue<string>))]
  [XmlInclude(typeof(IntervalScaleValue<int>))]
  [XmlInclude(typeof(SingleScaleValue<Int64>))]
  [XmlInclude(typeof(IntervalScaleValue<Int64>))]
  [XmlInclude(typeof(SingleScaleValue<double>))]
  [XmlInclude(typeof(IntervalScaleValue<double>))]
  [XmlInclude(typeof(SingleScaleValue<Char>))]
  [XmlInclude(typeof(IntervalScaleValue<Char>))]
  [XmlInclude(typeof(SingleScaleValue<DateTime>))]
  [XmlInclude(typeof(IntervalScaleValue<DateTime>))]
  [XmlInclude(typeof(SingleScaleValue<int>))]

  [XmlInclude(typeof(SingleScaleValue<bool>))]
  public class ContextDataColumn
  {
    private string m_ColumnName;
    private string m_ColumnType;
    private object m_NullValue;
    private bool m_IsObjectName = false;
    private Scale m_AssignedScale = null;
    private List<object> m_ValuesList = null;


    /// <summary>
    /// Vrátí informace o popisu sloupce.
    /// </summary>
    public override string ToString()
    {
      string rule;
      rule = string.Format("{0} - ({1})", ColumnName, ColumnType);
      return rule;
    }




    /// <summary>
    /// Jméno sloupce v databázi.
    /// </summary>
    public string ColumnName 
    { 
      get { return m_ColumnName; }
      set { m_ColumnName = value; }
    }

    /// <summary>
    /// Typ sloupce v databázi.
    /// </summary>
    public string ColumnType
    {
      get { return m_ColumnType; }
      set { m_ColumnType = value; }
    }

    /// <summary>
    /// Kontrolovná hodnota v buňce tabulky v databázi.
    /// </summary>
    public object NullValue
    {
      get { return m_NullValue; }
      set { m_NullValue = value; }
    }

    /// <summary>
    /// Zda je tento sloupec, identifikuje objekt - má informaci o jménu,
    /// je-li true, pak sloupec informuje o jménu.
    /// </summary>
    public bool IsObjectName
    {
      get { return m_IsObjectName; }
      set { m_IsObjectName = value; }
    }

    /// <summary>
    /// Stupnice asociovaná k tomuto sloupci 
    /// </summary>
    public Scale AssignedScale
    {
      get { return m_AssignedScale; }
      set { m_AssignedScale = value; }
    }

    /// <summary>
    /// Hodnoty pro kategorickou stupnici.
    /// </summary>
    public List<object> ValuesList
    {
      get { return m_ValuesList; }
      set { m_ValuesList = value; }
    }

        bool m_Selected = false;
        /// <summary>
        /// Zda bloupec má nebo nemá být použit při importu dat.
        /// </summary>
        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }
        /// <summary>
        /// Přesná kopie
        /// </summary>
        /// <returns></returns>
        public ContextDataColumn Clone()
        {
            ContextDataColumn newCopy = new ContextDataColumn();
            newCopy.ColumnName = this.ColumnName;
            newCopy.ColumnType = this.ColumnType;
            newCopy.IsObjectName = this.IsObjectName;
            newCopy.NullValue = this.NullValue;
            newCopy.ValuesList = new List<object>();
            // The copy is always marked as selected, whatever this column's Selected value is.
            newCopy.Selected = true;

            if (ValuesList != null)
            {
                foreach (object o in ValuesList)
                {
                    // The list is new, but the value objects in it are shared with the original.
                    newCopy.ValuesList.Add(o);
                }
            }
            // The scale is deep-copied through Clone, so editing the copy's scale leaves this
            // column's scale unchanged.
            newCopy.AssignedScale = (this.AssignedScale != null) ? this.AssignedScale.Clone() : null;

            return newCopy;
            
        }
  }
}
