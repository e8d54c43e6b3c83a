/*
 * Runs the app as a single instance, using a named mutex keyed on the product name. The main form
 * gets the command-line arguments when any follow the executable path.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ObneLor
{
  internal static class Program
  {
    [STAThread]
    private static void Main()
    {
      Mutex mutex = new Mutex(false, Application.ProductName);
      // A zero timeout returns at once. If another instance holds the mutex, this one simply
      // exits.
      if (mutex.WaitOne(0, false))
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        string[] commandLineArgs = Environment.GetCommandLineArgs();
        if (commandLineArgs.Length > 1)
          Application.Run(new frmMain(commandLineArgs));
        else
          Application.Run(new frmMain());
      }
      // Keeps the mutex reachable until the message loop ends, so it is not collected and released
      // while the form is still open.
      GC.KeepAlive(mutex);
      mutex.Close();
    }
  }
}
