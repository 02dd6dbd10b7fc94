/*
 * Runs MainForm's message loop on a single-threaded apartment thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Norrevik.MigrationTool.UI
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.Run(new MainForm());
    }
  }
}
