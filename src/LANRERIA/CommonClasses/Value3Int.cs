namespace LANRERIA.CommonClasses
{
  /// <summary>
  /// Objekt pro uchovani trech celociselnych promennych
  /// </summary>
  public class Value3Int
  {
    public int Value1 = 0;
    public int Value2 = 0;
    public int Value3 = 0;

    public Value3Int(int val1, int val2, int val3)
    {
      Value1 = val1;
      Value2 = val2;
      Value3 = val3;
    }
  }
}
