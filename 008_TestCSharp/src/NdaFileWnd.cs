/*
 * Windows Forms viewer for .nda record files. It opens one file, fills read-only text boxes with
 * header, channel, test and device details, and shows every data record in a virtual-mode grid
 * whose columns depend on the file's format version. The header version selects, in parallel
 * switch statements, the record struct size, the column list and the per-version OnNda…Need
 * handler, so those switches must stay in step. Grid cells are filled on demand from a window of
 * up to 2000 records that ReadNdaData reloads around the requested row, tracked by the shared _pos
 * offset and one cache list per record layout. A background thread can re-read a separate copy of
 * the file to check that sequence numbers run without gaps for the main channel and each auxiliary
 * channel, then report back on the UI thread; the context menu copies selected cells as
 * tab-separated text and, through a hidden item, exports recomputed capacity and energy to CSV.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CommonCtrl;

using Common;
using Common.Ndc;
using Common.Nda;
using static Common.Unit;
using System.IO.Ports;

namespace TestCSharp
{
    /// <summary>
    /// One form holds both the viewer and the checker; _ndaFile and the cache lists are touched
    /// only from UI event handlers, while the check thread works on its own NdaFile instance passed
    /// to it at start.
    /// </summary>
    public class NdaFileWnd : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CommonCtrl.DataGridViewNF dataGridView1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Read-only in the designer, so the path changes only through the open dialog or the
        /// FilePath setter; OpenNda and the integrity check both read the path from this box.
        /// </summary>
        private CommonCtrl.LimitTextBox txtPath;
        private System.Windows.Forms.Button BtnOpen;
        private CommonCtrl.LimitTextBox txtNdaVer;
        private System.Windows.Forms.Label label2;
        private CommonCtrl.LimitTextBox txtStepVer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private CommonCtrl.LimitTextBox txtAuxType;
        private System.Windows.Forms.Label lblAuxType;
        private System.Windows.Forms.Button btnCheck;
        private CommonCtrl.LimitTextBox txtChl;
        private System.Windows.Forms.Label lblChl;
        private CommonCtrl.LimitTextBox txtTestID;
        private System.Windows.Forms.Label lblTestID;
        private CommonCtrl.LimitTextBox txtDevType;
        private System.Windows.Forms.Label lblDevType;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExportCapEng;

        /// <summary>
        /// Exposes the path box so a caller can set a path and then call OpenNda, which takes the
        /// file name from this box rather than from a parameter.
        /// </summary>
        public string FilePath
        {
            get { return this.txtPath.Text; }
            set { this.txtPath.Text = value; }
        }
        /// <summary>
        /// Grid row index of the first record held in whichever cache list is active; only
        /// ReadNdaData sets it, and all ten lists share it, which works because an open file uses a
        /// single record layout.
        /// </summary>
        int _pos        =0;         //数据位置偏移
        /// <summary>
        /// The file behind the grid; OpenNda disposes the previous instance before replacing it,
        /// and InitColHead and the cell handlers read its header version.
        /// </summary>
        NdaFile _ndaFile    =null;      //文件
        List<NdaFile.NdaData1> _listData1   =new List<NdaFile.NdaData1>();  //只缓存2000条数据
        /// <summary>
        /// The remaining lists hold the same window for the other record layouts; OpenNda clears
        /// all of them so a newly opened file cannot show records left from the previous one.
        /// </summary>
        List<NdaFile.NdaData2> _listData2   =new List<NdaFile.NdaData2>();
        List<NdaFile.NdaData3> _listData3   =new List<NdaFile.NdaData3>();
        List<NdaFile.NdaData5> _listData5   =new List<NdaFile.NdaData5>();
        List<NdaFile.NdaData9> _listData9   =new List<NdaFile.NdaData9>();
        List<NdaFile.NdaData10> _listData10 =new List<NdaFile.NdaData10>();
        List<NdaFile.NdaData11> _listData11 =new List<NdaFile.NdaData11>();
        List<NdaFile.NdaData14> _listData14 =new List<NdaFile.NdaData14>();
        List<NdaFile.NdaData25> _listData25 =new List<NdaFile.NdaData25>();
        List<NdaFile.NdaData29> _listData29 =new List<NdaFile.NdaData29>();

        /// <summary>
        /// Names the record field a grid column displays; undefine is the value left on the
        /// trailing fill column, which every handler's default branch leaves blank.
        /// </summary>
        private enum colType
        {
            undefine,
            index,      //序号
            dataFlag,   //DataFlag
            auxID,      //AuxCHLID
            seqID,      //SequenceID
            cycleID,
            stepID,
            stepType,
            stepChgCount,
            time,
            volt,
            curr,
            ir,
            temp,
            ccap,
            dcap,
            ceng,
            deng,
            atime,
            range,      // 量程
            cap,
            eng,
        }
        /// <summary>
        /// Grid column tagged with a colType, so CellValueNeeded picks the field from the tag
        /// instead of from header text or column position; columns that are not MyCol are ignored
        /// by the handler.
        /// </summary>
        class MyCol:System.Windows.Forms.DataGridViewTextBoxColumn
        {
            //数据类型
            colType _colType=colType.undefine;
            public colType ColType
            {
                get{ return _colType; }
                set{ _colType = value; }
            }
        }

        /// <summary>
        /// Column layout for version-1 records; InitColHead picks one of these arrays per file
        /// version. Array order is display order, and the columns InitColHead freezes (index,
        /// seqID, auxID, dataFlag) come first in every array, since DataGridView freezes a column
        /// together with all columns to its left.
        /// </summary>
        colType[] DefaultColType1 = new colType[] {   //一般情况显示
            colType.index,
            colType.seqID,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.cap,
        };
        /// <summary>
        /// The version-2 layout adds the flag, energy and absolute-time columns; DefaultColType5
        /// lists exactly the same columns.
        /// </summary>
        colType[] DefaultColType2 = new colType[] {   //一般情况显示
            colType.index,
            colType.dataFlag,
            colType.seqID,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.cap,
            colType.eng,
            colType.atime,
        };
        colType[] DefaultColType3 = new colType[] {   //一般情况显示
            colType.index,
            colType.dataFlag,
            colType.seqID,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.cap,
        };
        colType[] DefaultColType5 = new colType[] {   //一般情况显示
            colType.index,
            colType.dataFlag,
            colType.seqID,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.cap,
            colType.eng,
            colType.atime,
        };
        /// <summary>
        /// From this layout on, an auxID column follows seqID because these records carry an
        /// auxiliary channel ID; DefaultColType10 is identical to this array.
        /// </summary>
        colType[] DefaultColType9 = new colType[] {   //一般情况显示
            colType.index,
            colType.seqID,
            colType.auxID,
            colType.dataFlag,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.cap,
            colType.eng,
            colType.atime,
        };
        colType[] DefaultColType10 = new colType[] {   //一般情况显示
            colType.index,
            colType.seqID,
            colType.auxID,
            colType.dataFlag,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.cap,
            colType.eng,
            colType.atime,
        };
        /// <summary>
        /// Same as the version-9 layout plus a trailing current range column.
        /// </summary>
        colType[] DefaultColType11 = new colType[] {   //一般情况显示
            colType.index,
            colType.seqID,
            colType.auxID,
            colType.dataFlag,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.cap,
            colType.eng,
            colType.atime,
            colType.range
        };
        /// <summary>
        /// The version-14 layout replaces the single cap and eng columns with separate charge and
        /// discharge capacity and energy columns and adds stepChgCount; DefaultColType29 lists the
        /// same columns.
        /// </summary>
        colType[] DefaultColType14 = new colType[] {   //一般情况显示
            colType.index,
            colType.seqID,
            colType.auxID,
            colType.dataFlag,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.stepChgCount,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.ccap,
            colType.dcap,
            colType.ceng,
            colType.deng,
            colType.atime,
            colType.range
        };
        /// <summary>
        /// The version-25 layout keeps stepChgCount and range but goes back to single cap and eng
        /// columns.
        /// </summary>
        colType[] DefaultColType25 = new colType[] {   //一般情况显示
            colType.index,
            colType.seqID,
            colType.auxID,
            colType.dataFlag,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.stepChgCount,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.cap,
            colType.eng,
            colType.atime,
            colType.range
        };
        colType[] DefaultColType29 = new colType[] {   //一般情况显示
            colType.index,
            colType.seqID,
            colType.auxID,
            colType.dataFlag,
            colType.cycleID,
            colType.stepID,
            colType.stepType,
            colType.stepChgCount,
            colType.time,
            colType.volt,
            colType.curr,
            colType.ir,
            colType.temp,
            colType.ccap,
            colType.dcap,
            colType.ceng,
            colType.deng,
            colType.atime,
            colType.range
        };

        #region 构造函数
        /// <summary>
        /// Columns are built before any file is open, so InitColHead falls back to the version-29
        /// layout; no file is opened here, and only the last used path is shown.
        /// </summary>
        public NdaFileWnd()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            InitColHead();
            LogFile.GetInstance().InitLog("NDATest", false);
            // Restores the path that OpenNda last wrote under the same ini section and key.
            this.txtPath.Text = IniFile.ReadLocal("NdaTest.ini", "NdaTest", "NdaPath", "", 1024);

            // The title combines the assembly's product version with a fixed build label.
            this.Text = string.Format("TestNDC {0}({1})(R3)", this.ProductVersion.ToString(), "2021.04.23");
        }

        #endregion
        #region 打开文件
        /// <summary>
        /// Lets the user pick an .nda file and loads it into the grid; any exception from loading
        /// is logged in full and shown to the user as a short message.
        /// </summary>
        private void BtnOpen_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.nda|*.nda";

            if( openFileDialog.ShowDialog() == DialogResult.OK )
            {
                //添加到列表里
                this.txtPath.Text = openFileDialog.FileName;
                try
                {
                    // The chosen path must already be in txtPath before this call, because OpenNda
                    // reads the file name from that box.
                    OpenNda();
                }
                catch(System.Exception ex)
                {
					LogFile.LogErr(ex.ToString());
                    System.Windows.Forms.MessageBox.Show(string.Format("打开文件失败:{0}", ex.Message));
                }
            }
        }
		/// <summary>
		/// Loads the file named in txtPath. It saves the path, drops the old file and caches, reads
		/// the header through OpenFile, then sizes the virtual grid from the record count. The grid
		/// stores no data itself; setting RowCount only makes it raise CellValueNeeded for the
		/// cells it needs.
		/// </summary>
		public void OpenNda()
		{
			// The path is saved before opening, so even a path that then fails to open is restored
			// at the next start.
			IniFile.WriteLocal("NdaTest.ini", "NdaTest", "NdaPath", this.txtPath.Text);
			//打开文件
			if( _ndaFile != null )
			{
				// The previous file is released before the caches are cleared and the new one is
				// opened, so it is not left open alongside the new one.
				_ndaFile.Dispose();
			}
			// Emptied caches force the next CellValueNeeded to call ReadNdaData on the new file,
			// since an empty list always counts as a miss.
			_listData1.Clear();
			_listData2.Clear();
			_listData3.Clear();
			_listData5.Clear();
			_listData9.Clear();
			_listData10.Clear();
			_listData11.Clear();
			_listData14.Clear();
			_listData25.Clear();
			_listData29.Clear();

			_ndaFile = OpenFile(this.txtPath.Text);
			// OpenFile has already shown a message here; clearing the rows stops the grid from
			// asking for cells of a file that has just been disposed.
			if (_ndaFile == null)
			{
				dataGridView1.RowCount = 0;
				return;
			}

			uint ndaDataLen = 0;
			// Maps the header version to the struct size of its record layout; the same version
			// groups appear in InitColHead, CellValueNeeded and CheckFileThread and must change
			// together.
			switch((NdaFile.FileVer)_ndaFile.HeadInfo._Version)
			{
				case NdaFile.FileVer.VER_0001:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData1));
					break;
				case NdaFile.FileVer.VER_0002:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData2));
					break;
				case NdaFile.FileVer.VER_0003:
				case NdaFile.FileVer.VER_0004:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData3));
					break;
				case NdaFile.FileVer.VER_0005:
				case NdaFile.FileVer.VER_0006:
				case NdaFile.FileVer.VER_0007:
				case NdaFile.FileVer.VER_0008:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData5));
					break;
				case NdaFile.FileVer.VER_0009:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData9));
					break;
				case NdaFile.FileVer.VER_0010:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData10));
					break;
				case NdaFile.FileVer.VER_0011:
				case NdaFile.FileVer.VER_0012:
				case NdaFile.FileVer.VER_0013:
				case NdaFile.FileVer.VER_0015:
				case NdaFile.FileVer.VER_0018:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData11));
					break;
				case NdaFile.FileVer.VER_0014:
				case NdaFile.FileVer.VER_0016:
				case NdaFile.FileVer.VER_0017:
				case NdaFile.FileVer.VER_0020:
				case NdaFile.FileVer.VER_0022:
				case NdaFile.FileVer.VER_0023:
				case NdaFile.FileVer.VER_0024:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData14));
					break;
				case NdaFile.FileVer.VER_0025:
				case NdaFile.FileVer.VER_0027:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData25));
					break;
				case NdaFile.FileVer.VER_0026:
				case NdaFile.FileVer.VER_0028:
				case NdaFile.FileVer.VER_0029:
					ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData29));
					break;
			}
			// Versions not listed leave the length at zero; the method then returns after the
			// message without rebuilding the columns or rows.
			if (ndaDataLen <= 0)
			{
				MessageBox.Show(string.Format("暂不支持的NDC文件版本:{0}", _ndaFile.HeadInfo._Version));
				return;
			}
			// The record count is the bytes after the main-data start divided by the record size,
			// rounded down so a trailing partial record is not shown; for example, 6400 bytes
			// after nBegin with 64-byte records gives 100 rows.
			uint fileDataCount = (uint)((_ndaFile.FileStream.Length - _ndaFile.HeadInfo.piMainData.nBegin) / ndaDataLen);
			//清空表
			dataGridView1.RowCount =0;
			InitColHead();
			//添加表
			dataGridView1.RowCount = (int)fileDataCount;
		}
		#region 打开文件
		/// <summary>
		/// Opens a file and fills the header text boxes, returning null after a message box when
		/// opening or reading the header fails. Both OpenNda and the integrity check call it, so
		/// starting a check also refreshes these boxes for the checked file. The caller owns the
		/// returned instance and must dispose it.
		/// </summary>
		private NdaFile OpenFile(string strPath)
		{
			//打开文件
			NdaFile ndaFile = new NdaFile();
			ndaFile.FilePath = strPath;
			if( !ndaFile.OpenFile(true) )
			{
				MessageBox.Show(string.Format("打开文件失败:{0}", ndaFile.ErrCode));
				return null;
			}	
			if( !ndaFile.ReadHead() )
			{
				MessageBox.Show(string.Format("读取文件头信息失败", ndaFile.ErrCode));
				return null;
			}
			ndaFile.ReadTestInfo();
			//显示数据
			txtNdaVer.Text			= ndaFile.HeadInfo._Version.ToString(); 
			// Builds comma-joined "id(type)" pairs; for example, channels 1 and 2 of type 3 give
			// "1(3),2(3)", and a file with no aux channels leaves the box empty.
			List<NdaFile.NdaAuxInfo> listAux = ndaFile.ReadAuxChlInfo();
			string auxInfo = string.Empty;
			for (int i = 0; i < listAux.Count; i++)
			{
				if (i != 0)
				{
					auxInfo += ",";
				}
				auxInfo += listAux[i].btAuxChannelID.ToString();
				auxInfo += "(" + listAux[i].btAuxChannelType.ToString() + ")";
			}
			txtAuxType.Text			= auxInfo;
			txtStepVer.Text			= ndaFile.ReadStepVersion().ToString();
			List<NdaFile.NdaTestInfo29> listInfo29 = ndaFile.ReadTestInfo();
			// Only the first test-info entry is shown, as device-subdevice-channel such as
			// "1-2-5"; an empty list blanks both boxes so values from a previous file do not
			// remain.
			if (listInfo29.Count > 0)
			{
				txtChl.Text = string.Format("{0}-{1}-{2}", listInfo29[0].btDevID, listInfo29[0].btSubDevID, listInfo29[0].btChlID);
				txtTestID.Text = listInfo29[0].nTestID.ToString();
			}
			else
			{
				txtChl.Text = string.Empty;
				txtTestID.Text = string.Empty;
			}
			// ReadDevInfo returns a nullable struct; without device info the box is cleared rather
			// than keeping the previous file's value.
			NdaFile.NdaDevInfo? devInfo = ndaFile.ReadDevInfo();
			if (devInfo != null)
			{
				txtDevType.Text = DevType.Text((DevType.type)devInfo.Value.btDevType);
			}
			else
			{
				txtDevType.Text = string.Empty;
			}
			return ndaFile;
		}
		#endregion
		/// <summary>
		/// Rebuilds all grid columns for the open file's version, or for version 29 when no file is
		/// open, then appends a fill column. Every column is read-only and unsortable, since rows
		/// are produced on demand in file order through CellValueNeeded.
		/// </summary>
		private void InitColHead()
		{
			this.dataGridView1.Columns.Clear();

			colType[] colTypes = DefaultColType29;

			NdaFile.FileVer ver = NdaFile.FileVer.VER_0029;
			if (this._ndaFile != null)
			{
				ver = (NdaFile.FileVer)this._ndaFile.HeadInfo._Version;
			}
			// Any version not listed keeps the version-29 layout chosen above.
			switch (ver)
			{
				case NdaFile.FileVer.VER_0001:
					colTypes = DefaultColType1;
					break;
				case NdaFile.FileVer.VER_0002:
					colTypes = DefaultColType2;
					break;
				case NdaFile.FileVer.VER_0003: 
				case NdaFile.FileVer.VER_0004:
					colTypes = DefaultColType3;
					break;
				case NdaFile.FileVer.VER_0005: 
				case NdaFile.FileVer.VER_0006: 
				case NdaFile.FileVer.VER_0007:
				case NdaFile.FileVer.VER_0008:
					colTypes = DefaultColType5;
					break;
				case NdaFile.FileVer.VER_0009:
					colTypes = DefaultColType9;
					break;
				case NdaFile.FileVer.VER_0010:
					colTypes = DefaultColType10;
					break;
				case NdaFile.FileVer.VER_0011:
				case NdaFile.FileVer.VER_0012:
				case NdaFile.FileVer.VER_0013:
				case NdaFile.FileVer.VER_0015:
				case NdaFile.FileVer.VER_0018:
					colTypes = DefaultColType11;
					break;
				case NdaFile.FileVer.VER_0014:
				case NdaFile.FileVer.VER_0016:
				case NdaFile.FileVer.VER_0017:
				case NdaFile.FileVer.VER_0020:
				case NdaFile.FileVer.VER_0022:
				case NdaFile.FileVer.VER_0023:
				case NdaFile.FileVer.VER_0024:
					colTypes = DefaultColType14;
					break;
				case NdaFile.FileVer.VER_0025:
				case NdaFile.FileVer.VER_0027:
					colTypes = DefaultColType25;
					break;
				case NdaFile.FileVer.VER_0026:
				case NdaFile.FileVer.VER_0028:
				case NdaFile.FileVer.VER_0029:
					colTypes = DefaultColType29;
					break;
			}

			foreach( colType ct in colTypes )
			{
				MyCol col = new MyCol();
				col.ColType	= ct;
				bool bFrozen=false;
				switch( ct )
				{
					// These identifying columns are frozen so they stay in view while the grid
					// scrolls horizontally.
					case colType.index:
					case colType.seqID:
					case colType.auxID:
					case colType.dataFlag:
						//冻结列
						bFrozen	= true;
						break;
					default:
						break;
				}
				col.Frozen	=bFrozen;
				// Header text and Name both come from ColText; this file always looks columns up
				// by index and tag, never by name.
				col.HeaderText = ColText( ct );
				col.Name		= ColText( ct );
				col.ReadOnly	= true;
				col.SortMode	= DataGridViewColumnSortMode.NotSortable;
				col.Width		= ColWidth( ct );
				this.dataGridView1.Columns.Add( col );
			}

			// The trailing column takes up the leftover width; it keeps ColType undefine, so every
			// version handler leaves its cells blank.
			MyCol colFill = new MyCol();
			colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colFill.HeaderText = "";
			colFill.Name        = "colFill";
			colFill.ReadOnly    = true;
			this.dataGridView1.Columns.Add(colFill);
		}

		/// <summary>
		/// Virtual-mode callback for each cell the grid needs. The index column is computed from
		/// the row, and every other tagged column goes to the handler for the file's version.
		/// Exceptions are only logged, and the cell then stays blank.
		/// </summary>
		private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (e.ColumnIndex < 0 || e.RowIndex < 0)
				{
					return;
				}

				MyCol col = this.dataGridView1.Columns[e.ColumnIndex] as MyCol;
				if (col == null)
				{
					return;
				}

				if (col.ColType == colType.index)
				{
					// Row numbers are 1-based for display and need no file access; row index 0
					// shows 1.
					e.Value = e.RowIndex + 1;
					return;
				};

				switch ((NdaFile.FileVer)_ndaFile.HeadInfo._Version)
				{
					case NdaFile.FileVer.VER_0001:
						OnNda1Need(e, col);
						break;
					case NdaFile.FileVer.VER_0002:
						OnNda2Need(e, col);
						break;
					case NdaFile.FileVer.VER_0003:
					case NdaFile.FileVer.VER_0004:
						OnNda3Need(e, col);
						break;
					case NdaFile.FileVer.VER_0005:
					case NdaFile.FileVer.VER_0006:
					case NdaFile.FileVer.VER_0007:
					case NdaFile.FileVer.VER_0008:
						OnNda5Need(e, col);
						break;
					case NdaFile.FileVer.VER_0009:
						OnNda9Need(e, col);
						break;
					case NdaFile.FileVer.VER_0010:
						OnNda10Need(e, col);
						break;
					case NdaFile.FileVer.VER_0011:
					case NdaFile.FileVer.VER_0012:
					case NdaFile.FileVer.VER_0013:
					case NdaFile.FileVer.VER_0015:
					case NdaFile.FileVer.VER_0018:
						OnNda11Need(e, col);
						break;
					case NdaFile.FileVer.VER_0014:
					case NdaFile.FileVer.VER_0016:
					case NdaFile.FileVer.VER_0017:
					case NdaFile.FileVer.VER_0020:
					case NdaFile.FileVer.VER_0022:
					case NdaFile.FileVer.VER_0023:
					case NdaFile.FileVer.VER_0024:
						OnNda14Need(e, col);
						break;
					case NdaFile.FileVer.VER_0025:
					case NdaFile.FileVer.VER_0027:
						OnNda25Need(e, col);
						break;
					case NdaFile.FileVer.VER_0026:
					case NdaFile.FileVer.VER_0028:
					case NdaFile.FileVer.VER_0029:
						OnNda29Need(e, col);
						break;
				}
			}
			catch (System.Exception es)
			{
				LogFile.LogErr(es.ToString());
			}
		}
		/// <summary>
		/// Translates version-1 and version-2 step-type bytes: values 0 to 11 are remapped through
		/// the NdaStepTypeV1 table, and values of 12 and above pass through unchanged. Handlers for
		/// later versions cast the stored byte directly.
		/// </summary>
		private byte GetStepType(byte btStepType)
		{
			if (btStepType >= 12)
			{
				return btStepType;
			}
			return NdaFile.NdaStepTypeV1[btStepType];
		}
		/// <summary>
		/// Serves one cell of a version-1 record from the cached window, refilling the window when
		/// the row lies outside it; every other version handler below repeats this pattern with its
		/// own list and struct.
		/// </summary>
		private void OnNda1Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData1.Count <=0
				|| e.RowIndex < _pos
				|| e.RowIndex > (_pos + _listData1.Count - 1))
			{
				// A miss is an empty cache or a row before _pos or after _pos + Count - 1; with
				// _pos 4000 and 2000 cached records, rows 4000 to 5999 are hits, and row 6000
				// reloads a window starting at 5000.
				_listData1 = ReadNdaData<NdaFile.NdaData1>(e.RowIndex);
			}
			// If the row is still outside after reloading, the read returned nothing or ended
			// before this row, for example past the end of the file, so the cell stays blank.
			if (_listData1.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData1.Count - 1))
			{
				return;
			}
			// Offset into the window; for example, row 4123 with _pos 4000 reads element 123.
			NdaFile.NdaData1 data1 = _listData1[(int)(e.RowIndex - _pos)];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					break;
				case colType.seqID: 
					e.Value = data1.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data1.nCycleID;
					break;
				case colType.stepID: 
					e.Value = data1.btStepID;
					break;
				case colType.stepType: 
					// Shown as the step name followed by the stored byte in parentheses; the name
					// comes from the remapped value, the number from the byte as stored.
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)GetStepType(data1.btStepType)), data1.btStepType );
					break;
				case colType.time: 
					e.Value = (UInt32)data1.dwTime;
					break;
				case colType.volt: 
					e.Value = data1.iVol;
					break;
				case colType.curr: 
					e.Value = data1.iCur;
					break;
				case colType.ir: 
					e.Value = data1.nIR;
					break;
				case colType.temp: 
					e.Value = data1.iTemp;
					break;
				case colType.cap: 
					e.Value = data1.nCap;
					break;
				default:
					break;
			}
		}
		private void OnNda2Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData2.Count <=0
				|| e.RowIndex < _pos 
				|| e.RowIndex > (_pos + _listData2.Count - 1) )
			{
				_listData2 = ReadNdaData<NdaFile.NdaData2>( e.RowIndex );
			}
			if (_listData2.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData2.Count - 1))
			{
				return;
			}
			NdaFile.NdaData2 data2 = _listData2[ (int)(e.RowIndex - _pos) ];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					// The flag byte is shown in hexadecimal with a 0x prefix; for example, 10
					// appears as 0xA.
					e.Value = string.Format("0x{0:X}", data2.btFlag );
					break;
				case colType.seqID: 
					e.Value = data2.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data2.nCycleID;
					break;
				case colType.stepID: 
					e.Value = data2.btStepID;
					break;
				case colType.stepType: 
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)GetStepType(data2.btStepType)), data2.btStepType);
					break;
				case colType.time: 
					e.Value = (UInt32)data2.dwTime;
					break;
				case colType.volt: 
					e.Value = data2.iVol;
					break;
				case colType.curr: 
					e.Value = data2.iCur;
					break;
				case colType.ir: 
					e.Value = data2.nIR;
					break;
				case colType.temp: 
					e.Value = data2.iTemp;
					break;
				case colType.cap: 
					e.Value = data2.nCap;
					break;
				case colType.eng:
					e.Value = data2.nEng;
					break;
				case colType.atime:
					// nLocalTime is taken as seconds from the Unix epoch: the epoch is first
					// converted to local time with the current time zone, then the seconds are
					// added, so 3600 shows one hour after the local-time epoch.
					DateTime now1 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
					DateTime dt1 = now1.AddSeconds(data2.nLocalTime);
					e.Value = dt1.ToString("yyyy-MM-dd HH:mm:ss");
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Serves versions 3 and 4; unlike versions 1 and 2, the step-type byte goes to
		/// StepType.Text without GetStepType remapping.
		/// </summary>
		private void OnNda3Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData3.Count <=0
				|| e.RowIndex < _pos 
				|| e.RowIndex > (_pos + _listData3.Count - 1) )
			{
				_listData3 = ReadNdaData<NdaFile.NdaData3>( e.RowIndex );
			}
			if (_listData3.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData3.Count - 1))
			{
				return;
			}
			NdaFile.NdaData3 data3 = _listData3[ (int)(e.RowIndex - _pos) ];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					e.Value = string.Format("0x{0:X}", data3.btFlag );
					break;
				case colType.seqID: 
					e.Value = data3.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data3.nCycleID;
					break;
				case colType.stepID: 
					e.Value = data3.btStepID;
					break;
				case colType.stepType: 
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)data3.btStepType), data3.btStepType );
					break;
				case colType.time: 
					e.Value = (UInt32)data3.dwTime;
					break;
				case colType.volt: 
					e.Value = data3.iVol;
					break;
				case colType.curr: 
					e.Value = data3.iCur;
					break;
				case colType.ir: 
					e.Value = data3.nIR;
					break;
				case colType.temp: 
					e.Value = data3.iTemp;
					break;
				case colType.cap: 
					e.Value = data3.nCap;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Serves versions 5 to 8, with the same fields and formatting as version 2 but read from
		/// the version-5 struct.
		/// </summary>
		private void OnNda5Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData5.Count <=0
				|| e.RowIndex < _pos 
				|| e.RowIndex > (_pos + _listData5.Count - 1) )
			{
				_listData5 = ReadNdaData<NdaFile.NdaData5>( e.RowIndex );
			}
			if (_listData5.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData5.Count - 1))
			{
				return;
			}
			NdaFile.NdaData5 data5 = _listData5[ (int)(e.RowIndex - _pos) ];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					e.Value = string.Format("0x{0:X}", data5.btFlag );
					break;
				case colType.seqID: 
					e.Value = data5.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data5.nCycleID;
					break;
				case colType.stepID: 
					e.Value = data5.btStepID;
					break;
				case colType.stepType: 
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)data5.btStepType), data5.btStepType );
					break;
				case colType.time: 
					e.Value = (UInt32)data5.dwTime;
					break;
				case colType.volt: 
					e.Value = data5.iVol;
					break;
				case colType.curr: 
					e.Value = data5.iCur;
					break;
				case colType.ir: 
					e.Value = data5.nIR;
					break;
				case colType.temp: 
					e.Value = data5.iTemp;
					break;
				case colType.cap: 
					e.Value = data5.nCap;
					break;
				case colType.eng:
					e.Value = data5.nEng;
					break;
				case colType.atime:
					DateTime now1 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
					DateTime dt1 = now1.AddSeconds(data5.nLocalTime);
					e.Value = dt1.ToString("yyyy-MM-dd HH:mm:ss");
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// First layout with an auxiliary channel ID in each record, shown in the auxID column.
		/// </summary>
		private void OnNda9Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData9.Count <=0
				|| e.RowIndex < _pos 
				|| e.RowIndex > (_pos + _listData9.Count - 1) )
			{
				_listData9 = ReadNdaData<NdaFile.NdaData9>( e.RowIndex );
			}
			if (_listData9.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData9.Count - 1))
			{
				return;
			}
			NdaFile.NdaData9 data9 = _listData9[ (int)(e.RowIndex - _pos) ];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					e.Value = string.Format("0x{0:X}", data9.btFlag );
					break;
				case colType.auxID:
					e.Value = data9.btAuxChlID;
					break;
				case colType.seqID: 
					e.Value = data9.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data9.nCycleID;
					break;
				case colType.stepID: 
					e.Value = data9.btStepID;
					break;
				case colType.stepType: 
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)data9.btStepType), data9.btStepType );
					break;
				case colType.time: 
					e.Value = (UInt32)data9.dwTime;
					break;
				case colType.volt: 
					e.Value = data9.iVol;
					break;
				case colType.curr: 
					e.Value = data9.iCur;
					break;
				case colType.ir: 
					e.Value = data9.nIR;
					break;
				case colType.temp: 
					e.Value = data9.iTemp;
					break;
				case colType.cap: 
					e.Value = data9.nCap;
					break;
				case colType.eng:
					e.Value = data9.nEng;
					break;
				case colType.atime:
					DateTime now1 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
					DateTime dt1 = now1.AddSeconds(data9.nLocalTime);
					e.Value = dt1.ToString("yyyy-MM-dd HH:mm:ss");
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Same columns and formatting as version 9, read from the version-10 struct.
		/// </summary>
		private void OnNda10Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData10.Count <= 0
				|| e.RowIndex < _pos 
				|| e.RowIndex > (_pos + _listData10.Count - 1) )
			{
				_listData10 = ReadNdaData<NdaFile.NdaData10>( e.RowIndex );
			}
			if (_listData10.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData10.Count - 1))
			{
				return;
			}
			NdaFile.NdaData10 data10 = _listData10[ (int)(e.RowIndex - _pos) ];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					e.Value = string.Format("0x{0:X}", data10.btFlag );
					break;
				case colType.auxID:
					e.Value = data10.btAuxChlID;
					break;
				case colType.seqID: 
					e.Value = data10.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data10.nCycleID;
					break;
				case colType.stepID: 
					e.Value = data10.btStepID;
					break;
				case colType.stepType: 
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)data10.btStepType), data10.btStepType );
					break;
				case colType.time: 
					e.Value = (UInt32)data10.dwTime;
					break;
				case colType.volt: 
					e.Value = data10.iVol;
					break;
				case colType.curr: 
					e.Value = data10.iCur;
					break;
				case colType.ir: 
					e.Value = data10.nIR;
					break;
				case colType.temp: 
					e.Value = data10.iTemp;
					break;
				case colType.cap: 
					e.Value = data10.nCap;
					break;
				case colType.eng:
					e.Value = data10.nEng;
					break;
				case colType.atime:
					DateTime now1 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
					DateTime dt1 = now1.AddSeconds(data10.nLocalTime);
					e.Value = dt1.ToString("yyyy-MM-dd HH:mm:ss");
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Serves versions 11, 12, 13, 15 and 18, and adds the current range taken from nCurRange.
		/// </summary>
		private void OnNda11Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData11.Count <= 0
				|| e.RowIndex < _pos 
				|| e.RowIndex > (_pos + _listData11.Count - 1) )
			{
				_listData11 = ReadNdaData<NdaFile.NdaData11>( e.RowIndex );
			}
			if (_listData11.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData11.Count - 1))
			{
				return;
			}
			NdaFile.NdaData11 data11 = _listData11[ (int)(e.RowIndex - _pos) ];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					e.Value = string.Format("0x{0:X}", data11.btFlag );
					break;
				case colType.auxID:
					e.Value = data11.btAuxChlID;
					break;
				case colType.seqID: 
					e.Value = data11.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data11.nCycleID;
					break;
				case colType.stepID: 
					e.Value = data11.btStepID;
					break;
				case colType.stepType: 
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)data11.btStepType), data11.btStepType );
					break;
				case colType.time: 
					e.Value = (UInt32)data11.dwTime;
					break;
				case colType.volt: 
					e.Value = data11.iVol;
					break;
				case colType.curr: 
					e.Value = data11.iCur;
					break;
				case colType.ir: 
					e.Value = data11.nIR;
					break;
				case colType.temp: 
					e.Value = data11.iTemp;
					break;
				case colType.cap: 
					e.Value = data11.nCap;
					break;
				case colType.eng:
					e.Value = data11.nEng;
					break;
				case colType.atime:
					DateTime now1 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
					DateTime dt1 = now1.AddSeconds(data11.nLocalTime);
					e.Value = dt1.ToString("yyyy-MM-dd HH:mm:ss");
					break;
				case colType.range:
					e.Value = data11.nCurRange;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Serves versions 14, 16, 17, 20, 22, 23 and 24; capacity and energy come as separate
		/// charge and discharge fields, and the range comes from dwCurStepRange.
		/// </summary>
		private void OnNda14Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData14.Count <= 0
				|| e.RowIndex < _pos 
				|| e.RowIndex > (_pos + _listData14.Count - 1) )
			{
				_listData14 = ReadNdaData<NdaFile.NdaData14>( e.RowIndex );
			}
			if (_listData14.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData14.Count - 1))
			{
				return;
			}
			NdaFile.NdaData14 data14 = _listData14[ (int)(e.RowIndex - _pos) ];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					e.Value = string.Format("0x{0:X}", data14.btFlag );
					break;
				case colType.auxID:
					e.Value = data14.btAuxChlID;
					break;
				case colType.seqID: 
					e.Value = data14.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data14.nCycleID;
					break;
				case colType.stepID: 
					e.Value = data14.btStepID;
					break;
				case colType.stepType: 
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)data14.btStepType), data14.btStepType );
					break;
				case colType.stepChgCount:
					e.Value = data14.btStepChgCount;
					break;
				case colType.time: 
					e.Value = (UInt32)data14.dwTime;
					break;
				case colType.volt: 
					e.Value = data14.iVol;
					break;
				case colType.curr: 
					e.Value = data14.iCur;
					break;
				case colType.ir: 
					e.Value = data14.nIR;
					break;
				case colType.temp: 
					e.Value = data14.iTemp;
					break;
				case colType.ccap: 
					e.Value = data14.nCCap;
					break;
				case colType.dcap: 
					e.Value = data14.nDCCap;
					break;
				case colType.ceng: 
					e.Value = data14.nCEng;
					break;
				case colType.deng: 
					e.Value = data14.nDCEng;
					break;
				case colType.atime:
					DateTime now1 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
					DateTime dt1 = now1.AddSeconds(data14.nLocalTime);
					e.Value = dt1.ToString("yyyy-MM-dd HH:mm:ss");
					break;
				case colType.range:
					e.Value = data14.dwCurStepRange;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Serves versions 25 and 27, with stepChgCount and range as in version 14 but a single
		/// capacity and a single energy field.
		/// </summary>
		private void OnNda25Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData25.Count <= 0
				|| e.RowIndex < _pos 
				|| e.RowIndex > (_pos + _listData25.Count - 1) )
			{
				_listData25 = ReadNdaData<NdaFile.NdaData25>( e.RowIndex );
			}
			if (_listData25.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData25.Count - 1))
			{
				return;
			}
			NdaFile.NdaData25 data25 = _listData25[ (int)(e.RowIndex - _pos) ];
			switch ( col.ColType )
			{
				case colType.dataFlag:
					e.Value = string.Format("0x{0:X}", data25.btFlag );
					break;
				case colType.auxID:
					e.Value = data25.btAuxChlID;
					break;
				case colType.seqID: 
					e.Value = data25.nSeq;
					break;
				case colType.cycleID: 
					e.Value = data25.nCycleID;
					break;
				case colType.stepID:
					e.Value = data25.btStepID;
					break;
				case colType.stepType:
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)data25.btStepType), data25.btStepType);
					break;
				case colType.stepChgCount:
					e.Value = data25.btStepChgCount;
					break;
				case colType.time:
					e.Value = (UInt32)data25.dwTime;
					break;
				case colType.volt:
					e.Value = data25.iVol;
					break;
				case colType.curr:
					e.Value = data25.iCur;
					break;
				case colType.ir:
					e.Value = data25.nIR;
					break;
				case colType.temp:
					e.Value = data25.iTemp;
					break;
				case colType.cap:
					e.Value = data25.nCap;
					break;
				case colType.eng:
					e.Value = data25.nEng;
					break;
				case colType.atime:
					DateTime now1 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
					DateTime dt1 = now1.AddSeconds(data25.nLocalTime);
					e.Value = dt1.ToString("yyyy-MM-dd HH:mm:ss");
					break;
				case colType.range:
					e.Value = data25.dwCurStepRange;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Serves versions 26, 28 and 29; its columns match version 14, and it differs mainly in
		/// how the absolute time is stored.
		/// </summary>
		private void OnNda29Need(DataGridViewCellValueEventArgs e, MyCol col)
		{
			//缓存数据
			if (_listData29.Count <= 0
				|| e.RowIndex < _pos
				|| e.RowIndex > (_pos + _listData29.Count - 1))
			{
				_listData29 = ReadNdaData<NdaFile.NdaData29>(e.RowIndex);
			}
			if (_listData29.Count <= 0 || e.RowIndex < _pos || e.RowIndex > (_pos + _listData29.Count - 1))
			{
				return;
			}
			NdaFile.NdaData29 data29 = _listData29[(int)(e.RowIndex - _pos)];
			switch (col.ColType)
			{
				case colType.dataFlag:
					e.Value = string.Format("0x{0:X}", data29.btFlag);
					break;
				case colType.auxID:
					e.Value = data29.btAuxChlID;
					break;
				case colType.seqID:
					e.Value = data29.nSeq;
					break;
				case colType.cycleID:
					e.Value = data29.nCycleID;
					break;
				case colType.stepID:
					e.Value = data29.btStepID;
					break;
				case colType.stepType:
					e.Value = string.Format("{0}({1})", StepType.Text((StepType.type)data29.btStepType), data29.btStepType);
					break;
				case colType.stepChgCount:
					e.Value = data29.btStepChgCount;
					break;
				case colType.time:
					e.Value = (UInt32)data29.dwTime;
					break;
				case colType.volt:
					e.Value = data29.iVol;
					break;
				case colType.curr:
					e.Value = data29.iCur;
					break;
				case colType.ir:
					e.Value = data29.nIR;
					break;
				case colType.temp:
					e.Value = data29.iTemp;
					break;
				case colType.ccap:
					e.Value = data29.nCCap;
					break;
				case colType.dcap:
					e.Value = data29.nDCCap;
					break;
				case colType.ceng:
					e.Value = data29.nCEng;
					break;
				case colType.deng:
					e.Value = data29.nDCEng;
					break;
				case colType.atime:
					// The absolute time is assembled from separate year, month, day, hour, minute
					// and second fields without zero padding, so single-digit parts appear as one
					// digit, and no time-zone conversion is applied.
					e.Value = string.Format("{0}-{1}-{2} {3}:{4}:{5}", data29.wATimeYear, data29.btATimeMon,
						data29.btATimeDay, data29.btATimeHour, data29.btATimeMin, data29.btATimeSec);
					break;
				case colType.range:
					e.Value = data29.dwCurStepRange;
					break;
				default:
					break;
			}
		}
		//读取缓存数据
		private List<T> ReadNdaData<T>(int nPos)
		{
			// Loads up to 2000 records of layout T into a new list, starting 1000 records before
			// nPos so that scrolling either way stays inside the window, and sets _pos to that
			// start. Rows near the top clamp to 0: nPos 300 reads rows 0 to 1999, while nPos 5000
			// reads rows 4000 to 5999. With no file open it returns an empty list, which callers
			// treat as a miss, leaving the cell blank.
			List<T> listData = new List<T>();
			if (_ndaFile == null)
			{
				return listData;
			}
			int readPos = nPos - 1000;
			if (readPos < 0)
			{
				readPos = 0;
			}
			//定位
			uint nIndex = (uint)(readPos * Marshal.SizeOf(typeof(T)));
			// The byte offset is the main-data start plus readPos times the struct size; with
			// 40-byte records, readPos 4000 seeks to nBegin + 160000.
			_ndaFile.SeekRead((long)(_ndaFile.HeadInfo.piMainData.nBegin + nIndex), SeekOrigin.Begin);
			// If fewer records come back near the end of the file, the callers' range checks use
			// the returned Count, so a short window is handled.
			listData = _ndaFile.ReadNda<T>(2000);
			// _pos changes only here and only after the read, which keeps it matched to the list
			// just returned.
			_pos = readPos;
			return listData;
		}
		#endregion

		#region 复制当前选中单元格的内容--菜单
		/// <summary>
		/// Copies the selection as tab-separated rows over the bounding box of the selected cells.
		/// Rows with no selected cell are skipped, columns with no selected cell in any row are
		/// skipped, and unselected cells inside kept rows and columns give empty fields. For
		/// example, cells (row 2, col 1), (row 2, col 3) and (row 4, col 3) give "a\tb\r\n" for row
		/// 2 and "\tc\r\n" for row 4, with nothing for row 3 or column 2.
		/// </summary>
		private void MenuItemCopy_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With nothing selected, the clipboard is overwritten with an empty string rather
				// than keeping earlier content.
				if (dataGridView1.SelectedCells.Count <= 0)
				{
					//清空剪贴板
					Clipboard.SetDataObject("", true);
					return;
				}
				//获取选中区域大小
				int minRow = Int32.MaxValue;
				// The max bounds start at 0 and the min bounds at Int32.MaxValue, so the first
				// selected cell sets all four bounds.
				int maxRow = 0;
				int minCol = Int32.MaxValue;
				int maxCol = 0;
				// Maps row index to column index to cell, giving direct lookups while the loops
				// below walk the bounding box.
				Dictionary<int, Dictionary<int, DataGridViewCell>> dic = new Dictionary<int, Dictionary<int, DataGridViewCell>>();
				// Collects every column index that has at least one selected cell in any row.
				List<int> column = new List<int>();

				foreach (DataGridViewCell cell in this.dataGridView1.SelectedCells)
				{
					if (cell.RowIndex < minRow)
					{
						minRow = cell.RowIndex;
					}
					if (cell.RowIndex > maxRow)
					{
						maxRow = cell.RowIndex;
					}
					if (cell.ColumnIndex < minCol)
					{
						minCol = cell.ColumnIndex;
					}
					if (cell.ColumnIndex > maxCol)
					{
						maxCol = cell.ColumnIndex;
					}
					if (!dic.ContainsKey(cell.RowIndex))
					{
						dic[cell.RowIndex] = new Dictionary<int, DataGridViewCell>();
					}
					if (!dic[cell.RowIndex].ContainsKey(cell.ColumnIndex))
					{
						dic[cell.RowIndex][cell.ColumnIndex] = cell;
					}
					if (!column.Contains(cell.ColumnIndex))
					{
						column.Add(cell.ColumnIndex);
					}
				}
				string strClipBoard = string.Empty;
				for (int i = minRow; i <= maxRow; i++)
				{
					if (dic.ContainsKey(i))
					{
						for (int j = minCol; j <= maxCol; j++)
						{
							// Hidden columns inside the range produce neither a value nor a tab.
							if (this.dataGridView1.Columns[j].Visible)
							{
								if (column.Contains(j))
								{
									// Reading Value on a virtual-mode grid goes through
									// CellValueNeeded, so the copied text matches what the grid
									// shows.
									if (dic[i].ContainsKey(j) && dic[i][j] != null && dic[i][j].Value != null)
									{
										strClipBoard += dic[i][j].Value.ToString();
									}
									// The tab separates fields and is not added after the last
									// column of the range, so each row ends with its last field
									// followed by CRLF.
									if (j != maxCol)
									{
										strClipBoard += "\t";
									}
								}
							}
						}
						strClipBoard += "\r\n";
					}
				}
				//压入剪贴板
				Clipboard.SetDataObject(strClipBoard, true);
			}
			catch (System.Exception es)
			{
				LogFile.LogErr(es.ToString());
			}
		}
		#endregion
		/// <summary>
		/// Column width in pixels per type; any type not listed, including undefine, gets the
		/// default of 100.
		/// </summary>
		private int ColWidth(colType t)
		{
			int w = 100;
			switch ( t )
			{
				case colType.index:
					w = 60;		break;
				case colType.dataFlag:
					w = 60;		break;
				case colType.auxID:
					w = 60;     break;
				case colType.seqID:
					w = 60;		break;
				case colType.cycleID:
					w = 60;		break;
				case colType.stepID:
					w = 60;		break;
				case colType.stepType:
					w=120;		break;
				case colType.stepChgCount:
					w = 100;    break;
				case colType.time:
					w=100;		break;
				case colType.volt:
					w=80;		break;
				case colType.curr:
					w=80;		break;
				case colType.ir:
					w=60;		break;
				case colType.temp:
					w=60;		break;
				case colType.ccap:
					w = 100;    break;
				case colType.dcap:
					w = 100;    break;
				case colType.ceng:
					w = 100;    break;
				case colType.deng:
					w = 100;    break;
				case colType.cap:
					w=100;		break;
				case colType.eng:
					w=100;		break;
				case colType.atime:
					w=120;		break;
				case colType.range:
					w = 60;     break;
				default:
					break;
			}
			return w;
		}
		/// <summary>
		/// Header text per column type; undefine and any unlisted type get an empty header.
		/// </summary>
		private string ColText(colType t)
		{
			string s = string.Empty;
			switch ( t )
			{
				case colType.index:
					s= "序号";		break;
				case colType.dataFlag:
					s = "DataFlag";	break;
				case colType.auxID:
					s = "AuxID";	break;
				case colType.seqID:
					s="SeqID";		break;
				case colType.cycleID:
					s="CycleID";	break;
				case colType.stepID:
					s="StepID";		break;
				case colType.stepType:
					s="StepType";	break;
				case colType.stepChgCount:
					s = "StepChgCount"; break;
				case colType.time:
					s="Time";		break;
				case colType.volt:
					s="Volt";		break;
				case colType.curr:
					s="Curr";		break;
				case colType.ir:
					s="IR";			break;
				case colType.temp:
					s="Temp";		break;
				case colType.ccap:
					s="CCap";		break;
				case colType.dcap:
					s="DCap";		break;
				case colType.ceng:
					s="CEng";		break;
				case colType.deng:
					s="DEng";		break;
				case colType.atime:
					s="ATime";		break;
				case colType.range:
					s = "Range";	break;
				case colType.cap:
					s="cap";		break;
				case colType.eng:
					s= "eng";		break;
				default:
					break;
			}
			return s;
		}
		#region 检查数据完整性
		/// <summary>
		/// Starts the integrity check on a background thread with its own NdaFile from OpenFile, so
		/// the grid's file and its read position are left alone. Both buttons stay disabled until
		/// ShowCheckResult runs, which prevents opening or checking another file while the thread
		/// reads. IsBackground lets the process exit without waiting for the thread.
		/// </summary>
		private void btnCheck_Click(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(this.txtPath.Text))
				{
					MessageBox.Show("文件路径为空");
					return;
				}
				if (!System.IO.File.Exists(this.txtPath.Text))
				{
					MessageBox.Show("文件不存在");
					return;
				}
				NdaFile ndaFile = OpenFile(this.txtPath.Text);
				if (ndaFile == null)
				{
					return;
				}
				this.BtnOpen.Enabled = false;
				this.btnCheck.Enabled = false;
				Thread thread = new Thread(new ParameterizedThreadStart(this.CheckFileThread));
				thread.IsBackground = true;
				// The thread takes ownership of the file and disposes it when it finishes.
				thread.Start(ndaFile);
			}
			catch (System.Exception es)
			{
				MessageBox.Show(es.Message);
			}
		}
		/// <summary>
		/// Walks the main-data section and then the aux-data section in chunks, checking that
		/// sequence numbers rise by one within each channel, then compares each auxiliary channel's
		/// highest sequence number with the main channel's. Messages collect in listErr. The
		/// finally block always disposes the file and hands the list to OnFinishCheck, which also
		/// re-enables the buttons.
		/// </summary>
		private void CheckFileThread(object obj)
		{
			List<string> listErr = new List<string>();
			NdaFile ndaFile = null;
			try
			{
				ndaFile = (NdaFile)obj;
				uint ndaDataLen = 0;
				{
					// The version groups match those in OpenNda; an unknown version returns at
					// once, and the finally block still disposes the file and reports back.
					switch ((NdaFile.FileVer)ndaFile.HeadInfo._Version)
					{
						case NdaFile.FileVer.VER_0001:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData1));
							break;
						case NdaFile.FileVer.VER_0002:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData2));
							break;
						case NdaFile.FileVer.VER_0003:
						case NdaFile.FileVer.VER_0004:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData3));
							break;
						case NdaFile.FileVer.VER_0005:
						case NdaFile.FileVer.VER_0006:
						case NdaFile.FileVer.VER_0007:
						case NdaFile.FileVer.VER_0008:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData5));
							break;
						case NdaFile.FileVer.VER_0009:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData9));
							break;
						case NdaFile.FileVer.VER_0010:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData10));
							break;
						case NdaFile.FileVer.VER_0011:
						case NdaFile.FileVer.VER_0012:
						case NdaFile.FileVer.VER_0013:
						case NdaFile.FileVer.VER_0015:
						case NdaFile.FileVer.VER_0018:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData11));
							break;
						case NdaFile.FileVer.VER_0014:
						case NdaFile.FileVer.VER_0016:
						case NdaFile.FileVer.VER_0017:
						case NdaFile.FileVer.VER_0020:
						case NdaFile.FileVer.VER_0022:
						case NdaFile.FileVer.VER_0023:
						case NdaFile.FileVer.VER_0024:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData14));
							break;
						case NdaFile.FileVer.VER_0025:
						case NdaFile.FileVer.VER_0027:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData25));
							break;
						case NdaFile.FileVer.VER_0026:
						case NdaFile.FileVer.VER_0028:
						case NdaFile.FileVer.VER_0029:
							ndaDataLen = (uint)Marshal.SizeOf(typeof(NdaFile.NdaData29));
							break;
						default:
							return;
					}
				}
				// Records are checked 10000 at a time, so at most that many are held in memory;
				// for example, 25000 records are read as 10000, 10000 and 5000.
				uint readCount = 10000;
				// Maps channel ID to the highest sequence number seen, with 0 for the main
				// channel; it is seeded with 0 so that CheckData1, 2, 3 and 5, which never change
				// the channel, can update it.
				Dictionary<int, uint> dicCount = new Dictionary<int, uint>();
				ndaFile.SeekRead((long)ndaFile.HeadInfo.piMainData.nBegin, SeekOrigin.Begin);
				// The main record count here comes from the header's section length, whereas
				// OpenNda derives its count from the file length.
				uint fileDataCount = (uint)(ndaFile.HeadInfo.piMainData.nLen / ndaDataLen);
				uint readPos = 0;
				dicCount[0] = 0;
				// Starting at 0 means the first record must carry sequence number 1 to pass.
				uint curSeqID = 0;
				// Channel 0 stands for the main channel in the messages and in dicCount.
				byte curAuxID = 0;
				while (readPos < fileDataCount)
				{
					uint curCount = readCount;
					if ((curCount + readPos) > fileDataCount)
					{
						curCount = fileDataCount - readPos;
					}
					if (curCount <= 0)
					{
						break;
					}
					// The version is checked again for every chunk; no seek is made between
					// chunks, so each CheckData call reads on from the position the previous read
					// left.
					switch ((NdaFile.FileVer)ndaFile.HeadInfo._Version)
					{
						case NdaFile.FileVer.VER_0001:
							CheckData1(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0002:
							CheckData2(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0003:
						case NdaFile.FileVer.VER_0004:
							CheckData3(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0005:
						case NdaFile.FileVer.VER_0006:
						case NdaFile.FileVer.VER_0007:
						case NdaFile.FileVer.VER_0008:
							CheckData5(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0009:
							CheckData9(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0010:
							CheckData10(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0011:
						case NdaFile.FileVer.VER_0012:
						case NdaFile.FileVer.VER_0013:
						case NdaFile.FileVer.VER_0015:
						case NdaFile.FileVer.VER_0018:
							CheckData11(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0014:
						case NdaFile.FileVer.VER_0016:
						case NdaFile.FileVer.VER_0017:
						case NdaFile.FileVer.VER_0020:
						case NdaFile.FileVer.VER_0022:
						case NdaFile.FileVer.VER_0023:
						case NdaFile.FileVer.VER_0024:
							CheckData14(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0025:
						case NdaFile.FileVer.VER_0027:
							CheckData25(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						case NdaFile.FileVer.VER_0026:
						case NdaFile.FileVer.VER_0028:
						case NdaFile.FileVer.VER_0029:
							CheckData29(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
							break;
						default:
							return;
					}
					readPos += curCount;
				}
				// The aux section is read after the main data and is always decoded with the
				// version-29 record layout, and its record count uses that same record length.
				ndaFile.SeekRead((long)ndaFile.HeadInfo.piAuxData.nBegin, SeekOrigin.Begin);
				fileDataCount = (uint)(ndaFile.HeadInfo.piAuxData.nLen / (uint)Marshal.SizeOf(typeof(NdaFile.NdaData29)));
				readPos = 0;
				// The channel is reset to main so that the first aux record with a nonzero channel
				// ID starts a fresh count, while curSeqID carries over from the main section.
				curAuxID = 0;
				while(readPos < fileDataCount)
				{
					uint curCount = readCount;
					if ((curCount + readPos) > fileDataCount)
					{
						curCount = fileDataCount - readPos;
					}
					if (curCount <= 0)
					{
						break;
					}
					CheckData29(ndaFile, curCount, ref curSeqID, ref curAuxID, dicCount, listErr);
					readPos += curCount;
				}
				// Channels listed in the file's aux info but never seen in the data are reported
				// as entirely lost.
				List<NdaFile.NdaAuxInfo> listAuxInfo = ndaFile.ReadAuxChlInfo();
				foreach(NdaFile.NdaAuxInfo info in listAuxInfo)
				{
					if(!dicCount.ContainsKey(info.btAuxChannelID))
					{
						listErr.Add(string.Format("辅助通道{0}数据全部丢失", info.btAuxChannelID));
					}
				}
				// Each channel whose highest sequence number is below the main channel's is
				// reported; for example, main at 500 and channel 3 at 480 gives one message.
				// Channel 0 is compared with itself and is never reported.
				uint mainCount = dicCount[0];
				foreach(KeyValuePair<int, uint> kvp in dicCount)
				{
					if(mainCount > kvp.Value)
					{
						listErr.Add(string.Format("主通道数据条数{0},辅助通道{1}数据条数{2},辅助通道数据丢失", mainCount, kvp.Key, kvp.Value));
					}
				}
			}
			catch (System.Exception es)
			{
				// An exception ends the check, and only its message is added to the report, after
				// any errors found so far.
				listErr.Add(es.Message);
			}
			finally
			{
				if (ndaFile != null)
				{
					ndaFile.Dispose();
				}
				OnFinishCheck(listErr);
			}
		}
		/// <summary>
		/// Reads nCount version-1 records and reports each sequence number that is not one more
		/// than the previous; for example, 1, 2, 4 reports 4 with previous 2. Checking then
		/// continues from the record's own number, so one gap gives one message. nSeqID and btAuxID
		/// are ref parameters so this state carries across chunks.
		/// </summary>
		private void CheckData1(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData1> data = ndaFile.ReadNda<NdaFile.NdaData1>((int)nCount);
			foreach (NdaFile.NdaData1 d in data)
			{
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				// dicCount keeps the highest number seen, so a record numbered lower than an
				// earlier one does not reduce the channel's count.
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Same check as CheckData1, on the version-2 layout.
		/// </summary>
		private void CheckData2(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData2> data = ndaFile.ReadNda<NdaFile.NdaData2>((int)nCount);
			foreach (NdaFile.NdaData2 d in data)
			{
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Same check as CheckData1, on the layout shared by versions 3 and 4.
		/// </summary>
		private void CheckData3(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData3> data = ndaFile.ReadNda<NdaFile.NdaData3>((int)nCount);
			foreach (NdaFile.NdaData3 d in data)
			{
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Like CheckData1, except that records whose flag byte equals 170 are skipped entirely:
		/// they neither advance the expected sequence nor count.
		/// </summary>
		private void CheckData5(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData5> data = ndaFile.ReadNda<NdaFile.NdaData5>((int)nCount);
			foreach (NdaFile.NdaData5 d in data)
			{
				if (d.btFlag == 170)
				{
					continue;
				}
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Adds channel switching to the CheckData5 rules. When a record's channel ID differs from
		/// the current one, the expected sequence restarts at 1 and that channel's count is reset,
		/// so each run of one channel is checked on its own. A channel that reappears after another
		/// channel has its earlier count replaced.
		/// </summary>
		private void CheckData9(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData9> data = ndaFile.ReadNda<NdaFile.NdaData9>((int)nCount);
			foreach (NdaFile.NdaData9 d in data)
			{
				if (d.btFlag == 170)
				{
					continue;
				}
				if (d.btAuxChlID != btAuxID)
				{
					btAuxID = d.btAuxChlID;
					nSeqID = 0;
					// The reset also creates the dictionary entry that the count update below
					// indexes.
					dicCount[btAuxID] = 0;
				}
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Same rules as CheckData9, on the version-10 layout.
		/// </summary>
		private void CheckData10(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData10> data = ndaFile.ReadNda<NdaFile.NdaData10>((int)nCount);
			foreach (NdaFile.NdaData10 d in data)
			{
				if (d.btFlag == 170)
				{
					continue;
				}
				if (d.btAuxChlID != btAuxID)
				{
					btAuxID = d.btAuxChlID;
					nSeqID = 0;
					dicCount[btAuxID] = 0;
				}
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Same rules as CheckData9, on the version-11 layout.
		/// </summary>
		private void CheckData11(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData11> data = ndaFile.ReadNda<NdaFile.NdaData11>((int)nCount);
			foreach (NdaFile.NdaData11 d in data)
			{
				if (d.btFlag == 170)
				{
					continue;
				}
				if (d.btAuxChlID != btAuxID)
				{
					btAuxID = d.btAuxChlID;
					nSeqID = 0;
					dicCount[btAuxID] = 0;
				}
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Same rules as CheckData9, on the version-14 layout.
		/// </summary>
		private void CheckData14(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData14> data = ndaFile.ReadNda<NdaFile.NdaData14>((int)nCount);
			foreach (NdaFile.NdaData14 d in data)
			{
				if (d.btFlag == 170)
				{
					continue;
				}
				if (d.btAuxChlID != btAuxID)
				{
					btAuxID = d.btAuxChlID;
					nSeqID = 0;
					dicCount[btAuxID] = 0;
				}
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Same rules as CheckData9, on the version-25 layout.
		/// </summary>
		private void CheckData25(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData25> data = ndaFile.ReadNda<NdaFile.NdaData25>((int)nCount);
			foreach (NdaFile.NdaData25 d in data)
			{
				if (d.btFlag == 170)
				{
					continue;
				}
				if (d.btAuxChlID != btAuxID)
				{
					btAuxID = d.btAuxChlID;
					nSeqID = 0;
					dicCount[btAuxID] = 0;
				}
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Same rules as CheckData9, on the version-29 layout; it also checks the aux-data section
		/// for every file version.
		/// </summary>
		private void CheckData29(NdaFile ndaFile, uint nCount, ref uint nSeqID, ref byte btAuxID, Dictionary<int, uint> dicCount, List<string> listErr)
		{
			List<NdaFile.NdaData29> data = ndaFile.ReadNda<NdaFile.NdaData29>((int)nCount);
			foreach (NdaFile.NdaData29 d in data)
			{
				if (d.btFlag == 170)
				{
					continue;
				}
				if (d.btAuxChlID != btAuxID)
				{
					btAuxID = d.btAuxChlID;
					nSeqID = 0;
					dicCount[btAuxID] = 0;
				}
				if (d.nSeq != nSeqID + 1)
				{
					if (btAuxID == 0)
					{
						listErr.Add(string.Format("主通道序号{0}前一条数据序号为{1}", d.nSeq, nSeqID));
					}
					else
					{
						listErr.Add(string.Format("辅助通道{0}序号{1}前一条数据序号为{2}", btAuxID, d.nSeq, nSeqID));
					}
				}
				nSeqID = d.nSeq;
				if (nSeqID > dicCount[btAuxID])
				{
					dicCount[btAuxID] = nSeqID;
				}
			}
		}
		/// <summary>
		/// Runs on the check thread and passes the result to the UI thread with Invoke, which
		/// blocks until ShowCheckResult returns. When the form is already disposed or has no
		/// handle, the result is dropped; exceptions from Invoke, for instance while the form
		/// closes, are only logged.
		/// </summary>
		private void OnFinishCheck(List<string> listErr)
		{
			try
			{
				if (!this.IsDisposed && this.IsHandleCreated)
				{
					DelegateShowCheckResult showCheckResult = new DelegateShowCheckResult(this.ShowCheckResult);
					this.Invoke(showCheckResult, new object[] { listErr });
				}
			}
			catch (System.Exception es)
			{
				LogFile.LogErr(es.ToString());
			}
		}
		/// <summary>
		/// Takes object so the list can travel through Invoke's object array.
		/// </summary>
		private delegate void DelegateShowCheckResult(object obj);
		/// <summary>
		/// Re-enables both buttons first, so they come back even when the list is missing. With no
		/// errors it shows a success message; otherwise it shows the first 30 messages, one per
		/// line, followed by "..." when there are more.
		/// </summary>
		private void ShowCheckResult(object obj)
		{
			this.BtnOpen.Enabled = true;
			this.btnCheck.Enabled = true;
			List<string> listErr = obj as List<string>;
			if (listErr == null)
			{
				return;
			}
			if (listErr.Count <= 0)
			{
				MessageBox.Show("数据完整，无数据丢失");
				return;
			}
			string msg = string.Empty;
			for (int i = 0; i < listErr.Count; i++)
			{
				if (i >= 30)
				{
					msg += "...";
					break;
				}
				msg += listErr[i] + "\n";
			}
			MessageBox.Show(msg);
		}
		#endregion
		/// <summary>
		/// Writes a CSV with one row per main-data record, setting the capacity and energy stored
		/// in the file beside values recomputed by summing current times elapsed time within each
		/// step. The menu item is hidden in the designer, so this runs only once it is made
		/// visible. It uses its own NdaFile, and errors are only logged.
		/// </summary>
		private void MenuItemExportCapEng_Click(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog sa = new SaveFileDialog();
				sa.Filter = "*.csv|*.csv";
				if (sa.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				CsvStreamWriter csv = new CsvStreamWriter();
				// The header is row 1, and the data cells below are written in the same column
				// order, so a column added here needs a matching write in both branches.
				int Column = 1;
				csv[1, Column++] = "序号";
				csv[1, Column++] = "工步号";
				csv[1, Column++] = "工步类型";
				csv[1, Column++] = "电流(mA)";
				csv[1, Column++] = "电压(V)";
				csv[1, Column++] = "充电容量(mAh)";
				csv[1, Column++] = "计算充电容量(mAh)";
				csv[1, Column++] = "充电能量(mWh)";
				csv[1, Column++] = "计算充电能量(mWh)";
				csv[1, Column++] = "放电容量(mAh)";
				csv[1, Column++] = "计算放电容量(mAh)";
				csv[1, Column++] = "放电能量(mWh)";
				csv[1, Column++] = "计算放电能量(mWh)";
				NdaFile ndaFile = new NdaFile();
				ndaFile.FilePath = this.txtPath.Text;
				if (!ndaFile.OpenFile(true))
				{
					MessageBox.Show("打开文件失败");
					return;
				}
				if (!ndaFile.ReadHead())
				{
					MessageBox.Show(string.Format("读取文件头信息失败"));
					return;
				}
				NdcFile.CycleStatisticsCnd entry = new NdcFile.CycleStatisticsCnd();
				ndaFile.CycleStatisticsEx(entry);
				uint cycleID = 0;
				uint stepID = 0;
				double lastTime = 0;
				double curChgCap = 0;
				double curChgEng = 0;
				double curDchgCap = 0;
				double curDchgEng = 0;
				// Records are visited with the second Seek argument running from 1 to count; CSV
				// row i + 2 sits under the header, so the first record lands in row 2.
				UInt32 count = ndaFile.DataCount(0, 0, 0, 0);
				for (int i = 0; i < (long)count; i++)
				{
					ndaFile.Seek(0, (UInt32)i + 1, 0, 0);
					// Records that fail IsOK leave their CSV row unwritten and do not update
					// lastTime or the cycle and step tracking.
					if (ndaFile.IsOK())
					{
						// A new cycle or step restarts all four running sums and lastTime at 0, so
						// the first record of a step adds current times its full test time.
						if (cycleID != ndaFile.CycleID() || stepID != ndaFile.StepID())
						{
							lastTime = 0;
							curChgCap = 0;
							curChgEng = 0;
							curDchgCap = 0;
							curDchgEng = 0;
						}
						Column = 1;
						csv[i + 2, Column++] = ndaFile.SeqID(true).ToString();
						csv[i + 2, Column++] = ndaFile.StepID().ToString();
						csv[i + 2, Column++] = StepType.Text((StepType.type)ndaFile.StepType());
						double dChgCurr = ndaFile.Curr(UnitIndex.CURR_MA);
						csv[i + 2, Column++] = dChgCurr.ToString();
						double dChgVolt = ndaFile.Volt(UnitIndex.VOLT_V);
						csv[i + 2, Column++] = dChgVolt.ToString();
						// Zero or positive current counts as charge and negative current as
						// discharge; only the matching running sums grow, and the others are
						// written unchanged.
						if (dChgCurr >= 0)
						{
							csv[i + 2, Column++] = ndaFile.CCap(UnitIndex.CAP_MAH).ToString();
							// Adds the absolute current times the time since the previous record;
							// for example, 1000 mA while test time goes from 20 s to 30 s adds
							// 10000.
							curChgCap += (Math.Abs(dChgCurr) * ((double)ndaFile.TestTime(UnitIndex.TIME_S) - lastTime));
							csv[i + 2, Column++] = curChgCap.ToString();
							csv[i + 2, Column++] = ndaFile.CEng(UnitIndex.ENG_MWH).ToString();
							// The same product multiplied by the voltage, so at 3.7 V that
							// interval adds 37000.
							curChgEng += (Math.Abs(dChgCurr) * ((double)ndaFile.TestTime(UnitIndex.TIME_S) - lastTime) * dChgVolt);
							csv[i + 2, Column++] = curChgEng.ToString();
							csv[i + 2, Column++] = ndaFile.DCap(UnitIndex.CAP_MAH).ToString();
							csv[i + 2, Column++] = curDchgCap.ToString();
							csv[i + 2, Column++] = ndaFile.DEng(UnitIndex.ENG_MWH).ToString();
							csv[i + 2, Column++] = curDchgEng.ToString();
						}
						else
						{
							csv[i + 2, Column++] = ndaFile.CCap(UnitIndex.CAP_MAH).ToString();
							csv[i + 2, Column++] = curChgCap.ToString();
							csv[i + 2, Column++] = ndaFile.CEng(UnitIndex.ENG_MWH).ToString();
							csv[i + 2, Column++] = curChgEng.ToString();
							// Discharge uses the absolute current, so these sums grow positive
							// even though the current is negative.
							curDchgCap += (Math.Abs(dChgCurr) * ((double)ndaFile.TestTime(UnitIndex.TIME_S) - lastTime));
							csv[i + 2, Column++] = ndaFile.DCap(UnitIndex.CAP_MAH).ToString();
							csv[i + 2, Column++] = curDchgCap.ToString();
							curDchgEng += (Math.Abs(dChgCurr) * ((double)ndaFile.TestTime(UnitIndex.TIME_S) - lastTime) * dChgVolt);
							csv[i + 2, Column++] = ndaFile.DEng(UnitIndex.ENG_MWH).ToString();
							csv[i + 2, Column++] = curDchgEng.ToString();
						}
						// lastTime and the cycle and step IDs are taken after writing, so the next
						// record measures its interval from this one.
						lastTime = ndaFile.TestTime(UnitIndex.TIME_S);
						cycleID = ndaFile.CycleID();
						stepID = ndaFile.StepID();
					}
				}
				// The file is saved only after every record is written; an exception on any record
				// ends the export without saving.
				csv.Save(sa.FileName);
			}
			catch (System.Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		#region 组件设计器生成的方法
		#region Dispose
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are disposed only on an explicit Dispose call, not when called
			// from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NdaFileWnd));
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExportCapEng = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPath = new CommonCtrl.LimitTextBox();
            this.BtnOpen = new System.Windows.Forms.Button();
            this.txtNdaVer = new CommonCtrl.LimitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStepVer = new CommonCtrl.LimitTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAuxType = new CommonCtrl.LimitTextBox();
            this.lblAuxType = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.txtChl = new CommonCtrl.LimitTextBox();
            this.lblChl = new System.Windows.Forms.Label();
            this.txtTestID = new CommonCtrl.LimitTextBox();
            this.lblTestID = new System.Windows.Forms.Label();
            this.txtDevType = new CommonCtrl.LimitTextBox();
            this.lblDevType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.bIntervalColor = false;
            this.dataGridView1.bNeedDisableGray = false;
            this.dataGridView1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colFill});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridView1.Location = new System.Drawing.Point(12, 76);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReDrawHead = false;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1103, 637);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            // 
            // colIndex
            // 
            this.colIndex.Frozen = true;
            this.colIndex.HeaderText = "seqID";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopy,
            this.MenuItemExportCapEng});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 48);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(148, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemExportCapEng
            // 
            this.MenuItemExportCapEng.Name = "MenuItemExportCapEng";
            this.MenuItemExportCapEng.Size = new System.Drawing.Size(148, 22);
            this.MenuItemExportCapEng.Text = "导出容量能量";
            this.MenuItemExportCapEng.Visible = false;
            this.MenuItemExportCapEng.Click += new System.EventHandler(this.MenuItemExportCapEng_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "NDA文件路径：";
            // 
            // txtPath
            // 
            this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPath.Location = new System.Drawing.Point(92, 13);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(990, 23);
            this.txtPath.TabIndex = 2;
            this.txtPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPath.TextEncode")));
            // 
            // BtnOpen
            // 
            this.BtnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOpen.Location = new System.Drawing.Point(1088, 11);
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(27, 23);
            this.BtnOpen.TabIndex = 3;
            this.BtnOpen.Text = "...";
            this.BtnOpen.UseVisualStyleBackColor = true;
            this.BtnOpen.Click += new System.EventHandler(this.BtnOpen_Click);
            // 
            // txtNdaVer
            // 
            this.txtNdaVer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNdaVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNdaVer.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNdaVer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNdaVer.Location = new System.Drawing.Point(92, 40);
            this.txtNdaVer.Name = "txtNdaVer";
            this.txtNdaVer.ReadOnly = true;
            this.txtNdaVer.Size = new System.Drawing.Size(42, 23);
            this.txtNdaVer.TabIndex = 5;
            this.txtNdaVer.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNdaVer.TextEncode")));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "NDA VERSION:";
            // 
            // txtStepVer
            // 
            this.txtStepVer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepVer.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepVer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepVer.Location = new System.Drawing.Point(235, 40);
            this.txtStepVer.Name = "txtStepVer";
            this.txtStepVer.ReadOnly = true;
            this.txtStepVer.Size = new System.Drawing.Size(42, 23);
            this.txtStepVer.TabIndex = 7;
            this.txtStepVer.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepVer.TextEncode")));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(148, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "STEP VERSION:";
            // 
            // txtAuxType
            // 
            this.txtAuxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuxType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAuxType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuxType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAuxType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAuxType.Location = new System.Drawing.Point(740, 40);
            this.txtAuxType.Name = "txtAuxType";
            this.txtAuxType.ReadOnly = true;
            this.txtAuxType.Size = new System.Drawing.Size(244, 23);
            this.txtAuxType.TabIndex = 9;
            this.txtAuxType.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAuxType.TextEncode")));
            // 
            // lblAuxType
            // 
            this.lblAuxType.AutoSize = true;
            this.lblAuxType.Location = new System.Drawing.Point(675, 44);
            this.lblAuxType.Name = "lblAuxType";
            this.lblAuxType.Size = new System.Drawing.Size(59, 12);
            this.lblAuxType.TabIndex = 8;
            this.lblAuxType.Text = "辅助通道:";
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheck.Location = new System.Drawing.Point(998, 39);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(117, 23);
            this.btnCheck.TabIndex = 10;
            this.btnCheck.Text = "检查数据完整性";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // txtChl
            // 
            this.txtChl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChl.Location = new System.Drawing.Point(461, 40);
            this.txtChl.Name = "txtChl";
            this.txtChl.ReadOnly = true;
            this.txtChl.Size = new System.Drawing.Size(69, 23);
            this.txtChl.TabIndex = 12;
            this.txtChl.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChl.TextEncode")));
            // 
            // lblChl
            // 
            this.lblChl.AutoSize = true;
            this.lblChl.Location = new System.Drawing.Point(425, 44);
            this.lblChl.Name = "lblChl";
            this.lblChl.Size = new System.Drawing.Size(35, 12);
            this.lblChl.TabIndex = 11;
            this.lblChl.Text = "通道:";
            // 
            // txtTestID
            // 
            this.txtTestID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTestID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTestID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTestID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTestID.Location = new System.Drawing.Point(593, 40);
            this.txtTestID.Name = "txtTestID";
            this.txtTestID.ReadOnly = true;
            this.txtTestID.Size = new System.Drawing.Size(69, 23);
            this.txtTestID.TabIndex = 14;
            this.txtTestID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTestID.TextEncode")));
            // 
            // lblTestID
            // 
            this.lblTestID.AutoSize = true;
            this.lblTestID.Location = new System.Drawing.Point(540, 44);
            this.lblTestID.Name = "lblTestID";
            this.lblTestID.Size = new System.Drawing.Size(47, 12);
            this.lblTestID.TabIndex = 13;
            this.lblTestID.Text = "测试ID:";
            // 
            // txtDevType
            // 
            this.txtDevType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevType.Location = new System.Drawing.Point(361, 40);
            this.txtDevType.Name = "txtDevType";
            this.txtDevType.ReadOnly = true;
            this.txtDevType.Size = new System.Drawing.Size(42, 23);
            this.txtDevType.TabIndex = 16;
            this.txtDevType.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevType.TextEncode")));
            // 
            // lblDevType
            // 
            this.lblDevType.AutoSize = true;
            this.lblDevType.Location = new System.Drawing.Point(294, 44);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(59, 12);
            this.lblDevType.TabIndex = 15;
            this.lblDevType.Text = "设备类型:";
            // 
            // NdaFileWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1127, 725);
            this.Controls.Add(this.txtDevType);
            this.Controls.Add(this.lblDevType);
            this.Controls.Add(this.txtTestID);
            this.Controls.Add(this.lblTestID);
            this.Controls.Add(this.txtChl);
            this.Controls.Add(this.lblChl);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.txtAuxType);
            this.Controls.Add(this.lblAuxType);
            this.Controls.Add(this.txtStepVer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNdaVer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BtnOpen);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NdaFileWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TestNDA";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
