/*
 * Shows a grid of channels, one row per unit and one column per channel number, and lets the user
 * tick the channels that may receive a copy from CurrChl. The caller sets ListChl, CurrChl,
 * DeviceType, SysSet and ListCopyChl before the form loads. Load builds the grid through InitChl,
 * which greys out and locks each cell whose channel fails a check and records the reason in
 * _dicToolTip. Cells are identified by a zero-based "row-column" key shared by _dicChl,
 * _dicToolTip, the click handler and the painter. On OK, GetCopyChl refills ListCopyChl from the
 * ticked editable cells.
 */
using Common;
using Common.Resource;
using DevComponents.DotNetBar.Controls;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public class StepCopyChl : Form
    {
        /// <summary>
        /// Every channel that can appear in the grid. InitChl sizes the grid from it and matches
        /// cells against it, so it must be filled before the form loads.
        /// </summary>
        public List<Channel> ListChl
        {
            get
            {
                return _listChl;
            }
            set
            {
                _listChl = value;
            }
        }

        /// <summary>
        /// Source channel. InitChl reads its unit, channel number, aux and parallel counts and
        /// current range, so it must be non-null before Load.
        /// </summary>
        public Channel CurrChl
        {
            get
            {
                return _currChl;
            }
            set
            {
                _currChl = value;
            }
        }

        /// <summary>
        /// On the way in, it holds the channels to show pre-ticked. After OK it is cleared and
        /// refilled with the selection, so a caller holding the same list object sees the result
        /// there.
        /// </summary>
        public List<Channel> ListCopyChl
        {
            get
            {
                return _listCopyChl;
            }
            set
            {
                _listCopyChl = value;
            }
        }

        /// <summary>
        /// CombLocker maps grid rows to CombUnitID; any other type maps them to UnitIDDisplay.
        /// </summary>
        public DevType.type DeviceType
        {
            get
            {
                return _devType;
            }
            set
            {
                _devType = value;
            }
        }

        /// <summary>
        /// Supplies the ChlCopyDisablePrt, ChlCopyDisableStop and ChlCopyDisablePause switches that
        /// InitChl consults.
        /// </summary>
        public SystemSet SysSet
        {
            get
            {
                return _sysSet;
            }
            set
            {
                _sysSet = value;
            }
        }

        /// <summary>
        /// RowPostPaint uses the centered, non-wrapping format to draw each cell's unit-channel
        /// label.
        /// </summary>
        public StepCopyChl()
        {
            this.InitializeComponent();
            this.Icon = ProgramImage.Icon;
            this.RefreshLanguage();
            this._stringFormatCenter.Alignment = StringAlignment.Center;
            this._stringFormatCenter.LineAlignment = StringAlignment.Center;
            this._stringFormatCenter.FormatFlags = StringFormatFlags.NoWrap;
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.selectCopyChl;
            this.btnOK.Text = Resource.ok;
            this.btnCancel.Text = Resource.cancel;
            this.StripMenuItemSelect.Text = Resource.select;
            this.StripMenuItemCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// Removes the designer's placeholder columns and builds the real ones, then resizes the
        /// form to 60 px per column plus 10 and 20 px per row plus 50, with height capped at screen
        /// height minus 50. For example, 8 channel columns plus the fill column and 4 rows give
        /// 9*60+10 = 550 wide and 4*20+50 = 130 high.
        /// </summary>
        private void StepCopyChl_Load(object sender, EventArgs e)
        {
            this.dataGridViewChlList.Columns.Clear();
            this.InitChl();
            // The trailing fill column takes up the leftover width. Being a text column, it is
            // skipped by every loop that only handles checkbox cells.
            this.dataGridViewChlList.Columns.Add(new DataGridViewTextBoxColumn
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                HeaderText = "",
                Name = "ColFill",
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable
            });
            int formWidth = this.dataGridViewChlList.ColumnCount * 60 + 10;
            int formHeight = this.dataGridViewChlList.RowCount * 20 + 50;
            if (formHeight > Screen.PrimaryScreen.Bounds.Size.Height - 50)
            {
                formHeight = Screen.PrimaryScreen.Bounds.Size.Height - 50;
            }
            // The form moves up by half of any height gain so it stays centered, but never above
            // the screen top. A smaller height leaves the top where it was.
            int top = this.Location.Y;
            if (formHeight - Height > 0)
            {
                top = this.Location.Y - (formHeight - Height) / 2;
            }
            if (top < 0)
            {
                top = 0;
            }
            // X shifts by half the width change, so growing by 70 px moves the form left by 35 and
            // keeps it horizontally centered on its old position.
            Location = new Point(this.Location.X - (formWidth - Width) / 2, top);
            Width = formWidth;
            Height = formHeight;
        }

        /// <summary>
        /// Works in two passes: first it sizes the grid from _listChl, then it classifies each
        /// checkbox cell. A cell at zero-based row r and column c stands for unit r+1 and channel
        /// c+1, and is keyed "r-c".
        /// </summary>
        private void InitChl()
        {
            Color backColor = Color.Silver;
            foreach (Channel chl in this._listChl)
            {
                // Adds columns until the count reaches the highest ChlIDDisplay seen, so channel
                // number n lands in column index n-1. Each name uses the count before adding, so
                // the first column is named chl plus 0.
                while (this.dataGridViewChlList.ColumnCount < chl.ChlIDDisplay)
                {
                    DataGridViewCheckBoxXColumn dataGridViewCheckBoxXColumn = new DataGridViewCheckBoxXColumn();
                    dataGridViewCheckBoxXColumn.Name = Resource.chl + this.dataGridViewChlList.ColumnCount.ToString();
                    dataGridViewCheckBoxXColumn.HeaderText = dataGridViewCheckBoxXColumn.Name;
                    dataGridViewCheckBoxXColumn.Resizable = DataGridViewTriState.False;
                    dataGridViewCheckBoxXColumn.Width = 60;
                    this.dataGridViewChlList.Columns.Add(dataGridViewCheckBoxXColumn);
                }
                // The row count only grows, up to the largest unit number among the channels.
                if (this._devType == DevType.type.CombLocker)
                {
                    if (chl.CombUnitID > this.dataGridViewChlList.RowCount)
                    {
                        this.dataGridViewChlList.RowCount = chl.CombUnitID;
                    }
                }
                else if (chl.UnitIDDisplay > this.dataGridViewChlList.RowCount)
                {
                    this.dataGridViewChlList.RowCount = chl.UnitIDDisplay;
                }
            }
            foreach (object row in this.dataGridViewChlList.Rows)
            {
                foreach (object cellObj in ((DataGridViewRow)row).Cells)
                {
                    if (cellObj is DataGridViewCheckBoxXCell)
                    {
                        DataGridViewCheckBoxXCell dataGridViewCheckBoxXCell = (DataGridViewCheckBoxXCell)cellObj;
                        string key = string.Format("{0}-{1}", dataGridViewCheckBoxXCell.RowIndex, dataGridViewCheckBoxXCell.ColumnIndex);
                        // Every checkbox starts unticked; only selectable cells whose channel is
                        // already in _listCopyChl get ticked further down.
                        dataGridViewCheckBoxXCell.Value = false;
                        List<Channel> matches = new List<Channel>();
                        if (this._devType == DevType.type.CombLocker)
                        {
                            // The source channel is stored in _dicChl so its label is drawn, but
                            // it is read-only, so GetCopyChl never collects it. In CombLocker mode
                            // it is matched on CombUnitID and ChlIDDisplay, like other channels.
                            if (dataGridViewCheckBoxXCell.RowIndex + 1 == this._currChl.CombUnitID && dataGridViewCheckBoxXCell.ColumnIndex + 1 == this._currChl.ChlIDDisplay)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = Color.Yellow;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = Color.Yellow;
                                this._dicToolTip[key] = Resource.chlCanNotCopy;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                                this._dicChl[key] = this._currChl;
                                continue;
                            }
                            // If several channels share the same unit and channel number, only the
                            // first match is used.
                            matches = (from table in this._listChl
                                    where table.CombUnitID == dataGridViewCheckBoxXCell.RowIndex + 1 && table.ChlIDDisplay == dataGridViewCheckBoxXCell.ColumnIndex + 1
                                    select table).ToList<Channel>();
                        }
                        else
                        {
                            if (dataGridViewCheckBoxXCell.RowIndex + 1 == this._currChl.UnitIDDisplay && dataGridViewCheckBoxXCell.ColumnIndex + 1 == this._currChl.ChlIDDisplay)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = Color.Yellow;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = Color.Yellow;
                                this._dicToolTip[key] = Resource.chlCanNotCopy;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                                this._dicChl[key] = this._currChl;
                                continue;
                            }
                            matches = (from table in this._listChl
                                    where table.UnitIDDisplay == dataGridViewCheckBoxXCell.RowIndex + 1 && table.ChlIDDisplay == dataGridViewCheckBoxXCell.ColumnIndex + 1
                                    select table).ToList<Channel>();
                        }
                        // With no channel at this position, the cell is locked and left out of
                        // _dicChl, so no label is drawn for it.
                        if (matches.Count == 0)
                        {
                            dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                            dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                            this._dicToolTip[key] = Resource.chlNotExit;
                            dataGridViewCheckBoxXCell.ReadOnly = true;
                        }
                        else
                        {
                            // The channel is stored before the checks, so a locked cell that has a
                            // channel still shows its label; it stays out of the selection only
                            // because it is read-only.
                            this._dicChl[key] = matches[0];
                            // The checks run in this order, and the first failure picks the
                            // message: offline, aux offline, aux count differs, locked, current
                            // range differs, the channel has a parallel main channel, parallel
                            // count differs, running.
                            if (!matches[0].IsOnline)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                this._dicToolTip[key] = Resource.chlOffline;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                            }
                            else if (!matches[0].IsAuxOnline)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                this._dicToolTip[key] = Resource.auxChlOffline;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                            }
                            else if (matches[0].ListAuxChl.Count != this._currChl.ListAuxChl.Count)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                this._dicToolTip[key] = Resource.auxChlCountNotSame;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                            }
                            else if (matches[0].Locked)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                this._dicToolTip[key] = Resource.chlLocked;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                            }
                            else if (matches[0].ChgCurrRange != this._currChl.ChgCurrRange)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                this._dicToolTip[key] = Resource.chlRangeNotSame;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                            }
                            else if (matches[0].ParallMainChl != null)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                this._dicToolTip[key] = Resource.paralChlCanNotCopy;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                            }
                            else if (matches[0].ParallChls.Count != this._currChl.ParallChls.Count)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                this._dicToolTip[key] = Resource.paralChlNotSame;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                            }
                            else if (matches[0].IsRunning)
                            {
                                dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                this._dicToolTip[key] = Resource.chlRunning;
                                dataGridViewCheckBoxXCell.ReadOnly = true;
                            }
                            else
                            {
                                // Work-state checks apply only when the matching SystemSet switch
                                // is on. Prt and PrtBattery share one switch.
                                if ((matches[0].WorkTypee == WorkType.type.Prt || matches[0].WorkTypee == WorkType.type.PrtBattery) && this._sysSet.ChlCopyDisablePrt)
                                {
                                    dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                    dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                    this._dicToolTip[key] = Resource.chlPrt;
                                    dataGridViewCheckBoxXCell.ReadOnly = true;
                                }
                                else if (matches[0].WorkTypee == WorkType.type.Stop && this._sysSet.ChlCopyDisableStop)
                                {
                                    dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                    dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                    this._dicToolTip[key] = Resource.chlStop;
                                    dataGridViewCheckBoxXCell.ReadOnly = true;
                                }
                                else if (matches[0].WorkTypee == WorkType.type.Pause && this._sysSet.ChlCopyDisablePause)
                                {
                                    dataGridViewCheckBoxXCell.Style.BackColor = backColor;
                                    dataGridViewCheckBoxXCell.Style.SelectionBackColor = backColor;
                                    this._dicToolTip[key] = Resource.chlPause;
                                    dataGridViewCheckBoxXCell.ReadOnly = true;
                                }
                                else
                                {
                                    // A cell that passes every check is green and editable. It is
                                    // pre-ticked when the caller already listed that channel.
                                    if (this._listCopyChl.Contains(matches[0]))
                                    {
                                        dataGridViewCheckBoxXCell.Value = true;
                                    }
                                    dataGridViewCheckBoxXCell.Style.BackColor = Color.LightGreen;
                                    dataGridViewCheckBoxXCell.Style.SelectionBackColor = Color.LightGreen;
                                    dataGridViewCheckBoxXCell.ReadOnly = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the selection before closing. If nothing is ticked, a message is shown and the
        /// dialog stays open, with the list left empty.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this._listCopyChl.Clear();
            this.GetCopyChl();
            if (this._listCopyChl.Count == 0)
            {
                MessageBox.Show(Resource.select0Chl);
                return;
            }
            base.Close();
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Scans row by row. A cell counts only if it is a checkbox, editable, holds a non-null
        /// true value and has a channel in _dicChl, so greyed cells are excluded.
        /// </summary>
        private void GetCopyChl()
        {
            foreach (object row in this.dataGridViewChlList.Rows)
            {
                foreach (object cellObj in ((DataGridViewRow)row).Cells)
                {
                    if (cellObj is DataGridViewCheckBoxXCell && !((DataGridViewCell)cellObj).ReadOnly && ((DataGridViewCell)cellObj).Value != null && (bool)((DataGridViewCell)cellObj).Value)
                    {
                        string key = string.Format("{0}-{1}", ((DataGridViewCell)cellObj).RowIndex, ((DataGridViewCell)cellObj).ColumnIndex);
                        if (this._dicChl.ContainsKey(key))
                        {
                            this._listCopyChl.Add(this._dicChl[key]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes without touching ListCopyChl, so the list keeps whatever the caller passed in.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Clicking a locked cell shows the reason InitChl stored for it. Header clicks carry a
        /// negative index and are ignored.
        /// </summary>
        private void dataGridViewChlList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell dataGridViewCell = this.dataGridViewChlList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (dataGridViewCell is DataGridViewCheckBoxXCell)
            {
                string key = string.Format("{0}-{1}", dataGridViewCell.RowIndex, dataGridViewCell.ColumnIndex);
                if (dataGridViewCell.ReadOnly && this._dicToolTip.ContainsKey(key))
                {
                    MessageBox.Show(this._dicToolTip[key]);
                }
            }
        }

        /// <summary>
        /// The context menu's select item ticks every selected editable checkbox and leaves locked
        /// cells unchanged. Focus moves to the hidden label before any values change.
        /// </summary>
        private void StripMenuItemSelect_Click(object sender, EventArgs e)
        {
            this.lblFocus.Focus();
            foreach (object selected in this.dataGridViewChlList.SelectedCells)
            {
                if (selected is DataGridViewCheckBoxXCell)
                {
                    DataGridViewCheckBoxXCell dataGridViewCheckBoxXCell = (DataGridViewCheckBoxXCell)selected;
                    if (!dataGridViewCheckBoxXCell.ReadOnly)
                    {
                        dataGridViewCheckBoxXCell.Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors StripMenuItemSelect_Click, but unticks the cells instead.
        /// </summary>
        private void StripMenuItemCancel_Click(object sender, EventArgs e)
        {
            this.lblFocus.Focus();
            foreach (object selected in this.dataGridViewChlList.SelectedCells)
            {
                if (selected is DataGridViewCheckBoxXCell)
                {
                    DataGridViewCheckBoxXCell dataGridViewCheckBoxXCell = (DataGridViewCheckBoxXCell)selected;
                    if (!dataGridViewCheckBoxXCell.ReadOnly)
                    {
                        dataGridViewCheckBoxXCell.Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Draws over each row after it is painted: a dim gray inner border on selected cells, and
        /// a one-based unit-channel label on cells that have a channel in _dicChl. For example, key
        /// "1-2" is drawn as "2-3".
        /// </summary>
        private void dataGridViewChlList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    using (SolidBrush solidBrush = new SolidBrush(Color.Black))
                    {
                        int offsetX = 0;
                        foreach (object columnObj in this.dataGridViewChlList.Columns)
                        {
                            DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)columnObj;
                            // Cell rectangles are rebuilt from the summed column widths minus the
                            // horizontal scroll offset. Columns scrolled fully off either side are
                            // skipped.
                            Rectangle cellRect = new Rectangle(e.RowBounds.X + offsetX - this.dataGridViewChlList.HorizontalScrollingOffset, e.RowBounds.Y, dataGridViewColumn.Width, e.RowBounds.Height);
                            offsetX += dataGridViewColumn.Width;
                            if (cellRect.Right > 0)
                            {
                                if (cellRect.Left < e.RowBounds.Right)
                                {
                                    if (this.dataGridViewChlList.Rows[e.RowIndex].Cells[dataGridViewColumn.Index].Selected)
                                    {
                                        Pen pen = new Pen(Color.DimGray, 1f);
                                        // The selection border is inset by 1 px on every side of
                                        // the cell.
                                        Rectangle borderRect = new Rectangle(cellRect.X + 1, cellRect.Y + 1, cellRect.Width - 2, cellRect.Height - 2);
                                        e.Graphics.DrawRectangle(pen, borderRect);
                                    }
                                    string key = string.Format("{0}-{1}", e.RowIndex, dataGridViewColumn.Index);
                                    if (this._dicChl.ContainsKey(key))
                                    {
                                        string text = string.Format("{0}-{1}", e.RowIndex + 1, dataGridViewColumn.Index + 1);
                                        // The label starts 15 px in, leaving the left part of the
                                        // cell uncovered.
                                        Rectangle textRect = new Rectangle(cellRect.X + 15, cellRect.Y, cellRect.Width - 15, cellRect.Height);
                                        e.Graphics.DrawString(text, this.dataGridViewChlList.DefaultCellStyle.Font, solidBrush, textRect, this._stringFormatCenter);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Painting errors are logged and swallowed, so an exception does not leave this
                // handler.
                LogFile.LogErr(ex.ToString());
                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Load clears its three columns, and the constructor then calls
        /// RefreshLanguage, which overwrites the texts set here for the form, buttons and menu
        /// items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.contextMenuStrip1 = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemSelect = new global::System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemCancel = new global::System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new global::System.Windows.Forms.Button();
            this.btnCancel = new global::System.Windows.Forms.Button();
            this.lblFocus = new global::System.Windows.Forms.Label();
            this.dataGridViewChlList = new global::CommonCtrl.DataGridViewNF();
            this.Column1 = new global::DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.Column2 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.dataGridViewChlList).BeginInit();
            base.SuspendLayout();
            this.contextMenuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.StripMenuItemSelect, this.StripMenuItemCancel });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new global::System.Drawing.Size(101, 48);
            this.StripMenuItemSelect.Name = "StripMenuItemSelect";
            this.StripMenuItemSelect.Size = new global::System.Drawing.Size(100, 22);
            this.StripMenuItemSelect.Text = "选择";
            this.StripMenuItemSelect.Click += new global::System.EventHandler(this.StripMenuItemSelect_Click);
            this.StripMenuItemCancel.Name = "StripMenuItemCancel";
            this.StripMenuItemCancel.Size = new global::System.Drawing.Size(100, 22);
            this.StripMenuItemCancel.Text = "取消";
            this.StripMenuItemCancel.Click += new global::System.EventHandler(this.StripMenuItemCancel_Click);
            this.btnOK.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new global::System.Drawing.Point(149, 276);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new global::System.Drawing.Size(70, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
            this.btnCancel.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new global::System.Drawing.Point(269, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            this.lblFocus.AutoSize = true;
            this.lblFocus.Location = new global::System.Drawing.Point(12, 289);
            this.lblFocus.Name = "lblFocus";
            this.lblFocus.Size = new global::System.Drawing.Size(35, 12);
            this.lblFocus.TabIndex = 4;
            this.lblFocus.Text = "Focus";
            this.lblFocus.Visible = false;
            this.dataGridViewChlList.AllowUserToAddRows = false;
            this.dataGridViewChlList.AllowUserToResizeColumns = false;
            this.dataGridViewChlList.AllowUserToResizeRows = false;
            this.dataGridViewChlList.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewChlList.BackgroundColor = global::System.Drawing.SystemColors.Control;
            this.dataGridViewChlList.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewChlList.ColumnHeadersVisible = false;
            this.dataGridViewChlList.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 });
            this.dataGridViewChlList.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewChlList.GridColor = global::System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewChlList.Location = new global::System.Drawing.Point(12, 12);
            this.dataGridViewChlList.Name = "dataGridViewChlList";
            this.dataGridViewChlList.ReDrawHead = false;
            this.dataGridViewChlList.RowHeadersVisible = false;
            this.dataGridViewChlList.RowTemplate.Height = 23;
            this.dataGridViewChlList.Size = new global::System.Drawing.Size(457, 254);
            this.dataGridViewChlList.TabIndex = 0;
            this.dataGridViewChlList.CellMouseClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewChlList_CellMouseClick);
            this.dataGridViewChlList.RowPostPaint += new global::System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewChlList_RowPostPaint);
            this.Column1.Checked = true;
            this.Column1.CheckState = global::System.Windows.Forms.CheckState.Indeterminate;
            this.Column1.CheckValue = null;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.Width = 50;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.SystemColors.Control;
            base.ClientSize = new global::System.Drawing.Size(481, 312);
            base.Controls.Add(this.lblFocus);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.dataGridViewChlList);
            this.MinimizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(400, 350);
            base.Name = "StepCopyChl";
            base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择复制通道";
            base.Load += new global::System.EventHandler(this.StepCopyChl_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.dataGridViewChlList).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private Channel _currChl;

        private DevType.type _devType;

        private global::System.ComponentModel.IContainer components;

        private global::CommonCtrl.DataGridViewNF dataGridViewChlList;

        private global::System.Windows.Forms.Button btnOK;

        private global::System.Windows.Forms.Button btnCancel;

        private global::System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        private global::System.Windows.Forms.ToolStripMenuItem StripMenuItemSelect;

        private global::System.Windows.Forms.ToolStripMenuItem StripMenuItemCancel;

        /// <summary>
        /// Hidden label that the context menu handlers use only as a focus target.
        /// </summary>
        private global::System.Windows.Forms.Label lblFocus;

        private global::DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn Column1;

        private global::System.Windows.Forms.DataGridViewCheckBoxColumn Column2;

        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// All candidate channels, set through ListChl.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();

        private List<Channel> _listCopyChl = new List<Channel>();

        /// <summary>
        /// Default instance, used when the caller never sets SysSet.
        /// </summary>
        private SystemSet _sysSet = new SystemSet();

        /// <summary>
        /// Holds the reason message for each locked cell key; the click handler shows it.
        /// </summary>
        private Dictionary<string, string> _dicToolTip = new Dictionary<string, string>();

        /// <summary>
        /// Maps each cell key to a channel, for the source cell and for every cell with a matching
        /// channel, whether editable or not. It drives both label painting and GetCopyChl.
        /// </summary>
        private Dictionary<string, Channel> _dicChl = new Dictionary<string, Channel>();

        private StringFormat _stringFormatCenter = new StringFormat();
    }
}
