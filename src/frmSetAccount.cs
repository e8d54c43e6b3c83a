/*
 * Edits the account list held in AccountData: load an account, switch between accounts, start a
 * new one, save, delete, test the connection, and on close offer to save unsaved edits. SMTP
 * values sit in text boxes; the SMTP user and password sit in hidden text boxes. The
 * POP-before-SMTP settings sit in private fields that only the frmNinsyou dialog edits. After each
 * load, new, save, delete or account switch, a snapshot of all values is kept in acTmp, and
 * FormClosing compares it with the current values to decide whether to prompt. The caller must set
 * AccountData and AccountName before showing the form, because Load reads both, and can read
 * AccountName back after it closes.
 */
using System;
using System.Windows.Forms;

namespace ObneLor
{
    /// <summary>
    /// アカウント設定Form
    /// </summary>
    public partial class frmSetAccount : Form
    {
        /// <summary>
        /// アカウントデータ
        /// </summary>
        public baseAccountClass AccountData;
        /// <summary>
        /// Formを開く時に選択されたアカウント名
        /// </summary>
        public string AccountName;
        //更新判定用
        accountClass acTmp;

        //認証用
        private bool chkPopBeforeSmtp = false;
        /// <summary>
        /// These fields hold the authentication settings between frmNinsyou calls; they reach
        /// AccountData only through btnUpdate_Click or updateAccount.
        /// </summary>
        private bool chkSmtp = false;
        private string pop3Server = "";
        private string pop3Port = "";
        private string pop3User = "";
        private string pop3Password = "";
        /// <summary>
        /// The field starts at "0", but the new and delete handlers reset it to "".
        /// </summary>
        private string pop3SleepTime = "0";

        public frmSetAccount()
        {
            InitializeComponent();
        }

