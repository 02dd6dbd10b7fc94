/*
 * Appends log text to a text box, marshalling each call to the box's UI thread. Once the box holds
 * 800000 characters, it writes one warning and stops. ResetActiveFlag turns logging back on if the
 * text has since shrunk below that limit.
 */
using Norrevik.DocumentDeployer.Core;
using System.Windows.Forms;

namespace Norrevik.MigrationTool.UI
{
  class UILoggingDestination : ILoggingDestination
  {
    private TextBox _loggingBox;
    private const int c_maxLength = 800000;
    bool active;

    public UILoggingDestination(TextBox loggingBox)
    {
      _loggingBox = loggingBox;
      active = true;
    }

    /// <summary>
    /// The line is appended as given, with no newline added.
    /// </summary>
    public void LogLine(string line)
    {
      if (active)
      {
        // The length is checked before appending, so the last accepted line and the warning can
        // take the box past the limit.
        if (GetLength() < c_maxLength)
        {
          LogLineInternal(line);
        }
        else
        {
          LogLineInternal("Warning: This log box has reached its limit of " + c_maxLength + " characters.  No more output will be displayed.");
          active = false;
        }
      }
    }

    public void ResetActiveFlag()
    {
      active = (GetLength() < c_maxLength);
    }

    delegate void LogLineDelegate(string line);

    private void LogLineInternal(string line)
    {
      if (_loggingBox.InvokeRequired)
      {
        // Queues the append on the UI thread without waiting, and the call re-enters this method
        // there.
        _loggingBox.BeginInvoke(new LogLineDelegate(LogLineInternal), line);
      }
      else
      {
        _loggingBox.AppendText(line);
      }
    }

    delegate int LogLineGetLength();

    private int GetLength()
    {
        if (_loggingBox.InvokeRequired)
        {
            // Invoke blocks until the UI thread runs GetLength again, where InvokeRequired is
            // false, and returns the length.
            return (int)_loggingBox.Invoke(new LogLineGetLength(GetLength));
        }
        return _loggingBox.Text.Length;
    }
  }
}
