/*
 * Picker over the address history in Send; several rows can be selected at once because
 * MultiSelect keeps its default. OK joins the selected addresses into SendTxt, each ending in
 * CRLF, and returns OK only if at least one row was chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmSendTo : Form
  {
    private IContainer components;
    private DataGridView gSendTo;
    private Button btnOK;
    private Button btnCancel;
    public List<SendNameClass> Send;
    public string SendTxt = "";

    public frmSendTo()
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
      this.gSendTo = new DataGridView();
      this.btnOK = new Button();
      this.btnCancel = new Button();
      ((ISupportInitialize) this.gSendTo).BeginInit();
      this.SuspendLayout();
      this.gSendTo.AllowUserToAddRows = false;
      this.gSendTo.AllowUserToDeleteRows = false;
      this.gSendTo.BackgroundColor = Color.White;
      this.gSendTo.Columns.Add(baseSendClass.COL_SEND_ADDRESS, baseSendClass.COL_SEND_ADDRESS);
      this.gSendTo.Columns.Add(baseSendClass.COL_SEND_NAME, baseSendClass.COL_SEND_NAME);
      this.gSendTo.Columns[0].Width = 220;
      this.gSendTo.Columns[1].Width = 120;
      this.gSendTo.Location = new Point(12, 12);
      this.gSendTo.Name = "gSendTo";
      this.gSendTo.ReadOnly = true;
      this.gSendTo.RowHeadersVisible = false;
      this.gSendTo.RowTemplate.Height = 18;
      this.gSendTo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.gSendTo.Size = new Size(380, 300);
      this.gSendTo.TabIndex = 0;
      this.btnOK.Location = new Point(236, 322);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.btnCancel.Location = new Point(317, 322);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "ｷｬﾝｾﾙ";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(404, 357);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.gSendTo);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSendTo";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "宛先履歴";
      this.Load += new EventHandler(this.frmSendTo_Load);
      ((ISupportInitialize) this.gSendTo).EndInit();
      this.ResumeLayout(false);
    }

    private void frmSendTo_Load(object sender, EventArgs e)
    {
      // A null list just leaves the grid empty.
      if (this.Send == null)
        return;
      for (int index = 0; index < this.Send.Count; ++index)
        this.gSendTo.Rows.Add(this.Send[index].SendAddress, this.Send[index].SendName);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      this.SendTxt = "";
      // Walks the rows in grid order, not selection order: picking rows 2 and 0 puts row 0's
      // address first.
      for (int index = 0; index < this.gSendTo.Rows.Count; ++index)
      {
        if (this.gSendTo.Rows[index].Selected)
          this.SendTxt += this.gSendTo[baseSendClass.COL_SEND_ADDRESS, index].Value.ToString() + "\r\n";
      }
      // With nothing selected, the form closes without an OK result.
      if (this.SendTxt != "")
        this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
