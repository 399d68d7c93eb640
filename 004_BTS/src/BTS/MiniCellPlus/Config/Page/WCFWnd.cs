/*
 * A settings page for the WCF connection that moves values between the inherited _configPlus
 * object and its controls. LoadPageWnd rebuilds the type list from _configPlus.listWCFType through
 * MethodOfObta.WCFTypeText and selects the current type by its text. SaveParame turns the shown
 * text back into a type with TextToWCFType. The transfer mode is stored as an index into a fixed
 * list of four items, and any value above 3 is reset to 0. VerifyParameIsLegal requires the local
 * base station and service addresses, while the dispatch address may be left empty.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class WCFWnd : PageBasisWnd
    {
        public WCFWnd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 验证参数是否充足,如不充足提示用户补充
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {


                // The checks run in order and stop at the first blank address, so at most one
                // message appears.
                if (string.IsNullOrWhiteSpace(txtLocalBaseStationAddress.Text))
                {
                    MessageBox.Show("R7WCF第三方地址,不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtProvideServiceAddress.Text))
                {
                    MessageBox.Show("R7WCF本机服务地址,不能为空");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 显示隐藏处理
        /// 不同节点的显示隐藏策略,在派生后重写
        /// </summary>
        public override void ShowHide()
        {

        }
        /// <summary>
        /// 加载页面数据
        /// 将配置参数赋值到页面
        /// </summary>
        public override void LoadPageWnd()
        {
            // Clearing the list first keeps repeated loads from adding duplicate entries.
            cmbWCFType.Items.Clear();
            foreach (MethodOfObta.WCFType type in _configPlus.listWCFType)
            {
                cmbWCFType.Items.Add(MethodOfObta.WCFTypeText(type));
            }

            // The current type is selected by matching text, so WCFTypeText and TextToWCFType must
            // map each type to one distinct string for the value to survive a save.
            cmbWCFType.Text = MethodOfObta.WCFTypeText(_configPlus.currWCFType);
            ckbWCFAnalogDocking.Checked = _configPlus.WCFAnalogDocking;
            txtLocalBaseStationAddress.Text = _configPlus.LocalBaseStation_R7WCF;
            txtProvideServiceAddress.Text = _configPlus.ProvideServiceAddress_R7WCF;
            txtDispatchServerAddr.Text = _configPlus.DispatchServiceAddress_R7WCF;
            ckbWCFPrintThrowMsg.Checked = _configPlus.IsPrintInterfaInfo;

            comboBoxTransferMode.Items.Clear();
            // The position of each item is the stored value: 0 is Buffered and 3 is
            // StreamedResponse. Reordering these lines changes what saved configurations mean.
            comboBoxTransferMode.Items.Add("Buffered");
            comboBoxTransferMode.Items.Add("Streamed");
            comboBoxTransferMode.Items.Add("StreamedRequest");
            comboBoxTransferMode.Items.Add("StreamedResponse");
            // A value above 3 has no matching item, and ComboBox throws
            // ArgumentOutOfRangeException for that index. Resetting it to 0 selects Buffered.
            if (_configPlus.TransferMode > 3) _configPlus.TransferMode = 0;
            comboBoxTransferMode.SelectedIndex = _configPlus.TransferMode;

        }
        /// <summary>
        /// 保存页面数据
        /// 将页面数据保存到配置参数
        /// </summary>
        public override void SaveParame()
        {
            _configPlus.currWCFType = MethodOfObta.TextToWCFType(cmbWCFType.Text);
            _configPlus.WCFAnalogDocking = ckbWCFAnalogDocking.Checked;
            _configPlus.LocalBaseStation_R7WCF = txtLocalBaseStationAddress.Text;
            _configPlus.ProvideServiceAddress_R7WCF = txtProvideServiceAddress.Text;
            _configPlus.DispatchServiceAddress_R7WCF = txtDispatchServerAddr.Text;
            _configPlus.IsPrintInterfaInfo = ckbWCFPrintThrowMsg.Checked;
            // If nothing is selected, SelectedIndex is -1. The unchecked byte cast turns that into
            // 255, and the next line resets it to 0.
            _configPlus.TransferMode = (byte)comboBoxTransferMode.SelectedIndex;
            if (_configPlus.TransferMode > 3) _configPlus.TransferMode = 0;
        }
    }

}
