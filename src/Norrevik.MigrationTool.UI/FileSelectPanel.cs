/*
 * A caption row holding a read-only path box and a Browse button. Clicking Browse opens a
 * single-file dialog that starts at the current path and uses the filter given to the constructor.
 * A confirmed choice goes through SelectedPath, which stores the path and shows it in the box.
 */
using System;
using System.Windows.Forms;

namespace Norrevik.MigrationTool.UI
{
  public class FileSelectPanel : MigrationToolPanel
  {
    TextBox fileNameBox;
    Button browseButton;
    string m_selectedPath = string.Empty;
    string m_fileFilter;

    public string SelectedPath
    {
      get
      {
        return m_selectedPath;
      }
      set
      {
        m_selectedPath = value;
        fileNameBox.Text = m_selectedPath;
        // Puts the caret after the last character; a null value would throw here because its
        // Length is read.
        fileNameBox.SelectionStart = m_selectedPath.Length;
      }
    }

    public FileSelectPanel(string caption, string fileFilter)
      : base(caption)
    {
      fileNameBox = new TextBox();
      fileNameBox.Size = new System.Drawing.Size(473, 20);
      // Read-only, so the path changes only through the dialog or the SelectedPath setter.
      fileNameBox.ReadOnly = true;
      AddControl(fileNameBox, 5, AnchorStyles.Left | AnchorStyles.Right);

      browseButton = new Button();
      browseButton.Text = "Browse...";
      AddControl(browseButton, 0, AnchorStyles.Right);

      m_fileFilter = fileFilter;

      browseButton.Click += new EventHandler(SelectFile);
    }

    private void SelectFile(object sender, EventArgs e)
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.FileName = SelectedPath;
      dialog.Multiselect = false;
      dialog.CheckFileExists = true;
      dialog.Filter = m_fileFilter;
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        SelectedPath = dialog.FileName;
      }
      // The dialog is disposed whether the user confirmed or cancelled.
      dialog.Dispose();
    }
  }
}
