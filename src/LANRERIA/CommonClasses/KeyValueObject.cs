/*
 * Holds a key and a value of independent types as a mutable pair; the parameterless constructor
 * leaves both at their type defaults.
 */
namespace LANRERIA.CommonClasses
{
  public class KeyValueObject<T, W>
  {
    private T m_Key;
    public T Key
    {
      get { return m_Key; }
      set { m_Key = value; }
    }

    private W m_Value;
    public W Value
    {
      get { return m_Value; }
      set { m_Value = value; }
    }

    public KeyValueObject(T key, W value)
    {
      m_Key = key;
      m_Value = value;
    }

    public KeyValueObject()
    {
    }
  }
}
