/*
 * Lets the user edit a table of per-region MES URL settings in one of two modes, which
 * IsDetailedMESUrl selects before the form loads. Prefix mode shows one editable URL prefix per
 * region. Detailed mode shows a button that opens SelectMesUrl to edit a dictionary of URLs, which
 * is kept in a hidden column. On load, InitShow fills the grid from the dictionary for the current
 * mode. OK runs GetConfig, which checks each row, rebuilds both dictionaries and then closes the
 * form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.Resource;
using AutoLine;

namespace BTS.MiniCell352.Config.MESURL
{
    public partial class RegionalMESWnd : Form
    {
        /// <summary>
        /// Only InitShow and GetConfig read this, so it must be set before the form is shown;
        /// changing it afterwards does not change which columns are visible.
        /// </summary>
        private bool _IsDetailedMESUrl = false;
        public bool IsDetailedMESUrl
        {
            get { return _IsDetailedMESUrl; }
            set { _IsDetailedMESUrl = value; }
        }
        public SysConfigParam SysConfigParam
        {
            get { return _sysConfigParam; }
            set { _sysConfigParam = value; }
        }
        /// <summary>
        /// Passed to SelectMesUrl, and its sysSet.StartModee picks the defaults used by the reset
        /// button.
        /// </summary>
        protected SysConfigParam _sysConfigParam = new SysConfigParam();

        /// <summary>
        /// Read on load in prefix mode. After a successful GetConfig, both dictionaries are new
        /// instances that hold the same RegionalMes object for each region name.
        /// </summary>
        public Dictionary<string, RegionalMes> _dicResuibalUrlPrefix { get; set; } 
        public Dictionary<string, RegionalMes> _dicResuibalUrlDetailed
        {
            get;
            set;
        }

        public RegionalMESWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
        }

        private void RegionalMESWnd_Load(object sender, EventArgs e)
        {
            InitShow();
        }
        /// <summary>
        /// Row values follow the column order: name, site, prefix, button text, hidden dictionary.
        /// Detailed mode leaves the prefix cell empty and shows a count on the button. Prefix mode
        /// passes only three values, so the last two cells stay empty. A null dictionary leaves the
        /// grid with no data rows.
        /// </summary>
        private void InitShow()
        {
            if (IsDetailedMESUrl)
            {
                this.colUrlPrefix.Visible = false;
                this.colUrlDetailed.Visible = true;
                if (_dicResuibalUrlDetailed != null)
                {
                    foreach (KeyValuePair<string, RegionalMes> kv in _dicResuibalUrlDetailed)
                    {
                        this.dGViewSelectURL.Rows.Add(kv.Key, kv.Value.RegionSite,  "", GetDicCount(kv.Value.UrlDetailed), kv.Value.UrlDetailed);
                    } 
                }
            }
            else
            {

                this.colUrlPrefix.Visible = true;
                this.colUrlDetailed.Visible = false;
                if (_dicResuibalUrlPrefix != null)
                {
                    foreach (KeyValuePair<string, RegionalMes> kv in _dicResuibalUrlPrefix)
                    {
                        this.dGViewSelectURL.Rows.Add(kv.Key,  kv.Value.RegionSite, kv.Value.UrlPrefix);
                    }
                }
            }
        }

        /// <summary>
        /// A dictionary with 3 entries gives "3个网址"; a null dictionary counts as 0.
        /// </summary>
        private string GetDicCount(Dictionary<string, string> dic)
        {
            return string.Format("{0}个网址", dic == null ? 0 : dic.Count);
        }
        /// <summary>
        /// After a Yes answer, every row is replaced by one default row with a fixed name and site.
        /// Both the prefix and the detailed URL dictionary for the current start mode are filled,
        /// so the row passes validation in either mode.
        /// </summary>
        private void btnXRestDef_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resource.Select10PPMShow2, Resource.tipMsg, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.dGViewSelectURL.Rows.Clear();
                var tmpUrl = AutoLine.AutoLine.GetInitMesUrl(_sysConfigParam.sysSet.StartModee);
                this.dGViewSelectURL.Rows.Add("H1", "2001", AutoLine.AutoLine.GetMesUrlPrefix(_sysConfigParam.sysSet.StartModee), GetDicCount(tmpUrl), tmpUrl);
            }

        }

        private void btnXCancle_Click(object sender, EventArgs e)
        {
            OnCancle();
        }

        private void OnCancle()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Header clicks (negative index) and rows with no region name are ignored. Only the button
        /// column acts: its hidden dictionary goes to the editor. On OK, the returned dictionary
        /// replaces the hidden value and the count text is recomputed; on Cancel the row is
        /// unchanged. Exceptions are only logged.
        /// </summary>
        private void dGViewSelectURL_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (this.dGViewSelectURL.Rows[e.RowIndex].Cells[colRegionalName.Index].Value == null)
                {
                    return;
                }
                if (e.ColumnIndex == colUrlDetailed.Index) //打开详细网址设置界面
                {
                    var dirUrl = this.dGViewSelectURL.Rows[e.RowIndex].Cells[colUrlDetailedDirValue.Index].Value as Dictionary<string, string>;
                    SelectMesUrl selectMesWnd = new SelectMesUrl();
                    selectMesWnd.DirSelectMesUrl = dirUrl;
                    selectMesWnd.SysConfigParam = _sysConfigParam;
                    if (selectMesWnd.ShowDialog() == DialogResult.OK)
                    {
                        this.dGViewSelectURL.Rows[e.RowIndex].Cells[colUrlDetailedDirValue.Index].Value = selectMesWnd.DirSelectMesUrl;
                        this.dGViewSelectURL.Rows[e.RowIndex].Cells[colUrlDetailed.Index].Value = GetDicCount(selectMesWnd.DirSelectMesUrl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RegionalMESWnd dGViewSelectURL_CellContentClick Exception:" + ex.ToString()); 
            }
        }

        private void btnXOK_Click(object sender, EventArgs e)
        {
            if (!GetConfig())
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }


        /// <summary>
        /// The loop leaves out the grid's last row. On the first invalid row it shows the 1-based
        /// row number and returns false. The dictionaries were already replaced at the start, so
        /// they then hold only the rows read before that one.
        /// </summary>
        public bool GetConfig()
        {
            try
            {
                _dicResuibalUrlPrefix = new Dictionary<string, RegionalMes>();
                _dicResuibalUrlDetailed = new Dictionary<string, RegionalMes>();
                for (int i = 0; i < this.dGViewSelectURL.Rows.Count - 1; i++) //防止Cell.value 为空
                {
                    // EditedFormattedValue also picks up text still being typed in a cell that has
                    // not been committed yet.
                    string rname = this.dGViewSelectURL.Rows[i].Cells[colRegionalName.Index].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(rname))
                    {
                        MessageBox.Show(string.Format("{0}行区域名称未设置！", i + 1));
                        return false;
                    }
                    var meg = new RegionalMes();
                    string rSite = this.dGViewSelectURL.Rows[i].Cells[colSite.Index].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(rSite))
                    {
                        MessageBox.Show(string.Format("{0}行站点未设置！", i + 1));
                        return false;
                    }
                    meg.RegionSite = rSite;
                    string rurl = this.dGViewSelectURL.Rows[i].Cells[colUrlPrefix.Index].EditedFormattedValue.ToString();

                    // The prefix is required only in prefix mode and the URL dictionary only in
                    // detailed mode, but both values are stored on the entry either way.
                    if (!IsDetailedMESUrl && string.IsNullOrWhiteSpace(rurl))
                    {
                        MessageBox.Show(string.Format("{0}行Url网址未设置！", i + 1));
                        return false;
                    }
                    meg.UrlPrefix = rurl;
                    var rDurl = this.dGViewSelectURL.Rows[i].Cells[colUrlDetailedDirValue.Index].Value as Dictionary<string, string> ;
                    if (IsDetailedMESUrl)
                    {
                        if (rDurl == null || rDurl.Count < 1)
                        {
                            MessageBox.Show(string.Format("{0}行Url网址未设置！", i + 1));
                            return false;
                        }
                    }
                    meg.UrlDetailed = rDurl;
                    // A repeated region name makes Add throw, and the catch below shows the error,
                    // logs it and returns false.
                    _dicResuibalUrlPrefix.Add(rname, meg);
                    _dicResuibalUrlDetailed.Add(rname, meg);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogFile.LogErr(ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Selected cells can share a row, so distinct row indexes are collected and sorted. They
        /// are then removed from highest to lowest, so each removal does not shift rows still
        /// waiting to be removed. The new-row placeholder is skipped.
        /// </summary>
        private void MenuDel_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> rows = new List<int>();
                foreach (DataGridViewCell c in dGViewSelectURL.SelectedCells)
                {
                    if (!rows.Contains(c.RowIndex))
                    {
                        rows.Add(c.RowIndex);
                    }
                }
                rows.Sort();

                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    int rIndex = rows[i];
                    if (dGViewSelectURL.Rows[rIndex].IsNewRow == false)
                    {
                        dGViewSelectURL.Rows.RemoveAt(dGViewSelectURL.Rows[rIndex].Index);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
