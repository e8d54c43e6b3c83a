/*
 * Dialog for editing one block of text. The caller sets Message before showing it, Load copies it
 * into the box, and OK writes the edited text back with DialogResult.OK. Cancel closes without
 * touching Message. The IME handlers together restore the box's input mode when the form is
 * activated again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmMessage : Form
  {
    private IContainer components;
    private RichTextBox rTxtStr;
    private Button btnClose;
    private Button btnClear;
    private ImageList imageListClear;
    private Button btnCancel;
    public string Message = "";
    private ImeMode oldImeMode = ImeMode.Hiragana;
    private bool oldImeModeKeep;

    public frmMessage()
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
      this.components = new System.ComponentModel.Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (frmMessage));
      this.rTxtStr = new RichTextBox();
      this.btnClose = new Button();
      this.btnClear = new Button();
      this.imageListClear = new ImageList(this.components);
      this.btnCancel = new Button();
      this.SuspendLayout();
      this.rTxtStr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.rTxtStr.BackColor = Color.White;
      this.rTxtStr.ImeMode = ImeMode.Hiragana;
      this.rTxtStr.Location = new Point(12, 12);
      this.rTxtStr.MaxLength = 10000;
      this.rTxtStr.Name = "rTxtStr";
      this.rTxtStr.Size = new Size(454, 387);
      this.rTxtStr.TabIndex = 0;
      this.rTxtStr.Text = "";
      this.rTxtStr.ImeModeChanged += new EventHandler(this.rTxtStr_ImeModeChanged);
      this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnClose.Location = new Point(306, 410);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(75, 22);
      this.btnClose.TabIndex = 2;
      this.btnClose.Text = "OK";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      this.btnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.btnClear.BackColor = Color.LightGray;
      this.btnClear.ImageIndex = 0;
      this.btnClear.Location = new Point(12, 409);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new Size(75, 23);
      this.btnClear.TabIndex = 54;
      this.btnClear.Text = "ｸﾘｱ";
      this.btnClear.UseVisualStyleBackColor = true;
      this.btnClear.Click += new EventHandler(this.btnClear_Click);
      this.imageListClear.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imageListClear.ImageStream");
      this.imageListClear.TransparentColor = Color.Transparent;
      this.imageListClear.Images.SetKeyName(0, "clear.ico");
      this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnCancel.Location = new Point(391, 410);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 22);
      this.btnCancel.TabIndex = 55;
      this.btnCancel.Text = "ｷｬﾝｾﾙ";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.LightGray;
      this.ClientSize = new Size(478, 443);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnClear);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.rTxtStr);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.MinimizeBox = false;
      this.Name = "frmMessage";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "内容";
      this.Activated += new EventHandler(this.frmMessage_Activated);
      this.Load += new EventHandler(this.frmMessage_Load);
      this.ResumeLayout(false);
    }

    private void frmMessage_Load(object sender, EventArgs e)
    {
      this.rTxtStr.Text = this.Message;
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
      this.rTxtStr.Text = "";
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Message = this.rTxtStr.Text;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Records at most one mode to restore, and only while the box lacks focus. For example, if the
    /// box now reports Hiragana, Off is stored.
    /// </summary>
    private void rTxtStr_ImeModeChanged(object sender, EventArgs e)
    {
      RichTextBox richTextBox = (RichTextBox) sender;
      if (richTextBox.Focused || this.oldImeModeKeep)
        return;
      this.oldImeMode = richTextBox.ImeMode == ImeMode.Hiragana ? ImeMode.Off : ImeMode.Hiragana;
      this.oldImeModeKeep = true;
    }

    private void frmMessage_Activated(object sender, EventArgs e)
    {
      // Restores only when the box has focus and a mode is pending. Clearing the flag lets the
      // next change be recorded.
      if (!this.rTxtStr.Focused || !this.oldImeModeKeep)
        return;
      this.rTxtStr.ImeMode = this.oldImeMode;
      this.oldImeModeKeep = false;
    }
  }
}
