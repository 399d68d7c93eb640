/*
 * A user control that shows DcrType records in one grid, or in two side by side, both in virtual
 * mode. The shared fields below tie the partial files together: listDgv holds the grids,
 * dicDcrType holds each grid's slice of the data keyed from 1, and _listMenuDisplay holds the
 * names of the visible columns. On Load it builds everything through Init if no grids exist yet.
 */
using AutoLine;
using Common;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class DcrDataGridView : UserControl
    {
        //此参数需要根据配置文件名称修改
        public string configFileName = "MiniCell";
        private AutoLine.AutoLine _autoLine = null;
        public Common.SysConfigParam _sysConfig = new Common.SysConfigParam();//系统配置文件
        /// <summary>
        /// Holds one column dictionary per grid, in the same order as listDgv.
        /// </summary>
        private List<Dictionary<string, DataGridViewColumn>> _listDicDataGridViewCol = new List<Dictionary<string, DataGridViewColumn>>();
        /// <summary>
        /// 控制菜单
        /// </summary>
        private ContextMenuStrip _menuDcirStatusHead = new ContextMenuStrip();
        /// <summary>
        /// 显示菜单列表
        /// </summary>
        private List<string> _listMenuDisplay = new List<string>();
        /// <summary>
        /// Key n holds the records for the grid named dataGridView followed by n; ResetDcrType
        /// rebuilds it.
        /// </summary>
        public Dictionary<int, List<DcrType>> dicDcrType = new Dictionary<int, List<DcrType>>();

        public AutoLine.AutoLine AutoLinee
        {
            get { return _autoLine; }
            set { _autoLine = value; }
        }
        public AutoLine.AutoLineSysConfig AutoLineConfig
        {
            // This reads through _autoLine, so AutoLinee must be set before this property is used.
            get { return _autoLine.Config; }
        }
        public List<string> ListMenuDisplay
        {
            get { return _listMenuDisplay; }
            set { _listMenuDisplay = value; }
        }
        private List<DataGridViewNF> listDgv = new List<DataGridViewNF>();//dataGridView列表

        private bool bSplitDgvShow = false;
        private const string strDataGridViewName = "dataGridView";
        /// <summary>
        /// Gives the number of grids, which decides how the data is split, how many rows each grid
        /// has, and which layout is used.
        /// </summary>
        private int dgvNum
        {
            get
            {
                if (!bSplitDgvShow)
                {
                    return 1;
                }

                return 2;
            }
        }
        /// <summary>
        /// Holds the channel total set by InitSplitContainer, from which each grid's row count is
        /// derived.
        /// </summary>
        private int iChlCount = 0;

        public DcrDataGridView()
        {
            InitializeComponent();
        }

        private void DcrDataGridView_Load(object sender, EventArgs e)
        {
            // If there are no data slices yet, it first calls UpdateDcirTest, so AutoLinee must be
            // set before the control loads.
            if (dicDcrType.Count == 0)
            {
                AutoLinee.UpdateDcirTest();
            }

            if (listDgv.Count == 0)
            {
                Init();
            }
        }
    }
}
