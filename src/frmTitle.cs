/*
 * Dialog for editing a subject line. The caller sets Title, the text box limits it to 30
 * characters, and OK or Enter copies the edited text back into Title with DialogResult OK, while
 * Cancel leaves Title unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmTitle : Form
  {
    private IContainer components;
    private TextBox txtTitle;
    private Button btnOK;
    private Button btnCancel;
    public string Title = "";

    public frmTitle()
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
      this.txtTitle = new TextBox();
      this.btnOK = new Button();
      this.btnCancel = new Button();
      this.SuspendLayout();
      this.txtTitle.ImeMode = ImeMode.Hiragana;
      this.txtTitle.Location = new Point(12, 12);
      this.txtTitle.MaxLength = 30;
      this.txtTitle.Name = "txtTitle";
      this.txtTitle.Size = new Size(354, 19);
      this.txtTitle.TabIndex = 0;
      this.btnOK.Location = new Point(210, 41);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.btnCancel.Location = new Point(291, 41);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "ｷｬﾝｾﾙ";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(378, 76);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.txtTitle);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmTitle";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "タイトル";
      this.Load += new EventHandler(this.frmTitle_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void frmTitle_Load(object sender, EventArgs e)
    {
      this.txtTitle.Text = this.Title;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      this.Title = this.txtTitle.Text;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
