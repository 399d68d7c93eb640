/*
 * Edits the five mapping-generation settings held in an AutoLineConfigPlus through a fixed-size
 * dialog. A caller may assign ConfigPlus before showing the form, and the Shown handler then
 * copies its values into the text boxes, replacing the designer defaults. The generate button
 * checks that no field is blank, writes the parsed values back into that same object, sets
 * DialogResult to OK and closes. On any error a message box appears and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using Common.AutoLinePlusConfig;
using Common.Resource;
namespace BTS.MiniCellPlus.Config.Page
{
    /// <summary>
    /// 设备映射关系窗口
    /// </summary>
    public partial class DeviceMapping_RightMenu_MappingRelations : Form
    {
        public DeviceMapping_RightMenu_MappingRelations()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            // Runs after InitializeComponent because it overwrites the designer's label and title
            // texts with localized resource strings.
            languageRendition();
        }

        /// <summary>
        /// 中英文显示
        /// </summary>
        void languageRendition()
        {
            Text = Resource.DeviceMappingRelationship;
            lblUnits.Text = Resource.NumberOfUnits;
            lblOneUnitFewLines.Text = Resource.AUnitCorrespondingToTheLines;
            lblExtendedNaming.Text = Resource.ExtendedNaming;
            lblStartingFixture.Text = Resource.StartJigNo;
			lblStartingDevID.Text = Resource.StartingDeviceNumber;
			benGenerate.Text = Resource.Form;
		}
        /// <summary>
        /// 设备映射关系的参数设置参数
        /// </summary>
        public AutoLineConfigPlus ConfigPlus
        {
            get { return _configPlus; }
            set { _configPlus = value; }
        }

        /// <summary>
        /// Starts as a default instance, so the Shown handler has something to read even if the
        /// caller never assigns ConfigPlus.
        /// </summary>
        private AutoLineConfigPlus _configPlus = new AutoLineConfigPlus();

        private void DeviceMapping_RightMenu_MappingRelations_Shown(object sender, EventArgs e)
        {
            // Loading in Shown rather than in the constructor lets a ConfigPlus assigned after
            // construction still appear in the fields.
            txtExtendedNaming.Text = _configPlus.ExtendedNaming;
            txtUnits.Text = _configPlus.Units.ToString();
            txtOneUnitFewLines.Text = _configPlus.OneUnitFewLines.ToString();
            txtStartingFixture.Text = _configPlus.StartingFixture.ToString();
            txtStartingDevID.Text = _configPlus.StartingDevID.ToString();
        }

        private void benGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank field returns here before any property is written, so the config object
                // stays unchanged.
                if (!ParameterCannotBeEmpty())
                {
                    return;
                }
                _configPlus.ExtendedNaming = txtExtendedNaming.Text;
                // Convert.ToInt32 throws on non-numeric or out-of-range text. Properties assigned
                // before the failing line keep their new values.
                _configPlus.Units = Convert.ToInt32(txtUnits.Text);
                _configPlus.OneUnitFewLines = Convert.ToInt32(txtOneUnitFewLines.Text);
                _configPlus.StartingFixture = Convert.ToInt32(txtStartingFixture.Text);
                _configPlus.StartingDevID = Convert.ToInt32(txtStartingDevID.Text);
                // Setting OK tells the caller of ShowDialog that the values were accepted.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 验证参数是否合法
        /// </summary>
        /// <returns></returns>
        private bool ParameterCannotBeEmpty()
        {
            try
            {
                // Only the first blank field in this order is reported, and whitespace-only text
                // counts as blank.
                if (string.IsNullOrWhiteSpace(txtUnits.Text))
                {
                    throw new Exception(Resource.TheNumberOfUnitsCanNotBeEmpty);
                }
                if (string.IsNullOrWhiteSpace(txtOneUnitFewLines.Text))
                {
                    throw new Exception(Resource.LinesCorrespondingToAUnitCanNotBeEmpty);
                }
                if (string.IsNullOrWhiteSpace(txtExtendedNaming.Text))
                {
                    throw new Exception(Resource.ExtendedNameCanNotBeEmpty);
                }
                if (string.IsNullOrWhiteSpace(txtStartingFixture.Text))
                {
                    throw new Exception(Resource.StartNumberCanNotBeEmptyJig);
                }
                if (string.IsNullOrWhiteSpace(txtStartingDevID.Text))
                {
                    throw new Exception(Resource.InitiatingDeviceCanNotBeEmpty);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

    }
}
