/*
 * Handles barcode editing for the channel grid, where row i of dataGridView matches _listChl[i]
 * and each barcode lives on that item's Chl. The scan context menu clears barcodes, generates a
 * numbered range, or imports from a text file starting at the current row. Either menu exports the
 * grid's barcode column to a text file. Cell validation and Delete/Backspace change single
 * barcodes. Most change paths call SaveNewBarcode, which snapshots every channel to a temp barcode
 * file keyed by the server IP, and then Invalidate so the virtual-mode grid re-reads its values
 * through CellValueNeeded.
 */
namespace BTS
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.IO;
  using System.Text;
  using System.Windows.Forms;
  using Common;
  using Resource = Common.Resource;
  using CommonCtrl;
  using Network;
  using Steps;

  public partial class ViewList : Form
  {
    #region Methods

    #region ContextMenueBarcodeScan

    /// <summary>
    /// Blanks the barcode of every channel in memory and repaints. SaveNewBarcode is not called
    /// here, so the temp barcode file keeps the previous values until some later save.
    /// </summary>
    private void MenuScanClearBarcode_Click(object sender, System.EventArgs e)
    {
      try
      {
        foreach (ListChlItem info in _listChl)
        {
          info.Chl.Barcode = string.Empty;
        }

        dataGridView.Invalidate();
      }
      catch (Exception exp)
      {
        LogFile.LogErr(exp.ToString());
      }
    }

    /// <summary>
    /// 通道扫码界面,批量生成条码
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenuScanAutoBarcode_Click(object sender, EventArgs e)
    {
      try
      {
        // Rows are 1-based in the dialog and the grid's RowIndex is 0-based, so a current cell in
        // row 4 gives StartIndex 5. With no current cell, numbering starts at row 1.
        int startIndex = 1;
        if (dataGridView.CurrentCell != null) {
          startIndex = dataGridView.CurrentCell.RowIndex + 1;
        }

        CreateBarcode item = new CreateBarcode();
        item.SysConfig = _sysConfig;
        item.EndIndex = dataGridView.RowCount;
        item.StartIndex = startIndex;
        if (item.ShowDialog() == DialogResult.OK)
        {
          int startBarcode = 0;
          // The last four characters of StartBarcode are the numeric serial and the rest is a
          // fixed head. For example, "ABC0012" gives head "ABC" and serial 12. A StartBarcode
          // shorter than four characters makes Substring throw, and the catch logs it.
          string barcodeHead = item.StartBarcode.Substring(0, item.StartBarcode.Length - 4);
          // If the tail is not numeric, TryParse leaves startBarcode at 0, so numbering starts
          // from 0000.
          int.TryParse(item.StartBarcode.Substring(barcodeHead.Length), out startBarcode);

          // This turns the inclusive 1-based StartIndex..EndIndex range into 0-based indexes. The
          // bounds check skips any index that has no channel behind it.
          for (int i = item.StartIndex - 1; i < item.EndIndex; i++)
          {
            if ((i >= 0) && (i < _listChl.Count))
            {
              // D4 pads the serial to four digits. For example, head "ABC", serial 12 and rows 5
              // to 7 give ABC0012, ABC0013 and ABC0014. Serials above 9999 produce five digits.
              _listChl[i].Chl.Barcode = string.Format("{0}{1:D4}", barcodeHead, startBarcode++);
            }
          }
        }

        // This runs whether or not the dialog returned OK, rewriting the temp file from the
        // current channel values.
        SaveNewBarcode();
        dataGridView.Invalidate();
      }
      catch (Exception exp)
      {
        LogFile.LogErr(exp.ToString());
      }
    }

    private void MenuScanImportBarcode_Click(object sender, EventArgs e)
    {
      try
      {
        // Imported lines are written starting at the current row, so nothing happens without a
        // current cell.
        if (dataGridView.CurrentCell == null)
          return;

        OpenFileDialog openFile = new OpenFileDialog();
        // The BarcodeDir entry under DefaultDir in BTS.ini is shared with export. It is used as
        // the start folder only if the directory still exists.
        string strImportDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BarcodeDir", "", 1024);
        if ((!string.IsNullOrWhiteSpace(strImportDir)) && Directory.Exists(strImportDir))
          openFile.InitialDirectory = strImportDir;

        openFile.Filter = "*.txt|*.txt";
        openFile.Title = Resource.Resource.importBarcode;

        if (openFile.ShowDialog() != DialogResult.OK)
          return;

        // The folder is remembered before the file is read, so an import that is later aborted
        // still updates it.
        IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BarcodeDir", Path.GetDirectoryName(openFile.FileName));
        // The file is read with Encoding.Default, the same encoding SaveExportBarcode writes with,
        // so an exported file re-imports unchanged.
        StreamReader SR = new StreamReader(openFile.FileName, Encoding.Default);
        string aCode;
        int index = 0;

        // A single listed character on any line aborts the whole import before any barcode is
        // assigned. Returning inside the using block still disposes the reader.
        string exChar = "^\\/:*?\"<>|";
        List<string> lstDownload = new List<string>();
        using (SR)
        while ((aCode = SR.ReadLine()) != null)
        {
          //文件名非法字符
          for (int i = 0; i < aCode.Length; i++)
          {
            if (exChar.Contains(aCode.Substring(i, 1)))
            {
              MessageBox.Show(string.Format("{0}:\n{1}", Resource.Resource.ExceptionChar, exChar));
              return;
            }
          }
          // Empty lines are kept and become empty barcodes. Values are stored as read, without the
          // length and duplicate checks that dataGridView_CellValidating applies.
          lstDownload.Add(aCode);
        }

        foreach (string aCoDe in lstDownload)
        {
          // Lines beyond the last channel are dropped. For example, current row 8 with 10 channels
          // and 5 lines fills rows 8 and 9 and ignores the other 3 lines.
          if ((dataGridView.CurrentCell.RowIndex + index) >= _listChl.Count)
            break;

          _listChl[dataGridView.CurrentCell.RowIndex + index].Chl.Barcode = aCoDe;
          index++;
        }

        SaveNewBarcode();
        dataGridView.Invalidate();
      }
      catch (Exception exp)
      {
        LogFile.LogErr(exp.ToString());
      }
    }

    /// <summary>
    /// The barcode column is found by the header name from ListParam.Text for the current start
    /// mode. A cell with a null Value throws, the error is logged, and no file dialog opens.
    /// </summary>
    private void MenuScanExportBarcode_Click(object sender, EventArgs e)
    {
      try
      {
        List<string> listBarcode = new List<string>();

        foreach (DataGridViewRow info in dataGridView.Rows)
        {
          listBarcode.Add(info.Cells[ListParam.Text(ListParam.type.barcode, _sysConfig.sysSet.StartModee)].Value.ToString());
        }

        SaveExportBarcode(listBarcode);
      }
      catch (Exception exp)
      {
        LogFile.LogErr(exp.ToString());
      }
    }
    #endregion

    #region ContextMenueBarcode

    /// <summary>
    /// Does the same as MenuScanExportBarcode_Click, for the other context menu.
    /// </summary>
    private void MenuExportBarcode_Click(object sender, EventArgs e)
    {
      try
      {
        List<string> listBarcode = new List<string>();

        foreach (DataGridViewRow info in dataGridView.Rows)
        {
          // This writes the barcode column of every row.
          listBarcode.Add(info.Cells[ListParam.Text(ListParam.type.barcode, _sysConfig.sysSet.StartModee)].Value.ToString());
        }

        SaveExportBarcode(listBarcode);
      }
      catch (Exception exp)
      {
        LogFile.LogErr(exp.ToString());
      }
    }

    /// <summary>
    /// 定时任务展示用,使用系统配置的通道条码配置自动填入
    /// </summary>
    public void AutoLoadBarcode()
    {
      // Persists the current channel barcodes and remarks to the temp file, then repaints.
      this.SaveNewBarcode();
      this.dataGridView.Invalidate();
    }

    /// <summary>
    /// Builds one BarcodeDefine per channel in list order, carrying the device, unit and channel
    /// IDs that identify it. The barcode is left unset when SaveBarcodeUnAuto is on, and the remark
    /// and BdmsBarcode are left unset when SaveSingleRemarkUnAuto is on. With no channels it
    /// returns without writing, so any existing temp file stays as it is.
    /// </summary>
    private void SaveNewBarcode()
    {
      try
      {
        if (_listChl.Count <= 0)
          return;

        List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

        for (int i = 0; i < _listChl.Count; i++)
        {
          BarcodeDefine info = new BarcodeDefine();
          // DevType goes through int to byte. In the default unchecked context, values above 255
          // keep only their low byte.
          info.DevType = (byte) (int) (_listChl[i].Chl.DevType);
          info.DevID = _listChl[i].Chl.DevID;
          info.UnitID = _listChl[i].Chl.UnitID;
          info.ChlID = _listChl[i].Chl.ChlID;
          if (!_sysConfig.sysSet.SaveBarcodeUnAuto) {
            info.Barcode = _listChl[i].Chl.Barcode;
          }
          if (!_sysConfig.sysSet.SaveSingleRemarkUnAuto) {
            info.Remark = _listChl[i].Chl.StartRemark;
            info.BdmsBarcode = _listChl[i].Chl.BdmsBarcode;
          }
          listBarcode.Add(info);
        }

        BarcodeFile.SaveTempBarcode(_currentClient.SvrIP, listBarcode);
      }
      catch (Exception exp)
      {
        LogFile.LogErr(exp.ToString());
      }
    }

    /// <summary>
    /// Joins barcodes with CRLF and no trailing newline, so ["A","B"] becomes "A\r\nB".
    /// FileMode.Create truncates an existing file. Exceptions are not caught here and reach the
    /// caller's catch.
    /// </summary>
    private void SaveExportBarcode(List<string> listBarcode)
    {

      SaveFileDialog saveFile = new SaveFileDialog();
      saveFile.Filter = "*.txt|*.txt";
      saveFile.Title = Resource.Resource.exportBarcode;
      string strImportDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BarcodeDir", "", 1024);
      if ((!string.IsNullOrWhiteSpace(strImportDir)) && Directory.Exists(strImportDir))
        saveFile.InitialDirectory = strImportDir;
      if (saveFile.ShowDialog() != DialogResult.OK)
        return;

      IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BarcodeDir", Path.GetDirectoryName(saveFile.FileName));
      string strBarcode = string.Empty;
      for (int i = 0; i < listBarcode.Count; i++)
      {
        if (i != 0)
          strBarcode += "\r\n";

        strBarcode += listBarcode[i];
      }

      FileStream fileStream = new FileStream(saveFile.FileName, FileMode.Create);
      byte[] bBarcode = Encoding.Default.GetBytes(strBarcode);
      fileStream.Write(bBarcode, 0, bBarcode.Length);
      fileStream.Flush();
      fileStream.Close();
    }

    /// <summary>
    /// Acts only on editable barcode cells of rows that have a channel and whose text actually
    /// changed. Setting e.Cancel keeps the editor open with the rejected text.
    /// </summary>
    private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      try
      {
        if (((ListParamCol)dataGridView.Columns[e.ColumnIndex]).ColType != ListParam.type.barcode)
          return;

        if ((e.RowIndex < 0) || (e.RowIndex >= _listChl.Count))
          return;

        if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
          return;

        // The untrimmed edit is compared with the stored value, so adding only spaces counts as a
        // change and is then trimmed back to the old barcode.
        if (e.FormattedValue.ToString() == dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())
          return;

        string barcode = e.FormattedValue.ToString().Trim();
        if (!string.IsNullOrWhiteSpace(barcode))
        {
          // A BarcodeLength of 0 turns the length check off. For example, with BarcodeLength 10
          // the input "ABC" shows the tip with 10 and 3 and is rejected.
          if (_sysConfig.sysSet.BarcodeLength != 0 && barcode.Length != _sysConfig.sysSet.BarcodeLength)
          {
            ShowTip(string.Format(Resource.Resource2.barcodeLengthErr, _sysConfig.sysSet.BarcodeLength, barcode.Length));
            e.Cancel = true;
            return;
          }
          // The duplicate check skips the row being edited, so re-entering a row's own barcode is
          // allowed. Blank input never reaches this check.
          for (int i = 0; i < _listChl.Count; i++)
          {
            if ((i != e.RowIndex) && (_listChl[i].Chl.Barcode == barcode))
            {
              ShowTip(Resource.Resource.barcodeExist);
              e.Cancel = true;
              return;
            }
          }

          _listChl[e.RowIndex].Chl.Barcode = barcode;
          SaveNewBarcode();
        }
        else
        {
          // Clearing the cell blanks the channel's barcode and saves at once.
          _listChl[e.RowIndex].Chl.Barcode = "";
          SaveNewBarcode();
        }
      }
      catch (Exception exp)
      {
        LogFile.LogErr(exp.ToString());
      }
    }
    #endregion ContextMenueBarcode

    /// <summary>
    /// The tip is shown non-modally with Show, so validation returns without waiting for it.
    /// </summary>
    private void ShowTip(string str)
    {
      Tip tip = new Tip();
      tip.TipMsg = str;
      tip.Timer = 1000;
      tip.Show();
    }

    #region KeyBoard KeyDown

    /// <summary>
    /// 处理菜单的快捷键
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="keyData"></param>
    /// <returns></returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // The check applies only while the grid itself has focus, so keys typed into an active cell
      // editor are not intercepted here. Delete or Backspace on a barcode cell clears that
      // channel's barcode and saves it. The key is then still passed to the base method, which
      // decides the return value.
      if (dataGridView.Focused)//条码框删除按键处理
      {
        if (dataGridView.CurrentCell != null)
        {
          if (keyData == Keys.Delete || keyData == Keys.Back)
          {
            ListParamCol col = dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as ListParamCol;
            if (col != null && col.ColType == ListParam.type.barcode)
            {
              _listChl[dataGridView.CurrentCell.RowIndex].Chl.Barcode = "";
              this.SaveNewBarcode();
              this.dataGridView.Invalidate();
            }
          }
        }
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }
    #endregion KeyBoard KeyDown
    #endregion Methods

    #region Actions

    private void dataGridView_SelectionChanged(object sender, EventArgs e)
    {
    }
    #endregion Actions

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer-created components, such as the context menus and image list, before
      // base disposal.
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the grid in virtual mode and wires its events to the handlers in this class. It also
    /// builds two context menus: one with export and copy, and a scan menu with delete, clear,
    /// generate, import, export, copy and paste. Both copy items share MenuCopy_Click. The image
    /// list keys let icons be looked up by name.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewList));
      this.dataGridView = new CommonCtrl.DataGridViewNF();
      this.contextMenuStripBarcode = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.MenuExportBarcode = new System.Windows.Forms.ToolStripMenuItem();
      this.menuBarcodeCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStripScanBarcode = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.MenuScanDelBarcode = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuScanClearBarcode = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuScanAutoBarcode = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuScanImportBarcode = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuScanExportBarcode = new System.Windows.Forms.ToolStripMenuItem();
      this.menuScanBarcodeCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.menuScanBarcodePaste = new System.Windows.Forms.ToolStripMenuItem();
      this._imageList = new System.Windows.Forms.ImageList(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
      this.contextMenuStripBarcode.SuspendLayout();
      this.contextMenuStripScanBarcode.SuspendLayout();
      this.SuspendLayout();
      // 
      // dataGridView
      // 
      this.dataGridView.AllowUserToAddRows = false;
      this.dataGridView.AllowUserToOrderColumns = true;
      this.dataGridView.AllowUserToResizeRows = false;
      this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
      this.dataGridView.BorderStyle = BorderStyle.Fixed3D;
      this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
      this.dataGridView.Location = new System.Drawing.Point(0, 0);
      this.dataGridView.Name = "dataGridView";
      this.dataGridView.ReDrawHead = false;
      this.dataGridView.RowHeadersWidth = 20;
      this.dataGridView.RowTemplate.Height = 23;
      this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.dataGridView.Size = new System.Drawing.Size(810, 357);
      this.dataGridView.TabIndex = 1;
      this.dataGridView.VirtualMode = true;
      this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
      this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
      this.dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
      this.dataGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnDisplayIndexChanged);
      this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
      this.dataGridView.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseDoubleClick);
      this.dataGridView.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_RowHeaderMouseClick);
      this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
      this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
      this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
      this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
      this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
      this.dataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseClick);
      // 
      // contextMenuStripBarcode
      // 
      this.contextMenuStripBarcode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuExportBarcode,
            this.menuBarcodeCopy});
      this.contextMenuStripBarcode.Name = "contextMenuStripBarcode";
      this.contextMenuStripBarcode.Size = new System.Drawing.Size(125, 48);
      // 
      // MenuExportBarcode
      // 
      this.MenuExportBarcode.Name = "MenuExportBarcode";
      this.MenuExportBarcode.Size = new System.Drawing.Size(124, 22);
      this.MenuExportBarcode.Text = "导出条码";
      this.MenuExportBarcode.Click += new System.EventHandler(this.MenuExportBarcode_Click);
      // 
      // menuBarcodeCopy
      // 
      this.menuBarcodeCopy.Name = "menuBarcodeCopy";
      this.menuBarcodeCopy.Size = new System.Drawing.Size(124, 22);
      this.menuBarcodeCopy.Text = "复制";
      this.menuBarcodeCopy.Click += new System.EventHandler(this.MenuCopy_Click);
      // 
      // contextMenuStripScanBarcode
      // 
      this.contextMenuStripScanBarcode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuScanDelBarcode,
            this.MenuScanClearBarcode,
            this.MenuScanAutoBarcode,
            this.MenuScanImportBarcode,
            this.MenuScanExportBarcode,
            this.menuScanBarcodeCopy,
            this.menuScanBarcodePaste});
      this.contextMenuStripScanBarcode.Name = "contextMenuStripScanBarcode";
      this.contextMenuStripScanBarcode.Size = new System.Drawing.Size(149, 158);
      // 
      // MenuScanDelBarcode
      // 
      this.MenuScanDelBarcode.Name = "MenuScanDelBarcode";
      this.MenuScanDelBarcode.Size = new System.Drawing.Size(148, 22);
      this.MenuScanDelBarcode.Text = "删除条码";
      this.MenuScanDelBarcode.Click += new System.EventHandler(this.MenuScanDelBarcode_Click);
      // 
      // MenuScanClearBarcode
      // 
      this.MenuScanClearBarcode.Name = "MenuScanClearBarcode";
      this.MenuScanClearBarcode.Size = new System.Drawing.Size(148, 22);
      this.MenuScanClearBarcode.Text = "清空条码";
      this.MenuScanClearBarcode.Click += new System.EventHandler(this.MenuScanClearBarcode_Click);
      // 
      // MenuScanAutoBarcode
      // 
      this.MenuScanAutoBarcode.Name = "MenuScanAutoBarcode";
      this.MenuScanAutoBarcode.Size = new System.Drawing.Size(148, 22);
      this.MenuScanAutoBarcode.Text = "批量生成条码";
      this.MenuScanAutoBarcode.Click += new System.EventHandler(this.MenuScanAutoBarcode_Click);
      // 
      // MenuScanImportBarcode
      // 
      this.MenuScanImportBarcode.Name = "MenuScanImportBarcode";
      this.MenuScanImportBarcode.Size = new System.Drawing.Size(148, 22);
      this.MenuScanImportBarcode.Text = "导入条码";
      this.MenuScanImportBarcode.Click += new System.EventHandler(this.MenuScanImportBarcode_Click);
      // 
      // MenuScanExportBarcode
      // 
      this.MenuScanExportBarcode.Name = "MenuScanExportBarcode";
      this.MenuScanExportBarcode.Size = new System.Drawing.Size(148, 22);
      this.MenuScanExportBarcode.Text = "导出条码";
      this.MenuScanExportBarcode.Click += new System.EventHandler(this.MenuScanExportBarcode_Click);
      // 
      // menuScanBarcodeCopy
      // 
      this.menuScanBarcodeCopy.Name = "menuScanBarcodeCopy";
      this.menuScanBarcodeCopy.Size = new System.Drawing.Size(148, 22);
      this.menuScanBarcodeCopy.Text = "复制";
      this.menuScanBarcodeCopy.Click += new System.EventHandler(this.MenuCopy_Click);
      // 
      // menuScanBarcodePaste
      // 
      this.menuScanBarcodePaste.Name = "menuScanBarcodePaste";
      this.menuScanBarcodePaste.Size = new System.Drawing.Size(148, 22);
      this.menuScanBarcodePaste.Text = "粘贴";
      this.menuScanBarcodePaste.Click += new System.EventHandler(this.menuScanBarcodePaste_Click);
      // 
      // _imageList
      // 
      this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
      this._imageList.TransparentColor = System.Drawing.Color.Transparent;
      this._imageList.Images.SetKeyName(0, "Stop");
      this._imageList.Images.SetKeyName(1, "Lock");
      this._imageList.Images.SetKeyName(2, "UnLock");
      this._imageList.Images.SetKeyName(3, "DChg0");
      this._imageList.Images.SetKeyName(4, "DChg1");
      this._imageList.Images.SetKeyName(5, "DChg2");
      this._imageList.Images.SetKeyName(6, "DChg3");
      this._imageList.Images.SetKeyName(7, "Chg0");
      this._imageList.Images.SetKeyName(8, "Chg1");
      this._imageList.Images.SetKeyName(9, "Chg2");
      this._imageList.Images.SetKeyName(10, "Chg3");
      this._imageList.Images.SetKeyName(11, "Protect");
      this._imageList.Images.SetKeyName(12, "Finish");
      this._imageList.Images.SetKeyName(13, "Pause");
      this._imageList.Images.SetKeyName(14, "chlLock");
      this._imageList.Images.SetKeyName(15, "mesLock");
      this._imageList.Images.SetKeyName(16, "reservePause");
      this._imageList.Images.SetKeyName(17, "reserve");
      this._imageList.Images.SetKeyName(18, "reservePausePreTime");
      // 
      // ViewList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(810, 357);
      this.Controls.Add(this.dataGridView);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ViewList";
      this.Text = "ViewList";
      this.Load += new System.EventHandler(this.ViewList_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
      this.contextMenuStripBarcode.ResumeLayout(false);
      this.contextMenuStripScanBarcode.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #region ListChlItem

    /// <summary>
    /// Wraps a Channel with cached per-row values, each paired with a Have flag. Setting the
    /// barcode, step name, test name, start time, battery mass, SN or creator flag also resets the
    /// matching Query count to 0.
    /// </summary>
    public class ListChlItem
    {
      #region Fields

      private Channel _chl;
      private uint _testID;
			private bool _haveBarcode = false;
			private string _barcode = string.Empty;

      private bool _haveOpenVolt = false;
      private double _openVolt = 0.0;

      private bool _havePlat = false;
      private double _platTime1 = 0.0;
      private double _platCap1 = 0.0;
      private double _platTime2 = 0.0;
      private double _platCap2 = 0.0;
      private double _platTime3 = 0.0;
      private double _platCap3 = 0.0;

      private bool _haveEndCap = false;
      private double _endCap = 0.0;

      private bool _haveEndTime = false;
      private string _endTime = string.Empty;

      private bool _haveEndVolt = false;
      private double _endVolt = 0.0;

      private bool _haveStepName = false;
      private string _stepName = string.Empty;

      private bool _haveTestName = false;
      private string _testName = string.Empty;

      private bool _haveStartTime = false;
      private string _startTime = string.Empty;

			private bool _haveBatteryMass = false;
			private bool _batteryMassValid = false;
			/// <summary>
			/// The battery mass defaults to 1 g, converted to the base unit by SystemUnit.
			/// </summary>
			private double _batteryMass = SystemUnit.ToBaseValue(1f, Unit.UnitIndex.g);

			private bool _haveSn = false;
			private string _sn = string.Empty;

			private bool _haveCreator = false;
			private string _creator = string.Empty;

      #endregion Fields

      #region Constructors

      public ListChlItem(Channel chl)
      {
        _chl = chl;
      }
      #endregion Constructors

      #region Properties

      #region Chl

      public Channel Chl
      {
        get { return _chl; }
        set { _chl = value; }
      }
      #endregion Chl

      #region TestID

      public uint TestID
      {
        get { return _testID; }
        set { _testID = value; }
      }
      #endregion TestID

      #region HaveBarcode

      public bool HaveBarcode
      {
        get { return _haveBarcode; }
        set
        {
          _haveBarcode = value;
          // Any assignment resets the count, even when the flag does not change.
          this.QueryBarcodeCount = 0;
        }
      }
      #endregion HaveBarcode

      /// <summary>
      /// 通道状态获取条码结束次数,在客户端自动刷新时使用
      /// </summary>
      public int QueryBarcodeCount { get; set; }

      #region Barcode

      public string Barcode
      {
        get { return _barcode; }
        set { _barcode = value; }
      }
      #endregion Barcode

      #region HaveOpenVolt

      public bool HaveOpenVolt
      {
        get { return _haveOpenVolt; }
        set { _haveOpenVolt = value; }
      }
      #endregion HaveOpenVolt

      #region OpenVolt

      public double OpenVolt
      {
        get { return _openVolt; }
        set { _openVolt = value; }
      }
      #endregion OpenVolt

      #region HavePlat

      public bool HavePlat
      {
        get { return _havePlat; }
        set { _havePlat = value; }
      }
      #endregion HavePlat

      #region PlatTime1

      public double PlatTime1
      {
        get { return _platTime1; }
        set { _platTime1 = value; }
      }
      #endregion PlatTime1

      #region PlatCap1

      public double PlatCap1
      {
        get { return _platCap1; }
        set { _platCap1 = value; }
      }
      #endregion PlatCap1

      #region PlatTime2

      public double PlatTime2
      {
        get { return _platTime2; }
        set { _platTime2 = value; }
      }
      #endregion PlatTime2

      #region PlatCap2

      public double PlatCap2
      {
        get { return _platCap2; }
        set { _platCap2 = value; }
      }
      #endregion PlatCap2

      #region PlatTime3

      public double PlatTime3
      {
        get { return _platTime3; }
        set { _platTime3 = value; }
      }
      #endregion PlatTime3

      #region PlatCap3

      public double PlatCap3
      {
        get { return _platCap3; }
        set { _platCap3 = value; }
      }
      #endregion PlatCap3

      #region HaveEndCap

      public bool HaveEndCap
      {
        get { return _haveEndCap; }
        set { _haveEndCap = value; }
      }
      #endregion HaveEndCap

      #region EndCap

      public double EndCap
      {
        get { return _endCap; }
        set { _endCap = value; }
      }
      #endregion EndCap

      #region HaveEndTime

      public bool HaveEndTime
      {
        get { return _haveEndTime; }
        set { _haveEndTime = value; }
      }
      #endregion HaveEndTime

      #region EndTime

      public string EndTime
      {
        get { return _endTime; }
        set { _endTime = value; }
      }
      #endregion EndTime

      #region HaveEndVolt

      public bool HaveEndVolt
      {
        get { return _haveEndVolt; }
        set { _haveEndVolt = value; }
      }
      #endregion HaveEndVolt

      #region FreeTime
      /// <summary>
      /// 空闲时间
      /// </summary>
      public ulong FreeTime
      {
        // Returns the milliseconds elapsed since EndTime, parsed with the current culture. An
        // EndTime 10 seconds in the past gives about 10000. Unparsable text or a future time gives
        // 0, so the ulong cast never sees a negative value.
        get
        {
          DateTime dt = new DateTime();
          if (!DateTime.TryParse(this.EndTime, out dt))
          {
            return 0;
          }

          double diff = (DateTime.Now - dt).TotalMilliseconds;
          if (diff < 0)
          {
            return 0;
          }
          return (ulong)diff;
        }
      }
      #endregion

      #region EndVolt

      public double EndVolt
      {
        get { return _endVolt; }
        set { _endVolt = value; }
      }
      #endregion EndVolt

      #region HaveStepName

      public bool HaveStepName
      {
        get { return _haveStepName; }
        set
        {
          _haveStepName = value;
          this.QueryStepNameCount = 0;
        }
      }
      #endregion HaveStepName

      /// <summary>
      /// 自动刷新查询每步结束时间次数
      /// </summary>
      public int QueryStepNameCount { get; set; }

      #region StepName

      public string StepName
      {
        get { return _stepName; }
        set { _stepName = value; }
      }
      #endregion StepName

      #region HaveTestName

      public bool HaveTestName
      {
        get { return _haveTestName; }
        set
        {
          _haveTestName = value;
          this.QueryTestNameCount = 0;
        }
      }

      #endregion HaveTestName

      /// <summary>
      /// 测试名称查询次数
      /// </summary>
      public int QueryTestNameCount { get; set; }

      #region TestName

      public string TestName
      {
        get { return _testName; }
        set { _testName = value; }
      }
      #endregion TestName

      #region HaveStartTime

      public bool HaveStartTime
      {
        get { return _haveStartTime; }
        set
        {
          _haveStartTime = value;
          this.QueryStartTimeCount = 0;
        }
      }

      #endregion HaveStartTime

      /// <summary>
      /// 开始时间查询次数
      /// </summary>
      public int QueryStartTimeCount { get; set; }

      #region StartTime

      public string StartTime
      {
        get { return _startTime; }
        set { _startTime = value; }
      }
      #endregion StartTime

      #region HaveBatteryMass

      public bool HaveBatteryMass
      {
        get { return _haveBatteryMass; }
        set
        {
          _haveBatteryMass = value;
          this.QueryBatteryMassCount = 0;
        }
      }
      #endregion HaveBatteryMass

      /// <summary>
      /// 计数查询次数
      /// </summary>
      public int QueryBatteryMassCount { get; set; }

      #region BatteryMass

      public double BatteryMass
      {
        get { return _batteryMass; }
        set { _batteryMass = value; }
      }
      #endregion BatteryMass

      #region BatteryMassValid
      /// <summary>
      /// 重量是否有效
      /// </summary>
      public bool BatteryMassValid
      {
        get { return _batteryMassValid; }
        set { _batteryMassValid = value; }
      }
      #endregion BatteryMassValid

      #region SN

      public string SN
      {
        get { return _sn; }
        set { _sn = value; }
      }
      #endregion SN

      #region HaveSn

      public bool HaveSn
      {
        get { return _haveSn; }
        set
        {
          _haveSn = value;
          this.QuerySnCount = 0;
        }
      }
      #endregion HaveSn

      /// <summary>
      /// SN查询次数
      /// </summary>
      public int QuerySnCount { get; set; }

      #region Creator

      public string Creator
      {
        get { return _creator; }
        set { _creator = value; }
      }
      #endregion Creator

      #region HaveCreator

      public bool HaveCreator
      {
        get { return _haveCreator; }
        set
        {
          _haveCreator = value;
          this.QueryCreatorCount = 0;
        }
      }

      #endregion HaveCreator

      /// <summary>
      /// 创建者(创建任务)查询次数
      /// </summary>
      public int QueryCreatorCount { get; set; }

      /// <summary>
      /// 是否已向MES发送了查询条码绑定的信息的请求
      /// </summary>
      public bool HaveQuavilorMes { get; set; }

      /// <summary>
      /// MES标志位，是否获取MES相关信息
      ///  这里记录 是否绑定信息  0,没初始化 1,没有绑定 2,已绑定
      /// </summary>
      public int QuavilorMesBindInfoIsUer { get; set; }

      /// <summary>
      /// MappingLOT 卡片批次名
      /// </summary>
      public string MesMappingLOT { get; set; } = string.Empty;

      /// <summary>
      /// 片批次ID BatchID
      /// </summary>
      public string MesBatchID { get; set; } = string.Empty;

      /// <summary>
      /// 卡片重量对应的电芯ID
      /// </summary>
      public string MesCellID { get; set; } = string.Empty;
            
      /// <summary>
      /// 通道样品编号
      /// </summary>
      public string MesSamplNo { get; set; } = string.Empty;

      /// <summary>
      /// 通道当前环次
      /// </summary>
      public string MesLastCycleNo { get; set; } = string.Empty;

      /// <summary>
      /// 通道当前工步
      /// </summary>
      public string MesLastStepNo { get; set; } = string.Empty;
      #endregion Properties
    }
    #endregion ListChlItem

    #region ListParamCol

    /// <summary>
    /// A grid column that carries its ListParam.type, so handlers can recognise the barcode column
    /// whatever its position or header. dataGridView_CellValidating casts every column directly, so
    /// a column of any other type throws there and the error is only logged.
    /// </summary>
    private class ListParamCol : DataGridViewLimitTextBoxColumn
    {
      private Common.ListParam.type _colType;

      public Common.ListParam.type ColType
      {
        get { return _colType; }

        set { _colType = value; }
      }
    }
    #endregion ListParamCol

    #region ListParamMenuItem

    /// <summary>
    /// A menu item that carries a ListParam.type in Typee, letting one handler tell its items
    /// apart.
    /// </summary>
    private class ListParamMunuItem : ToolStripMenuItem
    {
      private Common.ListParam.type _type;

      public Common.ListParam.type Typee
      {
        get { return _type; }

        set { _type = value; }
      }
    }
    #endregion ListParamMenuItem
	}
}
