/*
 * A mail compose window: it collects To and CC addresses, a title, a body, a list of attachment
 * paths and a sending account. At construction it loads history, option, account and log data from
 * files under the application folder. It saves them again in the FormClosed handler. The send
 * button builds a SendJHClass from the selected account and the fields, then hands it, together
 * with the four shared data objects, to the frmSendCk dialog. Three toolbar check buttons decide
 * which of the four table rows are visible, and displayTableLayoutPanel recomputes the row heights
 * after every toggle change.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace ObneLor {
	/// <summary>
	/// メイン
	/// </summary>
	public class frmMain : System.Windows.Forms.Form {
		#region 定数定義
		/// <summary>
		/// Prefixed to the exception text in the message box shown by the drag-and-drop handlers.
		/// </summary>
		private const string ERROR_MSG = "予期せぬエラーが発生しました。" ;
		private const string ERROR_SEND_MSG = "送信処理中にエラーが発生しました。";
		/// <summary>
		/// Assigned to the window title by iniSetting, so it replaces the designer's form text at
		/// runtime.
		/// </summary>
		private const string VERSION   = "TempSender 1.3";
		#endregion

		#region コントロール
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox lstTemp;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnMessage;
		private System.Windows.Forms.ImageList imageListClear;
		private System.Windows.Forms.Button btnBodyClear;
		private System.Windows.Forms.ImageList imageListOpen;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelMessage;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Button btnSendToClear;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ContextMenuStrip mnuExp;
		private System.Windows.Forms.ToolStripMenuItem mnuExpOpen;
		private System.Windows.Forms.ContextMenuStrip mnuDel;
		private System.Windows.Forms.ToolStripMenuItem mnuHisDel;
		private System.Windows.Forms.ToolStripMenuItem mnuHisDel2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mnuExe;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.ImageList imageListSend;
		private System.Windows.Forms.Button btnSendCcClear;
		private System.Windows.Forms.Button btnSendToList;
		private System.Windows.Forms.Button btnTitleClear;
		private System.Windows.Forms.Button btnTemp;
		private System.Windows.Forms.ComboBox cmbAcount;
		private System.Windows.Forms.Button btnSendCcList;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox txtSendCc;
		private System.Windows.Forms.RichTextBox txtSendTo;
		private System.Windows.Forms.RichTextBox txtMessage;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tBtnSettei;
		private System.Windows.Forms.ToolStripButton tBtnLog;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnTo;
		private System.Windows.Forms.ToolStripButton btnNaiyou;
		private System.Windows.Forms.ToolStripButton btnTmp;
		private System.Windows.Forms.Button btnTempClear;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.RichTextBox txtTitle;
		private System.Windows.Forms.ToolStripButton tBtnNew;
		private System.Windows.Forms.Panel panelFrom;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblTempWaku;
		#endregion

		#region private変数
		//基本クラス
		private baseSendClass			baseSend	= new baseSendClass();			//送信基本クラス
		/// <summary>
		/// These objects are filled from their files in iniSetting, passed to the child dialogs,
		/// and written back in frmMain_FormClosed.
		/// </summary>
		private baseAccountClass		baseAccount	= new baseAccountClass();		//アカウント基本クラス
		private baseLogClass			baseLog		= new baseLogClass();			//ログ基本クラス
		private baseOptionClass			baseOpt		= new baseOptionClass();		//オプション基本クラス
		
		//環境設定
		private string					appPath				= Path.GetDirectoryName(Application.ExecutablePath);
		/// <summary>
		/// Full data paths are built as appPath + "\" + baseFolder + file name, e.g. the
		/// executable's folder + "\PoiSys\history.poi".
		/// </summary>
		private string					baseFolder			= @"PoiSys\";					//ObneLorのデータフォルダ
		private string					baseHistoryFilePath	= @"history.poi";			//履歴のデータセット
		private string					baseAccountFilePath	= @"account.poi";			//アカウントのデータセット
		private string					baseLogFilePath		= @"log.poi";				//ログのデータセット
		private string					optionFilePath		= @"option.poi";			//オプションのデータセット

		//ドラッグ設定
		private int						kidouMode			= 1;	//1:通常起動 2:download起動
		/// <summary>
		/// Point.Empty serves as "no pending drag"; lstTemp_MouseDown sets it, and it is reset once
		/// a drag starts or a drop completes.
		/// </summary>
		private System.Drawing.Point	mouseDownPoint		= System.Drawing.Point.Empty;
		private int						dragIndex			= -1;

		//ＩＭＥ
		private ImeMode					oldImeMode			= ImeMode.Hiragana;
		/// <summary>
		/// True while oldImeMode holds a mode that frmMain_Activated should restore on the next
		/// activation.
		/// </summary>
		private bool					oldImeModeKeep;

		//自動終了
		private bool					flgAutoExit;

		#endregion

		#region フォーム生成時の動作

		/// <summary>
		/// Order matters: iniSetting sets the toggle buttons from the options, and then the layout
		/// is applied. The explicit call is still needed because assigning an unchanged Checked
		/// value raises no CheckedChanged event.
		/// </summary>
		public frmMain() {
			//
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			iniSetting();

			displayTableLayoutPanel();
		}

		public frmMain(string[] cmd) {

			//
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Must be set before iniSetting, because displayIni reads it to force the attachment
			// toggle on in this mode.
			kidouMode = 2;
			iniSetting();

			txtMessage.Text = "" ;
			displayTableLayoutPanel();

			bool flgerr = false;
			// Index 0 is skipped, so only cmd[1] onward are treated as paths. Each existing file
			// is added without a duplicate check; a folder or a missing path only sets the flag.
			for(int i=1;i<cmd.Length;i++) {
				if(File.Exists(cmd[i])) {
					lstTemp.Items.Add(cmd[i]);
				} else {
					flgerr=true;
				}
			}
			
			// If any argument was not a file, this message replaces the size total, but the valid
			// files stay in the list.
			if(flgerr) {
				lblFileSize.Text = "ドロップ情報にフォルダが含まれていました。";
			} else {
				lblFileSize.Text = Tool.displayFileSizelstTemp(lstTemp);
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.lstTemp = new System.Windows.Forms.ListBox();
			this.mnuExp = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuExpOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExe = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHisDel2 = new System.Windows.Forms.ToolStripMenuItem();
			this.label3 = new System.Windows.Forms.Label();
			this.btnMessage = new System.Windows.Forms.Button();
			this.imageListSend = new System.Windows.Forms.ImageList(this.components);
			this.imageListOpen = new System.Windows.Forms.ImageList(this.components);
			this.imageListClear = new System.Windows.Forms.ImageList(this.components);
			this.btnBodyClear = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtSendTo = new System.Windows.Forms.RichTextBox();
			this.btnSendToList = new System.Windows.Forms.Button();
			this.btnSendToClear = new System.Windows.Forms.Button();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnSendCcList = new System.Windows.Forms.Button();
			this.btnSendCcClear = new System.Windows.Forms.Button();
			this.mnuDel = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuHisDel = new System.Windows.Forms.ToolStripMenuItem();
			this.panelMessage = new System.Windows.Forms.Panel();
			this.txtTitle = new System.Windows.Forms.RichTextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtMessage = new System.Windows.Forms.RichTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.btnTitleClear = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbAcount = new System.Windows.Forms.ComboBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.panel7 = new System.Windows.Forms.Panel();
			this.btnTempClear = new System.Windows.Forms.Button();
			this.btnTemp = new System.Windows.Forms.Button();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.lblTempWaku = new System.Windows.Forms.Label();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtSendCc = new System.Windows.Forms.RichTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tBtnNew = new System.Windows.Forms.ToolStripButton();
			this.tBtnSettei = new System.Windows.Forms.ToolStripButton();
			this.tBtnLog = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTo = new System.Windows.Forms.ToolStripButton();
			this.btnNaiyou = new System.Windows.Forms.ToolStripButton();
			this.btnTmp = new System.Windows.Forms.ToolStripButton();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.panelFrom = new System.Windows.Forms.Panel();
			this.mnuExp.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.mnuDel.SuspendLayout();
			this.panelMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.tableLayoutPanelMain.SuspendLayout();
			this.panel2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.panelFrom.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstTemp
			// 
			this.lstTemp.AllowDrop = true;
			this.lstTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.lstTemp.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstTemp.ContextMenuStrip = this.mnuExp;
			this.lstTemp.FormattingEnabled = true;
			this.lstTemp.HorizontalScrollbar = true;
			this.lstTemp.ItemHeight = 12;
			this.lstTemp.Location = new System.Drawing.Point(69, 16);
			this.lstTemp.Name = "lstTemp";
			this.lstTemp.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstTemp.Size = new System.Drawing.Size(350, 48);
			this.lstTemp.TabIndex = 61;
			this.lstTemp.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
			this.lstTemp.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
			this.lstTemp.Resize += new System.EventHandler(this.lstTemp_Resize);
			// 
			// mnuExp
			// 
			this.mnuExp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuExpOpen,
				this.mnuExe,
				this.toolStripSeparator3,
				this.mnuHisDel2});
			this.mnuExp.Name = "mnuExp";
			this.mnuExp.Size = new System.Drawing.Size(133, 76);
			// 
			// mnuExpOpen
			// 
			this.mnuExpOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuExpOpen.Image")));
			this.mnuExpOpen.Name = "mnuExpOpen";
			this.mnuExpOpen.Size = new System.Drawing.Size(132, 22);
			this.mnuExpOpen.Text = "エクスプローラ";
			this.mnuExpOpen.Click += new System.EventHandler(this.mnuExpOpen_Click);
			// 
			// mnuExe
			// 
			this.mnuExe.Name = "mnuExe";
			this.mnuExe.Size = new System.Drawing.Size(132, 22);
			this.mnuExe.Text = "起動";
			this.mnuExe.Click += new System.EventHandler(this.mnuExe_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(129, 6);
			// 
			// mnuHisDel2
			// 
			this.mnuHisDel2.Image = ((System.Drawing.Image)(resources.GetObject("mnuHisDel2.Image")));
			this.mnuHisDel2.Name = "mnuHisDel2";
			this.mnuHisDel2.Size = new System.Drawing.Size(132, 22);
			this.mnuHisDel2.Text = "削除";
			this.mnuHisDel2.Click += new System.EventHandler(this.mnuHisDel2_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 18);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(18, 12);
			this.label3.TabIndex = 14;
			this.label3.Text = "To";
			// 
			// btnMessage
			// 
			this.btnMessage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnMessage.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnMessage.ImageIndex = 0;
			this.btnMessage.Location = new System.Drawing.Point(23, 83);
			this.btnMessage.Name = "btnMessage";
			this.btnMessage.Size = new System.Drawing.Size(44, 21);
			this.btnMessage.TabIndex = 21;
			this.btnMessage.Text = "内容";
			this.btnMessage.UseVisualStyleBackColor = false;
			this.btnMessage.Visible = false;
			this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);
			// 
			// imageListSend
			// 
			this.imageListSend.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSend.ImageStream")));
			this.imageListSend.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSend.Images.SetKeyName(0, "default.ico");
			// 
			// imageListOpen
			// 
			this.imageListOpen.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOpen.ImageStream")));
			this.imageListOpen.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListOpen.Images.SetKeyName(0, "開く.ico");
			// 
			// imageListClear
			// 
			this.imageListClear.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListClear.ImageStream")));
			this.imageListClear.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListClear.Images.SetKeyName(0, "clear.ico");
			// 
			// btnBodyClear
			// 
			this.btnBodyClear.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnBodyClear.ImageIndex = 0;
			this.btnBodyClear.Location = new System.Drawing.Point(425, 40);
			this.btnBodyClear.Name = "btnBodyClear";
			this.btnBodyClear.Size = new System.Drawing.Size(34, 20);
			this.btnBodyClear.TabIndex = 44;
			this.btnBodyClear.TabStop = false;
			this.btnBodyClear.Text = "ｸﾘｱ";
			this.btnBodyClear.UseVisualStyleBackColor = false;
			this.btnBodyClear.Click += new System.EventHandler(this.btnBodyClear_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.panel1.Controls.Add(this.txtSendTo);
			this.panel1.Controls.Add(this.btnSendToList);
			this.panel1.Controls.Add(this.btnSendToClear);
			this.panel1.Controls.Add(this.pictureBox3);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(462, 39);
			this.panel1.TabIndex = 0;
			// 
			// txtSendTo
			// 
			this.txtSendTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.txtSendTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSendTo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSendTo.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSendTo.Location = new System.Drawing.Point(69, 13);
			this.txtSendTo.Name = "txtSendTo";
			this.txtSendTo.Size = new System.Drawing.Size(350, 24);
			this.txtSendTo.TabIndex = 0;
			this.txtSendTo.Text = "";
			// 
			// btnSendToList
			// 
			this.btnSendToList.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSendToList.Location = new System.Drawing.Point(30, 13);
			this.btnSendToList.Name = "btnSendToList";
			this.btnSendToList.Size = new System.Drawing.Size(32, 20);
			this.btnSendToList.TabIndex = 1;
			this.btnSendToList.TabStop = false;
			this.btnSendToList.Text = "TO";
			this.btnSendToList.UseVisualStyleBackColor = false;
			this.btnSendToList.Click += new System.EventHandler(this.btnSendToList_Click);
			// 
			// btnSendToClear
			// 
			this.btnSendToClear.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSendToClear.Location = new System.Drawing.Point(425, 14);
			this.btnSendToClear.Name = "btnSendToClear";
			this.btnSendToClear.Size = new System.Drawing.Size(34, 20);
			this.btnSendToClear.TabIndex = 2;
			this.btnSendToClear.TabStop = false;
			this.btnSendToClear.Text = "ｸﾘｱ";
			this.btnSendToClear.UseVisualStyleBackColor = false;
			this.btnSendToClear.Click += new System.EventHandler(this.btnSendToClear_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(8, 14);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(16, 16);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 55;
			this.pictureBox3.TabStop = false;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.BackColor = System.Drawing.Color.PeachPuff;
			this.label4.Location = new System.Drawing.Point(67, 11);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(354, 37);
			this.label4.TabIndex = 56;
			// 
			// btnSendCcList
			// 
			this.btnSendCcList.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSendCcList.Location = new System.Drawing.Point(30, 3);
			this.btnSendCcList.Name = "btnSendCcList";
			this.btnSendCcList.Size = new System.Drawing.Size(32, 20);
			this.btnSendCcList.TabIndex = 22;
			this.btnSendCcList.TabStop = false;
			this.btnSendCcList.Text = "CC";
			this.btnSendCcList.UseVisualStyleBackColor = false;
			this.btnSendCcList.Click += new System.EventHandler(this.btnSendCcList_Click);
			// 
			// btnSendCcClear
			// 
			this.btnSendCcClear.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSendCcClear.Location = new System.Drawing.Point(425, 3);
			this.btnSendCcClear.Name = "btnSendCcClear";
			this.btnSendCcClear.Size = new System.Drawing.Size(34, 20);
			this.btnSendCcClear.TabIndex = 23;
			this.btnSendCcClear.TabStop = false;
			this.btnSendCcClear.Text = "ｸﾘｱ";
			this.btnSendCcClear.UseVisualStyleBackColor = false;
			this.btnSendCcClear.Click += new System.EventHandler(this.btnSendCcClear_Click);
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
			// 
			// panelMessage
			// 
			this.panelMessage.AllowDrop = true;
			this.panelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelMessage.Controls.Add(this.txtTitle);
			this.panelMessage.Controls.Add(this.pictureBox1);
			this.panelMessage.Controls.Add(this.label1);
			this.panelMessage.Controls.Add(this.txtMessage);
			this.panelMessage.Controls.Add(this.btnMessage);
			this.panelMessage.Controls.Add(this.label2);
			this.panelMessage.Controls.Add(this.pictureBox4);
			this.panelMessage.Controls.Add(this.btnTitleClear);
			this.panelMessage.Controls.Add(this.btnBodyClear);
			this.panelMessage.Controls.Add(this.label6);
			this.panelMessage.Controls.Add(this.label7);
			this.panelMessage.Location = new System.Drawing.Point(3, 83);
			this.panelMessage.Name = "panelMessage";
			this.panelMessage.Size = new System.Drawing.Size(462, 206);
			this.panelMessage.TabIndex = 40;
			this.panelMessage.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
			this.panelMessage.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
			// 
			// txtTitle
			// 
			this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtTitle.Location = new System.Drawing.Point(69, 13);
			this.txtTitle.MaxLength = 30;
			this.txtTitle.Multiline = false;
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.txtTitle.Size = new System.Drawing.Size(350, 17);
			this.txtTitle.TabIndex = 24;
			this.txtTitle.Text = "";
			this.txtTitle.ImeModeChanged += new System.EventHandler(this.rTxt_ImeModeChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(9, 46);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 71;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(29, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 70;
			this.label1.Text = "内容";
			// 
			// txtMessage
			// 
			this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtMessage.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtMessage.Location = new System.Drawing.Point(69, 41);
			this.txtMessage.MaxLength = 10000;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.Size = new System.Drawing.Size(350, 162);
			this.txtMessage.TabIndex = 43;
			this.txtMessage.Text = "";
			this.txtMessage.ImeModeChanged += new System.EventHandler(this.rTxt_ImeModeChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(27, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 12);
			this.label2.TabIndex = 67;
			this.label2.Text = "タイトル";
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(8, 13);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(16, 16);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 55;
			this.pictureBox4.TabStop = false;
			// 
			// btnTitleClear
			// 
			this.btnTitleClear.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnTitleClear.ImageIndex = 0;
			this.btnTitleClear.Location = new System.Drawing.Point(425, 12);
			this.btnTitleClear.Name = "btnTitleClear";
			this.btnTitleClear.Size = new System.Drawing.Size(34, 20);
			this.btnTitleClear.TabIndex = 42;
			this.btnTitleClear.TabStop = false;
			this.btnTitleClear.Text = "ｸﾘｱ";
			this.btnTitleClear.UseVisualStyleBackColor = false;
			this.btnTitleClear.Click += new System.EventHandler(this.btnTitleClear_Click);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Khaki;
			this.label6.Location = new System.Drawing.Point(67, 11);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(354, 21);
			this.label6.TabIndex = 58;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label7.BackColor = System.Drawing.Color.GreenYellow;
			this.label7.Location = new System.Drawing.Point(67, 39);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(354, 166);
			this.label7.TabIndex = 72;
			// 
			// cmbAcount
			// 
			this.cmbAcount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbAcount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAcount.FormattingEnabled = true;
			this.cmbAcount.Location = new System.Drawing.Point(65, 3);
			this.cmbAcount.Name = "cmbAcount";
			this.cmbAcount.Size = new System.Drawing.Size(169, 20);
			this.cmbAcount.TabIndex = 81;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(27, 435);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(431, 28);
			this.btnSend.TabIndex = 82;
			this.btnSend.Text = "次へ >>";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.tBtnSend_Click);
			// 
			// panel7
			// 
			this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel7.Controls.Add(this.btnTempClear);
			this.panel7.Controls.Add(this.btnTemp);
			this.panel7.Controls.Add(this.lblFileSize);
			this.panel7.Controls.Add(this.pictureBox2);
			this.panel7.Controls.Add(this.lstTemp);
			this.panel7.Controls.Add(this.lblTempWaku);
			this.panel7.Location = new System.Drawing.Point(3, 295);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(462, 73);
			this.panel7.TabIndex = 60;
			this.panel7.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
			this.panel7.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
			// 
			// btnTempClear
			// 
			this.btnTempClear.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnTempClear.ImageIndex = 0;
			this.btnTempClear.Location = new System.Drawing.Point(425, 16);
			this.btnTempClear.Name = "btnTempClear";
			this.btnTempClear.Size = new System.Drawing.Size(34, 20);
			this.btnTempClear.TabIndex = 64;
			this.btnTempClear.TabStop = false;
			this.btnTempClear.Text = "ｸﾘｱ";
			this.btnTempClear.UseVisualStyleBackColor = false;
			this.btnTempClear.Click += new System.EventHandler(this.btnTempClear_Click);
			// 
			// btnTemp
			// 
			this.btnTemp.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnTemp.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnTemp.Location = new System.Drawing.Point(23, 16);
			this.btnTemp.Name = "btnTemp";
			this.btnTemp.Size = new System.Drawing.Size(38, 20);
			this.btnTemp.TabIndex = 62;
			this.btnTemp.TabStop = false;
			this.btnTemp.Text = "添付";
			this.btnTemp.UseVisualStyleBackColor = false;
			this.btnTemp.Click += new System.EventHandler(this.btnTemp_Click);
			// 
			// lblFileSize
			// 
			this.lblFileSize.AutoSize = true;
			this.lblFileSize.Location = new System.Drawing.Point(70, 1);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Size = new System.Drawing.Size(31, 12);
			this.lblFileSize.TabIndex = 101;
			this.lblFileSize.Text = "ｻｲｽﾞ";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(6, 17);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 55;
			this.pictureBox2.TabStop = false;
			// 
			// lblTempWaku
			// 
			this.lblTempWaku.BackColor = System.Drawing.Color.LimeGreen;
			this.lblTempWaku.Location = new System.Drawing.Point(67, 14);
			this.lblTempWaku.Name = "lblTempWaku";
			this.lblTempWaku.Size = new System.Drawing.Size(354, 52);
			this.lblTempWaku.TabIndex = 73;
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.panel2, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.panel7, 0, 3);
			this.tableLayoutPanelMain.Controls.Add(this.panelMessage, 0, 2);
			this.tableLayoutPanelMain.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(1, 27);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 4;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 212F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(468, 371);
			this.tableLayoutPanelMain.TabIndex = 67;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.panel2.Controls.Add(this.txtSendCc);
			this.panel2.Controls.Add(this.btnSendCcClear);
			this.panel2.Controls.Add(this.btnSendCcList);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Location = new System.Drawing.Point(3, 48);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(462, 29);
			this.panel2.TabIndex = 20;
			// 
			// txtSendCc
			// 
			this.txtSendCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.txtSendCc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSendCc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSendCc.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSendCc.Location = new System.Drawing.Point(69, 2);
			this.txtSendCc.Name = "txtSendCc";
			this.txtSendCc.Size = new System.Drawing.Size(350, 24);
			this.txtSendCc.TabIndex = 21;
			this.txtSendCc.Text = "";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label5.BackColor = System.Drawing.Color.PeachPuff;
			this.label5.Location = new System.Drawing.Point(67, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(354, 28);
			this.label5.TabIndex = 57;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tBtnNew,
				this.tBtnSettei,
				this.tBtnLog,
				this.toolStripSeparator1,
				this.btnTo,
				this.btnNaiyou,
				this.btnTmp});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(472, 25);
			this.toolStrip1.TabIndex = 69;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tBtnNew
			// 
			this.tBtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnNew.Image = ((System.Drawing.Image)(resources.GetObject("tBtnNew.Image")));
			this.tBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnNew.Name = "tBtnNew";
			this.tBtnNew.Size = new System.Drawing.Size(23, 22);
			this.tBtnNew.Text = "新規メール";
			this.tBtnNew.Click += new System.EventHandler(this.tBtnNew_Click);
			// 
			// tBtnSettei
			// 
			this.tBtnSettei.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnSettei.Image = ((System.Drawing.Image)(resources.GetObject("tBtnSettei.Image")));
			this.tBtnSettei.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnSettei.Name = "tBtnSettei";
			this.tBtnSettei.Size = new System.Drawing.Size(23, 22);
			this.tBtnSettei.Text = "アカウント設定";
			this.tBtnSettei.Click += new System.EventHandler(this.tBtnSettei_Click);
			// 
			// tBtnLog
			// 
			this.tBtnLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnLog.Image = ((System.Drawing.Image)(resources.GetObject("tBtnLog.Image")));
			this.tBtnLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnLog.Name = "tBtnLog";
			this.tBtnLog.Size = new System.Drawing.Size(23, 22);
			this.tBtnLog.Text = "送信ログ";
			this.tBtnLog.Click += new System.EventHandler(this.tBtnLog_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnTo
			// 
			this.btnTo.CheckOnClick = true;
			this.btnTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTo.Image = ((System.Drawing.Image)(resources.GetObject("btnTo.Image")));
			this.btnTo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTo.Name = "btnTo";
			this.btnTo.Size = new System.Drawing.Size(23, 22);
			this.btnTo.Text = "宛先";
			this.btnTo.CheckedChanged += new System.EventHandler(this.btnTo_CheckedChanged);
			// 
			// btnNaiyou
			// 
			this.btnNaiyou.CheckOnClick = true;
			this.btnNaiyou.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnNaiyou.Image = ((System.Drawing.Image)(resources.GetObject("btnNaiyou.Image")));
			this.btnNaiyou.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNaiyou.Name = "btnNaiyou";
			this.btnNaiyou.Size = new System.Drawing.Size(23, 22);
			this.btnNaiyou.Text = "タイトル＆内容";
			this.btnNaiyou.CheckedChanged += new System.EventHandler(this.btnNaiyou_CheckedChanged);
			// 
			// btnTmp
			// 
			this.btnTmp.CheckOnClick = true;
			this.btnTmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTmp.Image = ((System.Drawing.Image)(resources.GetObject("btnTmp.Image")));
			this.btnTmp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTmp.Name = "btnTmp";
			this.btnTmp.Size = new System.Drawing.Size(23, 22);
			this.btnTmp.Text = "添付";
			this.btnTmp.CheckedChanged += new System.EventHandler(this.btnTmp_CheckedChanged);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(44, 5);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(16, 16);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 102;
			this.pictureBox5.TabStop = false;
			// 
			// panelFrom
			// 
			this.panelFrom.Controls.Add(this.cmbAcount);
			this.panelFrom.Controls.Add(this.pictureBox5);
			this.panelFrom.Location = new System.Drawing.Point(189, 400);
			this.panelFrom.Name = "panelFrom";
			this.panelFrom.Size = new System.Drawing.Size(264, 27);
			this.panelFrom.TabIndex = 70;
			// 
			// frmMain
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(472, 476);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.panelFrom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ObneLor";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
			this.Activated += new System.EventHandler(this.frmMain_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
			this.mnuExp.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.mnuDel.ResumeLayout(false);
			this.panelMessage.ResumeLayout(false);
			this.panelMessage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.panelFrom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		//初期設定
		private void iniSetting() {

			//変数
			txtMessage.Text = "";
			lblFileSize.Text = "";

			//顔
			this.Text = VERSION;

			// The title and body boxes reuse the form's file-drop handlers, so a dropped file is
			// added as an attachment instead of being inserted as text.
			txtTitle.AllowDrop	= true;
			txtTitle.DragEnter+= new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
			txtTitle.DragDrop+= new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);

			txtMessage.AllowDrop	= true;
			txtMessage.DragEnter+= new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
			txtMessage.DragDrop+= new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);

			//過去文章読み込み
			baseSend.readDataFile(appPath + @"\" + baseFolder + baseHistoryFilePath);
			displaySendHistoryList();
			displayTempHistoryList();
	
			//オプション読み込み
			baseOpt.readDataFile(appPath + @"\" + baseFolder + optionFilePath);
			// displayIni clears the four text fields and restores only the toggle states from the
			// options.
			displayIni(baseOpt.optData);

			//アカウント読み込み
			baseAccount.readDataFile(appPath + @"\" + baseFolder + baseAccountFilePath);
			// Must follow the account file read, because the combo is rebuilt from baseAccount's
			// list.
			setCmbAccount();
			// Text is assigned only when entries exist; the saved account name then selects the
			// matching entry of the drop-down list.
			if(cmbAcount.Items.Count > 0) {
				cmbAcount.Text = baseOpt.optData.Account;
			}

			//ログ読み込み
			baseLog.readDataFile(appPath + @"\" + baseFolder + baseLogFilePath);

			//ツールチップ
			toolTip.SetToolTip(this.btnSendToClear,"宛先履歴を全削除します。");
		}

		/// <summary>
		/// Rebuilds the combo in stored order; it adds one entry per account, including repeated
		/// names.
		/// </summary>
		private void setCmbAccount(){
			cmbAcount.Items.Clear();
			for(int i=0;i<baseAccount.accountData.Account.Count;i++) {
				cmbAcount.Items.Add(baseAccount.accountData.Account[i].Name);
			}
		}

		private void setCmbTitle() {
		
		}

		#endregion

		#region 新規メールクリック
		/// <summary>
		/// Clears every input and the attachment list; the toggles and the selected account stay
		/// unchanged.
		/// </summary>
		private void tBtnNew_Click(object sender, System.EventArgs e) {
			txtTitle.Text		= "";
			txtMessage.Text		= "";
			txtSendTo.Text		= "";
			txtSendCc.Text		= "";
			lblFileSize.Text	= "";
			lstTemp.Items.Clear();
		}
		#endregion

		#region 送信ログクリック
		/// <summary>
		/// The log dialog receives the shared log data. On OK, the fields and attachments are
		/// replaced by the entry it exposes through SendJH.
		/// </summary>
		private void tBtnLog_Click(object sender, System.EventArgs e) {
			frmLog frm = new frmLog();
			frm.LogData = baseLog.LogData;

			if(frm.ShowDialog()== DialogResult.OK) {
				txtTitle.Text	= frm.SendJH.Subject;
				txtMessage.Text	= frm.SendJH.Body;
				// The address collections are turned back into text for the To and CC boxes.
				txtSendTo.Text		= baseSend.getSendDataTable(frm.SendJH.Send.SendDataTo);
				txtSendCc.Text		= baseSend.getSendDataTable(frm.SendJH.Send.SendDataCc);

				lstTemp.Items.Clear();
				for(int i=0;i<frm.SendJH.Temp.Count;i++) {
					lstTemp.Items.Add(frm.SendJH.Temp[i].ToString());
				}
			}
		}
		#endregion

		#region アカウント設定クリック
		/// <summary>
		/// The account dialog edits baseAccount directly. Afterwards the combo is rebuilt, and the
		/// name the dialog returned is selected; if it returned null or "", the previous selection
		/// is kept.
		/// </summary>
		private void tBtnSettei_Click(object sender, System.EventArgs e) {
			frmSetAccount frm = new frmSetAccount();
			frm.AccountData = baseAccount;
			frm.AccountName = cmbAcount.Text;
			
			frm.ShowDialog();

			string tmp = "";
			if(frm.AccountName != null && frm.AccountName != "") {
				tmp = frm.AccountName;

			} else {
				tmp = cmbAcount.Text;
			}

			setCmbAccount();

			if(cmbAcount.Items.Count > 0) {
				cmbAcount.Text = tmp;
			}

		}
		#endregion

		#region タイトルクリア
		private void btnSubjectClear_Click(object sender, System.EventArgs e) {
			txtTitle.Text = ""; 
		}
		#endregion

		#region 本文編集クリック
		/// <summary>
		/// Opens a separate editor seeded with the current body; the body is replaced only when the
		/// editor returns OK.
		/// </summary>
		private void btnMessage_Click(object sender, System.EventArgs e) {
			frmMessage frm = new frmMessage();
			frm.Message = this.txtMessage.Text;
			if(frm.ShowDialog() == DialogResult.OK) {
				this.txtMessage.Text = frm.Message;
			}
		}
		#endregion

		#region 本文クリア
		private void btnBodyClear_Click(object sender, System.EventArgs e) {
			txtMessage.Text = ""; 
		}
		#endregion

		#region 添付クリア
		private void btnTempClear_Click(object sender, System.EventArgs e) {
			lstTemp.Items.Clear();
			// Recomputes the size label for the now empty list.
			lblFileSize.Text = Tool.displayFileSizelstTemp(lstTemp);

			//添付ファイルあり⇒チェック付与
			if(lstTemp.Items.Count > 0 && !btnTmp.Checked) {
				if(btnTo.Checked || btnNaiyou.Checked) {
					btnTmp.Checked = true;
				}
			}
		}
		#endregion

		//====================================================================================
		#region 次へクリック
		private void tBtnSend_Click(object sender, System.EventArgs e) {

			//送信情報作成
			SendJHClass sendJH = setSendJH();

			//送信画面表示
			frmSendCk frm = new frmSendCk();
			// The confirmation dialog gets the assembled send data and all four shared objects, so
			// any changes it makes to them are saved on close.
			frm.SendJH = sendJH;
			frm.BaseSend = baseSend;
			frm.BaseLog  = baseLog;
			frm.BaseAccount = baseAccount;
			frm.BaseOpt = baseOpt;

			// Only Cancel keeps the inputs; any other result clears the form.
			if(frm.ShowDialog() == DialogResult.Cancel) {
				return;
			}

			//画面クリア
			txtTitle.Text		= "";
			txtMessage.Text		= "";
			txtSendTo.Text		= "";
			txtSendCc.Text		= "";
			lblFileSize.Text	= "";
			lstTemp.Items.Clear();

			// flgAutoExit is set before Close so FormClosing skips the confirmation prompt, while
			// FormClosed still saves every file.
			if(baseOpt.optData.ExitCheck) {
				flgAutoExit = true;
				Close();
			}
		}

		#endregion

		#region 画面の再表示

		//オプション情報より設定
		private void	displayIni(optionDataClass optData) {
			//クリア
			txtTitle.Text		= "";
			txtMessage.Text		= "";
			txtSendTo.Text		= "";
			txtSendCc.Text		= "";

			//表示状態の再設定
			btnTo.Checked			= optData.ToCheck;
			btnNaiyou.Checked		= optData.NaiyoCheck;
			// In command-line mode the attachment row is always shown so the passed files are
			// visible, whatever the saved option says.
			if(kidouMode == 2) {
				btnTmp.Checked		= true;
			} else {
				btnTmp.Checked		= optData.TempCheck;
			}
		}

		//状態を変数に取得
		private void	setIni() {
			// Copies the current text fields and toggle states into optData; this runs just before
			// the option file is saved in FormClosed.
			baseOpt.optData.Title	= txtTitle.Text;
			baseOpt.optData.Message	= txtMessage.Text;
			baseOpt.optData.Account	= cmbAcount.Text;
			baseOpt.optData.SendTo	= txtSendTo.Text;
			baseOpt.optData.SendCc	= txtSendCc.Text;

			baseOpt.optData.ToCheck		= btnTo.Checked;
			baseOpt.optData.NaiyoCheck	= btnNaiyou.Checked;
			baseOpt.optData.TempCheck	= btnTmp.Checked;
		}

		//履歴表示
		private void displaySendHistoryList() {

		}

		private void displayTempHistoryList() {

		}

		/// <summary>
		/// Draws the 1-based row number right-aligned in the row header, inset 2 px on each side;
		/// row index 0 draws "1". Nothing is drawn when headers are hidden.
		/// </summary>
		private void gSend_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			if (dgv.RowHeadersVisible)
			{
				//行ヘッダに行番号を表示する
				Rectangle r = new Rectangle(e.RowBounds.Left,
					e.RowBounds.Top,
					dgv.RowHeadersWidth,
					e.RowBounds.Height);
				r.Inflate(-2, -2);
				TextRenderer.DrawText(e.Graphics,
					(e.RowIndex + 1).ToString(),
					e.InheritedRowStyle.Font,
					r,
					e.InheritedRowStyle.ForeColor,
					TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
			}
		}
		#endregion

		#region

		/// <summary>
		/// Row 0 holds the To panel, row 1 the CC panel, row 2 the title and body panel, and row 3
		/// the attachments. In every visible case the heights add up to 351; with all three toggles
		/// on, 93+50+128+80 = 351. Hidden rows get height 0, and the To and CC rows are always
		/// shown or hidden together.
		/// </summary>
		private void displayTableLayoutPanel() {

			tableLayoutPanelMain.Visible = true;

			//横幅：472
			if(btnTo.Checked && btnNaiyou.Checked && btnTmp.Checked) {
				//行幅：468
				tableLayoutPanelMain.RowStyles[0].Height = 93;
				tableLayoutPanelMain.RowStyles[1].Height = 50;
				tableLayoutPanelMain.RowStyles[2].Height = 128;
				tableLayoutPanelMain.RowStyles[3].Height = 80;

			} else if (btnTo.Checked == false && btnNaiyou.Checked && btnTmp.Checked) {
				tableLayoutPanelMain.RowStyles[0].Height = 0;
				tableLayoutPanelMain.RowStyles[1].Height = 0;
				tableLayoutPanelMain.RowStyles[2].Height =198;
				tableLayoutPanelMain.RowStyles[3].Height =153;

			} else if (btnTo.Checked && btnNaiyou.Checked==false && btnTmp.Checked) {
				tableLayoutPanelMain.RowStyles[0].Height = 135;
				tableLayoutPanelMain.RowStyles[1].Height = 72;
				tableLayoutPanelMain.RowStyles[2].Height = 0;
				tableLayoutPanelMain.RowStyles[3].Height =144;

			} else if (btnTo.Checked && btnNaiyou.Checked && btnTmp.Checked==false) {
				tableLayoutPanelMain.RowStyles[0].Height = 123;
				tableLayoutPanelMain.RowStyles[1].Height = 60;
				tableLayoutPanelMain.RowStyles[2].Height = 168;
				tableLayoutPanelMain.RowStyles[3].Height = 0;

			} else if (btnTo.Checked && btnNaiyou.Checked==false && btnTmp.Checked==false) {
				tableLayoutPanelMain.RowStyles[0].Height = 205;
				tableLayoutPanelMain.RowStyles[1].Height =146;
				tableLayoutPanelMain.RowStyles[2].Height = 0;
				tableLayoutPanelMain.RowStyles[3].Height = 0;

			} else if (btnTo.Checked == false && btnNaiyou.Checked && btnTmp.Checked==false) {
				tableLayoutPanelMain.RowStyles[0].Height = 0;
				tableLayoutPanelMain.RowStyles[1].Height = 0;
				tableLayoutPanelMain.RowStyles[2].Height =351;
				tableLayoutPanelMain.RowStyles[3].Height = 0;

			} else if (btnTo.Checked == false && btnNaiyou.Checked == false && btnTmp.Checked) {
				tableLayoutPanelMain.RowStyles[0].Height = 0;
				tableLayoutPanelMain.RowStyles[1].Height = 0;
				tableLayoutPanelMain.RowStyles[2].Height = 0;
				tableLayoutPanelMain.RowStyles[3].Height = 351;

			} else {
				// All three toggles off: the whole table is hidden instead of sized.
				tableLayoutPanelMain.Visible = false;
			}
		}

		#endregion

		#region 送信判定
		private bool checkSendBefore(SendJHClass sendJH) {

			return true;
		}
		#endregion

		#region SendJH
		/// <summary>
		/// Looks up the account by the combo text and copies its server, port, credential and check
		/// settings. Recipients are parsed from both address boxes, attachments are copied in list
		/// order, and the send time is stamped with the current local time.
		/// </summary>
		private SendJHClass setSendJH() {
			SendJHClass sendJH = new SendJHClass();
			
			accountClass acc = baseAccount.getAccountData(cmbAcount.Text);
			sendJH.FromAddress		= acc.Address;
			sendJH.FromName			= acc.Name;
			sendJH.FromSMTPServer	= acc.SMTPServer;
			sendJH.FromSMTPPort		= acc.SMTPPort;
			sendJH.FromPOP3Server	= acc.PoP3Server;
			sendJH.FromPOP3Port		= acc.PoP3Port;
			sendJH.FromPOP3User		= acc.PoP3User;
			sendJH.FromPOP3Password	= acc.PoP3Password;
			sendJH.FromPOP3SleepTime= acc.PoP3SleepTime;
			sendJH.FromPOPBeforeCK  = acc.ChkPoP3;
			sendJH.FromSMTPCK       = acc.ChkSMTP;
			sendJH.Send				= baseSend.getSendDataClass(this.txtSendTo.Text,this.txtSendCc.Text);
			sendJH.Subject			= this.txtTitle.Text;
			sendJH.Body				= this.txtMessage.Text;
			for(int i=0;i<lstTemp.Items.Count;i++) {
				sendJH.Temp.Add(lstTemp.Items[i].ToString());
			}
			sendJH.sendTime			= DateTime.Now;	//送信日

			return sendJH;
		}
		#endregion

		#region 宛先一覧クリック
		private void btnSendToList_Click(object sender, System.EventArgs e) {

			frmSendTo frm = new frmSendTo();
			frm.Send = baseSend.sendHisData.Send;
			if(frm.ShowDialog() == DialogResult.OK) {
				//改行で終わっていなければ改行を付け加える
				if(txtSendTo.Text != "" && txtSendTo.Text.Substring(txtSendTo.Text.Length-1) != "\n") {
					txtSendTo.Text += "\r\n";
				}
				txtSendTo.Text += frm.SendTxt;
			}
		}
		//cc一覧クリック
		private void btnSendCcList_Click(object sender, System.EventArgs e) {
			
			frmSendTo frm = new frmSendTo();
			// Same address picker and newline rule as the To button, applied to the CC box.
			frm.Send = baseSend.sendHisData.Send;
			if(frm.ShowDialog() == DialogResult.OK) {
				if(txtSendCc.Text != "" && txtSendCc.Text.Substring(txtSendCc.Text.Length-1) != "\n") {
					txtSendCc.Text += "\r\n";
				}
				txtSendCc.Text += frm.SendTxt;
			}
		}

		//宛先クリアクリック
		private void btnSendToClear_Click(object sender, System.EventArgs e) {
			txtSendTo.Text = "";
		}
		//ccクリアクリック
		private void btnSendCcClear_Click(object sender, System.EventArgs e) {
			txtSendCc.Text = "";
		}
		//タイトルクリアへ
		private void btnTitleClear_Click(object sender, System.EventArgs e) {
			txtTitle.Text = "";
		}

		#endregion

		#region 終了時の動作
		//終了時
		private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {

			//オプションで強制終了するかどうか
			if(flgAutoExit) {
				// Set only by the auto-exit path after sending, so that path closes without
				// asking.
				return;
			}
			if(MessageBox.Show("TempSenderを終了しますか？",
				"終了確認",
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Asterisk) == DialogResult.Cancel) {
				// Cancelling here stops the close, so FormClosed and its saving do not run.
				e.Cancel = true;
			}
		}

		//保存処理
		private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			//フォルダが無ければ作成
			if(!Directory.Exists(appPath + @"\" + baseFolder)) {
				// The save calls below write into this folder, so it is created first when absent.
				Directory.CreateDirectory(appPath + @"\" + baseFolder);
			}

			//文章履歴保存
			baseSend.saveDataFile(appPath + @"\" + baseFolder + baseHistoryFilePath);
			baseAccount.saveDataFile(appPath + @"\" + baseFolder + baseAccountFilePath);
			baseLog.saveDataFile(appPath + @"\" + baseFolder + baseLogFilePath);

			//オプション保存
			setIni();
			baseOpt.saveDataFile(appPath + @"\" + baseFolder + optionFilePath);

		}
		#endregion

		#region 添付一覧右クリック

		//右クリック　クリアクリック
		private void mnuHisDel2_Click(object sender, System.EventArgs e) {
			ListBox lb = lstTemp;
			if(lb.SelectedItems.Count > 0) {
				// Every selected item is removed. The selection then moves to the item before
				// the first one removed, or to item 0 when that was the first.
				int selectIndex = lb.SelectedIndex;

				// Removing from the highest selected index down keeps the lower indices valid;
				// with indices {1,3} selected, item 3 goes first, then item 1.
				for(int i=lb.SelectedIndices.Count-1;i>=0;i--) {
					lb.Items.RemoveAt(lb.SelectedIndices[i]);
				}

				if(lb.Items.Count > 0) {
					if(selectIndex == 0) {
						lb.SelectedIndex = 0;
					} else {
						// Example: five items with 2 and 3 selected leaves three items, and the
						// selection moves to index 1.
						lb.SelectedIndex = selectIndex - 1;
					}
				}
			}
			// The size label is recomputed even when nothing was selected.
			lblFileSize.Text = Tool.displayFileSizelstTemp(lb);

			//添付ファイルあり⇒チェック付与
			if(lstTemp.Items.Count > 0 && !btnTmp.Checked) {
				if(btnTo.Checked || btnNaiyou.Checked) {
					btnTmp.Checked = true;
				}
			}

		}

		//エクスプローラで開く
		private void mnuExpOpen_Click(object sender, System.EventArgs e) {
			ListBox lb = lstTemp;
			try {
				string pathDir		= "";

				if(lb.SelectedItems.Count == 0) {
					return;
				}
				for(int i=0;i<lb.SelectedItems.Count;i++) {
					// One Explorer window opens per selected item, so two files in the same folder
					// open that folder twice.
					pathDir = Path.GetDirectoryName(lb.SelectedItems[i].ToString());
					if(Directory.Exists(pathDir)) {
						// "/e," followed by the quoted folder path opens the folder in Explorer's
						// tree view.
						System.Diagnostics.Process.Start("explorer.exe", "/e,\"" + pathDir + "\"");
					}
				}
			} catch(Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		//起動する
		private void mnuExe_Click(object sender, System.EventArgs e) {
			ListBox lb = lstTemp;
			if(lb.SelectedItems.Count > 0) {
				try {
					for(int i=0;i<lb.SelectedItems.Count;i++) {
						if(File.Exists(lb.SelectedItems[i].ToString())) {
							// Opens the file with its associated application. The first failure
							// ends the loop, so later selected files are not started.
							System.Diagnostics.Process.Start(lb.SelectedItems[i].ToString());
						}
					}
				} catch(Exception) {
					MessageBox.Show("このファイルに関連づけされたアプリケーションがありません。",
						"起動",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
		}
		#endregion

		#region ドラッグ動作
		private void lstTemp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			//左ボタンが押されているとき
			if(e.Button == System.Windows.Forms.MouseButtons.Left) {
				//MouseDownが起こった場所を記憶しておく
				mouseDownPoint = new System.Drawing.Point(e.X, e.Y);
				// Records where the press happened and which item was selected, for the drag check
				// in MouseMove.
				dragIndex = lstTemp.SelectedIndex;
			} else {
				//そうでないとき、記憶している場所を捨てる
				mouseDownPoint = System.Drawing.Point.Empty;
			}
		}
		/// <summary>
		/// A drag starts only once the pointer leaves a DragSize rectangle centred on the press
		/// point; with a 4x4 size and a press at (10,10), moving to (12,10) starts it. Only the
		/// first selected item's text is dragged. A press at exactly (0,0) equals Point.Empty, so
		/// it is not tracked.
		/// </summary>
		private void lstTemp_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			//空でないとき、以前押された点を記憶しているものとする
			if(mouseDownPoint != System.Drawing.Point.Empty) {
				//ドラッグ開始判定の領域を求める
				Rectangle r =
					new Rectangle(mouseDownPoint.X - (SystemInformation.DragSize.Width / 2),
								  mouseDownPoint.Y - (SystemInformation.DragSize.Height / 2),
								  SystemInformation.DragSize.Width,
								  SystemInformation.DragSize.Height);
				//マウスが動いた距離がシステム設定のドラッグ開始距離となっている領域を超えたとき
				if(!r.Contains(e.X, e.Y)) {
					if(lstTemp.SelectedItems.Count > 0) {
						//ドラッグを開始する
						lstTemp.DoDragDrop(lstTemp.SelectedItems[0].ToString(), DragDropEffects.All);
					}

					//記憶している場所を捨てる
					mouseDownPoint = System.Drawing.Point.Empty;
				}
			}
		}

		private void message_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			// Accepts only string data, as a copy.
			if(e.Data.GetDataPresent(typeof(System.String))) {
				//コピーを許可する
				e.Effect = System.Windows.Forms.DragDropEffects.Copy;
			} else {
				//それ以外は受け入れない
				e.Effect = System.Windows.Forms.DragDropEffects.None;
			}
		}

		/// <summary>
		/// Appends the file name only (no folder) of each selected attachment to the body, each on
		/// a new line; "C:\a\b.txt" adds "\r\nb.txt". The drag state is then reset.
		/// </summary>
		private void message_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			try {
				ListBox lsb = lstTemp;
				if(lsb.SelectedItems.Count == 0) {
					return;
				}
				string tmp = "";
				for(int i=0;i<lsb.SelectedItems.Count;i++) {
					tmp = Path.GetFileName(lsb.SelectedItems[i].ToString());
					txtMessage.Text += "\r\n" + tmp;
				}
				this.dragIndex = -1;
				this.mouseDownPoint = System.Drawing.Point.Empty;
			} catch(Exception err) {
				MessageBox.Show(ERROR_MSG + err.Message);
			}
		}

		//フォームにて
		private void frmMain_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			// Only file drops are accepted; text or other data shows the no-drop cursor.
			if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
				//コピーを許可する
				e.Effect = System.Windows.Forms.DragDropEffects.Copy;
			} else {
				//それ以外は受け入れない
				e.Effect = System.Windows.Forms.DragDropEffects.None;
			}
		}
		/// <summary>
		/// Each dropped path that is an existing file is added unless an identical string is
		/// already listed; the comparison is exact and case-sensitive. Folders are skipped.
		/// </summary>
		private void frmMain_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			try {
				bool flgChk = true;
				string file = "";
				if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
					string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop,false);
					foreach(string path in filePaths) {
						file = path.ToString();
						if(File.Exists(file)) {
							flgChk = true;
							for(int i=0;i<lstTemp.Items.Count;i++) {
								if(lstTemp.Items[i].ToString() == file) {
									flgChk = false;
									break;
								}
							}
							if(flgChk) {
								lstTemp.Items.Add(file);
							}
						};
					}
				}
				lblFileSize.Text = Tool.displayFileSizelstTemp(lstTemp);

				if(lstTemp.Items.Count > 0) {
					// Turning the toggle on raises CheckedChanged, which re-lays out the table so
					// the attachment row becomes visible.
					btnTmp.Checked = true;
				}
				this.mouseDownPoint = System.Drawing.Point.Empty;
			} catch(Exception err) {
				MessageBox.Show(ERROR_MSG + err.Message);
			}
		}
		#endregion

		#region 添付登録
		private void btnTemp_Click(object sender, System.EventArgs e) {
			frmTemp frm = new frmTemp();
			
			// The picker is seeded with the attachment history; the paths it returns are added
			// without checking that they exist.
			frm.Temp = baseSend.sendHisData.Temp;

			if(frm.ShowDialog()== DialogResult.OK) {
				for(int i=0;i<frm.tempList.Count;i++) {
					bool flgChk = true;
					for(int j=0;j<lstTemp.Items.Count;j++) {
						// Duplicate check by exact string equality against the existing list
						// entries.
						if(lstTemp.Items[j].ToString() == frm.tempList[i]){
							flgChk = false;
							break;
						}
					}
					if(flgChk) {
						lstTemp.Items.Add(frm.tempList[i]);
					}
				}
				lblFileSize.Text = Tool.displayFileSizelstTemp(lstTemp);

				//添付ファイルあり⇒チェック付与
				if(lstTemp.Items.Count > 0 && !btnTmp.Checked) {
					if(btnTo.Checked || btnNaiyou.Checked) {
						btnTmp.Checked = true;
					}
				}
			}
		}
		#endregion

		#region 添付内容⇒本文
		/// <summary>
		/// Same body-append behaviour as message_DragDrop, without resetting the drag state or
		/// catching exceptions.
		/// </summary>
		private void btnTempSet_Click(object sender, System.EventArgs e) {
			ListBox lsb = lstTemp;
			if(lsb.SelectedItems.Count == 0) {
				return;
			}
			string tmp = "";
			for(int i=0;i<lsb.SelectedItems.Count;i++) {
				tmp = Path.GetFileName(lsb.SelectedItems[i].ToString());
				txtMessage.Text += "\r\n" + tmp;
			}
		}
		#endregion

		#region チェック動作

		//表示チェック
		private void btnTo_CheckedChanged(object sender, System.EventArgs e) {
			// Each toggle change recomputes the table layout.
			displayTableLayoutPanel();
		}
		private void btnNaiyou_CheckedChanged(object sender, System.EventArgs e) {
			displayTableLayoutPanel();
		}
		private void btnTmp_CheckedChanged(object sender, System.EventArgs e) {
			displayTableLayoutPanel();
		}
		#endregion

		#region サイズ変更

		private void lstTemp_Resize(object sender, System.EventArgs e) {
			// Keeps the coloured frame label 4 px larger than the list in each dimension; in the
			// designer the list is 350x48 and the frame is 354x52.
			lblTempWaku.Size = new System.Drawing.Size(lstTemp.Size.Width + 4 ,lstTemp.Size.Height + 4);
		}

		#endregion

		#region IME切り替わり時に動作して変数に格納

		//ＩＭＥ状態変化
		private void rTxt_ImeModeChanged(object sender, System.EventArgs e) {
			// Acts only while the box is unfocused, and records just the first such change until a
			// restore happens. If the box changed to Hiragana, Off is stored; any other mode
			// stores Hiragana.
			RichTextBox rTxt = (RichTextBox)sender;
			if(rTxt.Focused == false) {
				if(oldImeModeKeep == false) {
					if(rTxt.ImeMode == ImeMode.Hiragana) {
						this.oldImeMode = ImeMode.Off;
					} else {
						this.oldImeMode = ImeMode.Hiragana;
					}
					this.oldImeModeKeep = true;
				}
			}
		}
		//フォーカスが戻ったらＩＭＥ状態を戻す
		private void frmMain_Activated(object sender, System.EventArgs e) {
			// On activation the focused title or body box gets the stored mode back and the flag
			// is cleared; the title is checked first.
			if(txtTitle.Focused && oldImeModeKeep) {
				txtTitle.ImeMode = this.oldImeMode;
				oldImeModeKeep = false;
			}
			if(txtMessage.Focused && oldImeModeKeep) {
				txtMessage.ImeMode = this.oldImeMode;
				oldImeModeKeep = false;
			}
		}

		#endregion
	}
}
