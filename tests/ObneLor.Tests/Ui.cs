using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ObneLor.Tests
{
  // Reaches the forms' private members and answers the dialogs that the code opens modally.
  internal static class Ui
  {
    private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    [ThreadStatic] private static Queue<KeyValuePair<Predicate<Form>, Action<Form>>> answers;
    [ThreadStatic] private static Timer timer;
    [ThreadStatic] private static DateTime waiting;

    public static List<string> Boxes = new List<string>();
    public static List<string> Texts = new List<string>();

    static Ui()
    {
      Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
    }

    public static object Call(object o, string name, params object[] args)
    {
      try
      {
        return o.GetType().GetMethod(name, ALL).Invoke(o, args);
      }
      catch (TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public static void Click(object o, string handler)
    {
      Call(o, handler, o, EventArgs.Empty);
    }

    public static T Get<T>(object o, string name)
    {
      return (T) o.GetType().GetField(name, ALL).GetValue(o);
    }

    public static void Set(object o, string name, object value)
    {
      o.GetType().GetField(name, ALL).SetValue(o, value);
    }

    // The next visible form that matches gets act, in the order the answers were given.
    public static void Answer(Predicate<Form> match, Action<Form> act)
    {
      if (answers == null)
        answers = new Queue<KeyValuePair<Predicate<Form>, Action<Form>>>();
      answers.Enqueue(new KeyValuePair<Predicate<Form>, Action<Form>>(match, act));
      waiting = DateTime.Now;
      if (timer != null)
        return;
      timer = new Timer();
      timer.Interval = 50;
      timer.Tick += (s, e) =>
      {
        foreach (Form f in Application.OpenForms)
        {
          if (f.Visible && answers.Count > 0 && answers.Peek().Key(f))
          {
            Action<Form> answer = answers.Dequeue().Value;
            waiting = DateTime.Now;
            f.BeginInvoke((MethodInvoker) (() => answer(f)));
            return;
          }
        }
        // The topmost dialog that no answer fits is cancelled after a while, so that a test fails instead of
        // hanging; a MessageBox gets OK, so that one asked while a form closes lets it close.
        for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
        {
          Form f = Application.OpenForms[i];
          if (f.Visible && f.Modal && DateTime.Now - waiting > TimeSpan.FromSeconds(10))
          {
            Boxes.Add("unanswered " + f.Text);
            waiting = DateTime.Now;
            DialogResult result = f.GetType().Name == "MessageBoxForm" ? DialogResult.OK : DialogResult.Cancel;
            f.BeginInvoke((MethodInvoker) (() => f.DialogResult = result));
            return;
          }
        }
      };
      timer.Start();
    }

    public static void Answer<T>(Action<T> act) where T : Form
    {
      Answer(f => f is T, f => act((T) f));
    }

    // Answers a MessageBox and notes its caption in Boxes.
    public static void AnswerBox(DialogResult result)
    {
      Answer(f => f.GetType().Name == "MessageBoxForm", f =>
      {
        Boxes.Add(f.Text);
        Texts.Add(Get<string>(f, "msgbox_text"));
        f.DialogResult = result;
      });
    }

    public static void Reset()
    {
      Boxes.Clear();
      Texts.Clear();
      if (answers != null)
        answers.Clear();
    }

    public static string TempDir()
    {
      string dir = Path.Combine(Path.GetTempPath(), "obnelor-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      return dir;
    }

    public static string TempFile(string dir, string name, string text)
    {
      string path = Path.Combine(dir, name);
      File.WriteAllText(path, text);
      return path;
    }

    // frmMain reads and saves beside the running exe; the tests point it at dir and read again.
    public static frmMain Main(string dir)
    {
      frmMain main = new frmMain();
      Set(main, "appPath", dir);
      Call(main, "iniSetting");
      Call(main, "displayTableLayoutPanel");
      return main;
    }

    public static accountClass Account(string name, string address, string port)
    {
      return new baseAccountClass().getAccountClass(address, name, "127.0.0.1", port, "", "", false, false, "", "110", "", "", "0");
    }

    // frmMain with the account registered and chosen in its combo.
    public static frmMain Main(string dir, accountClass account)
    {
      frmMain main = Main(dir);
      Get<baseAccountClass>(main, "baseAccount").updateAccountData(account);
      Call(main, "setCmbAccount");
      Get<ComboBox>(main, "cmbAcount").Text = account.Name;
      return main;
    }
  }
}
