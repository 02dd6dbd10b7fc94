namespace Norrevik.MigrationTool.UI
{
  /// <summary>
  /// A combo box item: the combo shows DisplayValue (through ToString) and the code reads Tag.
  /// </summary>
  public class ListEntry<T>
  {
    private T m_tag;
    private string m_displayValue;

    public ListEntry(T tag, string displayValue)
    {
      m_tag = tag;
      m_displayValue = displayValue;
    }

    public T Tag { get { return m_tag; } }

    public string DisplayValue { get { return m_displayValue; } }

    public override string ToString()
    {
      return m_displayValue;
    }
  }
}
