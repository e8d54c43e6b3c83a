namespace ObneLor
{
    partial class frmSetAccount
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetAccount));
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSMTPServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSMTPPort = new System.Windows.Forms.TextBox();
            this.btnNewAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtMailAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblTest = new System.Windows.Forms.Label();
            this.btnNinsyou = new System.Windows.Forms.Button();
            this.txtSMTPUser = new System.Windows.Forms.TextBox();
            this.txtSMTPPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmbAccount
            // 
            this.cmbAccount.FormattingEnabled = true;
            this.cmbAccount.Location = new System.Drawing.Point(135, 45);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(238, 20);
            this.cmbAccount.TabIndex = 1;
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "アカウント名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "送信(SMTP)サーバー名";
            // 
            // txtSMTPServer
            // 
            this.txtSMTPServer.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSMTPServer.Location = new System.Drawing.Point(135, 80);
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Size = new System.Drawing.Size(238, 19);
            this.txtSMTPServer.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(74, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "ポート番号";
            // 
            // txtSMTPPort
            // 
            this.txtSMTPPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSMTPPort.Location = new System.Drawing.Point(135, 110);
            this.txtSMTPPort.Name = "txtSMTPPort";
            this.txtSMTPPort.Size = new System.Drawing.Size(47, 19);
            this.txtSMTPPort.TabIndex = 3;
            this.txtSMTPPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSMTPPort_KeyPress);
            // 
            // btnNewAdd
            // 
            this.btnNewAdd.Location = new System.Drawing.Point(9, 159);
            this.btnNewAdd.Name = "btnNewAdd";
            this.btnNewAdd.Size = new System.Drawing.Size(75, 23);
            this.btnNewAdd.TabIndex = 11;
            this.btnNewAdd.Text = "新規";
            this.btnNewAdd.UseVisualStyleBackColor = true;
            this.btnNewAdd.Click += new System.EventHandler(this.btnNewAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(210, 159);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "登録&&更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // txtMailAddress
            // 
            this.txtMailAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMailAddress.Location = new System.Drawing.Point(135, 11);
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.Size = new System.Drawing.Size(238, 19);
            this.txtMailAddress.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "メールアドレス";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(298, 159);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(90, 159);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 12;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(210, 109);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 5;
            this.btnTest.Text = "接続テスト";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblTest
            // 
            this.lblTest.AutoSize = true;
            this.lblTest.Location = new System.Drawing.Point(212, 136);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(47, 12);
            this.lblTest.TabIndex = 10;
            this.lblTest.Text = "接続中...";
            // 
            // btnNinsyou
            // 
            this.btnNinsyou.Location = new System.Drawing.Point(291, 109);
            this.btnNinsyou.Name = "btnNinsyou";
            this.btnNinsyou.Size = new System.Drawing.Size(84, 23);
            this.btnNinsyou.TabIndex = 4;
            this.btnNinsyou.Text = "送信時の認証";
            this.btnNinsyou.UseVisualStyleBackColor = true;
            this.btnNinsyou.Click += new System.EventHandler(this.btnNinsyou_Click);
            // 
            // txtSMTPUser
            // 
            this.txtSMTPUser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSMTPUser.Location = new System.Drawing.Point(12, 134);
            this.txtSMTPUser.Name = "txtSMTPUser";
            this.txtSMTPUser.Size = new System.Drawing.Size(100, 19);
            this.txtSMTPUser.TabIndex = 12;
            this.txtSMTPUser.TabStop = false;
            this.txtSMTPUser.Visible = false;
            // 
            // txtSMTPPassword
            // 
            this.txtSMTPPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSMTPPassword.Location = new System.Drawing.Point(12, 138);
            this.txtSMTPPassword.Name = "txtSMTPPassword";
            this.txtSMTPPassword.Size = new System.Drawing.Size(100, 19);
            this.txtSMTPPassword.TabIndex = 13;
            this.txtSMTPPassword.TabStop = false;
            this.txtSMTPPassword.Visible = false;
            // 
            // frmSetAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(385, 195);
            this.Controls.Add(this.txtSMTPPassword);
            this.Controls.Add(this.txtSMTPUser);
            this.Controls.Add(this.btnNinsyou);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtMailAddress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnNewAdd);
            this.Controls.Add(this.txtSMTPPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSMTPServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbAccount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "アカウント設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetAccount_FormClosing);
            this.Load += new System.EventHandler(this.frmSetAccount_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSMTPServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSMTPPort;
        private System.Windows.Forms.Button btnNewAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TextBox txtMailAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblTest;
        private System.Windows.Forms.Button btnNinsyou;
        private System.Windows.Forms.TextBox txtSMTPUser;
        private System.Windows.Forms.TextBox txtSMTPPassword;
    }
}
