/*
 * Edits the supercapacitor test settings held in the inherited _sysConfig. SetConfig copies
 * SupCapInput into the text boxes, the DCR radio button and the model combo box; OnApply checks
 * that the numeric fields parse; GetConfig parses them back into SupCapInput. SetConfig and
 * GetConfig both act only when the start mode in _sysConfigParam is SupCap. Voltages are shown
 * divided by 1000 and stored multiplied by 1000. The DCR option's state lives in SelectInput,
 * which SetConfig seeds and the click handler flips.
 */
using AutoLine;
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigSupCap : AutoLineConfigForm
    {
        private AutoLineSysConfig _thisConfig = new AutoLineSysConfig();
        /// <summary>
        /// Mirrors the DCR radio button's state so the click handler can toggle it; it must match
        /// the button after SetConfig.
        /// </summary>
        private bool SelectInput = false;
        private bool _selectmode = false;

        public bool SelectMode 
        {
            get { return _selectmode; }
            set{_selectmode=value;}
        }

        /// <summary>
        /// The order of these entries fixes the index that GetConfig stores as IAtSelectMode and
        /// SetConfig restores.
        /// </summary>
        private string[] AllMide = new string[]{"9A0164-104","9A0164-224","9A0164-334","9A0164-474","9A0164-105","9A0164-155"};

        public AutoLineConfigSupCap()
        {
            InitializeComponent();
            // The items are added here so that SetConfig can select an index among the six
            // entries.
            foreach(string type in AllMide)
            {
                comboBoxSelectMode.Items.Add(type);
            }
            RefreshLanguage();
        }

        public AutoLineSysConfig ThisConfig
        {
            get
            {
                return _thisConfig;
            }

            set
            {
                _thisConfig = value;
            }
        }

        /// <summary>
        /// Checks that the four numeric fields are not blank and can be parsed. The values are
        /// stored later in GetConfig.
        /// </summary>
        public override bool OnApply()
        {
            // The parsed values are discarded here; only whether each parse succeeds matters.
            int intValue;
            double doubleValue;

            if (string.IsNullOrWhiteSpace(this.textBoxCycleSupCap.Text) || !int.TryParse(this.textBoxCycleSupCap.Text, out intValue))
            {
                MessageBox.Show(Common.Resource.Resource.SupCapBox1);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.textBoxStepSupCap.Text) || !int.TryParse(this.textBoxStepSupCap.Text, out intValue))
            {
                MessageBox.Show(Common.Resource.Resource.SupCapBox2);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.textBoxStartCapV.Text) || !double.TryParse(this.textBoxStartCapV.Text, out doubleValue))
            {
                MessageBox.Show(Common.Resource.Resource.SupCapBox3);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.textBoxEndCapV.Text) || !double.TryParse(this.textBoxEndCapV.Text, out doubleValue))
            {
                MessageBox.Show(Common.Resource.Resource.SupCapBox4);
                return false;
            }

            return true;
        }

        public override void GetConfig()
        {
            try
            {
                // In any other start mode nothing is written, so SupCapInput keeps its earlier
                // values.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SupCap)
                {
                    _sysConfig.SupCapInput.BattMode = this.textBoxBattmode.Text;
                    _sysConfig.SupCapInput.BattreMark = this.textBoxBattRemark.Text;
                    // If a parse throws, the catch only logs it, so the fields already assigned
                    // above stay changed and the rest keep their old values.
                    _sysConfig.SupCapInput.CycleID = int.Parse(this.textBoxCycleSupCap.Text);
                    _sysConfig.SupCapInput.StepID = int.Parse(this.textBoxStepSupCap.Text);
                    // A form value of 2.7 is stored as 2700; SetConfig divides by 1000 to show it
                    // again.
                    _sysConfig.SupCapInput.SupCapIntputStartV = double.Parse(this.textBoxStartCapV.Text) * 1000;
                    _sysConfig.SupCapInput.SupCapIntputEndV = double.Parse(this.textBoxEndCapV.Text) * 1000;

                    if (this.lblDCRselect.Checked)
                    {
                        _sysConfig.SupCapInput.DcrSelecUseing = true;
                    }
                    else
                    {
                        _sysConfig.SupCapInput.DcrSelecUseing = false;
                    }
                    // Stores -1 when no model is selected.
                    _sysConfig.SupCapInput.IAtSelectMode = this.comboBoxSelectMode.SelectedIndex;
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public override void SetConfig()
        {
            // The model group is always hidden; the supercapacitor group is shown only in SupCap
            // mode.
            groupAddModel.Visible = false;
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SupCap)
            {
                groupSupCap.Visible = true;
                this.textBoxBattmode.Text = _sysConfig.SupCapInput.BattMode;
                this.textBoxBattRemark.Text = _sysConfig.SupCapInput.BattreMark;
                this.textBoxCycleSupCap.Text = _sysConfig.SupCapInput.CycleID.ToString();
                this.textBoxStepSupCap.Text = _sysConfig.SupCapInput.StepID.ToString();
                // A stored 2700 is shown as 2.7.
                this.textBoxStartCapV.Text = ((double)(_sysConfig.SupCapInput.SupCapIntputStartV / 1000)).ToString();
                this.textBoxEndCapV.Text = ((double)(_sysConfig.SupCapInput.SupCapIntputEndV / 1000)).ToString();
                if(_sysConfig.SupCapInput.DcrSelecUseing)
                {
                    this.lblDCRselect.Checked = true;
                    SelectInput = true;
                }
                else
                {
                    this.lblDCRselect.Checked = false;
                    SelectInput = false;
                }
                // The stored index must be -1 to 5 to match the six combo entries; any other value
                // makes this assignment throw.
                this.comboBoxSelectMode.SelectedIndex = _sysConfig.SupCapInput.IAtSelectMode;
            }
        }

        /// <summary>
        /// The final state comes from SelectInput, not from the radio button's own check: each
        /// click flips it, so a second click clears the DCR option, which a plain radio button does
        /// not allow.
        /// </summary>
        private void lblDCRselect_Click(object sender, EventArgs e)
        {
            if(SelectInput)
            {
                lblDCRselect.Checked = false;
                SelectInput = false;
            }else
            {
                lblDCRselect.Checked = true;
                SelectInput = true;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings; label1 and label4 reuse the
        /// same start and end voltage strings as the main group.
        /// </summary>
        private void RefreshLanguage()
        {
            groupSupCap.Text = Common.Resource.Resource.SupCapText1;
            this.lblSupCapselect.Text = Common.Resource.Resource.SupCapText2;
            this.lblDCRselect.Text = Common.Resource.Resource.SupCapText3;
            this.lblSupCapVEndValue.Text = Common.Resource.Resource.EndUValueT;
            this.lblSupCapStepFrom.Text = Common.Resource.Resource.SupCapText4;
            this.lblSupBattremake.Text = Common.Resource.Resource.SupCapText5;
            this.lblSupCapVStartValue.Text = Common.Resource.Resource.StartUValueT;
            this.lblSupCapVCycleFrom.Text = Common.Resource.Resource.SupCapText6;
            this.lblSupBattType.Text = Common.Resource.Resource.SupCapText7;
            groupAddModel.Text = Common.Resource.Resource.SupCapText8;
            lblSelectMode.Text = Common.Resource.Resource.SupCapText9;
            label1.Text = Common.Resource.Resource.EndUValueT;
            label4.Text = Common.Resource.Resource.StartUValueT;
        }
    }
}
