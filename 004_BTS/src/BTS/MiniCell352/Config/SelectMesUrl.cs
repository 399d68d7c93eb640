/*
 * Edits the MES address for each MES URL type of the current start mode. The caller sets
 * SysConfigParam and, optionally, DirSelectMesUrl before showing the form. On load, one row is
 * built for each URL type, and its address is looked up in DirSelectMesUrl by the type's display
 * text. OK writes the grid back into that same dictionary, keyed by the name cell, and
 * restore-default refills it from the start mode's initial URLs.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class SelectMesUrl : Form
    {
        /// <summary>
        /// Keyed by the MesUrlTypeText display string, not by the type value; both UpdateTable and
        /// OK rely on this key.
        /// </summary>
        public Dictionary<string, string> DirSelectMesUrl { get; set; }
        public SysConfigParam SysConfigParam { get { return _sysConfigParam; } set { _sysConfigParam = value; } }
        protected SysConfigParam _sysConfigParam = new SysConfigParam();
        public SelectMesUrl()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectMesUrl_Load(object sender, EventArgs e)
        {
            UpdateTable();
        }
        private void UpdateTable()
        {
            dGViewSelectURL.Rows.Clear();
            // Rows follow the order of the URL types returned for sysSet.StartModee; a type with
            // no dictionary entry gets an empty address.
            List<AutoLine.AutoLine.MesUrlType> mesUrlTypeList = new List<AutoLine.AutoLine.MesUrlType>(AutoLine.AutoLine.GetMesUrlType(_sysConfigParam.sysSet.StartModee));
            foreach (AutoLine.AutoLine.MesUrlType type in mesUrlTypeList)
            {
                int currRowIndex = dGViewSelectURL.Rows.Add();
                dGViewSelectURL.Rows[currRowIndex].Cells[colName.Index].Value = AutoLine.AutoLine.MesUrlTypeText(type);
                dGViewSelectURL.Rows[currRowIndex].Cells[colName.Index].ToolTipText = AutoLine.AutoLine.MesUrlTypeToolText(type);
                string urlStr = string.Empty;
                if (DirSelectMesUrl != null && DirSelectMesUrl.ContainsKey(AutoLine.AutoLine.MesUrlTypeText(type)))
                {
                    urlStr = DirSelectMesUrl[AutoLine.AutoLine.MesUrlTypeText(type)];
                }
                dGViewSelectURL.Rows[currRowIndex].Cells[colUrl.Index].Value = urlStr;
            }
        }

        private void btnXOK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resource.SelectMesUrlShow1, Resource.tipMsg, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // A null dictionary is created here, so after OK the caller always gets a non-null
                // DirSelectMesUrl.
                if (DirSelectMesUrl == null)
                {
                    DirSelectMesUrl = new Dictionary<string, string>();
                }
                for (int i = 0; i < dGViewSelectURL.RowCount; i++)
                {
                    // EditedFormattedValue also picks up text still being typed in the current
                    // cell, which is not yet committed to Value.
                    string urlStr = dGViewSelectURL.Rows[i].Cells[colUrl.Index].EditedFormattedValue.ToString();
                    // Every row must have a non-blank address; on the first blank one the form
                    // stays open and DialogResult is not set.
                    if (string.IsNullOrWhiteSpace(urlStr))
                    {
                        MessageBox.Show(Resource.SelectMesUrlShow2, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }                  
                    DirSelectMesUrl[dGViewSelectURL.Rows[i].Cells[colName.Index].EditedFormattedValue.ToString()] = urlStr;
                }
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnXCancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnXRestDef_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resource.SelectMesUrlShow3, Resource.tipMsg, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                RestDef();
                UpdateTable();
            }
        }
        private void RestDef()
        {
            // The existing instance is cleared and refilled rather than replaced, so a dictionary
            // the caller passed in also ends up holding the defaults.
            if (DirSelectMesUrl == null)
            {
                DirSelectMesUrl = new Dictionary<string, string>();
            }
            DirSelectMesUrl.Clear();
            Dictionary<string, string> dirInitMesUrl = AutoLine.AutoLine.GetInitMesUrl(_sysConfigParam.sysSet.StartModee);
            // Add cannot meet a duplicate key here, since the dictionary was just cleared and the
            // source is itself a dictionary.
            foreach (var pair in dirInitMesUrl)
            {
                DirSelectMesUrl.Add(pair.Key, pair.Value);
            }
        }
        private void RefreshLanguage()
        {
            colName.HeaderText = Resource.Name;
            colUrl.HeaderText = Resource.SelectMesUrlText2;

            btnXRestDef.Text = Resource.RestDefault;
            btnXCancle.Text = Resource.cancel;
            btnXOK.Text = Resource.ok;
            Text = Resource.SelectMesUrlText3;
        }
    }
}
