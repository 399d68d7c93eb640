/*
 * Runs the configuration dialog for a SystemSet: filling its sub-panels, letting the user edit
 * them, and writing the result back. When the dialog is shown, it initialises, pushes the current
 * settings into the start-mode checkboxes and into every child window, then lays out the
 * start-mode list. Each left-hand navigation button and its content panel point at each other:
 * clicking one selects or focuses the other. OK first runs the child windows' validation, may ask
 * for a password, and then pulls every child window's values back into the live `_sysConfig`.
 * Import and Export move a whole `SysConfigParam` to and from a binary .config file. The
 * `_isLoading` flag is shared between display and event code, and `_downloadWnd2.SysDa` carries
 * the `SysDA` part separately from `sysSet`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BTS.MenuBarView.Config;
using BTSDALib;
using Common;
using CommonCtrl;
namespace BTS
{
	public partial class ConfigWnd : Form
	{
		/// <summary>
		/// Builds the dialog once it is first shown. The order matters: `Init` runs before any
		/// values are displayed. `SysDa` is handed to `_downloadWnd2` before `SetConfigToDisplay`
		/// runs. `InitStartMode` comes last, so it can lay out the checkboxes after they have been
		/// checked. With no `_client`, the dialog becomes a read-only view of the last config.
		/// </summary>
		private void ConfigWnd_Shown(object sender, EventArgs e)
		{
			// `panelEx0` stays hidden and its layout suspended while the child controls are built
			// and filled, so the user never sees a half-laid-out panel. It is made visible again
			// at the end of this handler.
			this.panelEx0.Visible = false;
			this.panelEx0.SuspendLayout();
			this.Init();
			this.panelEx0.ResumeLayout(false);
			this._downloadWnd2.SysDa = this._sysConfig.SysDA;
			this.SetConfigToDisplay(this._sysConfig.sysSet, true);
			this.InitStartMode();
			if (this._client == null)
			{
				// Without a client the form only displays settings. The title changes, and every
				// editable control two levels down is locked.
				this.Text = Common.Resource.Resource.lastConfig;
				foreach (Control ctrl in this.panelEx0.Controls)
				{
					// Only the direct children of each `PanelEx` inside `panelEx0` are touched.
					// Controls nested deeper are locked only because their parent control is
					// disabled.
					if (ctrl is global::DevComponents.DotNetBar.PanelEx)
					{
						foreach (Control coctrl in ctrl.Controls)
						{
							Control control = coctrl as Control;
							DataGridViewNF dgv = coctrl as DataGridViewNF;
							// Grids are made read-only rather than disabled, so they can still be
							// scrolled. Every other child control is disabled outright.
							if (dgv != null)
							{
								dgv.ReadOnly = true;
							}
							else
							{
								if (control != null)
								{
									control.Enabled = false;
								}
							}
						}
					}
				}
				// OK is disabled in read-only mode. As a result, `btnOK_Click`, which dereferences
				// `_client`, only runs when a client exists.
				this.btnOK.Enabled = false;
			}
			this.panelEx0.Visible = true;
		}
		private void ConfigWnd_Load(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Stacks the start-mode checkboxes in one column, 20 px apart, starting at (83, 29), and
		/// sizes the panel to fit. `width` counts the slots used. Example: three modes give Y = 29,
		/// 49, 69, and `width` = 3. In ECTLocal mode the URL panel takes the next slot at Y = 89,
		/// so `width` = 4 and the height is 60 + 20 * 4 = 140.
		/// </summary>
		private void InitStartMode()
		{
			int width = 0;
			Point ckbStartMode = new Point(83, 29);
			this.panelStartMode.SuspendLayout();
			// The mode choice is shown only on a registered install or in client debug mode.
			// Otherwise the whole start-mode section and its navigation button are hidden, and
			// `width` stays 0.
			if (this._btsRegedit.IsRegedited || TestSimuIni.IsBTSClientDebug())
			{
				foreach (KeyValuePair<SystemSet.StartMode, ConfigWnd.CheckBoxStartMode> item in this._dicStartMode)
				{
					item.Value.Visible = true;
					// `width++` is post-increment, so the first checkbox uses slot 0 and each
					// later one moves down 20 px.
					item.Value.Location = new Point(ckbStartMode.X, ckbStartMode.Y + width++ * 20);
					this.SetModeCheckBoxColor(item.Value, item.Key);
				}
			}
			else
			{
				this.panelStartMode.Visible = false;
				this.btnItemTypeStartMode.Visible = false;
			}
			// This reads the mode from the live `_sysConfig`, not from the checkbox state. The URL
			// panel is therefore placed for the mode the dialog opened with.
			if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.ECTLocal)
			{
				this.panelURL.Location = new Point(ckbStartMode.X, ckbStartMode.Y + width++ * 20);
			}
			// Worked from `width`: with no visible checkboxes and no URL panel, the height is just
			// 60.
			this.panelStartMode.Height = 60 + 20 * width;
			this.panelStartMode.ResumeLayout(false);
		}
		/// <summary>
		/// Colours and tags a start-mode checkbox by its mode family, but only when
		/// `IsSplitStartModeColor` is on. The checks run in a fixed order and the first match wins,
		/// so a mode that is both Plus and Atl is shown as Plus. Each call appends the tag to the
		/// existing text, so calling it twice on one checkbox doubles the tag.
		/// </summary>
		private void SetModeCheckBoxColor(global::DevComponents.DotNetBar.Controls.CheckBoxX ckb, SystemSet.StartMode mode)
		{
			if (TestSimuIni.IsSplitStartModeColor())
			{
				if (SystemSet.IsPlus(mode))
				{
					ckb.Text += "(IsPlus)";
					ckb.TextColor = Color.FromArgb(220, 20, 60);
					return;
				}
				if (SystemSet.IsAtl(mode))
				{
					ckb.Text += "(IsAtl)";
					ckb.TextColor = Color.FromArgb(218, 165, 32);
					return;
				}
				if (SystemSet.IsALDETOR(mode))
				{
					ckb.Text += "(IsALDETOR)";
					ckb.TextColor = Color.FromArgb(0, 128, 128);
					return;
				}
				if (SystemSet.IsM2(mode))
				{
					ckb.Text += "(IsM2)";
					ckb.TextColor = Color.FromArgb(153, 50, 204);
					return;
				}
				if (!SystemSet.IsAutoLineStartMode(mode))
				{
					ckb.Text += "(No-AutoLine)";
					ckb.TextColor = Color.FromArgb(30, 144, 255);
					return;
				}
				// Modes that match none of the families and are auto-line modes keep their text
				// and only get the default colour.
				ckb.TextColor = Color.FromArgb(21, 66, 139);
			}
		}
		/// <summary>
		/// Pushes a SystemSet into this form and every child window. `bSetStartMode` = false leaves
		/// the start-mode checkboxes and URL panel alone; import uses this. `_isLoading` is held
		/// true throughout, so the `CheckedChanged` events raised by these assignments do nothing.
		/// </summary>
		private void SetConfigToDisplay(SystemSet sysSet, bool bSetStartMode = true)
		{
			this._isLoading = true;
			if (bSetStartMode)
			{
				// An unknown or unavailable start mode falls back to checking Normal. If Normal is
				// missing too, no checkbox is checked.
				if (this._dicStartMode.ContainsKey(sysSet.StartModee))
				{
					this._dicStartMode[sysSet.StartModee].Checked = true;
				}
				else
				{
					if (this._dicStartMode.ContainsKey(SystemSet.StartMode.Normal))
					{
						this._dicStartMode[SystemSet.StartMode.Normal].Checked = true;
					}
				}
				if (sysSet.StartModee == SystemSet.StartMode.ECTLocal)
				{
					this.panelURL.Visible = true;
					// A blank URL is replaced with a built-in default and written back into
					// `sysSet` itself. The passed object therefore changes even before OK.
					if (string.IsNullOrWhiteSpace(sysSet.Urladdress))
					{
						sysSet.Urladdress = "http://203.0.113.54:8848/webservice1.asmx";
					}
					this.limitTextURL.Text = sysSet.Urladdress;
				}
				// With no modes, or with Normal as the only mode, there is nothing to choose. The
				// start-mode section and its navigation button are hidden.
				if (this._dicStartMode.Count <= 0 || this._dicStartMode.Count == 1 && this._dicStartMode.ContainsKey(SystemSet.StartMode.Normal))
				{
					this.panelStartMode.Visible = false;
					this.btnItemTypeStartMode.Visible = false;
				}
			}
			// Every child window receives the same `sysSet` instance. Only the barcode window also
			// receives the start-mode flag.
			this._barcodeWnd.SetConfigToDisplay(sysSet, bSetStartMode);
			this._downloadWnd.SetConfigToDisplay(sysSet);
			this._downloadWnd2.SetConfigToDisplay(sysSet);
			this._downloadWnd3.SetConfigToDisplay(sysSet);
			this._stayWnd.SetConfigToDisplay(sysSet);
			this._stayWnd2.SetConfigToDisplay(sysSet);
			this._stayWnd3.SetConfigToDisplay(sysSet);
			this._stepWnd.SetConfigToDisplay(sysSet);
			this._stepWnd1.SetConfigToDisplay(sysSet);
			this._stepWnd2.SetConfigToDisplay(sysSet);
			this._stepWnd3.SetConfigToDisplay(sysSet);
			this._stepWnd4.SetConfigToDisplay(sysSet);
			this._displayWnd.SetConfigToDisplay(sysSet);
			this._displayWnd2.SetConfigToDisplay(sysSet);
			// This condition reads the live `_sysConfig` mode, not the `sysSet` argument. An
			// imported config therefore does not change which sections are hidden here. In Mark_WO
			// mode, all data sections and import/export are hidden, and OK and Cancel are moved to
			// fixed positions.
			if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Mark_WO)
			{
				this.panelBarcode.Visible = false;
				this.panelDownload.Visible = false;
				this.panelTray.Visible = false;
				this.panelStep.Visible = false;
				this.panelDisplay.Visible = false;
				this.btnItemTypeBarcode.Visible = false;
				this.btnItemTypeDownload.Visible = false;
				this.btnItemTypeStay.Visible = false;
				this.btnItemTypeStep.Visible = false;
				this.btnItemTypeDisplay.Visible = false;
				this.btnImport.Visible = false;
				this.btnExport.Visible = false;
				Point byLBWO = new Point(486, 8);
				this.btnOK.Location = byLBWO;
				Point byLBWO2 = new Point(606, 8);
				this.btnCancel.Location = byLBWO2;
			}
			// The Quavilor MES and popup sections are shown only for the Quavilor mode. The child
			// window is still filled in either case.
			if (sysSet.StartModee == SystemSet.StartMode.Quavilor)
			{
				this.pnlQuavilorMESConfig.Visible = true;
				this.btnItemTypeQuavilorMESConfig.Visible = true;
				this.panelPopUp.Visible = true;
				this.btnItemTypePopup.Visible = true;
			}
			else
			{
				this.pnlQuavilorMESConfig.Visible = false;
				this.btnItemTypeQuavilorMESConfig.Visible = false;
				this.panelPopUp.Visible = false;
				this.btnItemTypePopup.Visible = false;
			}
			this._quavilorWnd.SetConfigToDisplay(sysSet);
			// The WELNOTRO section is visible only in that mode.
			if (sysSet.StartModee == SystemSet.StartMode.WELNOTRO)
			{
				this.pnlWELNOTROConfig.Visible = true;
				this.btnItemTypeWELNOTROConfig.Visible = true;
			}
			else
			{
				this.pnlWELNOTROConfig.Visible = false;
				this.btnItemTypeWELNOTROConfig.Visible = false;
			}
			this._pushWnd.SetConfigToDisplay(sysSet);
			this._upgradeWnd.SetConfigToDisplay(sysSet);
			this._popupWnd.SetConfigToDisplay(sysSet);
			// The C_Lab API section is visible only in that mode, but `_C_LabApiWnd` is filled
			// regardless.
			if (sysSet.StartModee == SystemSet.StartMode.C_Lab)
			{
				this.panelC_LabApi.Visible = true;
				this.btnItemTypeC_LabApi.Visible = true;
			}
			else
			{
				this.panelC_LabApi.Visible = false;
				this.btnItemTypeC_LabApi.Visible = false;
			}
			this._C_LabApiWnd.SetConfigToDisplay(sysSet);
			// Selects the start-mode navigation button, so the list opens on the first section.
			this.btnItemTypeStartMode.Checked = true;
			this._isLoading = false;
		}
		private void ConfigWnd_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		/// <summary>
		/// Reads the form back into `sysSet`. The start mode defaults to Normal, then takes the key
		/// of the first checkbox that is both visible and checked, in dictionary order. In
		/// WinForms, `Visible` reads false when a parent is hidden, so a hidden start-mode panel
		/// always yields Normal. The URL is written back only for ECTLocal, so other modes keep
		/// their stored URL.
		/// </summary>
		private void GetConfigFromDisplay(SystemSet sysSet)
		{
			sysSet.StartModee = SystemSet.StartMode.Normal;
			using (Dictionary<SystemSet.StartMode, ConfigWnd.CheckBoxStartMode>.Enumerator enumerator = this._dicStartMode.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<SystemSet.StartMode, ConfigWnd.CheckBoxStartMode> pair = enumerator.Current;
					if (pair.Value.Visible && pair.Value.Checked)
					{
						sysSet.StartModee = pair.Key;
						break;
					}
				}
			}
			if (sysSet.StartModee == SystemSet.StartMode.ECTLocal)
			{
				sysSet.Urladdress = this.limitTextURL.Text;
			}
			this._barcodeWnd.GetConfigFromDisplay(sysSet);
			this._downloadWnd.GetConfigFromDisplay(sysSet);
			this._downloadWnd2.GetConfigFromDisplay(sysSet);
			this._downloadWnd3.GetConfigFromDisplay(sysSet);
			this._stayWnd.GetConfigFromDisplay(sysSet);
			this._stayWnd2.GetConfigFromDisplay(sysSet);
			// `_stayWnd3` is read back only in client debug mode or SoftPacker mode. In other
			// modes, whatever its fields already hold in `sysSet` is kept.
			if (TestSimuIni.IsBTSClientDebug() || sysSet.StartModee == SystemSet.StartMode.SoftPacker)
			{
				this._stayWnd3.GetConfigFromDisplay(sysSet);
			}
			this._stepWnd.GetConfigFromDisplay(sysSet);
			this._stepWnd1.GetConfigFromDisplay(sysSet);
			this._stepWnd2.GetConfigFromDisplay(sysSet);
			this._stepWnd3.GetConfigFromDisplay(sysSet);
			this._stepWnd4.GetConfigFromDisplay(sysSet);
			this._displayWnd.GetConfigFromDisplay(sysSet);
			this._displayWnd2.GetConfigFromDisplay(sysSet);
			this._quavilorWnd.GetConfigFromDisplay(sysSet);
			this._pushWnd.GetConfigFromDisplay(sysSet);
			this._upgradeWnd.GetConfigFromDisplay(sysSet);
			this._popupWnd.GetConfigFromDisplay(sysSet);
			this._C_LabApiWnd.GetConfigFromDisplay(sysSet);
		}
		/// <summary>
		/// Ignores changes while `SetConfigToDisplay` is filling the form. Any exception from
		/// `OnCheckedChanged` is logged and swallowed, so a failing handler does not close the
		/// dialog.
		/// </summary>
		private void checkBoxStartMode_CheckedChanged(object sender, EventArgs e)
		{
			if (this._isLoading)
			{
				return;
			}
			try
			{
				this.OnCheckedChanged(sender, e);
			}
			catch (Exception exception)
			{
				Common.LogFile.LogErr(exception.ToString());
			}
		}
		private void panel_Click(object sender, EventArgs e)
		{
			if (!(sender is Control))
			{
				this.panelEx0.Focus();
			}
		}
		/// <summary>
		/// Clicking anywhere in a content panel scrolls the navigation list to its button and
		/// selects it. Clicks that come from a `DataGridViewNF` skip `panel_Click`, so they do not
		/// move focus.
		/// </summary>
		private void panelStartMode_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeStartMode);
			this.btnItemTypeStartMode.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelBarcode_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeBarcode);
			this.btnItemTypeBarcode.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelDownload_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeDownload);
			this.btnItemTypeDownload.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelTray_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeStay);
			this.btnItemTypeStay.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelStep_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeStep);
			this.btnItemTypeStep.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelDesplay_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeDisplay);
			this.btnItemTypeDisplay.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		/// <summary>
		/// Unlike the other panel handlers, this one has no grid check and always calls
		/// `panel_Click`.
		/// </summary>
		private void pnlQuavilorMESConfig_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeQuavilorMESConfig);
			this.btnItemTypeQuavilorMESConfig.Checked = true;
			this.panel_Click(sender, e);
		}
		private void pnlWELNOTROConfig_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeWELNOTROConfig);
			this.btnItemTypeWELNOTROConfig.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelUpgrade_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeUpgrade);
			this.btnItemTypeUpgrade.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelPopup_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypePopup);
			this.btnItemTypePopup.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelC_LabApi_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemTypeC_LabApi);
			this.btnItemTypeC_LabApi.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelEx12_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemType12);
			this.btnItemType12.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelEx13_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemType13);
			this.btnItemType13.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		private void panelEx14_Click(object sender, EventArgs e)
		{
			this.itemPanelType.EnsureVisible(this.btnItemType14);
			this.btnItemType14.Checked = true;
			if (!(sender is DataGridViewNF))
			{
				this.panel_Click(sender, e);
			}
		}
		/// <summary>
		/// `sender` is not used. Focus always goes back to the navigation list.
		/// </summary>
		private void SetBtnItemFocus(object sender)
		{
			this.itemPanelType.Focus();
		}
		/// <summary>
		/// Focusing the panel first brings that section into view. Focus then returns to the
		/// navigation list, so keyboard navigation stays there.
		/// </summary>
		private void btnItemTypeStartMode_Click(object sender, EventArgs e)
		{
			this.panelStartMode.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypeBarcode_Click(object sender, EventArgs e)
		{
			this.panelBarcode.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypeDownload_Click(object sender, EventArgs e)
		{
			this.panelDownload.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypeTray_Click(object sender, EventArgs e)
		{
			this.panelTray.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypeStep_Click(object sender, EventArgs e)
		{
			this.panelStep.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypeDesplay_Click(object sender, EventArgs e)
		{
			this.panelDisplay.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypeQuavilorMESConfig_Click(object sender, EventArgs e)
		{
			this.pnlQuavilorMESConfig.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypeWELNOTROConfig_Click(object sender, EventArgs e)
		{
			this.pnlWELNOTROConfig.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemUpgrade_Click(object sender, EventArgs e)
		{
			this.panelUpgrade.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypePopup_Click(object sender, EventArgs e)
		{
			this.panelPopUp.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemTypeC_LabApi_Click(object sender, EventArgs e)
		{
			this.panelC_LabApi.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemType12_Click(object sender, EventArgs e)
		{
			this.panelEx12.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemType13_Click(object sender, EventArgs e)
		{
			this.panelEx13.Focus();
			this.SetBtnItemFocus(sender);
		}
		private void btnItemType14_Click(object sender, EventArgs e)
		{
			this.panelEx14.Focus();
			this.SetBtnItemFocus(sender);
		}
		/// <summary>
		/// Runs the five child windows that have their own validation. `&amp;&amp;` short-circuits,
		/// so the first one to return false stops the rest, and the caller aborts.
		/// </summary>
		private bool OnApplay()
		{
			return this._downloadWnd.OnApply() && this._stepWnd2.OnApply() && this._stayWnd2.OnApply() && this._quavilorWnd.OnApply() && this._stayWnd3.OnApply();
		}
		/// <summary>
		/// Validation must pass first. Outside client debug mode, the user must confirm with the
		/// logged-in user's password and hold the `sysSet` right. Cancelling either step leaves
		/// `_sysConfig` untouched and the dialog open.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!this.OnApplay())
			{
				return;
			}
			if (!TestSimuIni.IsBTSClientDebug())
			{
				UserLogin wnd = new UserLogin(this._client, StrChg.ByteToStr(this._client.UserInfo.User, true), UserLogin.type.CheckPwd, this._sysConfig);
				wnd.PopedomTypeList.Add(UserManager.type.sysSet);
				if (wnd.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				this._User = wnd.UserName;
			}
			// Only after all checks pass is the live config overwritten, including the separately
			// held `SysDA`.
			this.GetConfigFromDisplay(this._sysConfig.sysSet);
			this._sysConfig.SysDA = this._downloadWnd2.SysDa;
			base.Close();
			base.DialogResult = DialogResult.OK;
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Loads a `SysConfigParam` from a binary .config file into the form only. Nothing reaches
		/// `_sysConfig` until OK. The folder chosen is stored in BTS.ini and offered next time if
		/// it still exists. A null result shows the load-failed message; any exception shows its
		/// message.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog openDialog = new OpenFileDialog();
				string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ConfigImport", "", 1024);
				if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
				{
					openDialog.InitialDirectory = dir;
				}
				openDialog.Filter = "*.config|*.config";
				if (openDialog.ShowDialog() == DialogResult.OK)
				{
					IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ConfigImport", Path.GetDirectoryName(openDialog.FileName));
					SysConfigParam sysconfig = Serializer.DeserializeBinary<SysConfigParam>(openDialog.FileName, Encoding.UTF8, "BTS.ConfigWnd.btnImport_Click");
					if (sysconfig != null)
					{
						// `Init` runs on the loaded object before display. Start-mode controls are
						// skipped (`false`), so an import never changes the selected start mode.
						sysconfig.Init();
						this.SetConfigToDisplay(sysconfig.sysSet, false);
						this._downloadWnd2.SysDa = sysconfig.SysDA;
					}
					else
					{
						MessageBox.Show(Common.Resource.Resource.loadFailed);
					}
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
			}
		}
		/// <summary>
		/// Writes the form's current values to a binary .config file without touching `_sysConfig`.
		/// The same validation as OK runs first, and the chosen folder is remembered in BTS.ini.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			try
			{
				if (!this.OnApplay())
				{
					return;
				}
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ConfigExport", "", 1024);
				if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
				{
					saveFileDialog.InitialDirectory = dir;
				}
				saveFileDialog.Filter = "*.config|*.config";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ConfigExport", Path.GetDirectoryName(saveFileDialog.FileName));
					// A fresh object starts as Normal, and `GetConfigFromDisplay` then sets the
					// checked mode. Fields the form does not read keep the defaults of a new
					// `SysConfigParam`.
					SysConfigParam sysconfig = new SysConfigParam();
					sysconfig.sysSet.StartModee = SystemSet.StartMode.Normal;
					this.GetConfigFromDisplay(sysconfig.sysSet);
					sysconfig.SysDA = this._downloadWnd2.SysDa;
					Serializer.SerializeBinary<SysConfigParam>(sysconfig, saveFileDialog.FileName, Encoding.UTF8);
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
