/*
 * Drives frmMain and the dialogs it opens from end to end, reaching private fields and event
 * handlers by name. Each test checks what a user action leaves in the window, in the saved files
 * or at a local SMTP peer. Wherever a dialog or message box appears, the Ui.Answer or Ui.AnswerBox
 * call comes before the click that opens it, and outcomes are read from controls, the base* data
 * objects and Ui.Boxes. Jobs 1 and 11 cover the start and close cycle; the others cover
 * command-line arguments, clearing, view toggles, attachments, the address and account pickers,
 * confirmation, sending and the log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ObneLor.Tests
{
  // One test for each job of shared/jobs.md, through frmMain and the dialogs it opens.
  public class JobTests
  {
    private readonly string dir = Ui.TempDir();

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test.
    /// </summary>
    public JobTests()
    {
      Ui.Reset();
    }

    [Fact]
    public void Job01_StartOpensMainWindowOnceAndSavesOnClose()
    {
      string title = null;
      bool secondReturned = false;
      // Main is private and static, so it is found by reflection and invoked the same way for the
      // first start and for the second.
      MethodInfo programMain = typeof(frmMain).Assembly.GetType("ObneLor.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
      Thread ui = new Thread(() =>
      {
        Ui.Answer<frmMain>(f =>
        {
          title = f.Text;
          // A second start while the first window is open must return within 5 seconds rather than
          // open another window.
          Thread second = new Thread(() => programMain.Invoke(null, new object[0]));
          second.IsBackground = true;
          second.Start();
          secondReturned = second.Join(5000);
          // appPath points the saved files into dir, and the assertions below expect all four .poi
          // files under dir/PoiSys.
          Ui.Set(f, "appPath", dir);
          Ui.Set(f, "flgAutoExit", true);
          f.Close();
        });
        programMain.Invoke(null, new object[0]);
      });
      // Windows Forms needs a single-threaded apartment for its message loop and dialogs.
      ui.SetApartmentState(ApartmentState.STA);
      ui.Start();
      Assert.True(ui.Join(30000));
      Assert.Equal("TempSender 1.3", title);
      Assert.True(secondReturned);
      foreach (string file in new[] { "history.poi", "account.poi", "log.poi", "option.poi" })
        Assert.True(File.Exists(Path.Combine(dir, "PoiSys", file)), file);
    }

    [Fact]
    public void Job02_FilesOnTheCommandLineBecomeAttachments()
    {
      // 1500 + 1000 bytes is 2500, which the size label rounds up to 3KB.
      string a = Ui.TempFile(dir, "a.txt", new string('a', 1500));
      string b = Ui.TempFile(dir, "b.txt", new string('b', 1000));
      frmMain main = new frmMain(new[] { "ObneLor.exe", a, b });
      Assert.Equal(new object[] { a, b }, Ui.Get<ListBox>(main, "lstTemp").Items.Cast<object>());
      Assert.True(Ui.Get<ToolStripButton>(main, "btnTmp").Checked);
      Assert.Equal("3KB", Ui.Get<Label>(main, "lblFileSize").Text);

      // The folder and the nonexistent path are dropped, leaving only a, and the label shows the
      // folder notice instead of a size.
      frmMain withFolder = new frmMain(new[] { "ObneLor.exe", a, dir, Path.Combine(dir, "missing.txt") });
      Assert.Equal(1, Ui.Get<ListBox>(withFolder, "lstTemp").Items.Count);
      Assert.Equal("ドロップ情報にフォルダが含まれていました。", Ui.Get<Label>(withFolder, "lblFileSize").Text);
    }

    [Fact]
    public void Job03_ClearButtonsAndNewMailEmptyTheFields()
    {
      frmMain main = Ui.Main(dir);
      string[] boxes = { "txtSendTo", "txtSendCc", "txtTitle", "txtMessage" };
      string[] clears = { "btnSendToClear_Click", "btnSendCcClear_Click", "btnTitleClear_Click", "btnBodyClear_Click" };
      for (int i = 0; i < boxes.Length; i++)
      {
        Ui.Get<RichTextBox>(main, boxes[i]).Text = "x@example.com";
        Ui.Click(main, clears[i]);
        Assert.Equal("", Ui.Get<RichTextBox>(main, boxes[i]).Text);
      }
      ListBox list = Ui.Get<ListBox>(main, "lstTemp");
      list.Items.Add(Ui.TempFile(dir, "a.txt", "a"));
      Ui.Click(main, "btnTempClear_Click");
      Assert.Empty(list.Items);

      foreach (string box in boxes)
        Ui.Get<RichTextBox>(main, box).Text = "text";
      list.Items.Add(Ui.TempFile(dir, "a.txt", "a"));
      Ui.Click(main, "tBtnNew_Click");
      Assert.All(boxes, box => Assert.Equal("", Ui.Get<RichTextBox>(main, box).Text));
      Assert.Empty(list.Items);
    }

    [Fact]
    public void Job04_ViewTogglesResizeTheLayout()
    {
      frmMain main = Ui.Main(dir);
      main.Show();
      TableLayoutPanel table = Ui.Get<TableLayoutPanel>(main, "tableLayoutPanelMain");
      // Reads the four row heights of the main table after each toggle.
      Func<float[]> heights = () => table.RowStyles.Cast<RowStyle>().Select(r => r.Height).ToArray();
      Ui.Get<ToolStripButton>(main, "btnTo").Checked = true;
      Ui.Get<ToolStripButton>(main, "btnNaiyou").Checked = true;
      Ui.Get<ToolStripButton>(main, "btnTmp").Checked = true;
      // Each set sums to 351: 93+50+128+80, then 0+0+198+153 with the address rows off, then
      // 0+0+0+351 with only the attachment row left.
      Assert.Equal(new float[] { 93, 50, 128, 80 }, heights());
      Ui.Get<ToolStripButton>(main, "btnTo").Checked = false;
      Assert.Equal(new float[] { 0, 0, 198, 153 }, heights());
      Ui.Get<ToolStripButton>(main, "btnNaiyou").Checked = false;
      Assert.Equal(new float[] { 0, 0, 0, 351 }, heights());
      Ui.Get<ToolStripButton>(main, "btnTmp").Checked = false;
      // With all three toggles off, the table is hidden rather than given zero heights.
      Assert.False(table.Visible);
      main.Dispose();
    }

    [Fact]
    public void Job05_AttachmentsFromHistoryDropAndMenu()
    {
      string a = Ui.TempFile(dir, "a.txt", "a");
      string b = Ui.TempFile(dir, "b.txt", "b");
      frmMain main = Ui.Main(dir);
      ListBox list = Ui.Get<ListBox>(main, "lstTemp");
      // Puts a into the attachment history so the history dialog has one row to pick.
      Ui.Get<baseSendClass>(main, "baseSend").updateTemp(a);
      Ui.Answer<frmTemp>(f =>
      {
        Ui.Get<ListBox>(f, "lstTempList").SetSelected(0, true);
        Ui.Click(f, "btnOpen_Click");
      });
      Ui.Click(main, "btnTemp_Click");
      Assert.Equal(new object[] { a }, list.Items.Cast<object>());

      // The duplicate b and the folder are expected to be dropped and a is not added twice; 1 + 1
      // bytes rounds up to 1KB.
      DataObject data = new DataObject(DataFormats.FileDrop, new[] { a, b, b, dir });
      Ui.Call(main, "frmMain_DragDrop", main, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
      Assert.Equal(new object[] { a, b }, list.Items.Cast<object>());
      Assert.Equal("1KB", Ui.Get<Label>(main, "lblFileSize").Text);

      // エクスプローラ runs explorer.exe from PATH with the folder of the selected file.
      string bin = Ui.TempDir();
      string record = Path.Combine(bin, "args");
      // A shell script named explorer.exe, put first on PATH, records its arguments; the ':'
      // separator and chmod mean this step expects a Unix-like host.
      File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$@\" > " + record + "\n");
      System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
      string path = Environment.GetEnvironmentVariable("PATH");
      Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
      list.ClearSelected();
      list.SetSelected(1, true);
      Ui.Click(main, "mnuExpOpen_Click");
      // PATH is restored right after the click, so later code sees the earlier value.
      Environment.SetEnvironmentVariable("PATH", path);
      // The launch is not awaited, so this polls for the record file for up to 5 seconds (50 × 100
      // ms).
      for (int i = 0; i < 50 && !File.Exists(record); i++)
        Thread.Sleep(100);
      // The argument is expected to be "/e," followed by the folder of the selected file b.
      Assert.Equal("/e," + dir, File.ReadAllText(record).Trim());

      // Removes the selected b, and the label must equal a fresh computation over the remaining
      // list.
      Ui.Click(main, "mnuHisDel2_Click");
      Assert.Equal(new object[] { a }, list.Items.Cast<object>());
      Assert.Equal(Tool.displayFileSizelstTemp(list), Ui.Get<Label>(main, "lblFileSize").Text);
    }

    [Fact]
    public void Job06_AddressPickerAppendsChosenAddresses()
    {
      frmMain main = Ui.Main(dir);
      baseSendClass send = Ui.Get<baseSendClass>(main, "baseSend");
      // The addresses are registered in the order c, b, a; picking rows 0 and 2 is expected to
      // yield a and c, which implies the picker lists the newest first.
      send.updateSend("c@example.com");
      send.updateSend("b@example.com");
      send.updateSend("a@example.com");
      Ui.Answer<frmSendTo>(f =>
      {
        DataGridView grid = Ui.Get<DataGridView>(f, "gSendTo");
        grid.ClearSelection();
        grid.Rows[0].Selected = true;
        grid.Rows[2].Selected = true;
        Ui.Click(f, "btnOK_Click");
      });
      Ui.Get<RichTextBox>(main, "txtSendTo").Text = "typed@example.com";
      Ui.Click(main, "btnSendToList_Click");
      // Picked addresses are appended after the typed one, each on its own line.
      Assert.Equal("typed@example.com\na@example.com\nc@example.com\n", Ui.Get<RichTextBox>(main, "txtSendTo").Text.Replace("\r\n", "\n"));

      Ui.Answer<frmSendTo>(f =>
      {
        DataGridView grid = Ui.Get<DataGridView>(f, "gSendTo");
        grid.ClearSelection();
        grid.Rows[1].Selected = true;
        Ui.Click(f, "btnOK_Click");
      });
      // The Cc picker works the same way, and row 1 gives b.
      Ui.Click(main, "btnSendCcList_Click");
      Assert.Equal("b@example.com\n", Ui.Get<RichTextBox>(main, "txtSendCc").Text.Replace("\r\n", "\n"));
    }

    [Fact]
    public void Job07_AccountDialogRegistersAndTheComboFollows()
    {
      frmMain main = Ui.Main(dir);
      Ui.Answer<frmSetAccount>(f =>
      {
        Ui.Get<TextBox>(f, "txtMailAddress").Text = "me@example.com";
        Ui.Get<ComboBox>(f, "cmbAccount").Text = "acc1";
        Ui.Get<TextBox>(f, "txtSMTPServer").Text = "127.0.0.1";
        Ui.Get<TextBox>(f, "txtSMTPPort").Text = "2525";
        // The box raised by the update is answered before btnUpdate_Click runs; only 完了 is
        // expected.
        Ui.AnswerBox(DialogResult.OK);
        Ui.Click(f, "btnUpdate_Click");
        Ui.Click(f, "btnClose_Click");
      });
      Ui.Click(main, "tBtnSettei_Click");
      Assert.Equal(new[] { "完了" }, Ui.Boxes);
      accountClass saved = Ui.Get<baseAccountClass>(main, "baseAccount").getAccountData("acc1");
      Assert.Equal("me@example.com", saved.Address);
      Assert.Equal("2525", saved.SMTPPort);
      // The main combo box, named cmbAcount, is expected to show the new account afterwards.
      Assert.Equal("acc1", Ui.Get<ComboBox>(main, "cmbAcount").Text);
    }

    [Fact]
    public void Job08_ConfirmShowsTheMailAndAsksBeforeDroppingChanges()
    {
      frmMain main = Ui.Main(dir, Ui.Account("acc1", "me@example.com", "25"));
      Ui.Get<RichTextBox>(main, "txtSendTo").Text = "to@example.com";
      Ui.Get<RichTextBox>(main, "txtSendCc").Text = "cc@example.com";
      Ui.Get<RichTextBox>(main, "txtTitle").Text = "title";
      string[] to = null, cc = null;
      string from = null, title = null;
      Ui.Answer<frmSendCk>(f =>
      {
        // To and Cc rows are expected to arrive preselected in the confirmation grids and are read
        // through the アドレス column.
        to = Ui.Get<DataGridView>(f, "gSend").SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["アドレス"].Value.ToString()).ToArray();
        cc = Ui.Get<DataGridView>(f, "gSendCc").SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["アドレス"].Value.ToString()).ToArray();
        from = Ui.Get<Label>(f, "txtFrom").Text;
        Ui.Answer<frmTitle>(t =>
        {
          Ui.Get<TextBox>(t, "txtTitle").Text = "changed";
          Ui.Click(t, "btnOK_Click");
        });
        // The title is changed inside the confirmation dialog only.
        Ui.Click(f, "btnTitle_Click");
        title = Ui.Get<Label>(f, "txtTitle").Text;
        Ui.AnswerBox(DialogResult.OK);
        // Cancelling asks 確認 first; the main title must stay "title", so the change made in the
        // dialog is discarded.
        Ui.Click(f, "btnCancel_Click");
      });
      Ui.Click(main, "tBtnSend_Click");
      Assert.Equal(new[] { "to@example.com" }, to);
      Assert.Equal(new[] { "cc@example.com" }, cc);
      Assert.Equal("me@example.com", from);
      Assert.Equal("changed", title);
      Assert.Equal(new[] { "確認" }, Ui.Boxes);
      Assert.Equal("title", Ui.Get<RichTextBox>(main, "txtTitle").Text);
    }

    [Fact]
    public void Job09_SendDeliversToAndCcWithJapaneseSubjectBodyAndAttachment()
    {
      // The using block disposes the SMTP peer after the assertions.
      using (Peer smtp = Peer.Smtp(false))
      {
        string file = Ui.TempFile(dir, "a.txt", "attached text");
        frmMain main = Ui.Main(dir, Ui.Account("acc1", "me@example.com", smtp.Port));
        Ui.Get<RichTextBox>(main, "txtSendTo").Text = "to1@example.com\r\nto2@example.com";
        Ui.Get<RichTextBox>(main, "txtSendCc").Text = "cc@example.com";
        Ui.Get<RichTextBox>(main, "txtTitle").Text = "会議のお知らせ";
        Ui.Get<RichTextBox>(main, "txtMessage").Text = "本文です。\n二行目";
        Ui.Get<ListBox>(main, "lstTemp").Items.Add(file);
        // The confirm dialog sends, and then two boxes are answered OK: 送信確認 and then 送信完了.
        Ui.Answer<frmSendCk>(f => Ui.Click(f, "btnSend_Click"));
        Ui.AnswerBox(DialogResult.OK);
        Ui.AnswerBox(DialogResult.OK);
        Ui.Click(main, "tBtnSend_Click");

        Assert.Equal(new[] { "送信確認", "送信完了" }, Ui.Boxes);
        // Each To and Cc address gets its own RCPT TO, yet exactly one mail is expected.
        Assert.Contains("RCPT TO:<to1@example.com>", smtp.Lines);
        Assert.Contains("RCPT TO:<to2@example.com>", smtp.Lines);
        Assert.Contains("RCPT TO:<cc@example.com>", smtp.Lines);
        string mail = Assert.Single(smtp.Mails);
        // The Japanese subject and body and the attachment text must come back unchanged from the
        // raw mail.
        Assert.Equal("会議のお知らせ", Mime.Subject(mail));
        Assert.Equal("本文です。\n二行目", Mime.Body(mail).Replace("\r\n", "\n").TrimEnd('\n'));
        Assert.Equal("attached text", Mime.Attachment(mail));
        Assert.Contains("Cc: cc@example.com", mail);

        // A successful send logs one entry without ErrorFlg, records the attachment in history,
        // and clears the To box and the attachment list.
        Assert.False(Assert.Single(Ui.Get<baseLogClass>(main, "baseLog").LogData.SendJH).ErrorFlg);
        Assert.Equal(file, Assert.Single(Ui.Get<baseSendClass>(main, "baseSend").sendHisData.Temp).List);
        Assert.Equal("", Ui.Get<RichTextBox>(main, "txtSendTo").Text);
        Assert.Empty(Ui.Get<ListBox>(main, "lstTemp").Items);
      }
    }

    [Fact]
    public void Job10_ChosenLogEntryGoesBackIntoTheMainWindow()
    {
      frmMain main = Ui.Main(dir);
      baseSendClass send = Ui.Get<baseSendClass>(main, "baseSend");
      SendJHClass older = new SendJHClass();
      older.Subject = "older";
      SendJHClass logged = new SendJHClass();
      logged.Subject = "件名";
      logged.Body = "本文";
      logged.Send = send.getSendDataClass("to1@example.com\r\nto2@example.com", "cc@example.com");
      // This attachment path is never created; it is expected back in the list unchanged.
      logged.Temp.Add(Path.Combine(dir, "a.txt"));
      LogDataClass log = Ui.Get<baseLogClass>(main, "baseLog").LogData;
      log.SendJH.Add(older);
      // logged is inserted at index 0 ahead of older, so grid row 0 is logged.
      log.SendJH.Insert(0, logged);
      int rows = 0;
      Ui.Answer<frmLog>(f =>
      {
        DataGridView grid = Ui.Get<DataGridView>(f, "gLog");
        rows = grid.Rows.Count;
        grid.CurrentCell = grid[0, 0];
        Ui.Click(f, "btnOK_Click");
      });
      Ui.Click(main, "tBtnLog_Click");
      Assert.Equal(2, rows);
      Assert.Equal("件名", Ui.Get<RichTextBox>(main, "txtTitle").Text);
      Assert.Equal("本文", Ui.Get<RichTextBox>(main, "txtMessage").Text);
      // Addresses come back one per line, each followed by a line break, with the Cc addresses in
      // their own box.
      Assert.Equal("to1@example.com\nto2@example.com\n", Ui.Get<RichTextBox>(main, "txtSendTo").Text.Replace("\r\n", "\n"));
      Assert.Equal("cc@example.com\n", Ui.Get<RichTextBox>(main, "txtSendCc").Text.Replace("\r\n", "\n"));
      Assert.Equal(new object[] { Path.Combine(dir, "a.txt") }, Ui.Get<ListBox>(main, "lstTemp").Items.Cast<object>());
    }

    [Fact]
    public void Job11_ClosingSavesEncryptedStateThatTheNextStartRestores()
    {
      frmMain main = Ui.Main(dir, Ui.Account("acc1", "me@example.com", "25"));
      Ui.Get<baseSendClass>(main, "baseSend").updateSend("friend@example.com");
      Ui.Get<baseLogClass>(main, "baseLog").LogData.SendJH.Add(new SendJHClass());
      Ui.Get<ToolStripButton>(main, "btnTo").Checked = false;
      // btnTo off and btnTmp on are expected back after the restart.
      Ui.Get<ToolStripButton>(main, "btnTmp").Checked = true;
      main.Show();
      // Closing asks 終了確認, which is answered OK.
      Ui.AnswerBox(DialogResult.OK);
      main.Close();
      Assert.Equal(new[] { "終了確認" }, Ui.Boxes);
      foreach (string file in new[] { "history.poi", "account.poi", "log.poi", "option.poi" })
      {
        string text = Encoding.UTF8.GetString(File.ReadAllBytes(Path.Combine(dir, "PoiSys", file)));
        // None of the four saved files may contain the namespace name in plain bytes, which
        // BinaryFormatter output of these types would otherwise carry.
        Assert.DoesNotContain("ObneLor", text);
      }

      // A fresh frmMain on the same dir must restore the account, the address history, the log
      // entry and both toggles.
      frmMain next = Ui.Main(dir);
      Assert.Equal("acc1", Ui.Get<ComboBox>(next, "cmbAcount").Text);
      Assert.Equal("friend@example.com", Ui.Get<baseSendClass>(next, "baseSend").sendHisData.Send[0].SendAddress);
      Assert.Single(Ui.Get<baseLogClass>(next, "baseLog").LogData.SendJH);
      Assert.False(Ui.Get<ToolStripButton>(next, "btnTo").Checked);
      Assert.True(Ui.Get<ToolStripButton>(next, "btnTmp").Checked);
    }
  }
}
