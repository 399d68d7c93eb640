using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config {
	partial class AutoLineConfigStay {

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void SetEnableOrOther() {
			if (!_enableEdit) {
				foreach (var ctrl in pnlConfigStay.Controls)
				{
					((System.Windows.Forms.Control)ctrl).Enabled = false;
				}
			}

			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TestChl || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.OldTestChl || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BisCharging || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BISTestChl || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStackBmf || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode._101A || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Zwj351ChlGpib)
			{
				lmtxtNormal2Product.Visible = true;
			}
			else
			{
				lmtxtNormal2Product.Visible = false;
				var pt = this.lblNormalProduct.Location;
				pt.X = this.lmtxtNormal2Product.Location.X;
				this.lblNormalProduct.Location = pt;

				lmtxtTotal2Product.Visible = false;
				var pt2 = lblTotalProduct.Location;
				pt2.X = this.lmtxtTotal2Product.Location.X;
				this.lblTotalProduct.Location = pt2;
			}


			this.RetestProtectedChlNoVisible(false);
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TestChl ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjSTack ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.OldTestChl ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStackBmf ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode._101A ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Zwj351ChlGpib)
			{
				this.RetestProtectedChlNoVisible(true);
			}

			if (_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.TestChl &&
				_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.ZwjSTack &&
				_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.OldTestChl &&
				_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.ZwjStackBmf &&
				_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode._101A &&
				_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.Zwj351ChlGpib)
			{
				if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IU ||
					Common.SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) ||
					Common.SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || 
					Common.SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee)||
					_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Zwj3E ||
					_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack3E)
				{
					this.lblProtectedChlNo.Text = Common.Resource.Resource.chlStopsPress;
					this.toolTip1.SetToolTip(this.lblProtectedChlNo, Common.Resource.Resource.chlStopsPress);
				}
				else
				{
					this.lblProtectedChlNo.Text = Common.Resource.Resource.chlStopsFix;
					this.toolTip1.SetToolTip(this.lblProtectedChlNo, Common.Resource.Resource.chlStopsFix);
				}
			}

			if (Common.SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee))
			{
				this.grpLockEnabledchlDataSampleNip.Visible = true;
                this.groupBoxDisengageSample.Visible = true;
            }
			else
			{
				this.grpLockEnabledchlDataSampleNip.Visible = false;
                this.groupBoxDisengageSample.Visible = false;
            }

			if (Common.SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee))
			{
				this.grpNoAllowOperaVacuum.Visible = true;
			}
			else
			{
				this.grpNoAllowOperaVacuum.Visible = false;
			}

			if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BMA)
            {
				groupPanelAlarm.Visible = true;
            }
            else
            {
				groupPanelAlarm.Visible = false;

			}

			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell97 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MSMD)
            {
				groupPanelMix.Visible = true;
            }


            ControlHidingSettings();  //控件隐藏控制项
            grpAutoLockInitHideAutomaticLayout();        //autoLock 隐藏 控制单独提取出来
            groupBarcodeTrayInitHide();
        }

		private void chkAutoLock_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkAutoLock.Checked == true)
			{
				lmtxtAutoLock.Enabled = true;
				lmtxtNormalProduct.Enabled = true;
				lmtxtNormal2Product.Enabled = true;
			}
			else
			{
				lmtxtAutoLock.Enabled = false;
				lmtxtNormalProduct.Enabled = false;
				lmtxtNormal2Product.Enabled = false;
			}
		}

		private void checkBoxTotalLock_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxTotalLock.Checked == true)
			{
				limitTotalLock.Enabled = true;
				lmtxtTotalProduct.Enabled = true;
				lmtxtTotal2Product.Enabled = true;
			}
			else
			{
				limitTotalLock.Enabled = false;
				lmtxtTotalProduct.Enabled = false;
				lmtxtTotal2Product.Enabled = false;
			}
		}

		private void checkBarcodeAndStepName_CheckedChanged(object sender, System.EventArgs e)
		{
			BarcodeAndStepNameCheck();
		}

		private void RefreshLanguage()
		{
			this.grpAutoLock.Text = Common.Resource.Resource.ConfigStayText1;
			this.ckb_DCVoltValue.Text = Common.Resource.Resource.ConfigStayText2;
			this.chkNegativeCCLock.Text = Common.Resource.Resource.ConfigStayText3;
			this.lblNormalProduct.Text = Common.Resource.Resource.ConfigStayText4;
			this.lblAutoLock.Text = Common.Resource.Resource.ConfigStayText5;
			this.chkAutoLock.Text = Common.Resource.Resource.ConfigStayText6;

			this.grpTempRange.Text = Common.Resource.Resource.ConfigStayText7;
			this.chkTempRange.Text = Common.Resource.Resource.ConfigStayText8;

			this.groupTempTray.Text = Common.Resource.Resource.ConfigStayText9;
			this.lblTempTrayCapValue.Text = Common.Resource.Resource.ConfigStayText10;
			this.lblTempTrayFormValue.Text = Common.Resource.Resource.ConfigStayText11;
			this.lblTempTrayTimeOutUnit.Text = Common.Resource.Resource.minute;
			this.lblTempTrayTimeOut.Text = Common.Resource.Resource.ConfigStayText12;

			this.groupChlProtNotExport.Text = Common.Resource.Resource.ConfigStayText13;
			this.lblRetestProtectedChlNoEx.Text = Common.Resource.Resource.ConfigStayText14;
			this.lblRetestProtectedChlNo.Text = Common.Resource.Resource.ConfigStayText15;
			this.lblProtectedChlNoEx.Text = Common.Resource.Resource.ConfigStayText16;
			this.lblProtectedChlNo.Text = Common.Resource.Resource.ConfigStayText15;
			this.checkBoxAllProtected.Text = Common.Resource.Resource.AllFixturesAreProtectedOrStoppedDoNotExportData;

			this.groupNGCount.Text = Common.Resource.Resource.ConfigStayText18;
			this.lblNGCountEx.Text = Common.Resource.Resource.ConfigStayText19;
			this.lblNGCount.Text = Common.Resource.Resource.ConfigStayText18 + "≥";

			this.groupFixBefore.Text = Common.Resource.Resource.ConfigStayText21;
			this.checkBoxFixBefore.Text = Common.Resource.Resource.ConfigStayText22;


			this.groupBarcodeType.Text = Common.Resource.Resource.ConfigStayText23;
			this.radioSingleSide.Text = Common.Resource.Resource.ConfigStayText24;
			this.radioDoubleSide.Text = Common.Resource.Resource.bilateral;

			this.groupBarcodeTray.Text = Common.Resource.Resource.ConfigStayText26;
			this.checkBarcodeAndStepName.Text = Common.Resource.Resource.BarcodeAndProcessName;
			this.lblStartPoint.Text = Common.Resource.Resource.StartPoint;
			this.lblEndPoint.Text = Common.Resource.Resource.EndPoint;
			this.checkBoxMoveBarcode.Text = Common.Resource.Resource.ConfigStayText28;
			this.checkBoxBarcode.Text = Common.Resource.Resource.ConfigStayText29;


			this.groupPressTray.Text = Common.Resource.Resource.ConfigStayText30;
			this.lblPressTrayCapValue.Text = Common.Resource.Resource.ConfigStayText31;
			this.lblPressTrayFormValue.Text = Common.Resource.Resource.ConfigStayText32;
			this.lblPressTrayTimeOutUnit.Text = Common.Resource.Resource.minute;
			this.lblPressTrayTimeOut.Text = Common.Resource.Resource.ConfigStayText12;

			this.lblTotalProduct.Text = Common.Resource.Resource.ConfigStayText4;
			this.lblTotalLock.Text = Common.Resource.Resource.ConfigStayText5;
			this.checkBoxTotalLock.Text = Common.Resource.Resource.ConfigStayTotalLockText;

			this.groupPanelStepStaySet.Text = Common.Resource.Resource.StepStaySet;
			this.checkBoxStepFileNameStay.Text = Common.Resource.Resource.StepFileNameStay;
			this.checkBoxJudgeStepDirHOrL.Text = Common.Resource.Resource.JudgeStepDirHOrL;
            this.ckb_StepID.Text = Common.Resource.Resource.ContinuousStepNgLockChannel;

			this.checkBoxSingleChlAddNgAlarm.Text = Common.Resource.Resource.EnableSingleChannelAccumulatedNGAlarm; //485单通道NG报警
        }

		/// <summary>
		/// 根据设备机型显示或隐藏本页控件
		/// </summary>
		void ControlHidingSettings()
		{
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IU ||
				Common.SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) ||
				Common.SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) ||
				Common.SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Zwj3E ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack3E ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IPack ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MCELL352BSZHT ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MCellBackBSZ ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack3E2000 ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Zwj3E2000 ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack3EBmf ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IPackLine ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell352)
			{
				groupPressTray.Visible = false;
				groupTempTray.Visible = false;
				grpTempRange.Visible = false;
			}
			else
			{
				groupPressTray.Visible = true;
				groupTempTray.Visible = true;
				grpTempRange.Visible = true;
			}

			if (Common.SystemSet.Is10PPM(_sysConfigParam.sysSet.StartModee))
			{
				groupBarcodeType.Visible = true;
				groupFixBefore.Visible = true;
			}
			else
			{
				groupBarcodeType.Visible = false;
				groupFixBefore.Visible = false;
			}

			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IPack ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MCellBackBSZ ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MCELL352BSZHT ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZMatch ||
				Common.SystemSet.IsWX(_sysConfigParam.sysSet.StartModee) ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WXV5 ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WUXIE ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack3E2000 ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Zwj3E2000 ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack3EBmf ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IPackLine ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell352)
				groupNGCount.Visible = false;
			else
				groupNGCount.Visible = true;

			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IPack)
			{
				groupChlProtNotExport.Visible = false;
			}
			else
			{
				groupChlProtNotExport.Visible = true;
			}
			
			//针对层架类的设备隐藏一些配置项
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IU ||
				Common.SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) ||
				Common.SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) ||
				Common.SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee))
			{
				grpLayerProtect.Visible = true;
			} else
			{
				grpLayerProtect.Visible = false;
			}

			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZmatchOpenBed)
			{
				grpOpenBedPrt.Visible = true;
			}
			else
			{
				grpOpenBedPrt.Visible = false;
			}

			//锁定禁用温度范围
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MSMD || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell97)
			{
				grpTempRange.Visible = false;
			}

			//针对非托盘类设备隐藏托盘匹配
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZMatch ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WXV5 ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WUXIE)
			{
				groupBarcodeTray.Visible = false;
			}
			else
			{
				groupBarcodeTray.Visible = true;
			}

			InitHideAutomaticLayout(this);
		}
		/// <summary>
		/// AutoLock 隐藏控制初始化
		/// </summary>
		void grpAutoLockInitHideAutomaticLayout()
        {
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Zwj3E ||
				   _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack3E)
			{
				pnlAutoLock.Visible = false;
			}
			else
			{
				pnlAutoLock.Visible = true;
			}
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MSAC01 ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack)
			{
				ckb_DCVoltValue.Visible = true;
			}
			else
			{
				ckb_DCVoltValue.Visible = false;
			}
			if (Common.SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
			{
				pnlTotalLock.Visible = true;
			}
			else
			{
				pnlTotalLock.Visible = false;
			}
			if (Common.SystemSet.IsM2(_sysConfigParam.sysSet.StartModee))
			{
				grpCheckNumberSteps.Visible = true;
			}
			else
			{
				grpCheckNumberSteps.Visible = false;
			}
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TestChl ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NDA5V)
			{
				this.ckb_StepID.Visible = true;
			}
			else
			{
                this.ckb_StepID.Visible = false;
			}

			groupPanelStepStaySet.Visible = false;
			this.checkBoxJudgeStepDirHOrL.Visible = false; //默认不显示选项
			if (Common.SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee))
			{
				groupPanelStepStaySet.Visible = true;
				if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BisCharging ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BISTestChl)
				{
					if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BISTestChl)
					{
						checkBoxJudgeStepDirHOrL.Visible = true; //显示
					}
				}
			}


			InitHideAutomaticLayout(grpAutoLock);

			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MSAC01 ||
			   _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack)
			{
				grpAutoLock.Height = 140;

			}
			else if (Common.SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
			{
				grpAutoLock.Height = 120;
			}
			else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Zwj3E ||
					 _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZwjStack3E)
			{
				grpAutoLock.Height = 50;
			}
			else if (Common.SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee)) //ATL项目 界面区域控件 排版变化
			{
				grpAutoLock.Height = 110;
			}
			else
			{
				grpAutoLock.Height = 90;
			}

		}

		//groupBarcodeTray隐藏初始化
		void groupBarcodeTrayInitHide()
		{
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MCELL352BSZHT ||
				_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell352)
			{
				this.checkBoxBarcode.Visible = false;
				checkBarcodeAndStepName.Visible = false;
				TextMatchStartPos.Visible = false;
				TextMatchEndPos.Visible = false;
				lblStartPoint.Visible = false;
				lblEndPoint.Visible = false;
				label3.Visible = false;

				var pt = checkBoxBarcode.Location;
				pt.X = this.checkBoxBarcode.Location.X;
				this.checkBoxMoveBarcode.Location = pt;

				pt.X = this.lblStartPoint.Location.X;
				this.lblStartPoint.Location = pt;

				pt.X = this.lblEndPoint.Location.X;
				this.lblEndPoint.Location = pt;

				pt.X = this.label3.Location.X;
				label3.Location = pt;

			}
			else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IPackLine)
			{
				chkAutoLock.Visible = false;
				lmtxtAutoLock.Visible = false;
				lblAutoLock.Visible = false;
				lmtxtNormalProduct.Visible = false;
				lmtxtNormal2Product.Visible = false;
				lblNormalProduct.Visible = false;
			}else if(Common.SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
				this.lmtxtNormalProduct.ReadOnly = true;
				this.lmtxtNormal2Product.ReadOnly = true;
				this.lmtxtTotalProduct.ReadOnly = true;
				this.lmtxtTotal2Product.ReadOnly = true;

			}
		}

        void RetestProtectedChlNoVisible(bool bVisible = true)
        {
			lblRetestProtectedChlNo.Visible = bVisible;
			lblRetestProtectedChlNoEx.Visible = bVisible;
			textRetestProtectedChlNo.Visible = bVisible;
        }

		//条码匹配控件控制
		void BarcodeAndStepNameCheck()
		{
			if (checkBarcodeAndStepName.Checked)
			{
				TextMatchStartPos.Enabled = true;
				TextMatchEndPos.Enabled = true;
			}
			else
			{
				TextMatchStartPos.Enabled = false;
				TextMatchEndPos.Enabled = false;
			}
		}

		//AutoLock提示语言显示
		private void InitAutoLockTip()
        {
			if (Common.SystemSet.IsBisProj(_sysConfigParam.sysSet.StartModee) && !Common.SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee))
			{
				toolTip1.SetToolTip(this.lblNormalProduct, string.Format(Common.Resource.Resource1.AutoLockTip, "BIS")); 
			}else if(_sysConfigParam.sysSet.StartModee ==  Common.SystemSet.StartMode.BISTestChl)
            {
				toolTip1.SetToolTip(this.lblNormalProduct, string.Format(Common.Resource.Resource1.AutoLockTip, "MES"));
			}
		}



		private void btnlecds_StoreDirectory_Click(object sender, System.EventArgs e)
        {
			var openfile = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
			openfile.IsFolderPicker = true;
			if (openfile.ShowDialog() != Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
			{
				return;
			}
			this.txtlecds_StoreDirectory.Text = openfile.FileName;
		}

		private void chkboxMix_CheckedChanged(object sender, System.EventArgs e)
        {
			MixEnanle(this.chkboxMix.Checked);
		}

		private void MixEnanle(bool bEnable)
		{
			if (bEnable)
			{
				this.txtMixStart.Enabled = true;
				this.txtMixEnd.Enabled = true;
			}
			else
			{
				this.txtMixStart.Enabled = false;
				this.txtMixEnd.Enabled = false;
			}
		}

        private void btnDisengageSampleDir_Click(object sender, EventArgs e)
        {
            {
                var openfile = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
                openfile.IsFolderPicker = true;
                if (openfile.ShowDialog() != Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
                {
                    return;
                }
                this.txtDisengageSampleDir.Text = openfile.FileName;
            }
        }

        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
			var chk = sender as CheckBox;
			if (chk == null)
				return;
			var gro = chk.Parent as CommonCtrl.GroupBoxExBorder;
			if (gro == null)
				return;
			this.EnableCtrol(gro, chk.Checked);
        }
		/// <summary>
		/// 使能GroupBoxExBorder控件中的控件
		/// </summary>
		/// <param name="gro"></param>
		/// <param name="bEnabled"></param>
		private void EnableCtrol(CommonCtrl.GroupBoxExBorder gro,bool bEnabled)
        {
			try
			{
				foreach (var item in gro.Controls)
				{
					if (item is System.Windows.Forms.CheckBox || item is System.Windows.Forms.Label || item is System.Windows.Forms.Label)

					{

					}
					else
					{
						(item as Control).Enabled = bEnabled;
					}
				}
			}
			catch (Exception)
			{

				throw;
			}
        }
    }
}
