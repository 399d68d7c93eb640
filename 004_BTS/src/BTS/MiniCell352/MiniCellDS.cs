using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// The e-mail settings' location table: the place (area, room ...) of each device, by device
    /// ID, that the main frame's alarm mail names. It edits a copy of the table it is given, one
    /// row a device; on OK DictDSDev2Location holds the rows with a device ID, on Cancel the
    /// given table stays as it was.
    /// </summary>
    public class MiniCellDS : Form
    {
        private readonly Dictionary<int, string> _dictDSDev2Location = new Dictionary<int, string>();
        private DataGridView gridLocation;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colLocation;
        private Button btnOK;
        private Button btnCancel;

        public MiniCellDS(Dictionary<int, string> dictDSDev2Location)
        {
            InitializeComponent();
            RefreshLanguage();
            if (dictDSDev2Location != null)
            {
                foreach (KeyValuePair<int, string> item in dictDSDev2Location)
                {
                    _dictDSDev2Location[item.Key] = item.Value;
                    gridLocation.Rows.Add(item.Key.ToString(), item.Value);
                }
            }
        }

        /// <summary>
        /// The device-to-location table as edited (taken from the grid on OK).
        /// </summary>
        public Dictionary<int, string> DictDSDev2Location
        {
            get { return _dictDSDev2Location; }
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.Location;
            colDevID.HeaderText = Common.Resource.Resource.devID;
            colLocation.HeaderText = Common.Resource.Resource.Location;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        /// <summary>
        /// Reads the grid back: a row whose device ID is no number is refused with the device ID
        /// repeat/incorrect message and the dialog stays open; a device ID met twice keeps its last
        /// row.
        /// </summary>
        public bool ApplyDisplay()
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();
            foreach (DataGridViewRow row in gridLocation.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                string devID = Convert.ToString(row.Cells[0].Value);
                string location = Convert.ToString(row.Cells[1].Value);
                if (string.IsNullOrWhiteSpace(devID) && string.IsNullOrWhiteSpace(location))
                {
                    continue;
                }
                int nDevID;
                if (!int.TryParse(devID.Trim(), out nDevID))
                {
                    MessageBox.Show(Common.Resource.Resource.CatalogingDevIDNotNorrect);
                    return false;
                }
                dict[nDevID] = location ?? string.Empty;
            }
            _dictDSDev2Location.Clear();
            foreach (KeyValuePair<int, string> item in dict)
            {
                _dictDSDev2Location[item.Key] = item.Value;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            gridLocation.EndEdit();
            if (!ApplyDisplay())
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            gridLocation = new DataGridView();
            colDevID = new DataGridViewTextBoxColumn();
            colLocation = new DataGridViewTextBoxColumn();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(gridLocation)).BeginInit();
            SuspendLayout();

            colDevID.Name = "colDevID";
            colDevID.Width = 100;
            colLocation.Name = "colLocation";
            colLocation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridLocation.Columns.AddRange(new DataGridViewColumn[] { colDevID, colLocation });
            gridLocation.Location = new Point(12, 12);
            gridLocation.Size = new Size(360, 240);
            gridLocation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridLocation.AllowUserToAddRows = true;
            gridLocation.AllowUserToDeleteRows = true;
            gridLocation.RowHeadersWidth = 24;

            btnOK.Location = new Point(216, 262);
            btnOK.Size = new Size(75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new Point(297, 262);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            ClientSize = new Size(384, 299);
            Controls.Add(gridLocation);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            MinimizeBox = false;
            MaximizeBox = false;
            Name = "MiniCellDS";
            ((System.ComponentModel.ISupportInitialize)(gridLocation)).EndInit();
            ResumeLayout(false);
        }
    }
}
