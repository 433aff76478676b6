using System;
using System.Collections.Generic;
using LANRERIA.MVAController.Scale;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.CommonClasses;
using System.Xml.Serialization;
using LANRERIA.ContextClasses;

namespace LANRERIA.ContextClasses
{
  /// <summary>
  /// Třída vytvářející kategorie pro načtený kontext.
  /// </summary>
  public class CategoryItem
  {
    private string m_Description = string.Empty;
    private string m_CategoryName = string.Empty;
    private Dictionary<int, object> m_Items = null;
    private Dictionary<int, int> m_ColCounters = null;
    private long m_RecordCount = 0;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public CategoryItem()
    {
      m_Items = new Dictionary<int,object>();
      m_ColCounters = new Dictionary<int,int>();
    }

    /// <summary>
    /// Popis kategorie.
    /// </summary>
    public string Description
    {
      get { return m_Description; }
      set { m_Description = value; }
    }

    /// <summary>
    /// Název kategorie.
    /// </summary>
    public string CategoryName
    {
      get { return m_CategoryName; }
      set { m_CategoryName = value; }
    }

    /// <summary>
    /// Hodnoty atributů v dané kategorii.
    /// </summary>
    public Dictionary<int, object> Items
    {
      get { return m_Items; }
    }

    /// <summary>
    /// Počty hodnot v kategorii pro jednotlivé sloupce.
    /// </summary>
    public Dictionary<int, int> ColCounters
    {
      get { return m_ColCounters; }
      set { m_ColCounters = value; }
    }

    /// <summary>
    /// Celkový počet záznamů v kategorii.
    /// </summary>
    public long RecordCount
    {
      get { return m_RecordCount; }
      set { m_RecordCount = value; }
    }
  }

  /// <summary>
  /// Data pro vytvarění kategorií.
  /// </summary>
  [Serializable()]
  public class CategorizedContextDefs : IXmlDeserializable
  {
    internal Dictionary<int, string> m_ColumnsNames;
    internal Dictionary<int, string> m_ColumnsAttributeMap;

