using System;
using LANRERIA.MVAController.Scale;

namespace LANRERIA.ContextExtractor
{
  /// <summary>
  /// Popisuje vlastnosti jednoho sloupce v novém kontxetu
  /// zpracovaného algoritmem.
  /// </summary>
  [Serializable()]
  class ColumnPosition
  {
    /// <summary>
    /// Index sloupce v novém kontxetu
    /// </summary>
    public int ColumnIndex;

    /// <summary>
    /// stupnice, dle které se provádí mapování hodnot do nových kontextů
    /// </summary>
    public Scale AssignedScale;
  }
}
