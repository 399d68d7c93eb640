/*
 * Shows the barcode settings of a SystemSet on a borderless form and writes edits back into it. A
 * host calls SetConfigToDisplay to fill the controls and GetConfigFromDisplay to copy them back
 * into the same kind of object. Each setting that has a fixed set of choices appears as a panel of
 * radio-style check boxes. Clicks on any control are passed to the host through OnClicked.
 */
using System;
using System.Windows.Forms;
using BTSDALib;
using Common;
using DevComponents.DotNetBar;
using Common.Resource;
using System.IO.Ports;
using CommonCtrl;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigBarcode : System.Windows.Forms.Form
    {
        #region 初始化
        public ConfigBarcode()
        {
            // Must come first: RefreshLanguage writes to controls that only exist once
            // InitializeComponent has created them.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed Chinese texts with localized resource strings. The two
        /// radio groups reuse the same TipAllowStart and forbitStart strings.
        /// </summary>
        private void RefreshLanguage()
        {
            lblBarcode.Text = Resource.barcode;
            lblBarcdeFileType.Text = Resource.fileType;
            lblBarcdeFileTypeTip.Text = Resource.validInAllStartOrFloorStart;
            lblBarcodeCountEachUnit.Text = Resource.chlCountEachUnit + ":";
            lblBarcodeCountTip.Text = Resource.barcodeCountTip;
            lblBarcodeLength.Text = Resource.barcodeLength + ":";
            lblBarcodeLengthTip.Text = Resource.barcodeLengthTip;
            lblBarcodeFormPath.Text = Resource.defaultFormationPath + ":";
            lblBarcodeFormPathTip.Text = Resource.defaultFormationPathTip;
            checkBoxBarcodeAllowSmallLetter.Text = Resource.BarcodeAllowSmallLetter;
            checkBoxBarcodeAllowSmallLetterTip.Text = Resource.BarcodeAllowSmallLetterTip;

            lblBarcodeEmptyWhenStart.Text = Resource.barcodeEmptyWhenStart + ":";
            checkBoxBarcodeEmptyTip.Text = Resource.noTip;
            checkBoxBarcodeEmptyTipAndStart.Text = Resource.TipAllowStart;
            checkBoxBarcodeEmptyForbitStart.Text = Resource.forbitStart;
            checkBoxHisBarcodeRepeat.Text = Resource.HisBarcodeRepeatSingleStart;
            lblHisBarcodeRepeate.Text = Resource.HisBarcodeRepeat;
            checkBoxHisBarcodeRepeatedAllow.Text = Resource.TipAllowStart;
            checkBoxHisBarcodeRepeatedForbit.Text = Resource.forbitStart;
        }

        public void SetConfigToDisplay(Common.SystemSet sysSet, bool bSetStartMode = true)
        {
            // The switch has no default. A file type other than these three leaves the current
            // selection, which at first is the designer's DBF.
            switch (sysSet.BarcodeFileTypee)
            {
                case SystemSet.BarcodeFileType.Dbf:
                    checkBoxBarcodeDbf.Checked = true;
                    break;
                case SystemSet.BarcodeFileType.Csv:
                    checkBoxBarcodeCsv.Checked = true;
                    break;
                case SystemSet.BarcodeFileType.Txt:
                    checkBoxBarcodeTxt.Checked = true;
                    break;
            }
            txtBarcodeCountEachUnit.Text = sysSet.BarcodeCountEachUnit.ToString();
            txtBarcodeLength.Text = sysSet.BarcodeLength.ToString();
            txtBarcodeFormPath.Text = sysSet.DefaultFormPath;

            checkBoxBarcodeAllowSmallLetter.Checked = sysSet.AllowSmallLetterBarcode;
            // An unmatched TipType leaves this group as it was. The designer checks none of these
            // three boxes.
            switch (sysSet.NoBarcodeWhenStart)
            {
                case SystemSet.TipType.Tip:
                    checkBoxBarcodeEmptyTip.Checked = true;
                    break;
                case SystemSet.TipType.TipAndStart:
                    checkBoxBarcodeEmptyTipAndStart.Checked = true;
                    break;
                case SystemSet.TipType.ForbitStart:
                    checkBoxBarcodeEmptyForbitStart.Checked = true;
                    break;
            }

            checkBoxHisBarcodeRepeat.Checked = sysSet.CheckHisBarcodeRepeate;
            // Every value except ForbitStart is shown as the allow choice, so Tip displays the
            // same as TipAndStart.
            if (sysSet.RepeatWhenHisBarcode == SystemSet.TipType.ForbitStart)
                checkBoxHisBarcodeRepeatedForbit.Checked = true;
            else
                checkBoxHisBarcodeRepeatedAllow.Checked = true;
        }

        /// <summary>
        /// The order of the checks sets priority: DBF, then CSV, then TXT. If no box is checked,
        /// the stored file type is left unchanged.
        /// </summary>
        public void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            //条码配置
            if (checkBoxBarcodeDbf.Checked)
                sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Dbf;
            else if (checkBoxBarcodeCsv.Checked)
                sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Csv;
            else if (checkBoxBarcodeTxt.Checked)
                sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Txt;

            uint nTemp = 0;
            // TryParse fails on empty, negative or too-large text, for example "-1". In that case
            // the earlier count is kept rather than set to zero.
            if (uint.TryParse(txtBarcodeCountEachUnit.Text, out nTemp))
                sysSet.BarcodeCountEachUnit = nTemp;

            // Reuses nTemp. Because the assignment happens only on success, an old value from the
            // previous parse is never stored.
            if (uint.TryParse(txtBarcodeLength.Text, out nTemp))
                sysSet.BarcodeLength = nTemp;

            sysSet.DefaultFormPath = txtBarcodeFormPath.Text;
            sysSet.AllowSmallLetterBarcode = checkBoxBarcodeAllowSmallLetter.Checked;
            if (checkBoxBarcodeEmptyTip.Checked)
                sysSet.NoBarcodeWhenStart = SystemSet.TipType.Tip;
            else if (checkBoxBarcodeEmptyTipAndStart.Checked)
                sysSet.NoBarcodeWhenStart = SystemSet.TipType.TipAndStart;
            else if (checkBoxBarcodeEmptyForbitStart.Checked)
                sysSet.NoBarcodeWhenStart = SystemSet.TipType.ForbitStart;

            sysSet.CheckHisBarcodeRepeate = checkBoxHisBarcodeRepeat.Checked;
            // Only two values can come out of here. Tip is never written, even if it was loaded.
            if (checkBoxHisBarcodeRepeatedForbit.Checked)
                sysSet.RepeatWhenHisBarcode = SystemSet.TipType.ForbitStart;
            else
                sysSet.RepeatWhenHisBarcode = SystemSet.TipType.TipAndStart;
        }
        #endregion
        /// <summary>
        /// The designer wires the Click of the form and every control to ConfigBarcode_Click, so
        /// subscribers hear about a click anywhere on this page.
        /// </summary>
        public event EventHandler OnClicked;
        private void ConfigBarcode_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        private void btnBarcodeSelectFormPath_Click(object sender, EventArgs e)
        {
            // Notifies the host before the dialog opens, so the host is told even when the user
            // cancels.
            ConfigBarcode_Click(sender, e);
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The text box is read-only, so this dialog is the only way for the user to change the
            // path. It opens at the current path.
            folderBrowserDialog.SelectedPath = txtBarcodeFormPath.Text;
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBarcodeFormPath.Text = folderBrowserDialog.SelectedPath;
            }
        }
    }
}
