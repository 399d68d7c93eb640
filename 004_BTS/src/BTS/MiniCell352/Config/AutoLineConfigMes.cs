/*
 * Keeps one MES settings page in step with a shared configuration object, _sysConfig, which it
 * reads in SetConfig and writes back in GetConfig. SetConfig first fills blank fields with
 * defaults chosen by the start mode. It then shows, hides or disables controls for that mode,
 * copies the values into the controls, and ends with the URL-mode, layout and permission steps.
 * GetConfig copies the control contents back, rebuilds the tray-code dictionary from the grid and
 * clamps the retry count. Event handlers open sub-dialogs for the post-parameter mask and the
 * regional URL maps, toggle password masking, and switch the URL box between editable and
 * read-only as the URL input mode changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CommonCtrl;
using AutoLine;
using WebReference_CollectForProcess = AutoLine.WebReference_CollectForProcess;
using Common;
using DevComponents.DotNetBar;
using System.ComponentModel;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigMes : AutoLineConfigForm
    {
        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoLineConfigMes()
        {
            // Builds every control and its designer text first. RefreshLanguage must run after
            // this, because it overwrites those texts with localized resource strings.
            InitializeComponent();
            RefreshLanguage();
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// Opens one of two editors, chosen by start mode. Four listed modes, plus any mode for
        /// which SystemSet.IsQHAutoProject_Cap is true, get the list editor for
        /// DictFtsPostParamList. Every other mode gets the single-value editor for MiPostParam. In
        /// both cases _sysConfig changes only when the dialog returns OK, so Cancel leaves the
        /// stored value as it was.
        /// </summary>
        private void btnXChooseParam_Click(object sender, EventArgs e)
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryCapa_Step ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MgrPackBKCapacity ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SPQHMerryBurnIn_Capa ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SPQHMerryBurnIn_Capa_Cap ||
                SystemSet.IsQHAutoProject_Cap(_sysConfigParam.sysSet.StartModee))
            {
                // The list editor receives the whole shared config and the page's edit permission,
                // so it can read related settings and can open as read-only.
                MiPostListConfig miPostListConfig = new MiPostListConfig(_sysConfigParam.sysSet.StartModee);
                miPostListConfig.StartPosition = FormStartPosition.CenterParent;
                miPostListConfig.DictParamList = _sysConfig.DictFtsPostParamList;
                miPostListConfig.EnableEdit = _enableEdit;
                miPostListConfig.config = _sysConfig;
                if (miPostListConfig.ShowDialog() == DialogResult.OK)
                {
                    _sysConfig.DictFtsPostParamList = miPostListConfig.DictParamList;
                }
            }
            else
            {
                // The selector is seeded with the current operation text and mask. If the user has
                // edited the operation box and not yet applied, the dialog works from that unsaved
                // text.
                SelectAldetorParam selParam = new SelectAldetorParam(TextMesOperation.Text, _sysConfigParam.sysSet.StartModee,
                    _sysConfig.MiPostParam, _sysConfig, "");
                selParam.StartPosition = FormStartPosition.CenterParent;
                if (selParam.ShowDialog() == DialogResult.OK)
                {
                    _sysConfig.MiPostParam = selParam.ParamNeeded;
                }
            }
        }
        #endregion

        #region 拦截
        /// <summary>
        /// Applying is never blocked from this page, because it always reports success and performs
        /// no checks.
        /// </summary>
        public override bool OnApply()
        {
            return true;
        }
        #endregion

        #region 获取参数
        /// <summary>
        /// Copies every control back into _sysConfig as raw text, so values such as MesTimeout are
        /// stored exactly as typed. In modes where SetConfig put marker strings in the resource or
        /// operation boxes, those markers are what get stored.
        /// </summary>
        public override void GetConfig()
        {
            // _loading stays true for the whole copy and is cleared after the try/catch. The catch
            // logs the exception and swallows it, so a failure midway leaves the earlier fields
            // written and the later ones unchanged.
            _loading = true;
            //登入信息
            try
            {
                _sysConfig.MesUserName = TextMesUserName.Text;
                _sysConfig.MesPasswd = TextMesPasswd.Text;
                _sysConfig.MesSite = TextMesSite.Text;
                _sysConfig.MesOperation = TextMesOperation.Text;
                _sysConfig.MesOperation2 = TextMesOperation2.Text;
                _sysConfig.MesOperVersion = TextMesOperVersion.Text;
                _sysConfig.MesResource = TextMesResource.Text;
                _sysConfig.MesURL = TextMesURL.Text;
                _sysConfig.MesTimeout = TextMesTimeOut.Text;
                _sysConfig.MesDcGroup = TextDcGroup.Text;
                _sysConfig.MesDcGroup2 = TextDcGroup2.Text;
                _sysConfig.MesDcGroupVers = TextDcGroupVers.Text;
                _sysConfig.MesAtivityID = TextActivityID.Text;
                _sysConfig.MesUser = TextUser.Text;
                _sysConfig.MesUser2 = TextUser2.Text;
                _sysConfig.MesLogPath = TextMesLogPath.Text;
                _sysConfig.Resource1 = textResource1.Text;
                _sysConfig.Resource2 = textResource2.Text;
                _sysConfig.Resource3 = textResource3.Text;

                //获取DataGridView中的托盘编码数据
                _sysConfig.DicTrayCode.Clear();
                // The dictionary was cleared just above, so DicTrayCode ends up holding only the
                // rows that pass the checks below. Rows that are dropped are removed from the
                // config, not kept from the old values.
                foreach (DataGridViewRow row in dataGridViewTrayCode.Rows)
                {
                    // This check also skips the grid's empty new-row placeholder, whose cells hold
                    // null.
                    if (row.Cells[colTrayCodeFixID.Index].Value == null
                        || row.Cells[colTrayCode.Index].Value == null)
                    {
                        continue;
                    }
                    string strfixID = row.Cells[colTrayCodeFixID.Index].Value.ToString();
                    string strtrayCode = row.Cells[colTrayCode.Index].Value.ToString();

                    int fixID = 0;
                    // A fixture ID that is not an integer, such as "A1" or "", makes the row count
                    // for nothing.
                    if (!int.TryParse(strfixID, out fixID))
                    {
                        continue;
                    }

                    if (string.IsNullOrWhiteSpace(strtrayCode))
                    {
                        continue;
                    }

                    // The indexer overwrites instead of throwing. With duplicate rows (1,"X") and
                    // (1,"Y"), the later row wins and DicTrayCode[1] ends as "Y".
                    _sysConfig.DicTrayCode[fixID] = strtrayCode; //设置托盘编码
                }


                int iMesRetryTimes = 0;
                // Text that does not parse leaves MesRetryTimes at its previous value. A parsed
                // negative is stored as 0, so "-3" becomes 0 and "2" stays 2.
                if (Int32.TryParse(lmtxtMesRetryTimes.Text, out iMesRetryTimes))
                {
                    if (iMesRetryTimes >= 0)
                    {
                        _sysConfig.MesRetryTimes = iMesRetryTimes;
                    }
                    else
                    {
                        _sysConfig.MesRetryTimes = 0;
                    }
                }
                //CELL MODE
                _sysConfig.CellMode = cmbCellMode.Text;
                // The combo shows display text, so the text is converted back to the config enum.
                // This relies on TextToMesUrlConfigType being the inverse of the
                // MesUrlConfigTypeToText call that filled the list in SetConfig.
                _sysConfig.selectMesUrlConfigType = AutoLine.AutoLine.TextToMesUrlConfigType(cmbUrlInputMode.Text);
                _sysConfig.MesOverStationMode = cmbOverStationMode.Text;
                _sysConfig.MesFailedNC = this.txtFailedNC.Text;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        #endregion

        #region 设置参数
        /// <summary>
        /// Runs in three phases. First, a start-mode branch writes defaults into _sysConfig and
        /// adjusts which controls are enabled or visible. Next, a shared block fills the remaining
        /// blank fields and copies everything into the controls. Last come the lists, URL mode,
        /// layout and permissions. The branches are an else-if chain, so only the first matching
        /// condition runs. A mode that passes SystemSet.IsQHAutoProject therefore never reaches the
        /// later branches that compare individual QH modes. Any exception is logged and the rest of
        /// the setup is skipped.
        /// </summary>
        public override void SetConfig()
        {
            try
            {
                // Each default below is written only when the stored value is blank, or zero for
                // MiPostParam, so values the user saved earlier are never replaced here.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MerryBurnIN_1PA ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MerryBurnIN_1OCV_1PA ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MerryOCVPackage)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesUser))
                    {
                        _sysConfig.MesUser = "SUP_CL48_FORMN3";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "FORMN3";
                    }
                    // MiPostParam is treated as unset when it is 0. A nonzero default mask goes in
                    // only then, and the dialog behind btnXChooseParam can change it later.
                    if (_sysConfig.MiPostParam == 0)
                    {
                        _sysConfig.MiPostParam = 0xFFBF;
                    }
                    btnXChooseParam.Enabled = true;
                    HideSecondMesOperation();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MerryCapacity)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesUser))
                    {
                        _sysConfig.MesUser = "SUP_CL49_CTXX125A";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "CAPAC3";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesResource))
                    {
                        _sysConfig.MesResource = "CTXX125A";
                    }
                    // The default mask depends on the operation that is in effect after the
                    // defaulting above. With nothing stored, MesOperation becomes "CAPAC3" and the
                    // mask becomes 0x07FFFF.
                    if (_sysConfig.MiPostParam == 0)
                    {
                        switch (_sysConfig.MesOperation)
                        {
                            case "CAPAC3":
                                _sysConfig.MiPostParam = 0x07FFFF;
                                break;
                            case "CAPAC4":
                                _sysConfig.MiPostParam = 0x0000FF;
                                break;
                            case "CAPAC5":
                                _sysConfig.MiPostParam = 0x01FFFF;
                                break;
                            // An unknown operation is only logged, so MiPostParam stays 0 and the
                            // same lookup runs again on the next SetConfig.
                            default:
                                LogFile.LogErr(String.Format(Common.Resource.Resource1.ConfigMesLogFile1, _sysConfig.MesOperation));
                                break;
                        }
                    }
                    btnXChooseParam.Enabled = true;
                    HideSecondMesOperation();
                }
                else if (SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee))
                {
                    // In this branch only the site, user, DC group and, for two modes, the mask
                    // get blank-only defaults. The resource and operation are overwritten
                    // unconditionally right after.
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesSite))
                    {
                        _sysConfig.MesSite = "2011";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesUser))
                    {
                        _sysConfig.MesUser = "SUP_L5";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup))
                    {
                        _sysConfig.MesDcGroup = "*";
                    }
                    if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryBurnIn_Capa ||
                         _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHAllProject)
                    {
                        if (_sysConfig.MiPostParam == 0)
                        {
                            _sysConfig.MiPostParam = 0xFFFF;
                        }
                    }
                    //替换资源号，从前面获取
                    _sysConfig.MesResource = "MREnabled";
                    // The resource marker is written whatever was stored before, and the box is
                    // disabled, so the user cannot type a resource for these modes. The operation
                    // below is handled the same way.
                    TextMesResource.Enabled = false;
                    //替换工位，从前面获取
                    _sysConfig.MesOperation = "MOEnabled";
                    TextMesOperation.Enabled = false;

                    HideSecondMesOperation();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MerryCapacity4)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesUser))
                    {
                        _sysConfig.MesUser = "SUP_CL49_CTXX1259";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "SOC";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesResource))
                    {
                        _sysConfig.MesResource = "CTXX1259";
                    }
                    if (_sysConfig.MiPostParam == 0)
                    {
                        _sysConfig.MiPostParam = 0x07F;
                    }
                    btnXChooseParam.Enabled = true;
                    HideSecondMesOperation();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MerryCapacityDCR)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesUser))
                    {
                        _sysConfig.MesUser = "SUP_CL49_CTXX1258";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "DCRT";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesResource))
                    {
                        _sysConfig.MesResource = "CTXX1258";
                    }
                    btnXChooseParam.Enabled = false;
                    HideSecondMesOperation();

                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryOCVPackMain ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryBurnInPackMain ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryBurnIn_Cap)
                {
                    //同CAP4工站配置与工位
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesUser))
                    {
                        _sysConfig.MesUser = "SUP_CL49_CTXX1259";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "SOC";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesResource))
                    {
                        _sysConfig.MesResource = "CTXX1258";
                    }
                    if (_sysConfig.MiPostParam == 0)
                    {
                        _sysConfig.MiPostParam = 0x07F;
                    }

                    // This branch also fills defaults for the second user and operation. It is the
                    // only branch that does not hide those controls, so this group of modes alone
                    // shows both operation rows.
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesUser2))
                    {
                        _sysConfig.MesUser2 = "SUP_CL49_CTXX1258";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation2))
                    {
                        _sysConfig.MesOperation2 = "DCRT";
                    }
                    // No HideSecondMesOperation call is made here, unlike in the neighbouring
                    // branches, so the second user, operation and DC-group controls keep their
                    // designer visibility.
                    btnXChooseParam.Enabled = true;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryBurnIn)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesSite))
                    {
                        _sysConfig.MesSite = "2001";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup))
                    {
                        _sysConfig.MesDcGroup = "*";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "FORMN3";
                    }
                    if (_sysConfig.MiPostParam == 0)
                    {
                        _sysConfig.MiPostParam = 0x3ff;
                    }
                    //替换资源号，从前面获取
                    _sysConfig.MesResource = "ResourceEnabled";
                    TextMesResource.Enabled = false;
                    // The parameter button is hidden here rather than just disabled, so its column
                    // stays empty for this mode.
                    btnXChooseParam.Visible = false;
                    HideSecondMesOperation();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SPQHMerryBurnInPackMain)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesSite))
                    {
                        _sysConfig.MesSite = "2002";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup))
                    {
                        _sysConfig.MesDcGroup = "*";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "FORMN3";
                    }
                    if (_sysConfig.MiPostParam == 0)
                    {
                        _sysConfig.MiPostParam = 0x1FFBC;
                    }
                    //替换资源号，从前面获取
                    _sysConfig.MesResource = "ResourceEnabled";
                    TextMesResource.Enabled = false;

                    btnXChooseParam.Enabled = true;
                    // The group shrinks to 180 px, which cuts off the lower rows of the
                    // information group, including the second-operation row at y=163.
                    grpInformationConfig.Height = 180;
                    HideSecondMesOperation();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SPQHMerryBurnIn_Capa)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesSite))
                    {
                        _sysConfig.MesSite = "2002";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup))
                    {
                        _sysConfig.MesDcGroup = "*";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "CAPAC3";
                    }
                    //替换资源号，从前面获取
                    _sysConfig.MesResource = "ResourceEnabled";
                    TextMesResource.Enabled = false;
                    btnXChooseParam.Enabled = true;
                    grpInformationConfig.Height = 180;
                    HideSecondMesOperation();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SPQHMerryBurnIn)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesSite))
                    {
                        _sysConfig.MesSite = "2002";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup))
                    {
                        _sysConfig.MesDcGroup = "*";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "FORMN3";
                    }
                    if (_sysConfig.MiPostParam == 0)
                    {
                        _sysConfig.MiPostParam = 0x1C9E01;
                    }
                    //替换资源号，从前面获取
                    _sysConfig.MesResource = "ResourceEnabled";
                    TextMesResource.Enabled = false;
                    btnXChooseParam.Enabled = true;
                    HideSecondMesOperation();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SPQHMerryBurnIn_Capa_Cap)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesSite))
                    {
                        _sysConfig.MesSite = "2002";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup))
                    {
                        _sysConfig.MesDcGroup = "*";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "CAPAC3";
                    }
                    //替换资源号，从前面获取
                    _sysConfig.MesResource = "ResourceEnabled";
                    TextMesResource.Enabled = false;
                    btnXChooseParam.Enabled = true;
                    HideSecondMesOperation();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HZQHScan)
                {
                    // For this scan mode nearly every MES field is hidden, leaving the timeout as
                    // the main input in the information group.
                    lblMesUserName.Visible = false;
                    TextMesUserName.Visible = false;
                    lblMesPasswd.Visible = false;
                    TextMesPasswd.Visible = false;
                    lblMesSite.Visible = false;
                    TextMesSite.Visible = false;
                    lblMesResource.Visible = false;
                    TextMesResource.Visible = false;
                    lblMesOperVersion.Visible = false;
                    TextMesOperVersion.Visible = false;
                    lblDcGroup.Visible = false;
                    TextDcGroup.Visible = false;
                    lblDcGroupVers.Visible = false;
                    TextDcGroupVers.Visible = false;
                    lblActivityID.Visible = false;
                    TextActivityID.Visible = false;

                    lblCellMode.Visible = false;
                    cmbCellMode.Visible = false;

                    lblMesUser.Visible = false;
                    TextUser.Visible = false;
                    lblMesOperation.Visible = false;
                    TextMesOperation.Visible = false;
                    btnXChooseParam.Visible = false;

                    lblMesUser2.Visible = false;
                    TextUser2.Visible = false;
                    lblMesOperation2.Visible = false;
                    TextMesOperation2.Visible = false;
                    lblDcGroup2.Visible = false;
                    TextDcGroup2.Visible = false;
                    TextMesLogPath.Visible = false;
                    lblMesLogPath.Visible = false;

                    // The timeout label and box move into the top row left empty by the hidden
                    // user-name controls, so the group can shrink to 50 px high and still show
                    // them.
                    lblMesTimeOut.Location = lblMesUserName.Location;
                    TextMesTimeOut.Location = TextMesUserName.Location;
                    grpInformationConfig.Height = 50;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryCapa_Step ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MgrPackBKCapacity)
                {
                    //替换的时候，能够显示出来
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesSite))
                    {
                        _sysConfig.MesSite = "2001";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup))
                    {
                        _sysConfig.MesDcGroup = "*";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.MesOperation))
                    {
                        _sysConfig.MesOperation = "FORMN3";
                    }
                    //替换资源号，从前面获取
                    _sysConfig.MesResource = "ResourceEnabled";
                    TextMesResource.Enabled = false;
                    //替换工位，从前面获取
                    _sysConfig.MesOperation = "OperationEnabled";
                    TextMesOperation.Enabled = false;
                    btnXChooseParam.Enabled = true;
                    HideSecondMesOperation();
                    // The failed-NC and over-station controls start out hidden in the designer.
                    // Here they are shown and placed in the rows that the hidden second-operation
                    // controls would use, at y=139/143 and y=163/167.
                    Point locationFailedNCdesc = new Point();
                    locationFailedNCdesc.X = 9;
                    locationFailedNCdesc.Y = 143;
                    lblFailedNC.Location = locationFailedNCdesc;
                    lblFailedNC.Visible = true;
                    Point locationFailedNCtext = new Point();
                    locationFailedNCtext.X = 96;
                    locationFailedNCtext.Y = 139;
                    txtFailedNC.Location = locationFailedNCtext;
                    txtFailedNC.Visible = true;
                    Point lblOverStationMode = new Point();
                    lblOverStationMode.X = 9;
                    lblOverStationMode.Y = 167;
                    this.lblOverStationMode.Location = lblOverStationMode;
                    this.lblOverStationMode.Visible = true;
                    Point overStationMode = new Point();
                    overStationMode.X = 96;
                    overStationMode.Y = 163;
                    this.cmbOverStationMode.Location = overStationMode;
                    this.cmbOverStationMode.Visible = true;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiniCellFormation)
                {
                    lblActivityID.Visible = false;
                    TextActivityID.Visible = false;
                    lblCellMode.Visible = false;
                    cmbCellMode.Visible = false;

                    lblMesOperation.Visible = false;
                    TextMesOperation.Visible = false;
                    btnXChooseParam.Visible = false;

                    lblMesResource.Visible = false;
                    TextMesResource.Visible = false;

                    lblMesUser2.Visible = false;
                    TextUser2.Visible = false;
                    lblMesOperation2.Visible = false;
                    TextMesOperation2.Visible = false;
                    lblDcGroup2.Visible = false;
                    TextDcGroup2.Visible = false;
                }
                else
                {
                    // Any start mode not matched above falls through to here. It keeps all fields
                    // but cannot open the parameter editor.
                    btnXChooseParam.Enabled = false; //其他类型功能不开放
                    HideSecondMesOperation();
                }


                //显示登入信息
                if (string.IsNullOrWhiteSpace(_sysConfig.MesUserName))
                {
                    // From here on every mode shares the same steps. Blank fields get their
                    // generic defaults, so a site already filled by a branch above, such as
                    // "2001", is not replaced by "2002".
                    _sysConfig.MesUserName = "SUP_CL49";
                }
                TextMesUserName.Text = _sysConfig.MesUserName;
                if (string.IsNullOrWhiteSpace(_sysConfig.MesPasswd))
                {
                    _sysConfig.MesPasswd = "<MES_PASSWORD>";
                }
                TextMesPasswd.Text = _sysConfig.MesPasswd;

                if (string.IsNullOrWhiteSpace(_sysConfig.MesSite))
                {
                    _sysConfig.MesSite = "2002";
                }
                TextMesSite.Text = _sysConfig.MesSite;

                // The operation and resource are shown as they stand after the branches, including
                // marker strings, and they have no generic default of their own.
                TextMesOperation.Text = _sysConfig.MesOperation;
                TextMesOperation2.Text = _sysConfig.MesOperation2;
                if (string.IsNullOrWhiteSpace(_sysConfig.MesOperVersion))
                {
                    _sysConfig.MesOperVersion = "#";
                }
                TextMesOperVersion.Text = _sysConfig.MesOperVersion;
                TextMesResource.Text = _sysConfig.MesResource;

                if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup))
                {
                    _sysConfig.MesDcGroup = "";
                }
                TextDcGroup.Text = _sysConfig.MesDcGroup;

                if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroup2))
                {
                    _sysConfig.MesDcGroup2 = "";
                }
                TextDcGroup2.Text = _sysConfig.MesDcGroup2;

                if (string.IsNullOrWhiteSpace(_sysConfig.MesDcGroupVers))
                {
                    _sysConfig.MesDcGroupVers = "#";
                }
                TextDcGroupVers.Text = _sysConfig.MesDcGroupVers;

                TextUser.Text = _sysConfig.MesUser;
                TextUser2.Text = _sysConfig.MesUser2;

                if (string.IsNullOrWhiteSpace(_sysConfig.MesAtivityID))
                {
                    _sysConfig.MesAtivityID = "EAP_WS";
                }
                TextActivityID.Text = _sysConfig.MesAtivityID;

                // The two cell-mode choices are added to Items each time SetConfig runs. The
                // stored value, or "COLUMN-FIRST" when blank, is then selected by its text.
                cmbCellMode.Items.Add("COLUMN-FIRST");
                cmbCellMode.Items.Add("ROW-FIRST");
                if (string.IsNullOrWhiteSpace(_sysConfig.CellMode))
                {
                    _sysConfig.CellMode = "COLUMN-FIRST";
                }
                cmbCellMode.Text = _sysConfig.CellMode;

                if (string.IsNullOrWhiteSpace(_sysConfig.MesTimeout))
                {
                    _sysConfig.MesTimeout = "50000";
                }
                TextMesTimeOut.Text = _sysConfig.MesTimeout;

                //工序
                if (string.IsNullOrWhiteSpace(_sysConfig.WorkProcedureID))
                {
                    _sysConfig.WorkProcedureID = "1";
                }

                if (string.IsNullOrWhiteSpace(_sysConfig.MesLogPath))
                {
                    _sysConfig.MesLogPath = @"D:\MesLog";
                }
                TextMesLogPath.Text = _sysConfig.MesLogPath;
                textResource1.Text = _sysConfig.Resource1;
                textResource2.Text = _sysConfig.Resource2;
                textResource3.Text = _sysConfig.Resource3;
                // The retry count goes into the box as plain text. The box's Min/Max limits only
                // apply to what the user types afterwards.
                lmtxtMesRetryTimes.Text = _sysConfig.MesRetryTimes.ToString();

                //显示托盘编码数据
                foreach (KeyValuePair<int, string> sizePair in _sysConfig.DicTrayCode)
                {
                    // Rows.Add inserts above the grid's trailing new-row placeholder, so the added
                    // row is at RowCount - 2. Starting empty, RowCount goes from 1 to 2 and the
                    // new row is index 0.
                    dataGridViewTrayCode.Rows.Add();
                    DataGridViewRow r = dataGridViewTrayCode.Rows[dataGridViewTrayCode.RowCount - 2];
                    r.Cells[colTrayCodeFixID.Index].Value = sizePair.Key;
                    r.Cells[colTrayCode.Index].Value = sizePair.Value;
                }

                IsEncryptionlblOfTheShow();
                // The choices are the names of the ModeProcessSfc enum in declaration order, so
                // GetConfig stores one of these names as text.
                foreach (var item in Enum.GetNames(typeof(WebReference_CollectForProcess.ModeProcessSfc)))
                {
                    this.cmbOverStationMode.Items.Add(item);
                }
                // A stored mode is applied by its text. With none stored, the first enum name is
                // selected so the combo is never left blank.
                if (!string.IsNullOrWhiteSpace(_sysConfig.MesOverStationMode))
                {
                    this.cmbOverStationMode.Text = _sysConfig.MesOverStationMode;
                }
                else if (string.IsNullOrWhiteSpace(this.cmbOverStationMode.Text) && this.cmbOverStationMode.Items.Count > 0)
                {
                    this.cmbOverStationMode.SelectedIndex = 0;
                }
                //Mes Url输入模式初始化显示
                foreach (var item in AutoLine.AutoLine.GetMesUrlConfigType(_sysConfigParam.sysSet.StartModee))
                {
                    // Only the URL input modes that AutoLine allows for this start mode are
                    // listed, converted to display text. The stored type is then selected by
                    // matching that text.
                    cmbUrlInputMode.Items.Add(AutoLine.AutoLine.MesUrlConfigTypeToText(item));
                }
                cmbUrlInputMode.Text = AutoLine.AutoLine.MesUrlConfigTypeToText(_sysConfig.selectMesUrlConfigType);
                //次级不合格NC
                this.txtFailedNC.Text = _sysConfig.MesFailedNC;
                // The visibility rules must run before the permission step, and after the branch
                // code, because they set whole groups visible or hidden again regardless of what
                // the branches did.
                ControlHidingSettings();
                // Called directly so that the URL box, its read-only state and the site box match
                // the loaded URL mode, whether or not setting cmbUrlInputMode.Text raised
                // SelectedIndexChanged.
                cmbUrlInputModeSelectedIndexChanged();
                // The permission result is passed to ControlEnable for the whole form. This is the
                // final step, so it applies on top of the Enabled states set by the branches
                // above.
                bool IsAllowSystemSet = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfMes, false);
                ControlEnable(this, IsAllowSystemSet);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Hides the three second-operation pairs: user, operation and DC group. Most SetConfig
        /// branches call this, so those rows appear only where a branch leaves them alone.
        /// </summary>
        private void HideSecondMesOperation()
        {
            lblMesUser2.Hide();
            TextUser2.Hide();
            lblMesOperation2.Hide();
            TextMesOperation2.Hide();
            lblDcGroup2.Hide();
            TextDcGroup2.Hide();
        }
        #endregion

        #region 工站发生变更
        /// <summary>
        /// The designer wires both operation boxes' Leave events to this handler, but it always
        /// reads TextMesOperation. It acts in one start mode only. There it resets MiPostParam to
        /// the table value for the typed operation, replacing any mask chosen earlier in the
        /// parameter dialog.
        /// </summary>
        private void TextMesOperation_Leave(object sender, EventArgs e)
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MerryCapacity)
            {
                //default工站对应不上就提示;

                switch (TextMesOperation.Text)
                {
                    case "CAPAC3":
                        _sysConfig.MiPostParam = 0x07FFFF;
                        break;
                    case "CAPAC4":
                        _sysConfig.MiPostParam = 0x0000FF;
                        break;

                    case "CAPAC5":
                        _sysConfig.MiPostParam = 0x01FFFF;
                        break;
                    // For an unknown operation the user is warned and the text is set to "CAPAC4",
                    // but MiPostParam is not changed. The 0x0000FF mask that goes with "CAPAC4" is
                    // applied only if the box is left again.
                    default:
                        MessageBox.Show(String.Format(Common.Resource.Resource1.ConfigMesLogFile2, TextMesOperation.Text));
                        TextMesOperation.Text = "CAPAC4";
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Double-clicking the URL box opens the editor for the selected input mode. Each result is
        /// copied back into _sysConfig only when the editor returns OK. In hand-writing mode
        /// nothing opens, because the box itself is editable there.
        /// </summary>
        private void TextMesURL_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (cmbUrlInputMode.Text == AutoLine.AutoLine.MesUrlConfigTypeToText(AutoLine.AutoLine.MesUrlConfigType.RegionalWriting))
            {
                SelectMesUrl selMesUrl = new SelectMesUrl();
                selMesUrl.DirSelectMesUrl = this._sysConfig.DirSelectMesUrl;
                selMesUrl.SysConfigParam = this._sysConfigParam;
                if (selMesUrl.ShowDialog() == DialogResult.OK)
                {
                    this._sysConfig.DirSelectMesUrl = selMesUrl.DirSelectMesUrl;
                }
            }
            else if (cmbUrlInputMode.Text == AutoLine.AutoLine.MesUrlConfigTypeToText(AutoLine.AutoLine.MesUrlConfigType.RegionalPort))
            {
                MESURL.RegionalMESWnd regioWnd = new MESURL.RegionalMESWnd();
                regioWnd.SysConfigParam = this._sysConfigParam;
                regioWnd.IsDetailedMESUrl = false;
                // One window class serves both regional modes. IsDetailedMESUrl chooses between
                // the prefix map and the detailed map, and each mode passes in and reads back its
                // own dictionary.
                regioWnd._dicResuibalUrlPrefix = _sysConfig.DirRegionMesUrlregionUrlPrefixNow;
                if (regioWnd.ShowDialog() == DialogResult.OK)
                {
                    _sysConfig.DirRegionMesUrlregionUrlPrefixNow = regioWnd._dicResuibalUrlPrefix;
                }
            }
            else if (cmbUrlInputMode.Text == AutoLine.AutoLine.MesUrlConfigTypeToText(AutoLine.AutoLine.MesUrlConfigType.RegionalDetailed))
            {
                MESURL.RegionalMESWnd regioWnd = new MESURL.RegionalMESWnd();
                regioWnd.SysConfigParam = this._sysConfigParam;
                regioWnd.IsDetailedMESUrl = true;
                regioWnd._dicResuibalUrlDetailed = _sysConfig.DirRegionMesUrlregionUrlDetailedNow;
                if (regioWnd.ShowDialog() == DialogResult.OK)
                {
                    _sysConfig.DirRegionMesUrlregionUrlDetailedNow = regioWnd._dicResuibalUrlDetailed;
                }
            }
        }

        /// <summary>
        /// Replaces designer texts, column headers and the operation tooltip with localized
        /// resource strings. The password label set here is replaced again by
        /// IsEncryptionlblOfTheShow when SetConfig runs.
        /// </summary>
        private void RefreshLanguage()
        {
            this.groupPanelTrayCode.Text = Common.Resource.Resource.ConfigMesLogText2;
            this.colTrayCodeFixID.HeaderText = Common.Resource.Resource.FixtureID;
            this.colTrayCode.HeaderText = Common.Resource.Resource.ConfigMesLogText2;
            this.lblMesLogPath.Text = Common.Resource.Resource.ConfigMesLogText3;
            this.grpInformationConfig.Text = Common.Resource.Resource.ConfigMesLogText4;
            this.btnXChooseParam.Text = Common.Resource.Resource.Config;
            this.lblMesUserName.Text = Common.Resource.Resource.userName + ":";
            this.lblMesUser2.Text = Common.Resource.Resource.ConfigMesLogText5;
            this.lblMesSite.Text = Common.Resource.Resource.ConfigMesLogText6;
            this.lblMesResource.Text = Common.Resource.Resource.ConfigMesLogText22;
            this.lblMesPasswd.Text = Common.Resource.Resource.pwd + ":";
            this.lblMesOperVersion.Text = Common.Resource.Resource.ConfigMesLogText7;
            this.lblMesUser.Text = Common.Resource.Resource.ConfigMesLogText8;
            this.lblMesTimeOut.Text = Common.Resource.Resource.ConfigMesLogText9;
            this.lblMesOperation2.Text = Common.Resource.Resource.ConfigMesLogText10;
            this.lblDcGroupVers.Text = Common.Resource.Resource.ConfigMesLogText11;
            this.lblMesOperation.Text = Common.Resource.Resource.ConfigMesLogText12;
            this.lblDcGroup2.Text = Common.Resource.Resource.ConfigMesLogText13;
            this.lblDcGroup.Text = Common.Resource.Resource.ConfigMesLogText14;
            this.grpError.Text = Common.Resource.Resource.ConfigMesLogText15;
            this.lblMesRetryTimes_2.Text = Common.Resource.Resource.ConfigMesLogText16;
            this.lblMesRetryTimes_1.Text = Common.Resource.Resource.ConfigMesLogText17;
            this.grpSOC.Text = Common.Resource.Resource.ConfigMesLogText18;
            this.label4.Text = Common.Resource.Resource.ConfigMesLogText19;
            this.label6.Text = Common.Resource.Resource.ConfigMesLogText20;
            this.label8.Text = Common.Resource.Resource.ConfigMesLogText21;
            this.toolTip1.SetToolTip(this.TextMesOperation, Common.Resource.Resource.EmptyValueFromScheduler);
        }

        /// <summary>
        /// Each double-click flips bPasswordEncryptedDisplay in the shared config and redraws at
        /// once. The chosen masking is therefore saved with the config, not only with this form.
        /// </summary>
        private void lblMesPasswd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //双击切换，密码显示/隐藏
            if(_sysConfig.bPasswordEncryptedDisplay == true)
            {
                _sysConfig.bPasswordEncryptedDisplay = false;
            }
            else
            {
                _sysConfig.bPasswordEncryptedDisplay = true;
            }
            IsEncryptionlblOfTheShow();
        }

        private void IsEncryptionlblOfTheShow()
        {
            //加密的显示
            if (_sysConfig.bPasswordEncryptedDisplay == true)
            {
                lblMesPasswd.Text = Common.Resource.Resource.pwd + "(密):";
                // PasswordChar '*' masks the text shown, and '\0' below turns masking off. Only
                // the display changes: TextMesPasswd.Text, which GetConfig stores, stays the same.
                TextMesPasswd.PasswordChar = '*';
            }
            //解密的显示
            else
            {
                lblMesPasswd.Text = Common.Resource.Resource.pwd + ":";
                TextMesPasswd.PasswordChar = '\0';
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }
        /// <summary>
        /// 隐藏控件设置
        /// </summary>
        private void ControlHidingSettings()
        {
            //注意：（绑定取上前面资料的页面不需要显示）
            // DataGridView控件的隐藏
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryBurnIn ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HZQHScan ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryCapa_Step ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MgrPackBKCapacity ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryOCV_Capa ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiniCellFormation ||
                SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) ||
                SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) ||
                SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee))
            {
                // The SOC resource group and the tray-code grid are hidden for the listed modes
                // and for the mode families tested by the SystemSet predicates. The grid is still
                // filled by SetConfig, so GetConfig rebuilds DicTrayCode from it even while it is
                // hidden.
                grpSOC.Visible = false;
                groupPanelTrayCode.Visible = false;

            }
            else
            {
                grpSOC.Visible = true;
                groupPanelTrayCode.Visible = true;
            }

            // 参数设置
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HZQHScan ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHMerryCapa_Step ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiniCellFormation ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MgrPackBKCapacity)
            {
                // The retry-count group is hidden for these four modes. GetConfig still reads
                // lmtxtMesRetryTimes, so the value SetConfig put there is written back unchanged.
                this.grpError.Visible = false;
            }
            else
            {
                this.grpError.Visible = true;
            }
            // Visibility is final before this call, so the base layout routine sees the groups as
            // they will be shown.
            InitHideAutomaticLayout(this);
        }

        private void cmbUrlInputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbUrlInputModeSelectedIndexChanged();
        }

        /// <summary>
        /// In hand-writing mode the URL box is editable. A blank stored URL, or one equal to the
        /// read-only placeholder text ConfigMesLogText1, is replaced with the start mode's URL
        /// prefix. The placeholder check is needed because GetConfig saves TextMesURL.Text, which
        /// holds that placeholder while any other mode is selected.
        /// </summary>
        private void cmbUrlInputModeSelectedIndexChanged()
        {
            if (cmbUrlInputMode.Text == AutoLine.AutoLine.MesUrlConfigTypeToText(AutoLine.AutoLine.MesUrlConfigType.HandWriting))
            {
                this.TextMesURL.ReadOnly = false;
                if (string.IsNullOrWhiteSpace(this._sysConfig.MesURL) || this._sysConfig.MesURL == Common.Resource.Resource.ConfigMesLogText1)
                {
                    this._sysConfig.MesURL = AutoLine.AutoLine.GetMesUrlPrefix(this._sysConfigParam.sysSet.StartModee);
                }
                this.TextMesURL.Text = this._sysConfig.MesURL;
            }
            else
            {
                // Every other mode shows the placeholder and locks the box, because those URLs are
                // edited through the double-click dialogs instead.
                this.TextMesURL.Text = Common.Resource.Resource.ConfigMesLogText1;
                this.TextMesURL.ReadOnly = true;
            }
            if (cmbUrlInputMode.Text == AutoLine.AutoLine.MesUrlConfigTypeToText(AutoLine.AutoLine.MesUrlConfigType.HandWriting) ||
                cmbUrlInputMode.Text == AutoLine.AutoLine.MesUrlConfigTypeToText(AutoLine.AutoLine.MesUrlConfigType.RegionalWriting))
            {
                // The site box is shown only in the hand-writing and regional-writing modes. Its
                // label lblMesSite is not changed here.
                this.TextMesSite.Visible = true;
            }
            else
            {
                this.TextMesSite.Visible = false;
            }
        }
    }
}
