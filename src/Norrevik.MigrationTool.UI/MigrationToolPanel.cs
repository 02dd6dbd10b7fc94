/*
 * A fixed 708 by 40 row with a caption label on the left. Subclasses place their controls from
 * left to right through AddControl, and each control is centred vertically.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Norrevik.MigrationTool.UI
{
  public abstract class MigrationToolPanel : Panel
  {
    Label m_captionLabel;
    int m_leftStartPoint;
    protected const int c_innerControlLeftPadding = 6;

    public MigrationToolPanel(string caption)
    {
      Size = new Size(708, 40);
      m_captionLabel = new Label();
      m_captionLabel.Text = caption;
      m_captionLabel.Font = new Font("Verdana", 9.75f);
      m_captionLabel.Size = new Size(135, 40);
      m_captionLabel.BackColor = Color.MistyRose;
      m_captionLabel.TextAlign = ContentAlignment.MiddleLeft;
      Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
      this.Controls.Add(m_captionLabel);
      m_captionLabel.Location = new Point(0, 0);
    }

    /// <summary>
    /// Places the control after the previous one and advances the next start point by the control's
    /// width plus rightPadding.
    /// </summary>
    protected void AddControl(Control c, int rightPadding, AnchorStyles anchorStyles)
    {
      this.Controls.Add(c);

      // Zero means nothing has been added yet. The first control starts at 135 + 6 = 141, so a
      // 473-wide box ends at 614, and with 5 of padding the next control starts at 619.
      if (m_leftStartPoint == 0)
        c.Left = m_captionLabel.Right +
                 MigrationToolPanel.c_innerControlLeftPadding;
      else
        c.Left = m_leftStartPoint;
      m_leftStartPoint = c.Right + rightPadding;

      // A 20-high control gets Top = (40 - 20) / 2 = 10.
      c.Top = (Height - c.Height) / 2;
      c.Anchor = anchorStyles;
    }
  }
}
