/*
 * Builds and saves the column-visibility menu, provides the public refresh entry point, and lets
 * only one grid hold a selection. InitDataGridViewHeadMenu turns the first grid's column
 * dictionary into checkable menu items, applies the saved list of visible columns to every grid,
 * and writes the list back. The list is stored as one '-'-joined string under the
 * dgvDcirMenuDisplay setting. RefreshData builds the grids on first use, then splits the records
 * across them again and repaints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    public partial class DcrDataGridView
    {
        /// <summary>
        /// Items are cleared first, so a repeated call does not duplicate entries. This method
        /// needs _listDicDataGridViewCol to be filled by GetDicDataGridViewCol first.
        /// </summary>
        private void InitDataGridViewHeadMenu()
        {
            try
            {
                _menuDcirStatusHead.Name = "MenuDataGridViewHead";
                _menuDcirStatusHead.AutoSize = true;
                _menuDcirStatusHead.Items.Clear();

                Dictionary<string, DataGridViewColumn> ddgvRoot = new Dictionary<string, DataGridViewColumn>();
                // With no grids the root dictionary stays empty, and the menu ends up with no
                // items.
                if (_listDicDataGridViewCol.Count > 0)
                {
                    ddgvRoot = _listDicDataGridViewCol[0];
                }

                if (_listMenuDisplay == null)
                {
                    _listMenuDisplay = new List<string>();
                }

                // An empty saved list, as on a first run or with an empty setting, means every
                // column is shown.
                if (_listMenuDisplay.Count == 0)
                {
                    _listMenuDisplay.AddRange(ddgvRoot.Keys);
                }

                foreach (KeyValuePair<string, DataGridViewColumn> result in ddgvRoot)
                {
                    ToolStripMenuItem detailMenu = new ToolStripMenuItem();
                    detailMenu.Name = result.Key;
                    detailMenu.AutoSize = true;
                    detailMenu.Text = detailMenu.Name;
                    detailMenu.CheckOnClick = true;
                    // The chlID and batteryBarcode columns cannot be hidden: their items are
                    // disabled, and their names are added to the display list if missing.
                    if (result.Key.Equals(Common.Resource.Resource.chlID) || result.Key.Equals(Common.Resource.Resource.batteryBarcode))
                    {
                        detailMenu.Enabled = false;
                        if (!_listMenuDisplay.Contains(result.Key))
                        {
                            _listMenuDisplay.Add(result.Key);
                        }
                    }

                    // Checked is set before the handler is attached below, so building the menu
                    // neither fires Item_CheckedChanged nor saves once per item.
                    if (_listMenuDisplay.Contains(result.Key))
                    {
                        detailMenu.Checked = true;
                    }
                    else
                    {
                        detailMenu.Checked = false;
                    }

                    detailMenu.CheckedChanged += new EventHandler(Item_CheckedChanged);
                    _menuDcirStatusHead.Items.Add(detailMenu);
                }
                //update datagridview columns visible
                foreach (var item in _listDicDataGridViewCol)
                {
                    foreach (KeyValuePair<string, DataGridViewColumn> result in item)
                    {
                        if (_listMenuDisplay.Contains(result.Key))
                        {
                            result.Value.Visible = true;
                        }
                        else
                        {
                            result.Value.Visible = false;
                        }
                    }
                }

                // Saves the list, which may now include names added by the defaulting steps above.
                SaveDcirMenuDisplay();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("InitDataGridViewHeadMenu() Exception:{0},", ex.ToString()));
            }
        }

        //加载计算列名称顺序
        private void LoadDcirMenuDisplay()
        {
            // Empty pieces are dropped, so an empty setting gives an empty list; for example "A-B"
            // becomes A and B.
            string[] sMenu = Common.BTSAuto.Read("dgvDcirMenuDisplay", "", 1024).Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            ListMenuDisplay.Clear();
            ListMenuDisplay.AddRange(sMenu);
        }
        //保存计算列名称顺序
        private void SaveDcirMenuDisplay()
        {
            string s = string.Empty;
            foreach (var item in ListMenuDisplay)
            {
                s = s + item + "-";
            }
            // For example, A and B give "A-B-", which the trim turns into "A-B"; an empty list
            // writes an empty string.
            Common.BTSAuto.Write("dgvDcirMenuDisplay", s.Trim('-'));
        }

        public void RefreshData(List<DcrType> listDcir)
        {
            // The first call builds the grids, the data slices and the menu through Init; later
            // calls only split the records again and repaint.
            if (listDgv.Count == 0)
            {
                Init();
            }

            // ResetDcrType returns false only after it has logged an exception, and then the grids
            // are not repainted.
            if (ResetDcrType(listDcir))
            {
                RefreshDataGridView();
            }
        }

        public void CellClickClearSelect(int nIndex)
        {
            try
            {
                // This only has an effect with two grids. nIndex is 1-based: list position nIndex
                // - 1 keeps its selection and every other grid is cleared. An index of 0, from an
                // unrecognised name, does nothing.
                if (bSplitDgvShow && nIndex > 0)
                {
                    for (int i = 0; i < listDgv.Count; i++)
                    {
                        if (i + 1 != nIndex)
                        {
                            listDgv[i].ClearSelection();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CellClickClearSelect() Exception:{0},", ex.ToString()));
            }
        }
    }
}
