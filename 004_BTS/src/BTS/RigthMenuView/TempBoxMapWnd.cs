using System;
using System.Windows.Forms;
using Common.Resource;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// Maps the selected channels to a temperature box (thermostat) and its floor
    /// (ChlViewRightMenu.OnMenuSetTempBox). The caller parses both values as numbers: the box is
    /// kept within 1-9 and the floor within 1-255 as typed, text that is no number becomes empty,
    /// and OK refuses an empty value.
    /// </summary>
    public partial class TempBoxMapWnd : Form
    {
        private string _tempBoxID = string.Empty;
        private string _floorID = string.Empty;

        public TempBoxMapWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// The temperature box: "0" becomes "1", "12" becomes "9", "05" stays "05"; text that does
        /// not parse is stored as "".
        /// </summary>
        public string TempBoxID
        {
            get { return _tempBoxID; }
            set
            {
                _tempBoxID = Clamp(value, 1, 9);
                if (txtTempBoxID.Text != _tempBoxID)
                {
                    txtTempBoxID.Text = _tempBoxID;
                }
            }
        }

        /// <summary>
        /// The floor of the box, by the same rules within 1-255.
        /// </summary>
        public string FloorID
        {
            get { return _floorID; }
            set
            {
                _floorID = Clamp(value, 1, 255);
                if (txtFloorID.Text != _floorID)
                {
                    txtFloorID.Text = _floorID;
                }
            }
        }

        private static string Clamp(string value, int min, int max)
        {
            int num;
            if (!int.TryParse(value, out num))
            {
                return string.Empty;
            }
            if (num < min)
            {
                return min.ToString();
            }
            if (num > max)
            {
                return max.ToString();
            }
            return value;
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.setTempBox;
            lblTempBoxID.Text = Resource.tempBoxID;
            lblFloorID.Text = Resource.floorID;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void txtTempBoxID_Validated(object sender, EventArgs e)
        {
            TempBoxID = txtTempBoxID.Text;
        }

        private void txtFloorID_Validated(object sender, EventArgs e)
        {
            FloorID = txtFloorID.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TempBoxID = txtTempBoxID.Text;
            FloorID = txtFloorID.Text;
            if (string.IsNullOrEmpty(_tempBoxID))
            {
                MessageBox.Show(string.Format(Resource1.empty, Resource.tempBoxID), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrEmpty(_floorID))
            {
                MessageBox.Show(string.Format(Resource1.empty, Resource.floorID), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
    }
}
