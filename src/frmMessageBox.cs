/*
 * Two-button dialog whose title, message and captions come from the public fields. OK returns
 * DialogResult.OK, and the other button closes without a result, so ShowDialog reports Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmMessageBox : Form
  {
    private IContainer components;
    private Label lblMessage;
    private Button lblOK;
    private Button lblCancel;
    public string Title = "";
    public string Message = "";
    public string BtnOK = "";
    public string BtnCancel = "";

    public frmMessageBox()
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
      this.lblMessage = new Label();
      this.lblOK = new Button();
      this.lblCancel = new Button();
      this.SuspendLayout();
      this.lblMessage.AutoSize = true;
      this.lblMessage.Location = new Point(25, 9);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new Size(74, 12);
      this.lblMessage.TabIndex = 0;
      this.lblMessage.Text = "メッセージ内容";
      this.lblOK.Location = new Point(24, 37);
      this.lblOK.Name = "lblOK";
      this.lblOK.Size = new Size(75, 23);
      this.lblOK.TabIndex = 1;
      this.lblOK.Text = "登録";
      this.lblOK.UseVisualStyleBackColor = true;
      this.lblOK.Click += new EventHandler(this.lblOK_Click);
      this.lblCancel.Location = new Point(168, 37);
      this.lblCancel.Name = "lblCancel";
      this.lblCancel.Size = new Size(106, 23);
      this.lblCancel.TabIndex = 2;
      this.lblCancel.Text = "登録せずに閉じる";
      this.lblCancel.UseVisualStyleBackColor = true;
      this.lblCancel.Click += new EventHandler(this.lblCancel_Click);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(286, 71);
      this.Controls.Add(this.lblCancel);
      this.Controls.Add(this.lblOK);
      this.Controls.Add(this.lblMessage);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmMessageBox";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "frmMessageBox";
      this.Load += new EventHandler(this.frmMessageBox_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void lblOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void lblCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// The fields are applied on Load, so they must be set before showing. Left empty, they blank
    /// the designer captions.
    /// </summary>
    private void frmMessageBox_Load(object sender, EventArgs e)
    {
      this.Text = this.Title;
      this.lblMessage.Text = this.Message;
      this.lblOK.Text = this.BtnOK;
      this.lblCancel.Text = this.BtnCancel;
    }
  }
}
