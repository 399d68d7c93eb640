/*
 * Base form for configuration pages. It holds the client, an AutoLine system config, a
 * SysConfigParam and an edit flag for derived forms to read and replace through properties.
 * OnApply, GetConfig and SetConfig throw unless a subclass overrides them, while
 * ClearNotAllowedImportConfig does nothing by default. Shared helpers convert strings between
 * display and base units, delete selected grid rows from a context menu, wrap the form's controls
 * in a scrolling flow panel, and lock controls while leaving group boxes and their grids enabled
 * but read-only.
 */
using Common;
using Common.Resource;
using static Common.Unit;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace BTS.MiniCell352.Config
{
    public class AutoLineConfigForm : Form
    {
        public bool EnableEdit
        {
            get
            {
                return this._enableEdit;
            }
            set
            {
                this._enableEdit = value;
            }
        }

        public Client ClientBts
        {
            get
            {
                return this._client;
            }
            set
            {
                this._client = value;
            }
        }

        public AutoLine.AutoLineSysConfig SysConfig
        {
            get
            {
                return this._sysConfig;
            }
            set
            {
                this._sysConfig = value;
            }
        }

        public SysConfigParam SysConfigParam
        {
            get
            {
                return this._sysConfigParam;
            }
            set
            {
                this._sysConfigParam = value;
            }
        }

        public AutoLineConfigForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Throws with the method name appended to the resource message, so a derived form that
        /// forgets to override fails as soon as it is called instead of silently doing nothing.
        /// </summary>
        public virtual bool OnApply()
        {
            throw new Exception(Resource.ConfigFormexp + "OnAplly");
        }

        public virtual void GetConfig()
        {
            throw new Exception(Resource.ConfigFormexp + "GetConfig");
        }

        public virtual void SetConfig()
        {
            throw new Exception(Resource.ConfigFormexp + "SetConfig");
        }

        /// <summary>
        /// Empty by default, so overriding it is optional, unlike the three methods above.
        /// </summary>
        public virtual void ClearNotAllowedImportConfig()
        {
        }

        protected string ToDisplayValue(string strValue, UnitIndex u)
        {
            // Blank or whitespace input returns an empty string without reaching SystemUnit, so
            // empty cells stay empty rather than being converted.
            if (string.IsNullOrWhiteSpace(strValue))
            {
                return string.Empty;
            }
            return SystemUnit.ToDisplayValueStr(strValue, u, 1000f, true);
        }

        protected string ToBaseValue(string str, UnitIndex u)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return string.Empty;
            }
            return SystemUnit.ToBaseValueStr(str, u);
        }

        protected void DeleteDataGridViewRow(object sender, EventArgs e)
        {
            try
            {
                // Any answer other than Yes leaves the grid unchanged.
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // Null when the click did not come from a context menu on a grid; nothing is
                // deleted then.
                DataGridView menuDataGridView = this.GetMenuDataGridView(sender);
                if (menuDataGridView == null)
                {
                    return;
                }
                if (menuDataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    // Maps each row index to the number of its selected cells, so a row with
                    // several selected cells is removed only once.
                    Dictionary<int, int> dictionary = new Dictionary<int, int>();
                    foreach (DataGridViewCell current in menuDataGridView.SelectedCells)
                    {
                        // The new-row placeholder cannot be removed, so its cells are ignored.
                        if (!menuDataGridView.Rows[current.RowIndex].IsNewRow)
                        {
                            if (!dictionary.ContainsKey(current.RowIndex))
                            {
                                dictionary.Add(current.RowIndex, 1);
                            }
                            else
                            {
                                dictionary[current.RowIndex]++;
                            }
                        }
                    }
                    // Rows are removed from the highest index down so that earlier removals do not
                    // shift rows still waiting. For example, with rows 2 and 5 selected, 5 goes
                    // first and then 2. In ascending order, removing 2 would move the old row 6 to
                    // index 5, and that row would be removed instead.
                    foreach (KeyValuePair<int, int> current2 in from objDic in dictionary
                                                                orderby objDic.Key descending
                                                                select objDic)
                    {
                        menuDataGridView.Rows.RemoveAt(current2.Key);
                    }
                }
                else if (menuDataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    // The count is taken once at the start. Each pass reads SelectedRows[k], past
                    // any skipped new row, because removing a row drops it from the selection and
                    // shifts the rest down.
                    int k = 0;
                    for (int j = menuDataGridView.SelectedRows.Count; j > 0; j--)
                    {
                        if (!menuDataGridView.SelectedRows[k].IsNewRow)
                        {
                            menuDataGridView.Rows.RemoveAt(menuDataGridView.SelectedRows[k].Index);
                        }
                        else
                        {
                            k++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure partway leaves the rows already
                // removed gone.
                LogFile.LogErr("DeleteDataGridViewRow 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// Walks from the clicked menu item to its owning ContextMenuStrip and then to the control
        /// the menu was opened on, returning null at the first link that is not the expected type.
        /// </summary>
        protected DataGridView GetMenuDataGridView(object sender)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (toolStripMenuItem == null)
            {
                return null;
            }
            ContextMenuStrip contextMenuStrip = toolStripMenuItem.Owner as ContextMenuStrip;
            if (contextMenuStrip == null)
            {
                return null;
            }
            DataGridView dataGridView = contextMenuStrip.SourceControl as DataGridView;
            if (dataGridView == null)
            {
                return null;
            }
            return dataGridView;
        }

        protected void InitHideAutomaticLayout(Control formWnd)
        {
            // This name marks the panel, so a second call finds it among the children and returns
            // before moving anything.
            string text = "testflowLayoutPanelAutoNosame";
            FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
            flowLayoutPanel.Name = text;
            flowLayoutPanel.Dock = DockStyle.Fill;
            flowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;
            flowLayoutPanel.WrapContents = true;
            flowLayoutPanel.HorizontalScroll.Maximum = 0;
            flowLayoutPanel.AutoScroll = true;
            // The children are copied first because adding a control to the panel takes it out of
            // formWnd.Controls, which would change the collection during the loop.
            List<Control> list = new List<Control>();
            foreach (Control control in formWnd.Controls)
            {
                if (control is FlowLayoutPanel && control.Name == text)
                {
                    return;
                }
                list.Add(control);
            }
            int num = 0;
            foreach (Control current in list)
            {
                // The left margin spaces controls apart once the panel wraps them into rows.
                current.Margin = new Padding(8, 3, 0, 3);
                flowLayoutPanel.Controls.Add(current);
                // The child index follows the original collection order, so the controls keep
                // their relative order inside the panel.
                flowLayoutPanel.Controls.SetChildIndex(current, num);
                num++;
            }
            formWnd.Controls.Add(flowLayoutPanel);
        }

        /// <summary>
        /// Only disables. Passing true returns at once and re-enables nothing.
        /// </summary>
        public void ControlEnable(Control wnd, bool bEnable)
        {
            if (bEnable)
            {
                return;
            }
            List<Control> list = new List<Control>();
            foreach (Control control in wnd.Controls)
            {
                if (control is FlowLayoutPanel)
                {
                    foreach (object current in control.Controls)
                    {
                        ((Control)current).Enabled = false;
                    }
                    // Skips the disable below, so the flow panel itself stays enabled while its
                    // children are disabled.
                    continue;
                }
                else if (control is GroupBox)
                {
                    foreach (Control control2 in control.Controls)
                    {
                        DataGridView dataGridView = control2 as DataGridView;
                        if (dataGridView != null)
                        {
                            list.Add(dataGridView);
                        }
                        control2.Enabled = false;
                    }
                    // The group box and its grids are disabled here and at the next step, then
                    // re-enabled read-only by DataGridViewEnable at the end.
                    list.Add(control);
                }
                control.Enabled = false;
            }
            this.DataGridViewEnable(list);
        }

        /// <summary>
        /// Same group-box handling as ControlEnable for one control. A control that is not a
        /// GroupBox is left unchanged.
        /// </summary>
        public void GroupBoxEnable(Control control, bool bEnable)
        {
            if (bEnable)
            {
                return;
            }
            List<Control> list = new List<Control>();
            if (control is GroupBox)
            {
                foreach (Control control2 in control.Controls)
                {
                    DataGridView dataGridView = control2 as DataGridView;
                    if (dataGridView != null)
                    {
                        list.Add(dataGridView);
                    }
                    control2.Enabled = false;
                }
                list.Add(control);
            }
            this.DataGridViewEnable(list);
        }

        /// <summary>
        /// Each grid is set ReadOnly before being enabled, so it can be selected but not edited.
        /// Other controls, such as the group box, are simply re-enabled.
        /// </summary>
        public void DataGridViewEnable(List<Control> listDataGridView)
        {
            foreach (Control current in listDataGridView)
            {
                DataGridView dataGridView = current as DataGridView;
                if (dataGridView != null)
                {
                    dataGridView.ReadOnly = true;
                }
                current.Enabled = true;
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

        protected Client _client;

        protected bool _loading;

        /// <summary>
        /// Starts true, so editing is allowed unless a caller turns it off.
        /// </summary>
        protected bool _enableEdit = true;

        /// <summary>
        /// Created with the form, so derived forms have an object to read before one is assigned.
        /// </summary>
        protected AutoLine.AutoLineSysConfig _sysConfig = new AutoLine.AutoLineSysConfig();

        protected SysConfigParam _sysConfigParam = new SysConfigParam();

        private IContainer components;

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "AutoLineConfigForm";
        }
    }
}
