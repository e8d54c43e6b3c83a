/*
 * Dialog over a list of strings held in Temp. Load fills the list box, the context menu deletes
 * selected rows, and Add, or a double-click, copies the selected rows into tempList and returns
 * OK. Add and Close both rebuild Temp from the remaining rows, so deletions reach the caller
 * either way. Both paths need a non-null Temp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObneLor
{
  public class frmTemp : Form
  {
    private IContainer components;
    private ListBox lstTempList;
    private Button btnOpen;
    private Button btnClose;
    private ContextMenuStrip mnuDel;
    private ToolStripMenuItem mnuHisDel;
    public List<string> tempList = new List<string>();
    public List<TempDataClass> Temp;

    public frmTemp()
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
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (frmTemp));
      this.lstTempList = new ListBox();
      this.mnuDel = new ContextMenuStrip(this.components);
      this.mnuHisDel = new ToolStripMenuItem();
      this.btnOpen = new Button();
      this.btnClose = new Button();
      this.mnuDel.SuspendLayout();
      this.SuspendLayout();
      this.lstTempList.ContextMenuStrip = this.mnuDel;
      this.lstTempList.FormattingEnabled = true;
      this.lstTempList.ItemHeight = 12;
      this.lstTempList.Location = new Point(12, 12);
      this.lstTempList.Name = "lstTempList";
      this.lstTempList.SelectionMode = SelectionMode.MultiExtended;
      this.lstTempList.Size = new Size(397, 352);
      this.lstTempList.TabIndex = 0;
      this.lstTempList.DoubleClick += new EventHandler(this.btnOpen_Click);
      this.mnuDel.Items.AddRange(new ToolStripItem[1]
      {
        this.mnuHisDel
      });
      this.mnuDel.Name = "mnuDel";
      this.mnuDel.Size = new Size(95, 26);
      this.mnuHisDel.Image = (Image) componentResourceManager.GetObject("mnuHisDel.Image");
      this.mnuHisDel.Name = "mnuHisDel";
      this.mnuHisDel.Size = new Size(94, 22);
      this.mnuHisDel.Text = "削除";
      this.mnuHisDel.Click += new EventHandler(this.mnuHisDel_Click);
      this.btnOpen.Location = new Point(242, 374);
      this.btnOpen.Name = "btnOpen";
      this.btnOpen.Size = new Size(75, 23);
      this.btnOpen.TabIndex = 1;
      this.btnOpen.Text = "追加";
      this.btnOpen.UseVisualStyleBackColor = true;
      this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
      this.btnClose.Location = new Point(334, 374);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(75, 23);
      this.btnClose.TabIndex = 2;
      this.btnClose.Text = "閉じる";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new EventHandler(this.btnCancel_Click);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(421, 404);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.lstTempList);
      this.Controls.Add(this.btnOpen);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmTemp";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "添付履歴";
      this.Load += new EventHandler(this.frmTemp_Load);
      this.mnuDel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private void frmTemp_Load(object sender, EventArgs e)
    {
      if (this.Temp == null)
        return;
      for (int index = 0; index < this.Temp.Count; ++index)
        this.lstTempList.Items.Add(this.Temp[index].List);
    }

    private void btnOpen_Click(object sender, EventArgs e)
    {
      if (this.lstTempList.SelectedItems.Count == 0)
        return;
      for (int index = 0; index < this.lstTempList.SelectedItems.Count; ++index)
        this.tempList.Add(this.lstTempList.SelectedItems[index].ToString());
      // Replaces the caller's list contents in place rather than assigning a new list.
      this.Temp.Clear();
      for (int index = 0; index < this.lstTempList.Items.Count; ++index)
      {
        TempDataClass tempDataClass = new TempDataClass();
        tempDataClass.List = this.lstTempList.Items[index].ToString();
        this.Temp.Add(tempDataClass);
      }
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Closes without DialogResult.OK, but still writes the remaining rows back.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Temp.Clear();
      for (int index = 0; index < this.lstTempList.Items.Count; ++index)
      {
        TempDataClass tempDataClass = new TempDataClass();
        tempDataClass.List = this.lstTempList.Items[index].ToString();
        this.Temp.Add(tempDataClass);
      }
      this.Close();
    }

    private void mnuHisDel_Click(object sender, EventArgs e)
    {
      if (this.lstTempList.SelectedItems.Count == 0)
        return;
      // The count is taken first because each RemoveAt shrinks the selection. Each pass removes
      // the lowest selected row: with rows 1 and 3 selected, row 1 goes, then the old row 3, now
      // at index 2.
      int selectedCount = this.lstTempList.SelectedItems.Count;
      for (int index = 0; index < selectedCount; ++index)
        this.lstTempList.Items.RemoveAt(this.lstTempList.SelectedIndex);
    }
  }
}
