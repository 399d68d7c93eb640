/*
 * Picks and shows the context menu for a right-click on the fixture status grid, gates the upgrade
 * menu by user permission, and supplies cell values when the grid asks for them. The right-click
 * handler reads the configured start mode from _sysConfig, the selected cells and the column type
 * under the clicked or current cell. It then tries a chain of regions in order, and each region is
 * skipped once the IsMatch flag is set. Some strips, such as the order-tools and scan-barcode
 * strips, are cleared and refilled with items and click handlers as they are shown; others are
 * shown as designed or trimmed by removing or hiding items. Fixture-specific menus find the
 * fixture through RowIndexToFixIndex and ListFixStatus, and cell value requests go to one of two
 * fillers chosen by _isAutoLinePlus.
 */
using System;
using System.Collections.Generic;
using AutoLine;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;


namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {

        /// <summary>
        /// 夹具右键或者表头右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewFixtureStatus_Right_autoline(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Resolves the clicked column as a FixDataGridViewCol; a column of any other type
            // gives null, and every later test on col guards against that. The later regions read
            // the column of CurrentCell instead, which can differ from the clicked column.
            FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[e.ColumnIndex] as FixDataGridViewCol;

            // With no selected cells the handler shows nothing at all, because every menu below
            // needs at least one selected cell.
            if (dataGridViewFixtureStatus.SelectedCells.Count > 0)
            {
                #region 升级菜单
                // b stays true only when every selected cell sits in a BootloaderCheck column, and
                // the loop stops at the first cell that does not. Example: selecting one
                // BootloaderCheck cell and one LeakState cell makes b false. Because two cells are
                // selected, the single-cell branch below is skipped as well, which leaves only the
                // later regions.
                bool b = true;
                foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
                {
                    FixDataGridViewCol sCol = dataGridViewFixtureStatus.Columns[cell.ColumnIndex] as FixDataGridViewCol;
                    if (sCol == null || sCol.ColType != PlcStatus.type.BootloaderCheck)
                    {
                        b = false;
                        break;
                    }
                }
                // IsMatch records that a menu has already been shown, and each later region runs
                // only while it is false. Branches that show a strip without setting it leave the
                // later regions free to run.
                bool IsMatch = false;
                if (b == true)
                {
                    // In the three excluded start modes, a BootloaderCheck selection shows no
                    // upgrade menu here and IsMatch stays false. The selection then falls through
                    // to the region for needle-bed combined fixtures.
                    if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.StartModeeBTS5VCOM
                        && _sysConfig.sysSet.StartModee != SystemSet.StartMode.StartMode_TFE_400
                        && _sysConfig.sysSet.StartModee != SystemSet.StartMode.TR270LinePack)
                    {
                        this.contextMenuStripUpgradeZwj.Show(Control.MousePosition.X, Control.MousePosition.Y);
                        IsMatch = true;
                    }
                }
                else
                {
                    // Every per-mode menu in this branch needs exactly one selected cell;
                    // selections of several cells outside bootloader columns go straight to the
                    // later regions.
                    if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
                    {
                        // The leak-rate strip serves needle-bed start modes when the clicked
                        // column is LeakState, except in the start modes excluded here.
                        if (col != null && SystemSet.IsNeedleBed(_sysConfig.sysSet.StartModee)
                            && col.ColType == PlcStatus.type.LeakState
                            && SystemSet.StartMode.StartMode_Woody_Ng != _sysConfig.sysSet.StartModee
                            && SystemSet.StartMode.StartMode_Woody != _sysConfig.sysSet.StartModee
                            && SystemSet.StartMode.StartMode_LongSheng != _sysConfig.sysSet.StartModee
                            && SystemSet.StartMode.StartMode_Mesnac_LBZX != _sysConfig.sysSet.StartModee
                            && SystemSet.StartMode.StartMode_Mesnac_CharSort != _sysConfig.sysSet.StartModee
                            && SystemSet.StartMode.TR270LinePack != _sysConfig.sysSet.StartModee
                            && SystemSet.StartMode.StartMode_LR9000 != _sysConfig.sysSet.StartModee)//不需要显示
                        {
                            // Items.Remove changes the strip's item collection itself rather than
                            // hiding the item once. In these two modes the
                            // MenuItemViewNegativePressCali item therefore stays gone on every
                            // later opening of the strip.
                            if (SystemSet.StartMode.StartModeIRElectronicsTbit == _sysConfig.sysSet.StartModee || SystemSet.StartMode.StartModeIRElectronics == _sysConfig.sysSet.StartModee)
                            {
                                this.contextMenuStripLeakRate.Items.Remove(MenuItemViewNegativePressCali);
                            }

                            // ToolStripShowMicroPositive is kept only in StartModeBT; in every
                            // other mode it is taken off the strip in the same lasting way.
                            if (SystemSet.StartMode.StartModeBT != _sysConfig.sysSet.StartModee)
                            {
                                this.contextMenuStripLeakRate.Items.Remove(this.ToolStripShowMicroPositive);
                            }

                            this.contextMenuStripLeakRate.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            IsMatch = true;
                        }
                        else
                        {
                            // Reached for a single cell when the leak-rate condition above fails.
                            // The else-if tests below run in order and only the first true one
                            // acts, so a start mode caught by an earlier test never reaches a
                            // later one. For the listed line-pack modes, a LineState column also
                            // opens the leak-rate strip.
                            if (col != null
                                && (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_AOJIE_ZHONGTIAN || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_XingLong ||
                                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TR140LinePackChongNan ||
                                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TR270LinePackChuangHong
                                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_SpringModule_HF
                                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_MD_SK
                                    || SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee)
                                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TR270LinePackXingLong
                                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TR140LinePack
                                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LR21ALinePack)
                                && col.ColType == PlcStatus.type.LineState)
                            {
                                this.contextMenuStripLeakRate.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                IsMatch = true;
                            }
                            else if(SystemSet.Is10PPMLogistics(_sysConfig.sysSet.StartModee))
                            {
                                contextMenuStripTray.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                IsMatch = true;
                                //设置蜂鸣器菜单项的可见性
                                bool isTimeoutRing = _autoLine.Config.IsTimeoutRing;
                                // The buzzer item is found by comparing each item's display text
                                // with the resource string, so the match depends on that text
                                // staying the same. On each opening, every item with that text
                                // follows the IsTimeoutRing setting.
                                for(int ci = 0;ci< contextMenuStripTray.Items.Count;ci++)
                                {
                                    if (contextMenuStripTray.Items[ci].Text == Common.Resource.Resource.MiniText16)
                                    {
                                        contextMenuStripTray.Items[ci].Visible = isTimeoutRing;
                                    }
                                }
                                
                            }
                            else if(SystemSet.IsWX(_sysConfig.sysSet.StartModee))
                            {
                                contextMenuStripWX.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                IsMatch = true;
                            }
                            else if (SystemSet.IsM2(_sysConfig.sysSet.StartModee)
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_Molica
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_Sifam
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartModeFamp_CYLongSheng
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartModeLQFamp_BeidouLing
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartModeLQFamp_LQDLY
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartModeLQFamp_QICHUANG87
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_Autolin500
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LR9000_BJ_YM)//增加分容针床右键条码扫入功能
                            {
                                // The barcode-scan strip is shown with its designed items for the
                                // M2 group and the start modes listed here.
                                this.contextMenuStripScanBarcode.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                IsMatch = true;
                            }
                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_MonCoupe)
                            {
                                // Without a current cell the handler returns at once, so none of
                                // the later regions run either.
                                if (dataGridViewFixtureStatus.CurrentCell == null) return;
                                // RowIndexToFixIndex turns the grid row into a position in
                                // ListFixStatus. An index at or past the list's count ends the
                                // handler without showing a menu.
                                int index = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);

                                if (index >= ListFixStatus.Count) return;
                                FixtureStatus fs = ListFixStatus[index];
                                // The fixture item appears only when the fixture is in Hand mode,
                                // or in None mode and not yet at Finish. Example: a fixture in
                                // None mode at Finish shows nothing here, IsMatch stays false, and
                                // the later regions are tried.
                                if ((fs.Modee == FixtureStatus.Mode.None && fs.Progres != FixtureStatus.Progress.Finish) || FixtureStatus.Mode.Hand == fs.Modee)
                                {
                                    // The strip is emptied and rebuilt each time so that its
                                    // single item carries the current fixture's ID in the resource
                                    // text. createTestNameToolStrip_Click is then attached to that
                                    // item.
                                    contextMenuStripScanBarcode.Items.Clear();
                                    contextMenuStripScanBarcode.Items.Add(string.Format(Common.Resource.Resource1.FixGenProName,fs.FixtureID));
                                    contextMenuStripScanBarcode.Items[0].Click += createTestNameToolStrip_Click;

                                    contextMenuStripScanBarcode.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                    IsMatch = true;
                                }
                            }
                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_MT || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_ZhongTianLy_MT
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_MT_HuangMa || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartModeLQFamp_LQDLY_Sigma
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_MT2)
                            {
                                // The strip is rebuilt with four fixed items. The handlers below
                                // are attached by position, so Items[0] to Items[3] must keep the
                                // same order as these Add calls.
                                contextMenuStripOrderTools.Items.Clear();
                                contextMenuStripOrderTools.Items.Add("按化成名导出当前夹具Sigma");
                                contextMenuStripOrderTools.Items.Add("按通道号导出当前夹具Sigma");
                                contextMenuStripOrderTools.Items.Add("按条码名导出当前夹具Sigma");
                                contextMenuStripOrderTools.Items.Add("通道交叉自动点检");
                                // Detaches contextMenuStripOrderTools_Click from the strip itself,
                                // so the per-item handlers attached below are the ones wired for
                                // this rebuilt strip.
                                contextMenuStripOrderTools.Click -= new EventHandler(contextMenuStripOrderTools_Click);

                                contextMenuStripOrderTools.Items[0].Click += ExportTestNameSigmaItemStrip_Click;
                                contextMenuStripOrderTools.Items[1].Click += ExportChannelSigmaItemStrip_Click;
                                contextMenuStripOrderTools.Items[2].Click += ExportBarcodeSigmaItemStrip_Click;
                                contextMenuStripOrderTools.Items[3].Click += ToolStripMenuItemChlCheck_Click;

                                contextMenuStripOrderTools.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                IsMatch = true;
                            }
                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_ChongNan)
                            {
                                if (dataGridViewFixtureStatus.CurrentCell == null) return;
                                int index = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);

                                if (index >= ListFixStatus.Count) return;
                                FixtureStatus fs = ListFixStatus[index];
                                // Here the verify item appears in Hand mode, or in None mode while
                                // the fixture is at Imputting or Imputted. Any other state shows
                                // nothing and lets the later regions run.
                                if ((fs.Modee == FixtureStatus.Mode.None && (fs.Progres == FixtureStatus.Progress.Imputting || fs.Progres == FixtureStatus.Progress.Imputted))
                                    || FixtureStatus.Mode.Hand == fs.Modee)
                                {
                                    contextMenuStripOrderTools.Items.Clear();
                                    contextMenuStripOrderTools.Items.Add(Common.Resource.Resource.CellCodeVerify);
                                    contextMenuStripOrderTools.Click -= new EventHandler(contextMenuStripOrderTools_Click);
                                    contextMenuStripOrderTools.Items[0].Click += CellCodeVerifyItemStrip_Click;

                                    contextMenuStripOrderTools.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                    IsMatch = true;
                                }
                            }
                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_DFDForming
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_SpringModule
                                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LR21A_ACLoadingLinePack)
                            {
                                // Uses the same current-cell and range checks as above. When they
                                // pass, the resend-process strip is shown with no further test on
                                // the fixture's state.
                                if (dataGridViewFixtureStatus.CurrentCell == null) return;
                                int index = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);

                                if (index >= ListFixStatus.Count) return;
                                FixtureStatus fs = ListFixStatus[index];
                                contextMenuStripResendProcess.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                IsMatch = true;
                            }
                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_DFD)
                            {
                                contextMenuStripDFD.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                IsMatch = true;
                            }
                        }
                    }
                }
                #endregion
                #region 显示针床一体夹具的右键功能菜单
                // Reached only when nothing matched above, and it acts only for the two start
                // modes tested here.
                if (!IsMatch)
                {
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TFE_400
                        || _sysConfig.sysSet.StartModee == SystemSet.StartMode.TR270LinePack)
                    {
                        // The column comes from CurrentCell, not from the clicked column. ColType
                        // is cast to int and accepted from YingzhangZu0 through YingzhangZu3
                        // inclusive, which depends on those enum members being numbered one after
                        // another; a member declared between them would also fall inside the
                        // range.
                        FixDataGridViewCol col1 = dataGridViewFixtureStatus.Columns[this.dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                        if (col1 != null && ((int)col1.ColType >= (int)PlcStatus.type.YingzhangZu0
                            && (int)col1.ColType <= (int)PlcStatus.type.YingzhangZu3))
                        {
                            this.contextMenuStripBedTFE.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            IsMatch = true;
                        }
                    }
                }
                #endregion
                #region 显示针床线或针床一体线的右击菜单
                if (!IsMatch)
                {
                    // Needle-bed start modes split into three groups: the 3Pt projects, a list of
                    // line-pack modes, and all the rest. Each group picks a strip from the column
                    // type under the current cell.
                    if (SystemSet.IsNeedleBed(_sysConfig.sysSet.StartModee))
                    {
                        //判断是否为3Pt版本
                        if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                        {
                            // No branch in this group sets IsMatch, so the later regions are still
                            // evaluated after any strip shown here.
                            FixDataGridViewCol fixDataGridViewCol = dataGridViewFixtureStatus.Columns[this.dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                            if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.LineMode)
                            {
                                this.contextMenuStripLineMode.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if (fixDataGridViewCol != null && (fixDataGridViewCol.ColType == PlcStatus.type.YanJuangZu || fixDataGridViewCol.ColType == PlcStatus.type.GetRHbarcode))
                            {
                                this.contextMenuStripLocationFunc.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.LineState)
                            {
                                this.contextMenuStripLineState.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if (fixDataGridViewCol != null &&
                                (fixDataGridViewCol.ColType == PlcStatus.type.UpStockRequest ||
                                    fixDataGridViewCol.ColType == PlcStatus.type.DownStockRequest ||
                                    fixDataGridViewCol.ColType == PlcStatus.type.TofCheckRequest ||
                                    fixDataGridViewCol.ColType == PlcStatus.type.StockCheckRequest))
                            {
                                this.contextMenuStripOrderTools.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if ((fixDataGridViewCol == null || fixDataGridViewCol.ColType != PlcStatus.type.Electric) &&
                                fixDataGridViewCol != null &&
                                fixDataGridViewCol.ColType != PlcStatus.type.BootloaderCheck &&
                                fixDataGridViewCol.ColType != PlcStatus.type.Stock &&
                                fixDataGridViewCol.ColType != PlcStatus.type.YanJuangZu &&
                                fixDataGridViewCol.ColType != PlcStatus.type.StockRequest)
                            {
                                this.contextMenuStripBed.Show(Control.MousePosition.X, Control.MousePosition.Y);//显示针床的右击菜单
                                //针床的右击菜单的内容需要跟随启动模式的不同而改变
                                if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.StartModeIRElectronicsList2)//右击菜单只保留开盖闭盖
                                {
                                    // Items are matched against the open and close resource texts,
                                    // and every other item is set invisible. Nothing in this
                                    // handler makes them visible again, so they stay hidden on
                                    // later openings.
                                    for (int i = 0; i < this.contextMenuStripBed.Items.Count; i++)
                                    {
                                        if (this.contextMenuStripBed.Items[i].Text != Common.Resource.Resource.openBed
                                        && this.contextMenuStripBed.Items[i].Text != Common.Resource.Resource.closeBed)
                                        {
                                            this.contextMenuStripBed.Items[i].Visible = false;
                                        }
                                    }
                                }
                            }
                        }
                        else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_XingLong
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_AOJIE_ZHONGTIAN2
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TR140LinePackChongNan
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TR270LinePackChuangHong
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_SpringModule_HF
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_MD_SK
                            || SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee)
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TR270LinePackXingLong
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_TR140LinePack
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LR21ALinePack)
                        {
                            // The same inclusive int range test on the YingzhangZu columns applies
                            // here. Together with YanJuangZu, those columns open the barcode-scan
                            // strip.
                            FixDataGridViewCol fixDataGridViewCol = dataGridViewFixtureStatus.Columns[this.dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                            if (fixDataGridViewCol != null && (fixDataGridViewCol.ColType == PlcStatus.type.YanJuangZu 
                                || ((int)fixDataGridViewCol.ColType >= (int)PlcStatus.type.YingzhangZu0
                                    && (int)fixDataGridViewCol.ColType <= (int)PlcStatus.type.YingzhangZu3)))
                            {
                                this.contextMenuStripScanBarcode.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.LineMode)
                            {
                                this.contextMenuStripLineMode.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.LineState)
                            {
                                this.contextMenuStripLineState.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if (fixDataGridViewCol != null && (fixDataGridViewCol.ColType == PlcStatus.type.JiaJinZhuYe 
                                || fixDataGridViewCol.ColType == PlcStatus.type.LaceringDown 
                                || fixDataGridViewCol.ColType == PlcStatus.type.LaceringUp 
                                || fixDataGridViewCol.ColType == PlcStatus.type.LaceringZu 
                                || fixDataGridViewCol.ColType == PlcStatus.type.ToolNo 
                                || fixDataGridViewCol.ColType == PlcStatus.type.SoonCoomCurrentLenght))
                            {
                                this.contextMenuStripBed.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                // Only this one start mode trims the bed strip down to the open
                                // and close items, using the same text match as above.
                                if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_AOJIE_ZHONGTIAN2)
                                {//右击菜单只保留开盖闭盖
                                    for (int i = 0; i < this.contextMenuStripBed.Items.Count; i++)
                                    {
                                        if (this.contextMenuStripBed.Items[i].Text != Common.Resource.Resource.openBed
                                            && this.contextMenuStripBed.Items[i].Text != Common.Resource.Resource.closeBed)
                                        {
                                            this.contextMenuStripBed.Items[i].Visible = false;
                                        }
                                    }
                                }
                            }
                            // IsMatch is set for every start mode in this group, even when the
                            // column matched none of the tests. As a result, the later regions
                            // never run for these modes.
                            IsMatch = true;
                        }
                        else
                        {
                            // For the remaining needle-bed modes, only the RequestProcess column
                            // sets IsMatch; the LineMode, LineState and bed strips leave it false.
                            FixDataGridViewCol fixDataGridViewCol = dataGridViewFixtureStatus.Columns[this.dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                            if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.LineMode)
                            {
                                this.contextMenuStripLineMode.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.LineState)
                            {
                                this.contextMenuStripLineState.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                            else if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.RequestProcess)//请求外扩协议
                            {
                                this.contextMenuStripProcessRequest.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                IsMatch = true;
                            }
                            else if (fixDataGridViewCol != null && (fixDataGridViewCol.ColType != PlcStatus.type.BootloaderCheck
                            && fixDataGridViewCol.ColType != PlcStatus.type.Stock
                            && fixDataGridViewCol.ColType != PlcStatus.type.YanJuangZu
                            && fixDataGridViewCol.ColType != PlcStatus.type.StockRequest)
                            && this._sysConfig.sysSet.StartModee != SystemSet.StartMode.StartMode_Woody)
                            {
                                // The bed strip is withheld for StartMode_Woody and for the four
                                // excluded column types.
                                this.contextMenuStripBed.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                        }
                    }
                }
                #endregion
                #region 显示线体模式和线体状态菜单
                if (!IsMatch)
                {
                    // For these start modes only LineMode and LineState columns open a strip here,
                    // and neither of them sets IsMatch.
                    if (SystemSet.IsWX(_sysConfig.sysSet.StartModee) || SystemSet.IsAtl(_sysConfig.sysSet.StartModee) 
                        || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_Amerappel)
                    {
                        FixDataGridViewCol fixDataGridViewCol = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                        if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.LineMode)
                        {
                            this.contextMenuStripLineMode.Show(Control.MousePosition.X, Control.MousePosition.Y);
                        }
                        else if (fixDataGridViewCol != null && fixDataGridViewCol.ColType == PlcStatus.type.LineState)
                        {
                            this.contextMenuStripLineState.Show(Control.MousePosition.X, Control.MousePosition.Y);
                        }
                    }
                }
                #endregion
                #region WYD通道+参数界面
                if (!IsMatch)
                {
                    // Atl modes then get the channel-check strip on any other column. Because
                    // LineMode and LineState are excluded here, those columns in an Atl mode open
                    // only the strip from the region above.
                    if (SystemSet.IsAtl(_sysConfig.sysSet.StartModee))
                    {
                        FixDataGridViewCol fixDataGridViewCol = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                        if (fixDataGridViewCol != null
                            && fixDataGridViewCol.ColType != PlcStatus.type.LineMode
                            && fixDataGridViewCol.ColType != PlcStatus.type.LineState)
                        {
                            this.contextMenuStripChlCheck.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            IsMatch = true;
                        }
                    }
                }
                #region 个性化右键功能菜单
                if(!IsMatch)
                {
                    // The operator strip serves these two start modes on any column other than
                    // LineMode and LineState.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_XM
                        || _sysConfig.sysSet.StartModee == SystemSet.StartMode.StartMode_LY1)
                    {
                        //判断单元格类型进行操作
                        FixDataGridViewCol fixDataGridViewCol = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                        if (fixDataGridViewCol != null
                            && fixDataGridViewCol.ColType != PlcStatus.type.LineMode
                            && fixDataGridViewCol.ColType != PlcStatus.type.LineState)
                        {
                            this.contextMenuStripOperator.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            IsMatch = true;
                        }
                    }
                }
                #endregion
                #endregion

            }

            return;
        }

        /// <summary>
        /// A right-click on a column header opens the header menu at the cursor; other buttons do
        /// nothing.
        /// </summary>
        private void dataGridViewFixtureStatus_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _menuFixStatusHead.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }
        #region 右键升级
        /// <summary>
        /// Runs each time the upgrade strip opens, so the permission check reflects the current
        /// user at that moment. Both reserve-upgrade items share one enabled state and one tooltip.
        /// When the user is allowed, the tooltip is set to an empty string, which clears text left
        /// over from an earlier denied opening.
        /// </summary>
        private void contextMenuStripUpgradeZwj_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                bool bEnable = Allow(UserManager.type.MakeUpgrade);
                string info = "";
                if (!bEnable)
                {
                    info = "没有预约升级权限";
                }
                this.MenuItemReserveUpgradeZwj.Enabled = bEnable;
                this.MenuItemReserveUpgradeZwj.ToolTipText = info;
                this.MenuItemReserveUpgreadXwj.Enabled = bEnable;
                this.MenuItemReserveUpgreadXwj.ToolTipText = info;

            }
            catch (Exception err)
            {
                // A failure is only logged: e.Cancel is not set, so the strip still opens, and the
                // items keep whatever state was set before the failure.
                LogFile.LogErr("contextMenuStripUpgradeZwj_Opening Exception:" + err.ToString());
            }

        }

        /// <summary>
        /// The reserve-upgrade work happens in OnReserveUpgradeZwj_Click; any exception it throws
        /// is logged here instead of leaving the click event.
        /// </summary>
        private void MenuItemReserveUpgradeZwj_Click(object sender, EventArgs e)
        {
            try
            {
                OnReserveUpgradeZwj_Click();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Same pattern for the second reserve item: the work happens in OnReserveUpgradeXwj_Click,
        /// and exceptions are only logged.
        /// </summary>
        private void MenuItemReserveUpgreadXwj_Click(object sender, EventArgs e)
        {
            try
            {
                OnReserveUpgradeXwj_Click();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }


        /// <summary>
        /// Opens the upgrade view through ViewUpgrade with the argument 0, logging exceptions like
        /// the handlers above.
        /// </summary>
        private void MenuItemUpgradeStatus_Click(object sender, EventArgs e)
        {
            try
            {
                ViewUpgrade(0);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
        #endregion


        /// <summary>
        /// 前台刷新数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewFixtureView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Negative indices mean a header cell, and no value is supplied for it.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // The column is read from the grid so that only FixDataGridViewCol columns get a
                // value; any other column gets nothing from this handler.
                DataGridViewCell cell = dataGridViewFixtureStatus.Rows[e.RowIndex].Cells[e.ColumnIndex];
                FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[cell.ColumnIndex] as FixDataGridViewCol;
                if (col == null) return;

                // _isAutoLinePlus chooses which of the two fillers handles the request. Each
                // filler is given the resolved column and cell, so it does not need to look them
                // up again.
                if(this._isAutoLinePlus)
                {
                    this.dataGridViewFixtureView_CellValueNeeded_AutolinePlus(sender, e, col, cell);
                }
                else
                {
                    dataGridViewFixtureView_CellValueNeeded_Autoline(sender, e, col, cell);
                }
            }
            catch (Exception ex)
            {
                // Exceptions while filling a value are logged and swallowed, so the grid's request
                // returns without raising.
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
