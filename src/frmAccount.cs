/*
 * Modal picker that lists every account in BaseAccount by name and address and returns the chosen
 * address in AccountTxt. The caller sets BaseAccount and AccountTxt before showing it. Load
 * preselects the row whose address equals AccountTxt, and OK or a double-click writes the selected
 * row's address back and returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmAccount : Form
  {
    private const string COL_NAME = "アカウント名";
    private const string COL_ADDRESS = "メールアドレス";
    private IContainer components;
    private DataGridView gAccount;
    private Button btnOK;
    private Button btnCancel;
    public baseAccountClass BaseAccount;
    public string AccountTxt = "";

    public frmAccount()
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
      this.gAccount = new DataGridView();
      this.btnOK = new Button();
      this.btnCancel = new Button();
      ((ISupportInitialize) this.gAccount).BeginInit();
      this.SuspendLayout();
      this.gAccount.AllowUserToAddRows = false;
      this.gAccount.AllowUserToDeleteRows = false;
      this.gAccount.BackgroundColor = Color.White;
      this.gAccount.Columns.Add(frmAccount.COL_NAME, frmAccount.COL_NAME);
      this.gAccount.Columns.Add(frmAccount.COL_ADDRESS, frmAccount.COL_ADDRESS);
      this.gAccount.Columns[0].Width = 120;
      this.gAccount.Columns[1].Width = 220;
      this.gAccount.Location = new Point(12, 12);
      this.gAccount.MultiSelect = false;
      this.gAccount.Name = "gAccount";
      this.gAccount.ReadOnly = true;
      this.gAccount.RowHeadersVisible = false;
      this.gAccount.RowTemplate.Height = 18;
      this.gAccount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.gAccount.Size = new Size(380, 180);
      this.gAccount.TabIndex = 0;
      this.gAccount.CellDoubleClick += new DataGridViewCellEventHandler(this.btnOK_Click);
      this.btnOK.Location = new Point(236, 202);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.btnCancel.Location = new Point(317, 202);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "ｷｬﾝｾﾙ";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(404, 237);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.gAccount);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmAccount";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "送信者の選択";
      this.Load += new EventHandler(this.frmAccount_Load);
      ((ISupportInitialize) this.gAccount).EndInit();
      this.ResumeLayout(false);
    }

    private void frmAccount_Load(object sender, EventArgs e)
    {
      int current = 0;
      // If several accounts share the address, the last of them is preselected; with no match, the
      // first row is.
      for (int index = 0; index < this.BaseAccount.accountData.Account.Count; ++index)
      {
        accountClass account = this.BaseAccount.accountData.Account[index];
        this.gAccount.Rows.Add(account.Name, account.Address);
        if (account.Address == this.AccountTxt)
          current = index;
      }
      if (this.gAccount.Rows.Count > 0)
        this.gAccount.CurrentCell = this.gAccount[0, current];
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      if (this.gAccount.CurrentRow == null)
        return;
      // The column is found by COL_ADDRESS, which serves as both its name and its header.
      this.AccountTxt = this.gAccount[frmAccount.COL_ADDRESS, this.gAccount.CurrentRow.Index].Value.ToString();
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Closes without touching AccountTxt.
      this.Close();
    }
  }
}
