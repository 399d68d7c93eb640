/*
 * A configuration page that lets the user choose how channel status is obtained. The combo box is
 * filled from _configPlus.listChlStates using display text, and the stored choice is mapped back
 * from the selected text.
 */
using Common;
using Common.AutoLinePlusConfig;
using System;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class CheckCanStartWnd : PageBasisWnd
    {
        public CheckCanStartWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No checks are made, so this page always reports its parameters as legal.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                return true;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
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

            // The list is cleared first so that repeated loads do not add duplicate items.
            cmbChannelStatus.Items.Clear();
            foreach (MethodOfObta.ChlStates state in _configPlus.listChlStates)
            {
                cmbChannelStatus.Items.Add(MethodOfObta.ChlStatesText(state));
            }  
           
            // The combo box uses the DropDownList style, so this selection works only if the
            // current state's text matches one of the added items.
            cmbChannelStatus.Text = MethodOfObta.ChlStatesText(_configPlus.currChlStates);


        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public override void SaveParame()
        {
            // The round trip depends on TextToChlStates turning each ChlStatesText string back
            // into the same state.
            _configPlus.currChlStates = (MethodOfObta.ChlStates)MethodOfObta.TextToChlStates(cmbChannelStatus.Text);
        }

    }
}
