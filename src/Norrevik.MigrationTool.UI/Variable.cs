namespace Norrevik.MigrationTool.UI
{
  /// <summary>
  /// One scenario variable handed to a run: a row of the Custom tab's grid, or one MainForm sets.
  /// </summary>
  public class Variable
  {
    private string m_name;
    private object m_value;

    public Variable(string name, object value)
    {
      m_name = name;
      m_value = value;
    }

    public string Name { get { return m_name; } }

    public object Value { get { return m_value; } }
  }
}
