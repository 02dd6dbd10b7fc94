/*
 * A caption row with one editable text box, exposed through a Text property.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Norrevik.MigrationTool.UI
{
  public class MigrationTextBoxPanel : MigrationToolPanel
  {
    TextBox m_textBox;

    public MigrationTextBoxPanel(string caption)
      : base(caption)
    {
      m_textBox = new TextBox();
      m_textBox.Size = new Size(473, 20);
      AddControl(m_textBox, 5, AnchorStyles.Left | AnchorStyles.Right);
    }

    /// <summary>
    /// This property hides the panel's own Text, so it reads and writes the inner box rather than
    /// the panel.
    /// </summary>
    public string Text
    {
      get
      {
        return m_textBox.Text;
      }
      set
      {
        m_textBox.Text = value;
      }
    }
  }
}