    private bool m_Selected = false;
    private bool m_RemoveKategoryAttr = false;
    private bool m_UseShortNames = true;
    private List<ContextAtribut> m_AssignedAttributes = null;
    private List<CategoryAttributeGroup> m_AttributeGroups = null;
    private string m_CategoryName = string.Empty;
    private string m_Description = string.Empty;
    private ResidualLattice m_Lattice = null;
    internal List<CategoryItem> m_CategoryDetail = null;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public CategorizedContextDefs()
    {
      m_AssignedAttributes = new List<ContextAtribut>();
      m_AttributeGroups = new List<CategoryAttributeGroup>();
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public CategorizedContextDefs(ResidualLattice rlattice, string jmeno)
      : this()
    {     
      m_CategoryName = jmeno;
      m_Lattice = rlattice;
    }

    /// <summary>
    /// Volba k této kategorii.
    /// </summary>
    public bool Selected
    {
      get { return m_Selected; }
      set { m_Selected = value; }
    }

    /// <summary>
    /// Aplikovat odebírání atributů v odebrané kategorii na výsledné pole atributu.
    /// </summary>
    public bool RemoveKategoryAttr
    {
      get { return m_RemoveKategoryAttr; }
      set { m_RemoveKategoryAttr = value; }
    }

    /// <summary>
    /// Použít krátká jména atributů.
    /// </summary>
    public bool UseShortNames
    {
      get { return m_UseShortNames; }
      set { m_UseShortNames = value; }
    }

    /// <summary>
    /// Atributy asociovéné k této kategorii.
    /// </summary>
    public List<ContextAtribut> AssignedAttributes
    {
      get { return m_AssignedAttributes; }
      set { m_AssignedAttributes = value; }
    }

    /// <summary>
    /// Odebere atribut z kategorie.
    /// </summary>
    public void RemoveAttribute(ContextAtribut ca)
    {
      m_AssignedAttributes.Remove(ca);
    }

    /// <summary>
    /// Najde atribut se zadaným ID mezi atributy asociovanými
    /// k této kategorii a odebere jej.
    /// </summary>
    public void RemoveAttributeByID(int atrID)
    {
      // Matches on AID alone, so an attribute that is equal by ID but a different instance is
      // still removed. Nothing happens when no attribute has that ID.
      ContextAtribut foundAttr = m_AssignedAttributes.Find(delegate(ContextAtribut catr) { return catr.AID == atrID; });
      if (foundAttr != null)
      {
        m_AssignedAttributes.Remove(foundAttr);
      }
    }

    /// <summary>
    /// Název kategorie.
    /// </summary>
    public string CategoryName
    {
      get { return m_CategoryName; }
      set { m_CategoryName = value; }
    }

    /// <summary>
    /// Popis kategorie.
    /// </summary>
    public string Description
    {
      get { return m_Description; }
      set { m_Description = value; }
    }

    /// <summary>
    /// Vytvoří kopii této kategorie.
    /// </summary>
    public CategorizedContextDefs Clone()
    {
      // The parameterless constructor gives the copy its own empty lists, so adding to the clone
      // never touches this instance's lists.
      CategorizedContextDefs clonedCategory = new CategorizedContextDefs();
      clonedCategory.Description = this.Description;
      clonedCategory.CategoryName = this.CategoryName;
      clonedCategory.Selected = this.Selected;
      // The lattice is shared by reference, not copied. ColumnsNames, ColumnsAttributeMap and
      // CategoryDetail are not carried over, so on the clone they start out null.
      clonedCategory.m_Lattice = this.m_Lattice;
      clonedCategory.m_RemoveKategoryAttr = this.m_RemoveKategoryAttr;
      clonedCategory.m_UseShortNames = this.m_UseShortNames;

      foreach (ContextAtribut ca in this.m_AssignedAttributes)
      {
        // The attribute objects themselves are shared; only the list is new, so changing an
        // attribute changes it in both categories.
        clonedCategory.m_AssignedAttributes.Add(ca);
      }

      foreach (CategoryAttributeGroup caa in this.m_AttributeGroups)
      {
        // Groups are cloned one by one, so eliminations made on the copy do not affect this
        // category.
        clonedCategory.m_AttributeGroups.Add(caa.Clone());
      }

      return clonedCategory;
    }

    /// <summary>
    /// Metoda přidá atribut jen tehdy, není-li v poli AssignedAttributes obsažen. 
    /// </summary>
    public void AddAttribute(ContextAtribut ca)
    {
      bool isContain = false;
      // Duplicates are judged by ContextAtribut.Equals, so whatever Equals compares decides what
      // counts as the same attribute.
      isContain = m_AssignedAttributes.Exists(delegate(ContextAtribut concAtr) { return concAtr.Equals(ca); });
      if (!isContain)
      {
        m_AssignedAttributes.Add(ca);
      }
    }

    /// <summary>
    /// Skupiny atributů pro elimiaci v PARAMETRICKÉ KATEGORIZACI.
    /// </summary>
    public List<CategoryAttributeGroup> AttributeGroups
    {
      get { return m_AttributeGroups; }
      set { m_AttributeGroups = value; }
    }

   /// <summary>
    /// Reziduální svaz pro kategorii.
    /// </summary>
    [XmlIgnore]
    public ResidualLattice Lattice
    {
      get { return m_Lattice; }
      set { m_Lattice = value; }
    }

    /// <summary>
    /// Detail kategorie.
    /// </summary>
    [XmlIgnore]
    public List<CategoryItem> CategoryDetail
    {
      get { return m_CategoryDetail; }
      // Only code in this assembly may replace the detail list. Because the property is XmlIgnore,
      // it is null after deserialization until it is set again.
      internal set { m_CategoryDetail = value; }
    }

    /// <summary>
    /// Pole jmen sloupců.
    /// </summary>
    [XmlIgnore]
    public Dictionary<int, string> ColumnsNames
    {
      // Filled only through the internal field. It can be null, because neither constructor
      // creates it.
      get { return m_ColumnsNames; }
    }


    /// <summary>
    /// Pole mapování atributů v kategorii na nově vzniklé atributy
    /// sloupec kategorie si drží číslo jako klíč, ne jména sloupců
    /// </summary>
    [XmlIgnore]
    public Dictionary<int, string> ColumnsAttributeMap
    {
      get { return m_ColumnsAttributeMap; }
    }

    /// <summary>
    /// Inicializace po deserializaci.
    /// </summary>
    public void InitAfterDeserialize()
    {      
    }
  }
}
