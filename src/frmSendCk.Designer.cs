namespace ObneLor
{
    partial class frmSendCk
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSendCk));
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lstTo = new System.Windows.Forms.ListBox();
            this.mnuDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuHisDel = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCc = new System.Windows.Forms.Label();
            this.lstTemp = new System.Windows.Forms.ListBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnTempClear = new System.Windows.Forms.Button();
            this.btnSendToClear = new System.Windows.Forms.Button();
            this.btnSendCcClear = new System.Windows.Forms.Button();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gSendCc = new System.Windows.Forms.DataGridView();
            this.gSend = new System.Windows.Forms.DataGridView();
            this.lblSendAddressMessage = new System.Windows.Forms.Label();
            this.btnTemp = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.txtFrom = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtTitle = new System.Windows.Forms.Label();
            this.chkOptExit = new System.Windows.Forms.CheckBox();
            this.mnuDel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gSendCc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gSend)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(191, 529);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(189, 32);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "<< 送信 >>";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(468, 529);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lstTo
            // 
            this.lstTo.AllowDrop = true;
            this.lstTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstTo.BackColor = System.Drawing.Color.White;
            this.lstTo.ContextMenuStrip = this.mnuDel;
            this.lstTo.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstTo.FormattingEnabled = true;
            this.lstTo.HorizontalScrollbar = true;
            this.lstTo.Items.AddRange(new object[] {
            "user@mail.example",
            "info@mail.example"});
            this.lstTo.Location = new System.Drawing.Point(6, 36);
            this.lstTo.Name = "lstTo";
            this.lstTo.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstTo.Size = new System.Drawing.Size(258, 121);
            this.lstTo.TabIndex = 5;
            this.lstTo.DragEnter += new System.Windows.Forms.DragEventHandler(this.lst_DragEnter);
            this.lstTo.DragDrop += new System.Windows.Forms.DragEventHandler(this.lst_DragDrop);
            // 
            // mnuDel
            // 
            this.mnuDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHisDel});
            this.mnuDel.Name = "mnuDel";
            this.mnuDel.Size = new System.Drawing.Size(95, 26);
            // 
            // mnuHisDel
            // 
            this.mnuHisDel.Image = ((System.Drawing.Image)(resources.GetObject("mnuHisDel.Image")));
            this.mnuHisDel.Name = "mnuHisDel";
            this.mnuHisDel.Size = new System.Drawing.Size(94, 22);
            this.mnuHisDel.Text = "削除";
            this.mnuHisDel.Click += new System.EventHandler(this.mnuHisDel_Click);
            // 
            // lblCc
            // 
            this.lblCc.AutoSize = true;
            this.lblCc.Location = new System.Drawing.Point(14, 229);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(19, 12);
            this.lblCc.TabIndex = 6;
            this.lblCc.Text = "Cc";
            // 
            // lstTemp
            // 
            this.lstTemp.AllowDrop = true;
            this.lstTemp.BackColor = System.Drawing.Color.White;
            this.lstTemp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstTemp.ContextMenuStrip = this.mnuDel;
            this.lstTemp.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstTemp.FormattingEnabled = true;
            this.lstTemp.HorizontalScrollbar = true;
            this.lstTemp.Items.AddRange(new object[] {
            "c:\\社内管理\\なんとかシステム概要.xls",
            "c:\\社内管理\\なんとかシステム概要.txt",
            ""});
            this.lstTemp.Location = new System.Drawing.Point(21, 28);
            this.lstTemp.Name = "lstTemp";
            this.lstTemp.Size = new System.Drawing.Size(515, 65);
            this.lstTemp.TabIndex = 19;
            this.lstTemp.TabStop = false;
            this.lstTemp.DragEnter += new System.Windows.Forms.DragEventHandler(this.lst_DragEnter);
            this.lstTemp.DragDrop += new System.Windows.Forms.DragEventHandler(this.lst_DragDrop);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 58;
            this.pictureBox2.TabStop = false;
            // 
            // btnTempClear
            // 
            this.btnTempClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTempClear.ImageIndex = 0;
            this.btnTempClear.Location = new System.Drawing.Point(430, 6);
            this.btnTempClear.Name = "btnTempClear";
            this.btnTempClear.Size = new System.Drawing.Size(91, 20);
            this.btnTempClear.TabIndex = 83;
            this.btnTempClear.Text = "ｸﾘｱ";
            this.btnTempClear.UseVisualStyleBackColor = false;
            this.btnTempClear.Visible = false;
            this.btnTempClear.Click += new System.EventHandler(this.btnTempClear_Click);
            // 
            // btnSendToClear
            // 
            this.btnSendToClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSendToClear.ImageIndex = 0;
            this.btnSendToClear.Location = new System.Drawing.Point(487, 12);
            this.btnSendToClear.Name = "btnSendToClear";
            this.btnSendToClear.Size = new System.Drawing.Size(50, 20);
            this.btnSendToClear.TabIndex = 2;
            this.btnSendToClear.Text = "全解除";
            this.btnSendToClear.UseVisualStyleBackColor = false;
            this.btnSendToClear.Click += new System.EventHandler(this.btnSendClear_Click);
            // 
            // btnSendCcClear
            // 
            this.btnSendCcClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSendCcClear.ImageIndex = 0;
            this.btnSendCcClear.Location = new System.Drawing.Point(222, 309);
            this.btnSendCcClear.Name = "btnSendCcClear";
            this.btnSendCcClear.Size = new System.Drawing.Size(71, 20);
            this.btnSendCcClear.TabIndex = 92;
            this.btnSendCcClear.Text = "選択解除";
            this.btnSendCcClear.UseVisualStyleBackColor = false;
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileSize.Location = new System.Drawing.Point(18, 6);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(63, 13);
            this.lblFileSize.TabIndex = 102;
            this.lblFileSize.Text = "1,220KB";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(6, 14);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 104;
            this.pictureBox3.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.gSendCc);
            this.groupBox1.Controls.Add(this.gSend);
            this.groupBox1.Controls.Add(this.lblSendAddressMessage);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.lstTo);
            this.groupBox1.Controls.Add(this.btnSendCcClear);
            this.groupBox1.Controls.Add(this.btnSendToClear);
            this.groupBox1.Controls.Add(this.lblCc);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(543, 183);
            this.groupBox1.TabIndex = 105;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(272, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 12);
            this.label2.TabIndex = 113;
            this.label2.Text = "CC";
            // 
            // gSendCc
            // 
            this.gSendCc.AllowDrop = true;
            this.gSendCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gSendCc.BackgroundColor = System.Drawing.Color.White;
            this.gSendCc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gSendCc.ContextMenuStrip = this.mnuDel;
            this.gSendCc.Location = new System.Drawing.Point(276, 36);
            this.gSendCc.Name = "gSendCc";
            this.gSendCc.RowTemplate.Height = 21;
            this.gSendCc.Size = new System.Drawing.Size(262, 141);
            this.gSendCc.TabIndex = 112;
            this.gSendCc.TabStop = false;
            this.gSendCc.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gSend_CellDoubleClick);
            this.gSendCc.SelectionChanged += new System.EventHandler(this.gSend_SelectionChanged);
            // 
            // gSend
            // 
            this.gSend.AllowDrop = true;
            this.gSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gSend.BackgroundColor = System.Drawing.Color.White;
            this.gSend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gSend.ContextMenuStrip = this.mnuDel;
            this.gSend.Location = new System.Drawing.Point(6, 36);
            this.gSend.Name = "gSend";
            this.gSend.RowTemplate.Height = 21;
            this.gSend.Size = new System.Drawing.Size(262, 141);
            this.gSend.TabIndex = 111;
            this.gSend.TabStop = false;
            this.gSend.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gSend_CellDoubleClick);
            this.gSend.SelectionChanged += new System.EventHandler(this.gSend_SelectionChanged);
            // 
            // lblSendAddressMessage
            // 
            this.lblSendAddressMessage.AutoSize = true;
            this.lblSendAddressMessage.Location = new System.Drawing.Point(38, 17);
            this.lblSendAddressMessage.Name = "lblSendAddressMessage";
            this.lblSendAddressMessage.Size = new System.Drawing.Size(133, 12);
            this.lblSendAddressMessage.TabIndex = 109;
            this.lblSendAddressMessage.Text = "アドレスを選択してください。";
            // 
            // btnTemp
            // 
            this.btnTemp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTemp.Location = new System.Drawing.Point(336, 6);
            this.btnTemp.Name = "btnTemp";
            this.btnTemp.Size = new System.Drawing.Size(91, 20);
            this.btnTemp.TabIndex = 107;
            this.btnTemp.Text = "添付";
            this.btnTemp.UseVisualStyleBackColor = false;
            this.btnTemp.Visible = false;
            this.btnTemp.Click += new System.EventHandler(this.btnTemp_Click);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(9, 12);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.00855F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.99145F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(550, 511);
            this.tableLayoutPanelMain.TabIndex = 111;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnTempClear);
            this.panel2.Controls.Add(this.lstTemp);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.lblFileSize);
            this.panel2.Controls.Add(this.btnTemp);
            this.panel2.Location = new System.Drawing.Point(3, 406);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(543, 102);
            this.panel2.TabIndex = 111;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.txtMessage);
            this.panel1.Controls.Add(this.txtFrom);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.txtTitle);
            this.panel1.Location = new System.Drawing.Point(3, 192);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 208);
            this.panel1.TabIndex = 112;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMessage.BackColor = System.Drawing.Color.White;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMessage.Location = new System.Drawing.Point(19, 36);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new System.Drawing.Size(520, 143);
            this.txtMessage.TabIndex = 118;
            this.txtMessage.TabStop = false;
            this.txtMessage.Text = "次案件について";
            this.txtMessage.Enter += new System.EventHandler(this.txtMessage_Enter);
            this.txtMessage.DoubleClick += new System.EventHandler(this.btnMessage_Click);
            // 
            // txtFrom
            // 
            this.txtFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFrom.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFrom.Location = new System.Drawing.Point(176, 186);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(345, 15);
            this.txtFrom.TabIndex = 117;
            this.txtFrom.Text = "サンプル会社アドレス";
            this.txtFrom.DoubleClick += new System.EventHandler(this.txtFrom_DoubleClick);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(151, 185);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 116;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.DoubleClick += new System.EventHandler(this.txtFrom_DoubleClick);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(0, 13);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 115;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.DoubleClick += new System.EventHandler(this.btnTitle_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 114;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.btnMessage_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.AllowDrop = true;
            this.txtTitle.BackColor = System.Drawing.Color.White;
            this.txtTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTitle.Location = new System.Drawing.Point(19, 13);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(520, 16);
            this.txtTitle.TabIndex = 112;
            this.txtTitle.Text = "次案件について";
            this.txtTitle.DoubleClick += new System.EventHandler(this.btnTitle_Click);
            this.txtTitle.DragDrop += new System.Windows.Forms.DragEventHandler(this.lst_DragDrop);
            this.txtTitle.DragEnter += new System.Windows.Forms.DragEventHandler(this.lst_DragEnter);
            // 
            // chkOptExit
            // 
            this.chkOptExit.AutoSize = true;
            this.chkOptExit.ForeColor = System.Drawing.Color.Black;
            this.chkOptExit.Location = new System.Drawing.Point(34, 538);
            this.chkOptExit.Name = "chkOptExit";
            this.chkOptExit.Size = new System.Drawing.Size(117, 16);
            this.chkOptExit.TabIndex = 112;
            this.chkOptExit.Text = "送信後に自動終了";
            this.chkOptExit.UseVisualStyleBackColor = true;
            this.chkOptExit.CheckedChanged += new System.EventHandler(this.chkOptExit_CheckedChanged);
            // 
            // frmSendCk
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(578, 573);
            this.Controls.Add(this.chkOptExit);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSendCk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "送信確認";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.lst_DragDrop);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSendCk_FormClosing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.lst_DragEnter);
            this.Load += new System.EventHandler(this.frmSendCk_Load);
            this.mnuDel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gSendCc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gSend)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListBox lstTo;
        private System.Windows.Forms.Label lblCc;
        private System.Windows.Forms.ListBox lstTemp;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnTempClear;
        private System.Windows.Forms.ContextMenuStrip mnuDel;
        private System.Windows.Forms.ToolStripMenuItem mnuHisDel;
        private System.Windows.Forms.Button btnSendToClear;
        private System.Windows.Forms.Button btnSendCcClear;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnTemp;
        private System.Windows.Forms.Label lblSendAddressMessage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView gSend;
        private System.Windows.Forms.DataGridView gSendCc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label txtTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label txtFrom;
        private System.Windows.Forms.RichTextBox txtMessage;
        private System.Windows.Forms.CheckBox chkOptExit;
    }
}
