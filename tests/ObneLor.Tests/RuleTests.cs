/*
 * Checks the history, account, data-file and connection helpers directly, then drives the forms
 * through Ui. Each UI test first queues answers for the dialogs it expects, in order, then calls
 * the handler that opens them. Afterwards it checks the captions and texts Ui recorded, what the
 * loopback Peer servers received and what the stores hold. Each test instance gets its own
 * temporary folder in dir.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ObneLor.Tests
{
  // The rules, branches and error paths that the jobs rest on.
  public class RuleTests
  {
    private readonly string dir = Ui.TempDir();

    public RuleTests()
    {
      // Boxes and Texts are static, so without this an earlier test's captions would shift the
      // indexes these tests assert on.
      Ui.Reset();
    }

    // In the confirmation window: double-click From and pick the account in that row.
    private static void chooseSender(frmSendCk f, int row)
    {
      // The answer is queued before the double-click because that click opens frmAccount modally
      // and blocks until the timer answers it. Row 1 is the second registered account.
      Ui.Answer<frmAccount>(s =>
      {
        DataGridView grid = Ui.Get<DataGridView>(s, "gAccount");
        grid.CurrentCell = grid[0, row];
        Ui.Click(s, "btnOK_Click");
      });
      Ui.Click(f, "txtFrom_DoubleClick");
    }

    private static string[] addresses(List<SendNameClass> list)
    {
      return list.Select(s => s.SendAddress).ToArray();
    }

    [Fact]
    public void SendHistoryParsesAddressesAndKeepsMostRecentFirst()
    {
      baseSendClass send = new baseSendClass();
      send.updateSend("b@x");
      send.updateSendName("b@x", "Bee");
      // Lines are split on CR and LF, spaces are trimmed, including the ideographic space after
      // b@x, and blank lines are dropped. b@x keeps the name given earlier.
      SendDataClass data = send.getSendDataClass("a@x\r\n b@x　\n\n", "c@x\n");
      Assert.Equal(new[] { "a@x", "b@x" }, addresses(data.SendDataTo));
      Assert.Equal(new[] { "c@x" }, addresses(data.SendDataCc));
      Assert.Equal("Bee", data.SendDataTo[1].SendName);
      // The expected history is a, b, c in listed order, while a single updateSend puts its
      // address first, as the next step shows.
      Assert.Equal(new[] { "a@x", "b@x", "c@x" }, addresses(send.sendHisData.Send));

      send.updateSend("c@x");
      Assert.Equal(new[] { "c@x", "a@x", "b@x" }, addresses(send.sendHisData.Send));
      send.updateSend("b@x");
      // Re-sending b@x moves it to the front with its name and adds no duplicate, so the count
      // stays 3.
      Assert.Equal("Bee", send.sendHisData.Send[0].SendName);
      Assert.Equal(3, send.sendHisData.Send.Count);
    }

    [Fact]
    public void AttachmentSubjectAndBodyHistoryCountUsesAndMoveToTheEnd()
    {
      baseSendClass send = new baseSendClass();
      send.updateTemp("a");
      send.updateTemp("b");
      send.updateTemp("a");
      // Repeating an entry raises its Count and moves it to the end: a(1), b(1), then a again
      // gives b(1), a(2).
      Assert.Equal(new[] { "b", "a" }, send.sendHisData.Temp.Select(t => t.List));
      Assert.Equal(new[] { 1, 2 }, send.sendHisData.Temp.Select(t => t.Count));
      send.updateSubject("s1");
      send.updateSubject("s2");
      send.updateSubject("s1");
      Assert.Equal(new[] { "s2", "s1" }, send.sendHisData.Subject.Select(t => t.List));
      Assert.Equal(2, send.sendHisData.Subject[1].Count);
      send.updateBody("b1");
      send.updateBody("b1");
      Assert.Equal(2, Assert.Single(send.sendHisData.Body).Count);
    }

    [Fact]
    public void DiffSendSeesEveryChangeOfACopy()
    {
      baseSendClass send = new baseSendClass();
      SendJHClass mail = new SendJHClass();
      mail.FromAddress = "me@x";
      mail.Send = send.getSendDataClass("a@x\nb@x", "c@x");
      mail.Subject = "s";
      mail.Temp.Add("f");
      // diffSendJHClass returns true when the two mails match and false on any change.
      Assert.True(send.diffSendJHClass(mail, send.copySendJHClass(mail)));

      SendJHClass other = send.copySendJHClass(mail);
      // Reversing the recipients alone counts as a change, so the comparison depends on order. The
      // original stays unchanged.
      other.Send.SendDataTo.Reverse();
      Assert.False(send.diffSendJHClass(mail, other));
      other = send.copySendJHClass(mail);
      other.Send.SendDataCc.Add(new SendNameClass());
      Assert.False(send.diffSendJHClass(mail, other));
      other = send.copySendJHClass(mail);
      other.Temp[0] = "F";
      Assert.False(send.diffSendJHClass(mail, other));
      other = send.copySendJHClass(mail);
      other.Body = "changed";
      Assert.False(send.diffSendJHClass(mail, other));
    }

    [Fact]
    public void AccountsUpdateByNameDeleteAndCompare()
    {
      baseAccountClass accounts = new baseAccountClass();
      accounts.updateAccountData(Ui.Account("one", "one@x", "25"));
      accounts.updateAccountData(Ui.Account("two", "two@x", "25"));
      // An update with an existing name replaces that entry in place, so the order stays one, two.
      accounts.updateAccountData(Ui.Account("one", "new@x", "587"));
      Assert.Equal(new[] { "one", "two" }, accounts.accountData.Account.Select(x => x.Name));
      Assert.Equal("new@x", accounts.getAccountData("one").Address);
      // getAccountDataSMTP looks an account up by its address, not its name.
      Assert.Equal("587", accounts.getAccountDataSMTP("new@x").SMTPPort);
      accounts.deleteAccountData("one");
      Assert.Equal(new[] { "two" }, accounts.accountData.Account.Select(x => x.Name));
      Assert.False(accounts.checkAccountData("one"));

      accountClass a = Ui.Account("one", "one@x", "25");
      Assert.True(accounts.diffAccountClass(a, accounts.copyAccountClass(a)));
      // Each single-field change, applied to a fresh copy, must make the comparison false.
      foreach (Action<accountClass> change in new Action<accountClass>[]
      {
        c => c.Address = "x", c => c.SMTPPort = "26", c => c.ChkPoP3 = true, c => c.PoP3Port = "111", c => c.PoP3SleepTime = "1"
      })
      {
        accountClass b = accounts.copyAccountClass(a);
        change(b);
        Assert.False(accounts.diffAccountClass(a, b));
      }
    }

    [Fact]
    public void DataFilesAreEncryptedComeBackWholeAndDamageIsRefused()
    {
      // One path serves all four stores, so each save overwrites the previous file.
      string file = Path.Combine(dir, "data.poi");

      baseSendClass send = new baseSendClass();
      send.updateSend("friend@x");
      send.saveDataFile(file);
      // The saved bytes must not contain the address as plain UTF-8, and no .wk working file may
      // remain.
      Assert.DoesNotContain("friend@x", Encoding.UTF8.GetString(File.ReadAllBytes(file)));
      Assert.False(File.Exists(file + ".wk"));
      baseSendClass sendBack = new baseSendClass();
      Assert.True(sendBack.readDataFile(file));
      Assert.Equal("friend@x", sendBack.sendHisData.Send[0].SendAddress);

      baseAccountClass accounts = new baseAccountClass();
      accountClass account = Ui.Account("one", "one@x", "25");
      account.SMTPUser = "user";
      account.SMTPPassword = "pass";
      accounts.updateAccountData(account);
      accounts.saveDataFile(file);
      baseAccountClass accountsBack = new baseAccountClass();
      Assert.True(accountsBack.readDataFile(file));
      Assert.True(accountsBack.getAccountData("one").ChkSMTP);

      baseLogClass log = new baseLogClass();
      log.LogData.SendJH.Add(new SendJHClass { Subject = "logged" });
      log.saveDataFile(file);
      baseLogClass logBack = new baseLogClass();
      Assert.True(logBack.readDataFile(file));
      Assert.Equal("logged", logBack.LogData.SendJH[0].Subject);

      baseOptionClass option = new baseOptionClass();
      option.optData.Account = "one";
      option.saveDataFile(file);
      baseOptionClass optionBack = new baseOptionClass();
      Assert.True(optionBack.readDataFile(file));
      Assert.Equal("one", optionBack.optData.Account);

      byte[] bytes = File.ReadAllBytes(file);
      // At this point the file holds the option data. Cutting its last 5 bytes must make reading
      // fail and leave sendBack's earlier data in memory.
      File.WriteAllBytes(file, bytes.Take(bytes.Length - 5).ToArray());
      Assert.False(sendBack.readDataFile(file));
      Assert.Equal("friend@x", sendBack.sendHisData.Send[0].SendAddress);
      // A plain text file must be refused as well, and a failed read must leave no .wk file
      // behind.
      File.WriteAllText(file, "not a data file at all, just text");
      Assert.False(optionBack.readDataFile(file));
      Assert.False(File.Exists(file + ".wk"));
    }

    [Fact]
    public void ConnectionChecksTalkSmtpAndPop3()
    {
      using (Peer smtp = Peer.Smtp(false))
      using (Peer pop = Peer.Pop("bob", "pw"))
      {
        Assert.True(Tool.checkConnectSMTP("127.0.0.1", smtp.Port));
        Assert.True(Tool.checkConnectPOP("127.0.0.1", pop.Port, "bob", "pw"));
        // The POP check must send USER before PASS as its first two lines.
        Assert.Equal(new[] { "USER bob", "PASS pw" }, pop.Lines.Take(2));
        // Cross-checks fail because each protocol rejects the other's greeting and replies.
        Assert.False(Tool.checkConnectSMTP("127.0.0.1", pop.Port));
        Assert.False(Tool.checkConnectPOP("127.0.0.1", pop.Port, "bob", "wrong"));
        Assert.False(Tool.checkConnectPOP("127.0.0.1", smtp.Port, "bob", "pw"));
      }
      using (Peer closed = Peer.Smtp(false))
      {
        string port = closed.Port;
        // The port is read before the listener stops, so nothing answers there. Both checks must
        // return false rather than throw.
        closed.Dispose();
        Assert.False(Tool.checkConnectSMTP("127.0.0.1", port));
        Assert.False(Tool.checkConnectPOP("127.0.0.1", port, "bob", "pw"));
      }
    }

    [Fact]
    public void FileSizeLabelAddsUpListedFilesInKilobytes()
    {
      ListBox list = new ListBox();
      // An empty list gives an empty label.
      Assert.Equal("", Tool.displayFileSizelstTemp(list));
      list.Items.Add(Ui.TempFile(dir, "one.txt", "x"));
      // One byte already shows as 1KB, so sizes are rounded up.
      Assert.Equal("1KB", Tool.displayFileSizelstTemp(list));
      list.Items.Add(Ui.TempFile(dir, "big.txt", new string('x', 2000000)));
      list.Items.Add(Path.Combine(dir, "missing.txt"));
      // 2,000,000 plus 1 bytes is 2,000,001 / 1024 ≈ 1953.13, shown as 1,954KB. The missing file
      // adds nothing.
      Assert.Equal("1,954KB", Tool.displayFileSizelstTemp(list));
    }

    [Fact]
    public void AccountDialogRefusesEmptyFieldsSavesAuthAndAsksOnClose()
    {
      using (Peer smtp = Peer.Smtp(false))
      using (Peer pop = Peer.Pop("bob", "pw"))
      {
        baseAccountClass accounts = new baseAccountClass();
        frmSetAccount form = new frmSetAccount();
        form.AccountData = accounts;
        form.AccountName = "";
        // Every later dialog answer is queued inside this one, because ShowDialog blocks until the
        // form closes.
        Ui.Answer<frmSetAccount>(f =>
        {
          Ui.AnswerBox(DialogResult.OK);
          // Update with every field empty raises the first box, whose text the test expects to ask
          // for the mail address.
          Ui.Click(f, "btnUpdate_Click");
          Ui.Get<TextBox>(f, "txtMailAddress").Text = "me@x";
          Ui.Get<ComboBox>(f, "cmbAccount").Text = "acc1";
          Ui.Get<TextBox>(f, "txtSMTPServer").Text = "127.0.0.1";
          Ui.Get<TextBox>(f, "txtSMTPPort").Text = smtp.Port;
          // The authentication dialog turns on POP before SMTP against the POP peer and sets SMTP
          // credentials.
          Ui.Answer<frmNinsyou>(n =>
          {
            Ui.Get<CheckBox>(n, "chkPopBeforeSmtp").Checked = true;
            Ui.Get<TextBox>(n, "txtPoP3Server").Text = "127.0.0.1";
            Ui.Get<TextBox>(n, "txtPoP3Port").Text = pop.Port;
            Ui.Get<TextBox>(n, "txtPoPUser").Text = "bob";
            Ui.Get<TextBox>(n, "txtPoPPassword").Text = "pw";
            Ui.Get<CheckBox>(n, "chkSmtp").Checked = true;
            Ui.Get<TextBox>(n, "txtUser").Text = "alice";
            Ui.Get<TextBox>(n, "txtPassword").Text = "secret";
            Ui.Click(n, "btnOK_Click");
          });
          Ui.Click(f, "btnNinsyou_Click");
          Ui.AnswerBox(DialogResult.OK);
          // The connection test raises a second box with the success text, and reaching that text
          // needs the POP login, as the later check for PASS pw shows.
          Ui.Click(f, "btnTest_Click");
          // frmMessageBox is closed through its label handler and is not a MessageBox, so it adds
          // nothing to Boxes.
          Ui.Answer<frmMessageBox>(m => Ui.Click(m, "lblOK_Click"));
          Ui.AnswerBox(DialogResult.OK);
          // Closing asks once more, which is the third caption.
          Ui.Click(f, "btnClose_Click");
        });
        form.ShowDialog();
        Assert.Equal(new[] { "入力チェック", "接続テスト", "完了" }, Ui.Boxes);
        Assert.Equal("メールアドレスを入力して下さい。", Ui.Texts[0]);
        Assert.Equal("接続に成功しました。", Ui.Texts[1]);
        Assert.Contains("PASS pw", pop.Lines);
        Assert.Equal("acc1", form.AccountName);
        accountClass saved = accounts.getAccountData("acc1");
        Assert.True(saved.ChkPoP3);
        Assert.Equal(pop.Port, saved.PoP3Port);
        Assert.True(saved.ChkSMTP);
        Assert.Equal("alice", saved.SMTPUser);
        Assert.Equal("secret", saved.SMTPPassword);
      }
    }

    [Fact]
    public void ConfirmWindowEditsSenderBodyNamesAttachmentsAndHistory()
    {
      using (Peer second = Peer.Smtp(false))
      {
        string a = Ui.TempFile(dir, "a.txt", "a");
        string b = Ui.TempFile(dir, "b.txt", "b");
        frmMain main = Ui.Main(dir, Ui.Account("acc1", "me@x", "25"));
        // acc2 is registered after acc1, so it is row 1 in the account grid that chooseSender
        // uses.
        Ui.Get<baseAccountClass>(main, "baseAccount").updateAccountData(Ui.Account("acc2", "second@x", second.Port));
        baseSendClass history = Ui.Get<baseSendClass>(main, "baseSend");
        history.updateSend("old@x");
        Ui.Get<RichTextBox>(main, "txtSendTo").Text = "to@x";
        Ui.Get<RichTextBox>(main, "txtMessage").Text = "body";
        Ui.Get<ListBox>(main, "lstTemp").Items.Add(a);
        // Values are captured inside the dialog because it is gone by the time the asserts run.
        string from = null, body = null, name = null, ccName = null;
        object[] files = null;
        Ui.Answer<frmSendCk>(f =>
        {
          chooseSender(f, 1);
          Ui.Answer<frmAccount>(s => Ui.Click(s, "btnOK_Click"));
          // Opening the sender list again and pressing OK without a new choice must keep second@x.
          Ui.Click(f, "txtFrom_DoubleClick");
          from = Ui.Get<Label>(f, "txtFrom").Text;

          Ui.Answer<frmMessage>(m =>
          {
            Ui.Get<RichTextBox>(m, "rTxtStr").Text = "new body";
            Ui.Click(m, "btnClose_Click");
          });
          Ui.Click(f, "btnMessage_Click");
          body = Ui.Get<RichTextBox>(f, "txtMessage").Text;

          DataGridView to = Ui.Get<DataGridView>(f, "gSend");
          to.CurrentCell = to[0, 0];
          Ui.Answer<frmNameInput>(n =>
          {
            Ui.Get<TextBox>(n, "txtName").Text = "Tom";
            Ui.Click(n, "btnOK_Click");
          });
          // The grid handler is called directly with its own event arguments, which Click cannot
          // supply.
          Ui.Call(f, "gSend_CellDoubleClick", to, new DataGridViewCellEventArgs(0, 0));
          name = to["名前", 0].Value.ToString();
          // The Cc grid's first row shows Tom too, and the name also reaches the history.
          ccName = Ui.Get<DataGridView>(f, "gSendCc")["名前", 0].Value.ToString();

          DataObject data = new DataObject(DataFormats.FileDrop, new[] { a, b, dir });
          // a is already listed and dir is a folder, so only b may be added.
          Ui.Call(f, "lst_DragDrop", f, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
          files = Ui.Get<ListBox>(f, "lstTemp").Items.Cast<object>().ToArray();

          DataGridView cc = Ui.Get<DataGridView>(f, "gSendCc");
          cc.CurrentCell = cc[0, 1];
          // Row 1 of the Cc grid holds old@x, which this deletes from the history, leaving only
          // to@x.
          Ui.Click(f, "mnuHisDel_Click");

          Ui.AnswerBox(DialogResult.OK);
          // Cancelling asks once, and that caption is the only one expected.
          Ui.Click(f, "btnCancel_Click");
        });
        Ui.Click(main, "tBtnSend_Click");
        Assert.Equal("second@x", from);
        Assert.Equal("new body", body);
        Assert.Equal("Tom", name);
        Assert.Equal("Tom", ccName);
        Assert.Equal("Tom", history.sendHisData.Send[0].SendName);
        Assert.Equal(new object[] { a, b }, files);
        Assert.Equal(new[] { "to@x" }, addresses(history.sendHisData.Send));
        Assert.Equal(new[] { "確認" }, Ui.Boxes);
      }
    }

    [Fact]
    public void SendRefusesNoRecipientAMissingFileAndLogsAnUnreachableServer()
    {
      string gone = Path.Combine(dir, "gone.txt");
      // The account points at loopback port 1, where the test expects the connection to fail.
      frmMain main = Ui.Main(dir, Ui.Account("acc1", "me@x", "1"));
      baseSendClass history = Ui.Get<baseSendClass>(main, "baseSend");
      history.updateSend("to@x");
      Ui.Get<ListBox>(main, "lstTemp").Items.Add(gone);
      Ui.Answer<frmSendCk>(f =>
      {
        Ui.AnswerBox(DialogResult.OK);
        // gSend lists to@x from the history but has no selected row, so sending must stop with the
        // first box.
        Ui.Click(f, "btnSend_Click");
        Ui.Get<DataGridView>(f, "gSend").Rows[0].Selected = true;
        Ui.AnswerBox(DialogResult.OK);
        // The selected row lets the check reach the missing attachment, which raises the second
        // box.
        Ui.Click(f, "btnSend_Click");
        // Clearing works only on the dialog's list; main's lstTemp still holds gone afterwards.
        Ui.Click(f, "btnTempClear_Click");
        Ui.AnswerBox(DialogResult.OK);
        Ui.AnswerBox(DialogResult.OK);
        // Two boxes follow: the send confirmation, then the connection error, which is also
        // logged.
        Ui.Click(f, "btnSend_Click");
        Ui.AnswerBox(DialogResult.OK);
        Ui.Click(f, "btnCancel_Click");
      });
      Ui.Click(main, "tBtnSend_Click");
      Assert.Equal(new[] { "宛先選択", "添付ファイル確認", "送信確認", "送信エラー", "確認" }, Ui.Boxes);
      Assert.StartsWith("送信サーバーへの接続に失敗しました。", Ui.Texts[3]);
      // Exactly one log entry is expected, marked as an error.
      Assert.True(Assert.Single(Ui.Get<baseLogClass>(main, "baseLog").LogData.SendJH).ErrorFlg);
      Assert.Equal(gone, Assert.Single(Ui.Get<ListBox>(main, "lstTemp").Items));
    }

    [Fact]
    public void SendRetriedAfterAFailureDoesPopBeforeSmtpAndTheChosenSendersAuthLogsOnceAndCloses()
    {
      using (Peer smtp = Peer.Smtp(true))
      using (Peer pop = Peer.Pop("bob", "pw"))
      {
        // acc1 has the failing port 1 but the only POP3 settings, so the POP login comes from this
        // account.
        accountClass account = Ui.Account("acc1", "me@x", "1");
        account.ChkPoP3 = true;
        account.PoP3Server = "127.0.0.1";
        account.PoP3Port = pop.Port;
        account.PoP3User = "bob";
        account.PoP3Password = "pw";
        accountClass sender = Ui.Account("acc2", "second@x", smtp.Port);
        sender.ChkSMTP = true;
        sender.SMTPUser = "alice";
        sender.SMTPPassword = "secret";
        frmMain main = Ui.Main(dir, account);
        Ui.Get<baseAccountClass>(main, "baseAccount").updateAccountData(sender);
        Ui.Get<RichTextBox>(main, "txtSendTo").Text = "to@x";
        main.Show();
        Ui.Answer<frmSendCk>(f =>
        {
          Ui.AnswerBox(DialogResult.OK);
          Ui.AnswerBox(DialogResult.OK);
          // The first attempt confirms, fails on acc1's port and reports an error.
          Ui.Click(f, "btnSend_Click");
          chooseSender(f, 1);
          // With this option set, a successful send must close main, which also saves option.poi
          // under dir.
          Ui.Get<CheckBox>(f, "chkOptExit").Checked = true;
          Ui.AnswerBox(DialogResult.OK);
          Ui.Click(f, "btnSend_Click");
        });
        Ui.Click(main, "tBtnSend_Click");
        Assert.Equal(new[] { "送信確認", "送信エラー", "送信確認" }, Ui.Boxes);
        Assert.Contains("PASS pw", pop.Lines);
        // Takes the AUTH line and the two after it. LOGIN sends the username in base64, while
        // PLAIN sends NUL, user, NUL and password in one base64 token.
        string auth = string.Join("|", smtp.Lines.SkipWhile(l => !l.StartsWith("AUTH")).Take(3));
        Assert.True(auth.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("alice"))) || auth.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("\0alice\0secret"))), auth);
        // Only the retry reaches this peer, so exactly one mail arrives.
        Assert.Single(smtp.Mails);
        // The test expects a single log entry without the error flag, not a separate entry for the
        // failed first attempt.
        Assert.False(Assert.Single(Ui.Get<baseLogClass>(main, "baseLog").LogData.SendJH).ErrorFlg);
        Assert.True(main.IsDisposed);
        Assert.True(File.Exists(Path.Combine(dir, "PoiSys", "option.poi")));
      }
    }
  }
}
