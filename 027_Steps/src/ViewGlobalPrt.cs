/*
 * Shows the strings in ListPrt read-only in a one-column grid, one row for each entry, with a
 * localized title and header.
 */
using Common;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Steps
{
    public partial class ViewGlobalPrt : Form
    {
        private List<string> _listPrt = new List<string>();
        public List<string> ListPrt
        {
            get { return _listPrt; }
            set { _listPrt = value; }
        }

        
        public ViewGlobalPrt()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.globlePrt;
            this.colParam.HeaderText = Common.Resource.Resource.param;
        }

        private void ViewGlobalPrt_Load(object sender, EventArgs e)
        {
            // ListPrt must be assigned before Load. RowCount is sized first so that each Rows[i]
            // exists; an empty list gives no rows.
            dataGridView1.RowCount = _listPrt.Count;
            for (int i = 0; i < _listPrt.Count; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = _listPrt[i];
            }
        }
    }
}