        private void frmSetAccount_Load(object sender, EventArgs e)
        {
            // Clears the designer's placeholder "接続中..." so the label only shows text while
            // btnTest_Click runs.
            lblTest.Text = "";

            //削除機能追加
            setCmbAccount();

            // SelectedText writes AccountName into the combo's edit area; the fields below are
            // filled directly from AccountName.
            cmbAccount.SelectedText = AccountName;

            //アカウント情報取得
            accountClass acTmp = AccountData.getAccountData(AccountName);
            // The local acTmp above hides the field of the same name, so the field is set only by
            // the copyAccountClass call at the end of this method.
            txtMailAddress.Text = acTmp.Address;
            txtSMTPServer.Text = acTmp.SMTPServer;
            txtSMTPPort.Text = acTmp.SMTPPort;
            txtSMTPUser.Text = acTmp.SMTPUser;
            txtSMTPPassword.Text = acTmp.SMTPPassword;
            //認証用
            chkPopBeforeSmtp = acTmp.ChkPoP3;
            pop3Server = acTmp.PoP3Server;
            pop3Port = acTmp.PoP3Port;
            pop3User = acTmp.PoP3User;
            pop3Password = acTmp.PoP3Password;
            // The POP3 values are copied into fields rather than controls because this form has no
            // visible inputs for them.
            pop3SleepTime = acTmp.PoP3SleepTime;
            // The snapshot taken next is a copy made with copyAccountClass, so later edits to the
            // loaded object do not change it.
            chkSmtp = acTmp.ChkSMTP;

            //更新判定用
            this.acTmp = AccountData.copyAccountClass(acTmp);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnNewAdd_Click(object sender, EventArgs e)
        {
            // Clearing the combo text means a later save stores the values under whatever new name
            // is typed.
            cmbAccount.Text = "";
            txtMailAddress.Text = "";
            txtSMTPServer.Text = "";
            // A new account starts with SMTP port "25" and POP3 port "110"; every other text value
            // starts empty.
            txtSMTPPort.Text = "25";
            txtSMTPUser.Text = "";
            txtSMTPPassword.Text = "";
            //認証用
            chkPopBeforeSmtp = false;
            pop3Server = "";
            pop3Port = "110";
            pop3User = "";
            pop3Password = "";
            pop3SleepTime = "";
            // The snapshot is built from these cleared values, so closing without typing anything
            // produces no save prompt.
            chkSmtp = false;

            //更新判定用
            acTmp = AccountData.getAccountClass(
                this.txtMailAddress.Text
                , this.cmbAccount.Text
                , this.txtSMTPServer.Text
                , this.txtSMTPPort.Text
                , this.txtSMTPUser.Text
                , this.txtSMTPPassword.Text
                , this.chkPopBeforeSmtp
                , this.chkSmtp
                , this.pop3Server
                , this.pop3Port
                , this.pop3User
                , this.pop3Password
                , this.pop3SleepTime
                );
        }

        /// <summary>
        /// Saves the current values as the account named in cmbAccount, then rebuilds the list and
        /// resets the snapshot so closing does not prompt again.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            accountClass ac = new accountClass();
            bool Upd = false;

            // If validation fails, nothing is saved and the snapshot is left unchanged.
            if (checkInput() == false)
            {
                return;
            }

            ac.Name = cmbAccount.Text;
            ac.Address = txtMailAddress.Text;
            ac.SMTPServer = txtSMTPServer.Text;
            ac.SMTPPort = txtSMTPPort.Text;
            ac.SMTPUser = this.txtSMTPUser.Text;
            ac.SMTPPassword = this.txtSMTPPassword.Text;
            //認証用
            ac.ChkPoP3 = this.chkPopBeforeSmtp;
            ac.ChkSMTP = this.chkSmtp;
            ac.PoP3Server = this.pop3Server;
            ac.PoP3Port = this.pop3Port;
            ac.PoP3User = this.pop3User;
            ac.PoP3Password = this.pop3Password;
            ac.PoP3SleepTime = this.pop3SleepTime;

            // This is asked before updateAccountData runs, so it reflects the state before saving
            // and picks between the 変更 and 登録 messages.
            if (AccountData.checkAccountData(cmbAccount.Text))
            {
                Upd = true;
            }

            AccountData.updateAccountData(ac);

            //削除機能追加
            setCmbAccount();
            // The text is set again after setCmbAccount clears and refills Items, so the saved
            // name stays shown.
            cmbAccount.Text = ac.Name;

            if (Upd)
            {
                MessageBox.Show("アカウント[" + cmbAccount.Text + "] を変更しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("アカウント[" + cmbAccount.Text + "] を登録しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            //更新判定用
            acTmp = AccountData.getAccountClass(
                this.txtMailAddress.Text
                , this.cmbAccount.Text
                , this.txtSMTPServer.Text
                , this.txtSMTPPort.Text
                , this.txtSMTPUser.Text
                , this.txtSMTPPassword.Text
                , this.chkPopBeforeSmtp
                , this.chkSmtp
                , this.pop3Server
                , this.pop3Port
                , this.pop3User
                , this.pop3Password
                , this.pop3SleepTime
                );
        }

        /// <summary>
        /// The checks run in order: empty name, name not registered, then user confirmation; only
        /// OK deletes.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (cmbAccount.Text == "")
            {
                MessageBox.Show("アカウント名を指定してください。"
                        , "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!AccountData.checkAccountData(cmbAccount.Text))
            {
                MessageBox.Show("アカウント[" + cmbAccount.Text + "] は登録されていません。"
                        , "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("アカウント[" + cmbAccount.Text + "] を削除します。よろしいですか？", "削除確認"
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {

                AccountData.deleteAccountData(cmbAccount.Text);
                txtMailAddress.Text = "";
                txtSMTPServer.Text = "";
                // After a delete the SMTP port is cleared to "", whereas btnNewAdd_Click sets
                // "25".
                txtSMTPPort.Text = "";
                txtSMTPUser.Text = "";
                txtSMTPPassword.Text = "";
                //認証用
                chkPopBeforeSmtp = false;
                pop3Server = "";
                pop3Port = "110";
                pop3User = "";
                pop3Password = "";
                pop3SleepTime = "";
                chkSmtp = false;

                // The list is rebuilt after deleteAccountData so the removed name no longer
                // appears in the drop-down.
                setCmbAccount();
                cmbAccount.Text = "";
                MessageBox.Show("削除しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                //更新判定用
                acTmp = AccountData.getAccountClass(
                    this.txtMailAddress.Text
                    , this.cmbAccount.Text
                    , this.txtSMTPServer.Text
                    , this.txtSMTPPort.Text
                    , this.txtSMTPUser.Text
                    , this.txtSMTPPassword.Text
                    , this.chkPopBeforeSmtp
                    , this.chkSmtp
                    , this.pop3Server
                    , this.pop3Port
                    , this.pop3User
                    , this.pop3Password
                    , this.pop3SleepTime
                    );
            }
        }

        /// <summary>
        /// Rebuilds the drop-down from AccountData.accountData.Account in stored order, adding each
        /// Name as it is, so duplicate names would appear twice.
        /// </summary>
        private void setCmbAccount()
        {
            cmbAccount.Items.Clear();
            for (int cnt = 0; cnt < AccountData.accountData.Account.Count; cnt++)
            {
                cmbAccount.Items.Add(AccountData.accountData.Account[cnt].Name);
            }
        }

        /// <summary>
        /// Loads the account whose name is now in the combo text. Values shown for the previously
        /// selected account are overwritten without a save prompt, and the new snapshot matches the
        /// freshly loaded values.
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This local acTmp hides the field; the field is updated only by the assignment at the
            // end.
            accountClass acTmp = AccountData.getAccountData(cmbAccount.Text);

            txtMailAddress.Text = acTmp.Address;
            txtSMTPServer.Text = acTmp.SMTPServer;
            txtSMTPPort.Text = acTmp.SMTPPort;
            txtSMTPUser.Text = acTmp.SMTPUser;
            txtSMTPPassword.Text = acTmp.SMTPPassword;
            //認証用
            chkPopBeforeSmtp = acTmp.ChkPoP3;
            this.chkSmtp = acTmp.ChkSMTP;
            this.pop3Server = acTmp.PoP3Server;
            this.pop3Port = acTmp.PoP3Port;
            this.pop3User = acTmp.PoP3User;
            this.pop3Password = acTmp.PoP3Password;
            this.pop3SleepTime = acTmp.PoP3SleepTime;

            //更新判定用
            this.acTmp
                = AccountData.getAccountClass(
                    this.txtMailAddress.Text
                    , this.cmbAccount.Text
                    , this.txtSMTPServer.Text
                    , this.txtSMTPPort.Text
                    , this.txtSMTPUser.Text
                    , this.txtSMTPPassword.Text
                    , this.chkPopBeforeSmtp
                    , this.chkSmtp
                    , this.pop3Server
                    , this.pop3Port
                    , this.pop3User
                    , this.pop3Password
                    , this.pop3SleepTime
                );
        }
        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool checkInput()
        {
            // Each check compares exactly with "", so the first empty field in the order address,
            // name, server, port shows its message, gets focus and stops the caller.
            if (txtMailAddress.Text == "")
            {
                MessageBox.Show("メールアドレスを入力して下さい。", "入力チェック"
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtMailAddress.Focus();
                return false;
            }

            if (cmbAccount.Text == "")
            {
                MessageBox.Show("アカウント名を入力して下さい。", "入力チェック"
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmbAccount.Focus();
                return false;
            }
            if (txtSMTPServer.Text == "")
            {
                MessageBox.Show("送信(SMTP)サーバー名を入力して下さい。", "入力チェック"
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtSMTPServer.Focus();
                return false;
            }
            if (txtSMTPPort.Text == "")
            {
                MessageBox.Show("送信(SMTP)ポート番号を入力して下さい。", "入力チェック"
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtSMTPPort.Focus();
                return false;
            }

            // Port digits are not checked here; txtSMTPPort_KeyPress filters typed keys.
            return true;
        }

        /// <summary>
        /// [送信時の認証] 押下時
        /// </summary>
        private void btnNinsyou_Click(object sender, EventArgs e)
        {
            AccountData.getAccountData(cmbAccount.SelectedText);
            // The dialog gets the current values, and they are copied back only when it returns
            // OK; Cancel leaves everything as it was. Nothing is stored until a save.
            frmNinsyou frmNinsyou = new frmNinsyou();
            frmNinsyou.User = txtSMTPUser.Text;
            frmNinsyou.Password = txtSMTPPassword.Text;
            frmNinsyou.ChkPopBeforeSmtp = this.chkPopBeforeSmtp;
            frmNinsyou.ChkSmtp = this.chkSmtp;
            frmNinsyou.PoP3Server = this.pop3Server;
            frmNinsyou.PoP3Port = this.pop3Port;
            frmNinsyou.PoP3User = this.pop3User;
            frmNinsyou.PoP3Password = this.pop3Password;
            frmNinsyou.PoP3SleepTime = this.pop3SleepTime;

            if (frmNinsyou.ShowDialog() == DialogResult.OK)
            {
                txtSMTPUser.Text = frmNinsyou.User;
                txtSMTPPassword.Text = frmNinsyou.Password;
                this.chkPopBeforeSmtp = frmNinsyou.ChkPopBeforeSmtp;
                this.chkSmtp = frmNinsyou.ChkSmtp;
                this.pop3Server = frmNinsyou.PoP3Server;
                this.pop3Port = frmNinsyou.PoP3Port;
                this.pop3User = frmNinsyou.PoP3User;
                this.pop3Password = frmNinsyou.PoP3Password;
                this.pop3SleepTime = frmNinsyou.PoP3SleepTime;
            }
        }

        /// <summary>
        /// 接続テスト
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {

            // The same validation as saving is required, so a test needs an address and account
            // name even though only the server and port go to the SMTP check.
            if (checkInput() == false)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            lblTest.Text = "接続中...";
            // Refresh paints the label now, because the connection checks below run on the UI
            // thread and block painting until they return.
            lblTest.Refresh();
            // These buttons stay disabled while the checks run; btnTest and btnNinsyou are not
            // disabled.
            btnNewAdd.Enabled = false;
            btnUpdate.Enabled = false;
            btnDel.Enabled = false;
            btnClose.Enabled = false;

            //認証設定されていたら認証する
            if (chkPopBeforeSmtp && !Tool.checkConnectPOP(pop3Server,pop3Port,pop3User,pop3Password))
            {
                // When POP-before-SMTP is on and the POP3 check fails, the SMTP check is not
                // attempted. When it is off, the && short-circuits and checkConnectPOP is never
                // called.
                MessageBox.Show("POP3サーバーへの接続に失敗しました。", "接続テスト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (Tool.checkConnectSMTP(txtSMTPServer.Text,txtSMTPPort.Text))
            {
                MessageBox.Show("接続に成功しました。", "接続テスト", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("接続に失敗しました。", "接続テスト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The cursor, label and buttons are restored after whichever message was shown.
            this.Cursor = Cursors.Default;
            lblTest.Text = "";
            btnNewAdd.Enabled = true;
            btnUpdate.Enabled = true;
            btnDel.Enabled = true;
            btnClose.Enabled = true;
        }
        /// <summary>
        /// 閉じる前に更新確認
        /// </summary>
        private void frmSetAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Builds an accountClass from the current controls and fields so it can be compared
            // with the snapshot in acTmp.
            accountClass tmpAcTmp = new accountClass();
            accountClass acNew = AccountData.getAccountClass(
                this.txtMailAddress.Text
                , this.cmbAccount.Text
                , this.txtSMTPServer.Text
                , this.txtSMTPPort.Text
                , this.txtSMTPUser.Text
                , this.txtSMTPPassword.Text
                , this.chkPopBeforeSmtp
                , this.chkSmtp
                , this.pop3Server
                , this.pop3Port
                , this.pop3User
                , this.pop3Password
                , this.pop3SleepTime
                );

            // A false result from diffAccountClass leads to the prompt, so the code treats false
            // as meaning the two differ.
            if (!AccountData.diffAccountClass(acTmp, acNew))
            {
                // The stored account is looked up by the current combo text; an empty Name is
                // taken to mean no account is stored under it, which selects the register wording.
                tmpAcTmp = AccountData.getAccountData(cmbAccount.Text);
                frmMessageBox frmMsg = new frmMessageBox();
                //更新
                if (tmpAcTmp.Name != "")
                {
                    frmMsg.Message = "アカウントが編集されています。更新しますか？";
                    frmMsg.Title = "更新確認";
                    frmMsg.BtnOK = "更新";
                    frmMsg.BtnCancel = "更新せずに閉じる";
                    if (frmMsg.ShowDialog() == DialogResult.OK)
                    {
                        // If the save fails validation, e.Cancel keeps the form open with the
                        // edits intact; choosing the dialog's other button closes without saving.
                        if (!updateAccount(acNew))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                //登録
                else
                {
                    frmMsg.Message = "アカウントが編集されています。登録しますか？";
                    frmMsg.Title = "登録確認";
                    frmMsg.BtnOK = "登録";
                    frmMsg.BtnCancel = "登録せずに閉じる";
                    if (frmMsg.ShowDialog() == DialogResult.OK)
                    {
                        if (!updateAccount(acNew))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

            }

            // The caller reads AccountName to learn which stored account was shown last; when none
            // is stored under the combo text, this is the Name that getAccountData returns, which
            // the check above treats as "" for that case.
            tmpAcTmp = AccountData.getAccountData(cmbAccount.Text);
            this.AccountName = tmpAcTmp.Name;
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        private bool updateAccount(accountClass ac)
        {
            // Does the same work as btnUpdate_Click, but fills the object passed in and refreshes
            // neither the combo nor the snapshot; it is called only from
            // frmSetAccount_FormClosing.
            bool Upd = false;

            if (checkInput() == false)
            {
                return false;
            }

            ac.Name = cmbAccount.Text;
            ac.Address = txtMailAddress.Text;
            ac.SMTPServer = txtSMTPServer.Text;
            ac.SMTPPort = txtSMTPPort.Text;
            ac.SMTPUser = this.txtSMTPUser.Text;
            ac.SMTPPassword = this.txtSMTPPassword.Text;
            //認証用
            ac.ChkPoP3 = this.chkPopBeforeSmtp;
            ac.ChkSMTP = this.chkSmtp;
            ac.PoP3Server = this.pop3Server;
            ac.PoP3Port = this.pop3Port;
            ac.PoP3User = this.pop3User;
            ac.PoP3Password = this.pop3Password;
            ac.PoP3SleepTime = this.pop3SleepTime;

            // Existence is checked before updateAccountData so the message tells whether this was
            // a change or a new registration.
            if (AccountData.checkAccountData(cmbAccount.Text))
            {
                Upd = true;
            }

            AccountData.updateAccountData(ac);

            if (Upd == true)
            {
                MessageBox.Show("アカウント[" + cmbAccount.Text + "] を変更しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("アカウント[" + cmbAccount.Text + "] を登録しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // True tells frmSetAccount_FormClosing that the values passed validation and were
            // handed to updateAccountData.
            return true;
        }

        /// <summary>
        /// ポート番号の入力制限
        /// </summary>
        private void txtSMTPPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '0' to '9' and backspace, (char)8, are let through. For example, '5' is
            // accepted and 'a' is discarded, and so is any other control character such as a
            // Ctrl+V keystroke.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
    }
}
