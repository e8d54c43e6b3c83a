/*
 * Modal viewer of the send log. Load turns each entry of LogData.SendJH into one grid row showing
 * time, subject, recipients, attachment names and a 失敗 or 成功 status taken from ErrorFlg. OK or a
 * double-click stores the entry at the current row's index in SendJH and returns OK, so the row
 * order must match the list order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmLog : Form
  {
    private IContainer components;
    private DataGridView gLog;
    private Button btnOK;
    private Button btnCancel;
    public LogDataClass LogData;
    public SendJHClass SendJH;

    public frmLog()
    {
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.gLog = new DataGridView();
      this.btnOK = new Button();
      this.btnCancel = new Button();
      ((ISupportInitialize) this.gLog).BeginInit();
      this.SuspendLayout();
      this.gLog.AllowUserToAddRows = false;
      this.gLog.AllowUserToDeleteRows = false;
      this.gLog.BackgroundColor = Color.White;
      this.gLog.Columns.Add(baseLogClass.COL_LOG_TIME, baseLogClass.COL_LOG_TIME);
      this.gLog.Columns.Add(baseLogClass.COL_LOG_TITLE, baseLogClass.COL_LOG_TITLE);
      this.gLog.Columns.Add(baseLogClass.COL_LOG_TO, baseLogClass.COL_LOG_TO);
      this.gLog.Columns.Add(baseLogClass.COL_LOG_TEMP, baseLogClass.COL_LOG_TEMP);
      this.gLog.Columns.Add(baseLogClass.COL_LOG_ERROR, baseLogClass.COL_LOG_ERROR);
      this.gLog.Columns[0].Width = 130;
      this.gLog.Columns[1].Width = 140;
      this.gLog.Columns[2].Width = 180;
      this.gLog.Columns[3].Width = 130;
      this.gLog.Columns[4].Width = 50;
      this.gLog.Location = new Point(12, 12);
      this.gLog.MultiSelect = false;
      this.gLog.Name = "gLog";
      this.gLog.ReadOnly = true;
      this.gLog.RowHeadersVisible = false;
      this.gLog.RowTemplate.Height = 18;
      this.gLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.gLog.Size = new Size(660, 320);
      this.gLog.TabIndex = 0;
      this.gLog.CellDoubleClick += new DataGridViewCellEventHandler(this.btnOK_Click);
      this.btnOK.Location = new Point(516, 342);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.btnCancel.Location = new Point(597, 342);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "閉じる";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(684, 377);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.gLog);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmLog";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "送信ログ";
      this.Load += new EventHandler(this.frmLog_Load);
      ((ISupportInitialize) this.gLog).EndInit();
      this.ResumeLayout(false);
    }

    private void frmLog_Load(object sender, EventArgs e)
    {
      for (int index1 = 0; index1 < this.LogData.SendJH.Count; ++index1)
      {
        SendJHClass sendJhClass = this.LogData.SendJH[index1];
        string sendTo = "";
        // To addresses come first, then Cc addresses prefixed "Cc:", separated by spaces: To a and
        // b with Cc c gives "a b Cc:c" after Trim.
        for (int index2 = 0; index2 < sendJhClass.Send.SendDataTo.Count; ++index2)
          sendTo += sendJhClass.Send.SendDataTo[index2].SendAddress + " ";
        for (int index2 = 0; index2 < sendJhClass.Send.SendDataCc.Count; ++index2)
          sendTo += "Cc:" + sendJhClass.Send.SendDataCc[index2].SendAddress + " ";
        string temp = "";
        // Only file names are shown, without their folders.
        for (int index2 = 0; index2 < sendJhClass.Temp.Count; ++index2)
          temp += Path.GetFileName(sendJhClass.Temp[index2]) + " ";
        this.gLog.Rows.Add(sendJhClass.sendTime.ToString("yyyy/MM/dd HH:mm:ss"), sendJhClass.Subject, sendTo.Trim(), temp.Trim(), sendJhClass.ErrorFlg ? "失敗" : "成功");
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      if (this.gLog.CurrentRow == null)
        return;
      // Relies on grid row i being LogData.SendJH[i], since Load adds the rows in list order.
      this.SendJH = this.LogData.SendJH[this.gLog.CurrentRow.Index];
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
