/*
 * A configuration page, derived from PageBasisWnd, that edits five settings on the shared
 * _configPlus object: the P0 judgement pressure, the T1 and T2 times, and the P1/P2 lower and
 * upper pressure limits. LoadPageWnd copies the stored values into the text boxes, and SaveParame
 * writes the box contents back. Both pass times and pressures through SystemUnit with the TIME or
 * BLUEPRESSURE_kPa unit index, so stored values stay in base units while the boxes show display
 * units.
 */
using System;
using System.Windows.Forms;
using Common;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class BlockUp : PageBasisWnd
    {
        public BlockUp()
        {
            InitializeComponent();
        }

        public override bool VerifyParameIsLegal()
        {
            try
            {
                // IsNullOrWhiteSpace treats a box holding only spaces as empty. One shared message
                // covers all five boxes, so it does not say which box is blank.
                if (
                    string.IsNullOrWhiteSpace(this.txtBlockUpValue.Text) ||
                    string.IsNullOrWhiteSpace(this.txtBlockUpTime.Text) ||
                    string.IsNullOrWhiteSpace(this.txtBlockUpSteadyTime.Text) ||
                     string.IsNullOrWhiteSpace(this.txtSlightL.Text) ||
                     string.IsNullOrWhiteSpace(this.txtSlightH.Text)
                   )
                {
                    MessageBox.Show("测堵配置界面,文本框内容不能为空");
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception is logged in full, its message is shown, and the page is reported
                // as invalid.
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public override void ShowHide()
        {

        }

        /// <summary>
        /// 加载界面
        /// </summary>
        public override void LoadPageWnd()
        {
            // BlockUpValue is shown and saved as a raw number, with no SystemUnit conversion,
            // unlike the other four fields.
            this.txtBlockUpValue.Text = _configPlus.BlockUpValue.ToString();
            this.txtBlockUpTime.Text = SystemUnit.ToDisplayValue(_configPlus.BlockUpTime, Unit.UnitIndex.TIME).ToString();
            this.txtBlockUpSteadyTime.Text = SystemUnit.ToDisplayValue(_configPlus.BlockUpSteadyTime, Unit.UnitIndex.TIME).ToString();
            this.txtSlightL.Text = SystemUnit.ToDisplayValue(_configPlus.SlightL, Unit.UnitIndex.BLUEPRESSURE_kPa).ToString();
            this.txtSlightH.Text = SystemUnit.ToDisplayValue(_configPlus.SlightH, Unit.UnitIndex.BLUEPRESSURE_kPa).ToString();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public override void SaveParame()
        {
            _configPlus.BlockUpValue = Convert.ToDouble(this.txtBlockUpValue.Text);
            _configPlus.BlockUpTime = SystemUnit.ToBaseValue(this.txtBlockUpTime.Text, Unit.UnitIndex.TIME);
            _configPlus.BlockUpSteadyTime = SystemUnit.ToBaseValue(this.txtBlockUpSteadyTime.Text, Unit.UnitIndex.TIME);
            _configPlus.SlightL=  SystemUnit.ToBaseValue(this.txtSlightL.Text, Unit.UnitIndex.BLUEPRESSURE_kPa); 
            _configPlus.SlightH = SystemUnit.ToBaseValue(this.txtSlightH.Text, Unit.UnitIndex.BLUEPRESSURE_kPa);
        }
    }
}
