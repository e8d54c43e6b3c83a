/*
 * Small dialog for editing the display name of one address. The caller sets Address, which is
 * shown read-only, and SendName; on OK, by button or Enter, the edited name comes back in SendName
 * with DialogResult OK, while Cancel leaves SendName as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmNameInput : Form
  {
    private IContainer components;
    private Label label1;
    private TextBox txtAddress;
    private Label label2;
    private TextBox txtName;
    private Button btnOK;
    private Button btnCancel;
    public string Address = "";
    public string SendName = "";
    public int Mode;

    public frmNameInput()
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
      this.label1 = new Label();
      this.txtAddress = new TextBox();
      this.label2 = new Label();
      this.txtName = new TextBox();
      this.btnOK = new Button();
      this.btnCancel = new Button();
      this.SuspendLayout();
      this.label1.AutoSize = true;
      this.label1.Location = new Point(12, 15);
      this.label1.Name = "label1";
      this.label1.Size = new Size(53, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "アドレス";
      this.txtAddress.Location = new Point(71, 12);
      this.txtAddress.Name = "txtAddress";
      this.txtAddress.ReadOnly = true;
      this.txtAddress.Size = new Size(250, 19);
      this.txtAddress.TabIndex = 1;
      this.txtAddress.TabStop = false;
      this.label2.AutoSize = true;
      this.label2.Location = new Point(12, 40);
      this.label2.Name = "label2";
      this.label2.Size = new Size(29, 12);
      this.label2.TabIndex = 2;
      this.label2.Text = "名前";
      this.txtName.ImeMode = ImeMode.Hiragana;
      this.txtName.Location = new Point(71, 37);
      this.txtName.Name = "txtName";
      this.txtName.Size = new Size(250, 19);
      this.txtName.TabIndex = 3;
      this.btnOK.Location = new Point(165, 66);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.btnCancel.Location = new Point(246, 66);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "ｷｬﾝｾﾙ";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(333, 101);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.txtAddress);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmNameInput";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "名前入力";
      this.Load += new EventHandler(this.frmNameInput_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void frmNameInput_Load(object sender, EventArgs e)
    {
      this.txtAddress.Text = this.Address;
      this.txtName.Text = this.SendName;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // The text is taken as typed, so an empty name is accepted.
      this.SendName = this.txtName.Text;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
