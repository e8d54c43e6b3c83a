/*
 * Dialog for send-authentication settings. It covers POP-before-SMTP (server, port, user, password
 * and a wait in milliseconds) and SMTP authentication with its own user and password. The caller
 * fills the public fields, Load copies them into the controls, and OK copies every control back
 * with DialogResult.OK. Cancel leaves the fields unchanged. Port and wait stay strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmNinsyou : Form
  {
    private IContainer components;
    private TextBox txtPoPUser;
    private Label label3;
    private Label label2;
    private TextBox txtPoPPassword;
    private Button btnCancel;
    private Button btnOK;
    private Label label1;
    private CheckBox chkPopBeforeSmtp;
    private CheckBox chkSmtp;
    private TextBox txtPoP3Server;
    private Label label4;
    private TextBox txtPoP3Port;
    private Label label5;
    private GroupBox groupBox1;
    private TextBox txtSleepTime;
    private Label label6;
    private GroupBox groupBox2;
    private Label label7;
    private TextBox txtPassword;
    private Label label8;
    private TextBox txtUser;
    private Label label9;
    public bool ChkPopBeforeSmtp;
    public string PoP3Server = "";
    public string PoP3Port = "";
    public string PoP3User = "";
    public string PoP3Password = "";
    /// <summary>
    /// The wait shows 0 unless the caller sets another value.
    /// </summary>
    public string PoP3SleepTime = "0";
    public string User = "";
    public string Password = "";
    public bool ChkSmtp;

    public frmNinsyou()
    {
      this.InitializeComponent();
    }

    private void frmNinsyou_Load(object sender, EventArgs e)
    {
      this.chkPopBeforeSmtp.Checked = this.ChkPopBeforeSmtp;
      this.txtPoP3Server.Text = this.PoP3Server;
      this.txtPoP3Port.Text = this.PoP3Port;
      this.txtPoPUser.Text = this.PoP3User;
      this.txtPoPPassword.Text = this.PoP3Password;
      this.txtSleepTime.Text = this.PoP3SleepTime;
      this.chkSmtp.Checked = this.ChkSmtp;
      // Only non-empty credentials are copied in, so an empty field leaves the box as the designer
      // built it.
      if (this.User != "")
        this.txtUser.Text = this.User;
      if (this.Password != "")
        this.txtPassword.Text = this.Password;
    }

    /// <summary>
    /// The fields change only on this path, so callers should read them after an OK result.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.ChkPopBeforeSmtp = this.chkPopBeforeSmtp.Checked;
      this.PoP3Server = this.txtPoP3Server.Text;
      this.PoP3Port = this.txtPoP3Port.Text;
      this.PoP3User = this.txtPoPUser.Text;
      this.PoP3Password = this.txtPoPPassword.Text;
      this.PoP3SleepTime = this.txtSleepTime.Text;
      this.ChkSmtp = this.chkSmtp.Checked;
      this.User = this.txtUser.Text;
      this.Password = this.txtPassword.Text;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Any key other than 0–9 or backspace is marked handled and never reaches the box. For
    /// example, '-' or '.' is ignored.
    /// </summary>
    private void txtPoP3Port_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
        return;
      e.Handled = true;
    }

    /// <summary>
    /// Same digit-only filter as the port box, for the wait value.
    /// </summary>
    private void txtSleepTime_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
        return;
      e.Handled = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.txtPoPUser = new TextBox();
      this.label3 = new Label();
      this.label2 = new Label();
      this.txtPoPPassword = new TextBox();
      this.btnCancel = new Button();
      this.btnOK = new Button();
      this.label1 = new Label();
      this.chkPopBeforeSmtp = new CheckBox();
      this.chkSmtp = new CheckBox();
      this.txtPoP3Server = new TextBox();
      this.label4 = new Label();
      this.txtPoP3Port = new TextBox();
      this.label5 = new Label();
      this.groupBox1 = new GroupBox();
      this.label7 = new Label();
      this.txtSleepTime = new TextBox();
      this.label6 = new Label();
      this.groupBox2 = new GroupBox();
      this.txtPassword = new TextBox();
      this.label8 = new Label();
      this.txtUser = new TextBox();
      this.label9 = new Label();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      this.txtPoPUser.ImeMode = ImeMode.Disable;
      this.txtPoPUser.Location = new Point(71, 92);
      this.txtPoPUser.Name = "txtPoPUser";
      this.txtPoPUser.Size = new Size(219, 19);
      this.txtPoPUser.TabIndex = 7;
      this.label3.AutoSize = true;
      this.label3.Location = new Point(8, 122);
      this.label3.Name = "label3";
      this.label3.Size = new Size(52, 12);
      this.label3.TabIndex = 13;
      this.label3.Text = "パスワード";
      this.label2.AutoSize = true;
      this.label2.Location = new Point(8, 95);
      this.label2.Name = "label2";
      this.label2.Size = new Size(57, 12);
      this.label2.TabIndex = 12;
      this.label2.Text = "ユーザー名";
      this.txtPoPPassword.ImeMode = ImeMode.Hiragana;
      this.txtPoPPassword.Location = new Point(71, 119);
      this.txtPoPPassword.Name = "txtPoPPassword";
      this.txtPoPPassword.PasswordChar = '*';
      this.txtPoPPassword.Size = new Size(219, 19);
      this.txtPoPPassword.TabIndex = 8;
      this.btnCancel.Location = new Point(245, 306);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 10;
      this.btnCancel.Text = "ｷｬﾝｾﾙ";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnOK.Location = new Point(153, 306);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 9;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.label1.AutoSize = true;
      this.label1.ForeColor = Color.RoyalBlue;
      this.label1.Location = new Point(10, 8);
      this.label1.Name = "label1";
      this.label1.Size = new Size(200, 12);
      this.label1.TabIndex = 14;
      this.label1.Text = "※送信時の認証方法を設定して下さい。";
      this.chkPopBeforeSmtp.AutoSize = true;
      this.chkPopBeforeSmtp.Location = new Point(14, 28);
      this.chkPopBeforeSmtp.Name = "chkPopBeforeSmtp";
      this.chkPopBeforeSmtp.Size = new Size(290, 16);
      this.chkPopBeforeSmtp.TabIndex = 15;
      this.chkPopBeforeSmtp.Text = "送信の前にPOP3による認証を行う（POP before SMTP）";
      this.chkPopBeforeSmtp.UseVisualStyleBackColor = true;
      this.chkSmtp.AutoSize = true;
      this.chkSmtp.Location = new Point(6, 0);
      this.chkSmtp.Name = "chkSmtp";
      this.chkSmtp.Size = new Size(106, 16);
      this.chkSmtp.TabIndex = 16;
      this.chkSmtp.Text = "SMTP認証を行う";
      this.chkSmtp.UseVisualStyleBackColor = true;
      this.txtPoP3Server.ImeMode = ImeMode.Disable;
      this.txtPoP3Server.Location = new Point(8, 41);
      this.txtPoP3Server.Name = "txtPoP3Server";
      this.txtPoP3Server.Size = new Size(282, 19);
      this.txtPoP3Server.TabIndex = 18;
      this.label4.AutoSize = true;
      this.label4.Location = new Point(6, 26);
      this.label4.Name = "label4";
      this.label4.Size = new Size(117, 12);
      this.label4.TabIndex = 17;
      this.label4.Text = "受信(POP3)サーバー名";
      this.txtPoP3Port.ImeMode = ImeMode.Disable;
      this.txtPoP3Port.Location = new Point(71, 66);
      this.txtPoP3Port.Name = "txtPoP3Port";
      this.txtPoP3Port.Size = new Size(47, 19);
      this.txtPoP3Port.TabIndex = 19;
      this.txtPoP3Port.KeyPress += new KeyPressEventHandler(this.txtPoP3Port_KeyPress);
      this.label5.AutoSize = true;
      this.label5.Location = new Point(7, 69);
      this.label5.Name = "label5";
      this.label5.Size = new Size(57, 12);
      this.label5.TabIndex = 20;
      this.label5.Text = "ポート番号";
      this.groupBox1.BackColor = Color.Gainsboro;
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.txtSleepTime);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.txtPoPPassword);
      this.groupBox1.Controls.Add(this.txtPoP3Port);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.txtPoP3Server);
      this.groupBox1.Controls.Add(this.txtPoPUser);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Location = new Point(8, 28);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(314, 175);
      this.groupBox1.TabIndex = 21;
      this.groupBox1.TabStop = false;
      this.label7.AutoSize = true;
      this.label7.Location = new Point(124, 150);
      this.label7.Name = "label7";
      this.label7.Size = new Size(55, 12);
      this.label7.TabIndex = 23;
      this.label7.Text = "ミリ秒待機";
      this.txtSleepTime.ImeMode = ImeMode.Disable;
      this.txtSleepTime.Location = new Point(71, 146);
      this.txtSleepTime.Name = "txtSleepTime";
      this.txtSleepTime.Size = new Size(47, 19);
      this.txtSleepTime.TabIndex = 22;
      this.txtSleepTime.KeyPress += new KeyPressEventHandler(this.txtSleepTime_KeyPress);
      this.label6.AutoSize = true;
      this.label6.Location = new Point(10, 150);
      this.label6.Name = "label6";
      this.label6.Size = new Size(41, 12);
      this.label6.TabIndex = 21;
      this.label6.Text = "認証後";
      this.groupBox2.Controls.Add(this.txtPassword);
      this.groupBox2.Controls.Add(this.chkSmtp);
      this.groupBox2.Controls.Add(this.label8);
      this.groupBox2.Controls.Add(this.txtUser);
      this.groupBox2.Controls.Add(this.label9);
      this.groupBox2.Location = new Point(8, 219);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new Size(314, 74);
      this.groupBox2.TabIndex = 22;
      this.groupBox2.TabStop = false;
      this.txtPassword.ImeMode = ImeMode.Hiragana;
      this.txtPassword.Location = new Point(77, 45);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.PasswordChar = '*';
      this.txtPassword.Size = new Size(219, 19);
      this.txtPassword.TabIndex = 25;
      this.label8.AutoSize = true;
      this.label8.Location = new Point(14, 21);
      this.label8.Name = "label8";
      this.label8.Size = new Size(57, 12);
      this.label8.TabIndex = 26;
      this.label8.Text = "ユーザー名";
      this.txtUser.ImeMode = ImeMode.Disable;
      this.txtUser.Location = new Point(77, 18);
      this.txtUser.Name = "txtUser";
      this.txtUser.Size = new Size(219, 19);
      this.txtUser.TabIndex = 24;
      this.label9.AutoSize = true;
      this.label9.Location = new Point(14, 48);
      this.label9.Name = "label9";
      this.label9.Size = new Size(52, 12);
      this.label9.TabIndex = 27;
      this.label9.Text = "パスワード";
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.Gainsboro;
      this.ClientSize = new Size(332, 342);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.chkPopBeforeSmtp);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmNinsyou";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "送信時の認証設定";
      this.Load += new EventHandler(this.frmNinsyou_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
