/*
 * Shows a send-confirmation dialog for one outgoing mail, held in SendJH, and sends it. On Load
 * the dialog copies SendJH into its controls. It fills two grids, To and Cc, from the same
 * send-history list in BaseSend and selects the rows whose addresses SendJH already holds. The
 * user can pick recipients, change the subject, body and sender through sub-dialogs, and add
 * attachments by drag and drop. On send, the controls are written back into SendJH, checked, and
 * mailed through SmtpClient, with an optional POP-before-SMTP login first; SendJH is then logged
 * and the history lists are updated. Closing by any other path rebuilds SendJH from the controls
 * and compares it with a snapshot taken at Load, asking before changes are discarded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ObneLor
{
    public partial class frmSendCk : Form
    {
        //--クラス生成
        public SendJHClass SendJH;
        /// <summary>
        /// The caller must set SendJH and all four base objects before the form loads, because Load
        /// and the send path use them without null checks.
        /// </summary>
        public baseAccountClass BaseAccount;            //アカウント情報
        public baseSendClass BaseSend;                  //送信者情報
        public baseLogClass BaseLog;
        public baseOptionClass BaseOpt;

        /// <summary>
        /// Snapshot of SendJH taken in Load; FormClosing compares the edited data against it to
        /// decide whether to warn about unsaved changes.
        /// </summary>
        SendJHClass SendJHTemp;                         //送信済みチェック用

        const string ERROR_MSG = "予期せぬエラーが発生しました。";
        /// <summary>
        /// Shown for any exception during sending that does not match the authentication prefix
        /// checked in sendMail, such as a malformed recipient address.
        /// </summary>
        const string ERROR_SEND_MSG = "送信処理中にエラーが発生しました。\r\n送信先アドレスをご確認ください。";
        const string ERROR_SEND_SMTP_MSG = "送信サーバーへの接続に失敗しました。\r\nアカウント設定をご確認ください。";
        const string ERROR_SEND_POP_MSG = "POP3サーバーへの接続に失敗しました。\r\nアカウント設定をご確認ください。";
        const string ERROR_SEND_SMTP_AUTH_MSG = "送信時に認証が必要です。\r\nアカウント設定をご確認下さい。";

        /// <summary>
        /// These names serve both as DataTable column names and as the grid column keys used in
        /// setGrid, setSendJH and the double-click handler, so they must stay in step.
        /// </summary>
        const string COL_SEND_ADDRESS = "アドレス";
        const string COL_SEND_NAME = "名前";

        /// <summary>
        /// Both tables hold one row per entry of BaseSend.sendHisData.Send, in the same order, so
        /// row index r names the same address in the To grid, the Cc grid and the history list; the
        /// double-click and delete handlers rely on this.
        /// </summary>
        DataTable dtToJH = new DataTable();
        DataTable dtCcJH = new DataTable();

        Point mouseDownPoint = Point.Empty;

        #region "初期化
        /// <summary>
        /// The designer fills lstTo with sample addresses and lblFileSize with sample text, so both
        /// are emptied before any real data is loaded.
        /// </summary>
        public frmSendCk()
        {
            InitializeComponent();
            lstTo.Items.Clear();
            lblFileSize.Text = "";
        }

        private void frmSendCk_Load(object sender, EventArgs e)
        {
            String tempList = "";

            this.Text = "送信確認";
            // The checkbox mirrors the stored option; its CheckedChanged handler writes any change
            // straight back to BaseOpt.
            chkOptExit.Checked = BaseOpt.optData.ExitCheck;
            //一時データ保存
            SendJHTemp = BaseSend.copySendJHClass(SendJH);

            // 送信者情報
            txtFrom.Text = SendJH.FromAddress;
            //到着先情報
            setTable();
            // setTable must run first because new rows need the columns; DataSource must be
            // assigned before setGrid, which looks up the grid columns by name and only finds them
            // after binding.
            setDtToJH();
            gSend.DataSource = dtToJH;
            setGrid(1);
            setDtCcJH();
            gSendCc.DataSource = dtCcJH;
            setGrid(2);

            //編集情報
            gSend.ClearSelection();
            // Selection is cleared first so that only rows whose address appears in SendJH end up
            // selected.
            gSendCc.ClearSelection();
            // Each pair of recipient and row is compared, so if the history holds the same address
            // twice, both rows are selected.
            for (int i = 0; i < SendJH.Send.SendDataTo.Count; i++)
            {
                for (int r = 0; r < dtToJH.Rows.Count; r++)
                {
                    if (dtToJH.Rows[r][COL_SEND_ADDRESS].ToString() == SendJH.Send.SendDataTo[i].SendAddress)
                    {
                        gSend.Rows[r].Selected = true;
                    }
                }
            }

            for (int i = 0; i < SendJH.Send.SendDataCc.Count; i++)
            {
                for (int r = 0; r < dtCcJH.Rows.Count; r++)
                {
                    if (dtCcJH.Rows[r][COL_SEND_ADDRESS].ToString() == SendJH.Send.SendDataCc[i].SendAddress)
                    {
                        gSendCc.Rows[r].Selected = true;
                    }
                }
            }

            //テンポラリー情報
            lstTemp.Items.Clear();
            // tempList gathers the bare file names but is not used further here; lstTemp receives
            // the full paths.
            for (int i = 0; i < SendJH.Temp.Count; i++)
            {
                lstTemp.Items.Add(SendJH.Temp[i].ToString());
                tempList += Path.GetFileName(SendJH.Temp[i].ToString()) + "\r\n";
            }
            if (SendJH.Temp.Count > 0)
            {
                // The size label is set only when there are attachments, so it keeps the empty
                // text from the constructor when there are none.
                String sizeInfo = Tool.displayFileSizelstTemp(lstTemp);
                lblFileSize.Text = sizeInfo;
            }
            //タイトル情報
            txtTitle.Text = SendJH.Subject;
            //メッセージ本文
            txtMessage.Text = SendJH.Body;
            //一時ファイル
            displayTableLayoutPanel();

            //アドレスメッセージ
            setSendAddressMessage();
        }

        /// <summary>
        /// テーブル作成
        /// </summary>
        private void setTable()
        {
            // Name is added before Address, so column 0 is the name column; setGrid uses column
            // 0's font to size rows.
            dtToJH.Columns.Add(COL_SEND_NAME);
            dtToJH.Columns.Add(COL_SEND_ADDRESS);
            dtCcJH.Columns.Add(COL_SEND_NAME);
            dtCcJH.Columns.Add(COL_SEND_ADDRESS);
        }

        /// <summary>
        /// 送信先情報_Data
        /// </summary>
        private void setDtToJH()
        {
            // 送信者情報
            for (int i = 0; i < BaseSend.sendHisData.Send.Count; i++)
            {
                // A new history entry becomes one row here and an identical row in setDtCcJH;
                // adding to only one table would break the shared row indexes.
                DataRow r = dtToJH.NewRow();
                r[COL_SEND_ADDRESS] = BaseSend.sendHisData.Send[i].SendAddress;
                r[COL_SEND_NAME] = BaseSend.sendHisData.Send[i].SendName;
                dtToJH.Rows.Add(r);
            }
        }

        /// <summary>
        /// 送信先情報_Data
        /// </summary>
        private void setDtCcJH()
        {
            // 送信者情報
            for (int i = 0; i < BaseSend.sendHisData.Send.Count; i++)
            {
                DataRow r = dtCcJH.NewRow();
                r[COL_SEND_ADDRESS] = BaseSend.sendHisData.Send[i].SendAddress;
                r[COL_SEND_NAME] = BaseSend.sendHisData.Send[i].SendName;
                dtCcJH.Rows.Add(r);
            }
        }

        /// <summary>
        /// データグリッド設定
        /// </summary>
        private void setGrid(Int32 mode)
        {
            // mode 1 configures the To grid and any other value configures the Cc grid; both
            // branches currently apply the same widths and alignment.
            try
            {
                DataGridView g;
                if (mode == 1)
                {
                    g = gSend;
                }
                else
                {
                    g = gSendCc;
                }
                g.ColumnHeadersVisible = false;
                g.RowHeadersVisible = false;
                g.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                g.AllowUserToAddRows = false;
                g.AllowUserToDeleteRows = false;
                g.GridColor = Color.White;
                g.AllowUserToResizeRows = false;
                g.AllowUserToResizeColumns = false;

                if (mode == 1)
                {
                    g.Columns[COL_SEND_ADDRESS].Width = 170;
                    g.Columns[COL_SEND_NAME].Width = 72;

                    g.Columns[COL_SEND_ADDRESS].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    g.Columns[COL_SEND_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    g.Columns[COL_SEND_ADDRESS].Width = 170;
                    g.Columns[COL_SEND_NAME].Width = 72;

                    g.Columns[COL_SEND_ADDRESS].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    g.Columns[COL_SEND_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                for (Int32 i = 0; i < g.Columns.Count; i++)
                {
                    g.Columns[i].DefaultCellStyle.Font = new Font("ＭＳ ゴシック", 9F);
                    // Sorting is turned off so that a grid row's Index stays equal to its
                    // DataTable row index, which setSendJH uses to read addresses.
                    g.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    g.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g.Columns[i].ReadOnly = true;
                }

                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                for (int i = 0; i < g.RowCount; i++)
                {
                    // Each row height is the font height plus 6 pixels, and never less than 18;
                    // for example, a font height of 12 gives 18 and a font height of 15 gives 21.
                    g.Rows[i].Height = Math.Max(18, g.Columns[0].DefaultCellStyle.Font.Height + 6);
                }
            }
            catch (Exception e)
            {
                // Any failure while styling the grid is reported and then ignored, and Load
                // carries on with the grid partly styled.
                MessageBox.Show(ERROR_MSG + e.Message);
                return;
            }
        }
        #endregion

        //--送信ボタンクリック
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (sendMessage())
            {
                // DialogResult is set before Close so that FormClosing sees OK and skips the
                // discard-changes prompt.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        //--キャンセルボタンクリック
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //--ToLstクリアボタンクリック
        private void btnSendClear_Click(object sender, EventArgs e)
        {
            //ToLstを非選択状態にする
            for (int i = 0; i < gSend.Rows.Count; i++)
            {
                gSend.Rows[i].Selected = false;
            }
            // Clearing both grids raises SelectionChanged, which resets the address prompt label
            // through setSendAddressMessage.
            for (int i = 0; i < gSendCc.Rows.Count; i++)
            {
                gSendCc.Rows[i].Selected = false;
            }
        }

        //--タイトルサブウィンドウ
        private void btnTitle_Click(object sender, EventArgs e)
        {
            frmTitle frmH = new frmTitle();
            frmH.Title = txtTitle.Text;
            if (frmH.ShowDialog() == DialogResult.OK)
            {
                // The title changes only when the sub-dialog returns OK; otherwise the label keeps
                // its old text.
                txtTitle.Text = frmH.Title;
            }
        }

        //--メッセージサブウィンドウ
        private void btnMessage_Click(object sender, EventArgs e)
        {
            frmMessage frmH = new frmMessage();
            frmH.Message = txtMessage.Text;
            if (frmH.ShowDialog() == DialogResult.OK)
            {
                // Bare line feeds from the dialog become CR LF pairs, so "a\nb" turns into
                // "a\r\nb" before it is shown and later copied into SendJH.Body.
                txtMessage.Text = frmH.Message.Replace("\n", "\r\n");
            }
        }

        //--テンポラリサブウィンドウ
        private void btnTemp_Click(object sender, EventArgs e)
        {
            frmTemp frmH = new frmTemp();
            // The dialog receives the stored attachment history, and each path it returns is added
            // to lstTemp unless the exact same string is already listed.
            frmH.Temp = BaseSend.sendHisData.Temp;
            if (frmH.ShowDialog() == DialogResult.OK)
            {
                //ファイル
                for (Int32 i = 0; i < frmH.tempList.Count; i++)
                {
                    Boolean blnF = true;
                    for (Int32 n = 0; n < lstTemp.Items.Count; n++)
                    {
                        if (lstTemp.Items[n].ToString() == frmH.tempList[i])
                        {
                            blnF = false;
                            break;
                        }
                    }
                    if (blnF)
                    {
                        lstTemp.Items.Add(frmH.tempList[i]);
                    }
                }

                // The size label and layout are refreshed after merging, so adding files can make
                // the attachment row appear.
                lblFileSize.Text = Tool.displayFileSizelstTemp(lstTemp);
                displayTableLayoutPanel();
            }
        }

        //--添付ファイルクリア
        private void btnTempClear_Click(object sender, EventArgs e)
        {
            lstTemp.Items.Clear();
            lblFileSize.Text = Tool.displayFileSizelstTemp(lstTemp);
            displayTableLayoutPanel();
        }

        //--添付ファイルの有無によって位置・サイズを調整
        private void displayTableLayoutPanel()
        {
            // In the designer, rows 0 and 1 use percent sizing and row 2 uses an absolute size, so
            // the first two heights act as weights for the space left over. With attachments, row
            // 2 takes 100 px and the rest splits 230:210. Without attachments, row 2 collapses to
            // 0 and the rest splits 230:320.
            if (lstTemp.Items.Count > 0)
            {

                this.tableLayoutPanelMain.RowStyles[0].Height = 230;
                this.tableLayoutPanelMain.RowStyles[1].Height = 210;
                this.tableLayoutPanelMain.RowStyles[2].Height = 100;
            }
            else
            {
                this.tableLayoutPanelMain.RowStyles[0].Height = 230;
                this.tableLayoutPanelMain.RowStyles[1].Height = 320;
                this.tableLayoutPanelMain.RowStyles[2].Height = 0;
            }
        }

        private void setSendAddressMessage()
        {
            // A selection in either grid counts, which matches the send check that needs at least
            // one To or Cc row.
            if (gSend.SelectedRows.Count > 0 || gSendCc.SelectedRows.Count > 0)
            {
                this.lblSendAddressMessage.Text = "以下のアドレスに送信します。";
            }
            else
            {
                this.lblSendAddressMessage.Text = "アドレスを選択してください。";
            }
        }

        /// <summary>
        /// メール送信
        /// </summary>
        /// <returns></returns>
        private Boolean sendMessage()
        {
            //値格納
            setSendJH();

            //エラーチェック
            if (!checkSendBefore()) { return false; }

            // The send is aborted only on Cancel; closing the box by any other path does not
            // return Cancel, so the send goes ahead.
            if (MessageBox.Show("送信します。よろしいですか？",
                "送信確認",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                return false;
            }

            //送信
            SendJH.ErrorFlg = false;
            if (sendMail())
            {
                // The completion message is skipped when the exit-after-send option is set.
                if (!BaseOpt.optData.ExitCheck)
                {
                    MessageBox.Show("送信が完了しました。", "送信完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                SendJH.ErrorFlg = true;
            }
            // SendJH is logged after a failure as well as after a success, placed at index 0 so
            // the newest entry comes first, and skipped if the list already contains it.
            if (!BaseLog.LogData.SendJH.Contains(SendJH))
            {
                BaseLog.LogData.SendJH.Insert(0, SendJH);
            }
            //次回保存
            setHistoryList();
            // The history lists are updated whatever the outcome, but only success returns true
            // and lets btnSend_Click close the form.
            if (SendJH.ErrorFlg)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// メール送信メソッド
        /// </summary>
        /// <returns></returns>
        private Boolean sendMail()
        {
            // Both objects are created outside the try block so that finally can dispose them on
            // every path, including the early returns.
            MailMessage message = new MailMessage();
            SmtpClient client = new SmtpClient();
            try
            {
                //カーソルを待機中にする
                this.Cursor = Cursors.WaitCursor;

                //Pop before smtp
                if (SendJH.FromPOPBeforeCK)
                {
                    // POP-before-SMTP logs in to POP3 first when the account asks for it; if that
                    // login fails, nothing is sent.
                    if (!Tool.checkConnectPOP(SendJH.FromPOP3Server,
                                             SendJH.FromPOP3Port,
                                             SendJH.FromPOP3User,
                                             SendJH.FromPOP3Password))
                    {
                        MessageBox.Show(ERROR_SEND_POP_MSG, "送信エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    int sleepInt = 0;
                    // The wait is read as a number of milliseconds; text that does not parse
                    // leaves 0, so no wait takes place.
                    int.TryParse(SendJH.FromPOP3SleepTime, out sleepInt);
                    Thread.Sleep(sleepInt);
                }



                //送信情報Set MailMessageクラス
                Encoding jisEnc = Encoding.GetEncoding(50220);
                // Each MailAddress constructor throws on a malformed address, which ends in the
                // catch block with the generic send error.
                message.IsBodyHtml = false;
                //// 本文形式 　HTML 　False:text
                //送信先情報
                MailAddress fromAddr = new MailAddress(SendJH.FromAddress);
                message.From = fromAddr;
                for (Int32 i = 0; i < SendJH.Send.SendDataTo.Count; i++)
                {
                    MailAddress toAddr = new MailAddress(SendJH.Send.SendDataTo[i].SendAddress);
                    message.To.Add(toAddr);
                }
                for (Int32 i = 0; i < SendJH.Send.SendDataCc.Count; i++)
                {
                    MailAddress toAddr = new MailAddress(SendJH.Send.SendDataCc[i].SendAddress);
                    message.CC.Add(toAddr);
                }
                //メール本文
                //・件名（Base64変換）
                message.BodyEncoding = jisEnc;
                // The subject is written by hand as an encoded word in the form
                // =?charset?B?base64?=, using the encoding's BodyName as the charset and the
                // Base64 of the subject bytes.
                String encodedWordFormat = "=?{0}?B?{1}?=";
                byte[] encodedBytes = jisEnc.GetBytes(SendJH.Subject);
                String base64 = string.Format(encodedWordFormat, jisEnc.BodyName, Convert.ToBase64String(encodedBytes, Base64FormattingOptions.None));
                message.Subject = base64;

                //・本文
                message.Body = SendJH.Body;
                //添付ファイル
                for (Int32 i = 0; i < SendJH.Temp.Count; i++)
                {
                    // Each attachment opens its file from the stored path; a file that is missing
                    // at this point throws and is reported as a send error.
                    Attachment att = new Attachment(SendJH.Temp[i].ToString());
                    message.Attachments.Add(att);
                }
                //SMTPClient (サーバー名、SMTPポート番号)
                Int32 intN;
                client.Host = SendJH.FromSMTPServer;
                // If the stored port text does not parse, the client keeps its default port.
                if (Int32.TryParse(SendJH.FromSMTPPort, out intN))
                {
                    client.Port = intN;
                }
                //認証を使う場合
                if ((SendJH.FromSMTPCK && SendJH.FromSMTPUser != "") && (SendJH.FromSMTPPassword != ""))
                {
                    client.Credentials = new System.Net.NetworkCredential(SendJH.FromSMTPUser, SendJH.FromSMTPPassword);
                    client.EnableSsl = false;
                }
                // The server connection is tested before Send, so an unreachable host gives the
                // account-settings message instead of an exception.
                if (!Tool.checkConnectSMTP(client.Host, client.Port.ToString()))
                {
                    MessageBox.Show(ERROR_SEND_SMTP_MSG, "送信エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                //SendMail
                client.Send(message);
            }
            catch (Exception e)
            {
                string errorMessage = e.Message;
                string authErrorHead = "SMTP サーバーにセキュリティで保護された接続が必要であるか";
                // The exception text is matched by its leading characters against a fixed prefix,
                // and only a longer message that starts with it gets the authentication-specific
                // wording.
                if (errorMessage.Length > authErrorHead.Length && (errorMessage.Substring(0, authErrorHead.Length) == authErrorHead))
                {
                    MessageBox.Show(ERROR_SEND_SMTP_AUTH_MSG + "\r\n\r\n[" + e.Message + "]", "送信エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(ERROR_SEND_MSG + "\r\n\r\n[" + e.Message + "]", "送信エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return false;
            }
            finally
            {
                //添付ファイルと接続を解放する（Mono の MailMessage.Dispose は添付ファイルを閉じない）
                message.Attachments.Dispose();
                message.Dispose();
                client.Dispose();
                //カーソルを通常に戻す
                this.Cursor = Cursors.Default;
            }

            // True is reached only when client.Send returns without throwing.
            return true;
        }

        /// <summary>
        /// SendJHにデータを格納
        /// </summary>
        private void setSendJH()
        {
            //送信先情報
            //・ToLst情報
            String sendTo = "";
            // Each selected grid row's Index is used to read the address from the matching
            // DataTable row, and the addresses are joined with CR LF for getSendDataClass.
            for (Int32 i = gSend.SelectedRows.Count - 1; i >= 0; i--)
            {
                sendTo += dtToJH.Rows[gSend.SelectedRows[i].Index][COL_SEND_ADDRESS].ToString() + "\r\n";
            }
            String sendCc = "";
            for (Int32 i = gSendCc.SelectedRows.Count - 1; i >= 0; i--)
            {
                sendCc += dtCcJH.Rows[gSendCc.SelectedRows[i].Index][COL_SEND_ADDRESS].ToString() + "\r\n";
            }
            SendJH.Send = BaseSend.getSendDataClass(sendTo, sendCc);
            //・タイトル
            SendJH.Subject = txtTitle.Text;
            //・メッセージ
            SendJH.Body = txtMessage.Text;
            // The attachment list is rebuilt from lstTemp, so files removed in the dialog are
            // dropped from SendJH too.
            SendJH.Temp.Clear();
            //添付ファイル
            for (Int32 i = 0; i < lstTemp.Items.Count; i++)
            {
                SendJH.Temp.Add(lstTemp.Items[i].ToString());
            }

            //送信者情報
            SendJH.FromAddress = txtFrom.Text;
            // Server, port and login details are looked up from the sender address shown in
            // txtFrom, so changing the sender through txtFrom_DoubleClick also changes the SMTP
            // account used.
            accountClass accH = BaseAccount.getAccountDataSMTP(txtFrom.Text);

            SendJH.FromName = accH.Name;
            SendJH.FromSMTPServer = accH.SMTPServer;
            SendJH.FromSMTPPort = accH.SMTPPort;
            SendJH.FromSMTPCK = accH.ChkSMTP;
            SendJH.FromSMTPUser = accH.SMTPUser;
            SendJH.FromSMTPPassword = accH.SMTPPassword;


            //送信時刻
            SendJH.sendTime = DateTime.Now;
        }

        /// <summary>
        /// SendJHNewにデータを格納
        /// </summary>
        private void setSendJHNew()
        {
            // Builds a fresh SendJHClass from the current controls and assigns it to SendJH;
            // FormClosing compares it with the Load snapshot. It copies the server and port but
            // none of the POP or SMTP login fields.
            SendJHClass SendJHNew = new SendJHClass();
            //送信先情報
            //・ToLst情報
            String sendTo = "";
            for (Int32 i = gSend.SelectedRows.Count - 1; i >= 0; i--)
            {
                sendTo += dtToJH.Rows[gSend.SelectedRows[i].Index][COL_SEND_ADDRESS].ToString() + "\r\n";
            }
            String sendCc = "";
            for (Int32 i = gSendCc.SelectedRows.Count - 1; i >= 0; i--)
            {
                sendCc += dtCcJH.Rows[gSendCc.SelectedRows[i].Index][COL_SEND_ADDRESS].ToString() + "\r\n";
            }
            SendJHNew.Send = BaseSend.getSendDataClass(sendTo, sendCc);
            //・タイトル
            SendJHNew.Subject = txtTitle.Text;
            //・メッセージ
            SendJHNew.Body = txtMessage.Text;
            SendJHNew.Temp.Clear();
            //添付ファイル
            for (Int32 i = 0; i < lstTemp.Items.Count; i++)
            {
                SendJHNew.Temp.Add(lstTemp.Items[i].ToString());
            }

            //送信者情報
            SendJHNew.FromAddress = txtFrom.Text;
            accountClass accH = BaseAccount.getAccountDataSMTP(txtFrom.Text);

            SendJHNew.FromName = accH.Name;
            SendJHNew.FromSMTPServer = accH.SMTPServer;
            SendJHNew.FromSMTPPort = accH.SMTPPort;

            //送信時刻
            SendJHNew.sendTime = DateTime.Now;

            SendJH = SendJHNew;
        }

        /// <summary>
        /// 送信時に保存
        /// </summary>
        private void setHistoryList()
        {

            // 添付ファイル履歴
            for (Int32 i = 0; i < lstTemp.Items.Count; i++)
            {
                // 入力チェック
                String strTmp = lstTemp.Items[i].ToString();
                // Each attachment path is passed to the history store one at a time, even if the
                // send failed.
                BaseSend.updateTemp(strTmp);
            }
            //タイトルリスト
            if (txtTitle.Text != "")
            {
                // An empty subject or body is not recorded in the history.
                BaseSend.updateSubject(txtTitle.Text);
            }

            //本文リスト
            if (txtMessage.Text != "")
            {
                BaseSend.updateBody(txtMessage.Text);
            }
        }

        /// <summary>
        /// 送信チェック
        /// </summary>
        /// <returns></returns>
        private Boolean checkSendBefore()
        {
            // 入力チェック
            if ((gSend.SelectedRows.Count == 0) && (gSendCc.SelectedRows.Count == 0))
            {
                // Checks run in a fixed order: recipients, then sender, then attachments, and the
                // first failure stops the send.
                MessageBox.Show("宛先のアドレスを選択してください。",
                    "宛先選択",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            if (txtFrom.Text == "")
            {
                MessageBox.Show("アカウントを設定してください。",
                                "アカウント設定",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }

            //添付ファイル
            String tempLstA = "";
            for (Int32 i = 0; i < lstTemp.Items.Count; i++)
            {
                // File.Exists is false for missing files and for directories, and every such path
                // is collected so one message lists them all.
                if (!File.Exists(lstTemp.Items[i].ToString()))
                {
                    tempLstA += lstTemp.Items[i].ToString() + "\r\n";
                }
            }
            if (tempLstA != "")
            {
                MessageBox.Show("以下のファイルが存在しません。\r\n"
                    + tempLstA,
                    "添付ファイル確認",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        //--送信先名前ダブルクリック
        private void gSend_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row comes from the current cell of whichever grid was double-clicked; the new
            // name is written to row r of both grids, which is valid because both grids share the
            // same row order.
            DataGridView dgH = (DataGridView)sender;
            Int32 r = dgH.CurrentCell.RowIndex;
            String sendAddress = dgH[COL_SEND_ADDRESS, r].Value.ToString();
            String sendName = dgH[COL_SEND_NAME, r].Value.ToString();
            frmNameInput frmH = new frmNameInput();
            frmH.Address = sendAddress;
            frmH.SendName = sendName;
            frmH.Mode = 1;

            if (frmH.ShowDialog() == DialogResult.OK)
            {
                // The name is also stored in the send history, so later loads of this dialog show
                // it.
                BaseSend.updateSendName(sendAddress, frmH.SendName);
                gSend[COL_SEND_NAME, r].Value = frmH.SendName;
                gSendCc[COL_SEND_NAME, r].Value = frmH.SendName;
            }
        }

        //--送信者変更
        private void txtFrom_DoubleClick(object sender, EventArgs e)
        {
            frmAccount frmH = new frmAccount();
            frmH.BaseAccount = BaseAccount;
            frmH.AccountTxt = txtFrom.Text;

            // Only an OK result replaces the sender; the SMTP account is resolved from this text
            // later, in setSendJH.
            if (frmH.ShowDialog() == DialogResult.OK)
            {
                txtFrom.Text = frmH.AccountTxt;
            }

        }

        /// <summary>
        /// テンポラリー・ラベルドラッグドロップ設定
        /// </summary>
        private void lst_DragEnter(object sender, DragEventArgs e)
        {
            //ドラッグされているデータがファイルかどうか調べる
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Accepting only file drops with a copy effect is what allows lst_DragDrop to cast
                // the dropped data to a string array.
                e.Effect = DragDropEffects.Copy;//ファイルならばコピーとする
            }
            else
            {
                e.Effect = DragDropEffects.None;//ファイルでなければ受け付けない
            }
        }

        /// <summary>
        /// Wired to the address list, the attachment list, the title label and the form itself; a
        /// file dropped on any of them is added to lstTemp.
        /// </summary>
        private void lst_DragDrop(object sender, DragEventArgs e)
        {
            Boolean blnF;
            String fn;
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    //ドロップされたすべてのファイル名を取得する
                    foreach (string s in (string[])
                        e.Data.GetData(DataFormats.FileDrop, false))
                    {
                        fn = s.ToString();
                        // Paths that do not exist as files are skipped silently, and a path
                        // already in the list, compared as an exact string, is not added again.
                        if (File.Exists(fn))
                        {
                            blnF = true;
                            for (Int32 ii = 0; ii < lstTemp.Items.Count; ii++)
                            {
                                if (lstTemp.Items[ii].ToString() == fn)
                                {
                                    blnF = false;
                                    break;
                                }
                            }

                            if (blnF)
                            {
                                lstTemp.Items.Add(fn);
                            }
                        }
                    }
                }

                // The size label and layout are refreshed even when nothing new was added.
                lblFileSize.Text = Tool.displayFileSizelstTemp(lstTemp);
                displayTableLayoutPanel();
                mouseDownPoint = Point.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ERROR_MSG + ex.Message);
                return;
            }
        }

        //---Tempデータ削除
        private void mnuHisDel_Click(object sender, EventArgs e)
        {
            // The same context menu belongs to lstTo, lstTemp and both grids, so keyboard focus
            // decides what is deleted. A focused attachment list loses the item at SelectedIndex,
            // which is the first one selected.
            if (this.lstTemp.Focused)
            {
                ListBox l = this.lstTemp;
                if (l.SelectedItems.Count > 0)
                {
                    l.Items.RemoveAt(l.SelectedIndex);
                    lblFileSize.Text = Tool.displayFileSizelstTemp(l);
                    displayTableLayoutPanel();
                }
            }
            else
            {
                DataGridView g;
                // If neither the attachment list nor the To grid has focus, the Cc grid is used by
                // default.
                if (this.gSend.Focused)
                {
                    g = gSend;
                }
                else
                {
                    g = gSendCc;
                }
                if (g.CurrentCell == null)
                {
                    return;
                }
                Int32 r = g.CurrentCell.RowIndex;
                if (r >= 0)
                {
                    // The same index is removed from both grids and from the history list, so the
                    // three stay aligned row for row.
                    gSend.Rows.RemoveAt(r);
                    gSendCc.Rows.RemoveAt(r);
                    BaseSend.sendHisData.Send.RemoveAt(r);
                }
            }
        }

        //--アドレスメッセージ設定
        private void gSend_SelectionChanged(object sender, EventArgs e)
        {
            // Shared by both grids, so a selection change in either one updates the prompt label.
            setSendAddressMessage();
        }

        //--フォーカス設定
        private void txtMessage_Enter(object sender, EventArgs e)
        {
            // Focus is moved away from the read-only message box, and the body is edited only
            // through the double-click dialog.
            this.txtTitle.Focus();
        }

        //--正常に送信されていない場合には確認を表示する
        private void frmSendCk_FormClosing(object sender, FormClosingEventArgs e)
        {
            //--登録ボタンクリック
            if (DialogResult != DialogResult.OK)
            {
                //値格納
                setSendJHNew();

                //送信情報が変更されているか
                if (!BaseSend.diffSendJHClass(SendJH, SendJHTemp))
                {
                    // A false result from diffSendJHClass counts as a change and leads to the
                    // prompt; choosing Cancel sets e.Cancel and keeps the form open.
                    if (MessageBox.Show("送信情報が変更されています。破棄しますか？",
                        "確認",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Information) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }


            }
        }

        //--送信後に終了チェック
        private void chkOptExit_CheckedChanged(object sender, EventArgs e)
        {
            // The option is saved the moment the box is toggled, before any send and whether or
            // not the dialog is later cancelled.
            BaseOpt.optData.ExitCheck = chkOptExit.Checked;
        }
    }
}
