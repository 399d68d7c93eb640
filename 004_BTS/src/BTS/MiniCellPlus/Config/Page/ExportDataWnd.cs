/*
 * Edits the export part of the shared _configPlus settings: a thread count, a detail-data
 * interval, an optional export folder, and a custom-export list edited by an embedded
 * CustomExportWnd. ShowHide embeds that form in pnlCustomExport and hands it the config's list.
 * LoadPageWnd fills the boxes from _configPlus, VerifyParameIsLegal checks the boxes and lets the
 * embedded form save its list, and SaveParame writes the values back. SaveParame parses the two
 * numeric boxes with Convert.ToInt32, so it depends on the non-empty checks in VerifyParameIsLegal
 * having passed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ExportData;
using Microsoft.WindowsAPICodePack.Dialogs;
using Common;
using Common.Resource;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class ExportDataWnd : PageBasisWnd
    {
        public ExportDataWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One instance lives as long as the page, so each ShowHide re-attaches this same form
        /// rather than creating a new one.
        /// </summary>
        Interface.CustomReport.CustomExportWnd _CustomExportWnd = new Interface.CustomReport.CustomExportWnd();

        /// <summary>
        /// 校验所有文本框是否合法
        /// </summary>
        /// <returns>true/false</returns>
        public override bool VerifyParameIsLegal()
        {
            // An empty field is reported by throwing, so the catch below logs it, shows one
            // message box and returns false.
            try
            {
                if (string.IsNullOrWhiteSpace(txtExportThreadCndDefe.Text))
                {
                    throw new Exception(Resource.TheNumberOfExportThreadCanNotBeEmpty);
                }
                if (string.IsNullOrWhiteSpace(txtDetailedDataInterval.Text))
                {
                    throw new Exception("记录层详细数据间隔 不能为空");
                }
                // When the embedded form's save fails, this method returns false without showing
                // any message of its own.
                if (!_CustomExportWnd.SavelistCustomExportData())
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 按钮显示时更新Text
        /// </summary>
        public override void ShowHide()
        {
            lblExportThreadCndDefe.Text = Resource.ExportingTheNumberOfThreads;
            grpDefe.Text = Resource.FoolProof;
            pnlCustomExport.Controls.Clear();
            // A Form must stop being top-level before it can be given a Parent; WinForms throws if
            // a top-level form is added to a control.
            _CustomExportWnd.TopLevel = false;
            _CustomExportWnd.Parent = pnlCustomExport;
            _CustomExportWnd.boneZwjManyFix = _configPlus.OneZwjSomeFix;
            // A null list is replaced with an empty one, so from here on the embedded form and the
            // config share the same list object.
            if (_configPlus.listCustomExportData == null)
            {
                _configPlus.listCustomExportData = new List<CustomExportData>();
            }
            _CustomExportWnd.listCustomExportData = _configPlus.listCustomExportData;
            _CustomExportWnd.Dock = DockStyle.Fill;
            _CustomExportWnd.Show();
            // With no custom codes, the Other tab is removed, and with it the export-path picker;
            // the label is still set. For example, codes X1 and X2 give the label prefix followed
            // by X1,X2.
            if (_configPlus.listeCustomCodes.Count < 1)
            {
                tabControlExport.Controls.Remove(tabOther);
            }
            lblCustomCode.Text = string.Format("定制信息:{0}", string.Join(",", _configPlus.listeCustomCodes));
        }

        /// <summary>
        /// 加载界面上文本框显示
        /// </summary>
        public override void LoadPageWnd()
        {
            _CustomExportWnd.InitLoad();
            txtDetailedDataInterval.Text = _configPlus.ExportInterval.ToString();
            txtExportThreadCndDefe.Text = _configPlus.ExportThreadCnt.ToString();
            txtExportPath.Text = _configPlus.strExportPath;
        }

        /// <summary>
        /// 保存文本框的值
        /// </summary>
        public override void SaveParame()
        {
            // Convert.ToInt32 throws on empty or non-numeric text, so this relies on
            // VerifyParameIsLegal having passed.
            _configPlus.ExportThreadCnt = Convert.ToInt32(txtExportThreadCndDefe.Text);
            _configPlus.ExportInterval = Convert.ToInt32(txtDetailedDataInterval.Text);
            _configPlus.listCustomExportData = _CustomExportWnd.listCustomExportData;
            _configPlus.strExportPath = txtExportPath.Text;
        }

        private void btnExportPath_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog commonFileDialog = new CommonOpenFileDialog();
            commonFileDialog.IsFolderPicker = true;
            // The path box is read-only, so this folder picker is the only way the page changes
            // it. A cancelled dialog keeps the old path.
            if (commonFileDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                txtExportPath.Text = commonFileDialog.FileName;
            }
        }
    }
}
