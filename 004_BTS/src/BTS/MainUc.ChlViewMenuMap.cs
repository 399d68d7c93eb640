/*
 * Runs the channel view of the main control. It finds which channel cells are selected or under
 * the mouse, and it turns double-clicks, shortcut keys and menu commands into calls on
 * ChlViewRightMenu. It also shows the channel-mapping dialog when a mapping reply arrives.
 * Shortcut keys go through OnRigthMenu's switch, and that switch first works out a production-mode
 * flag from the selected channels. InitInvoke runs before a single start and on every menu
 * opening. It attaches the delegates held on ChlViewRightMenu for device moves, fixture status and
 * the auto-line object, adding each one only while it is still null. All paths share the current
 * client connection, the current tree node, the system configuration and the optional mini-cell
 * windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLineLogistics;
using AutoLineProject;
using BTERCsDA;
using BTERCsDA.Columns;
using BTERCsDA.Domain_Classes;
using BTERCsDA.MyEnums;
using BTERCsDA.TableDAs;
using BTS.ALCOM;
using BTS.AuxStep;
using BTS.ChlMap;
using BTS.ChlStep;
using BTS.ChlView;
using BTS.ComputerWindow;
using BTS.DownLoad;
using BTS.DSource;
using BTS.FuncStep;
using BTS.MiniCell352;
using BTS.Network;
using BTS.Notice;
using BTS.Popup;
using BTS.Protocol;
using BTS.SoundTip;
using BTS.UserManagement;
using Common;
using Common.Curve;
using Common.Fixture352;
using Common.Graph;
using COMMONTYPE;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using FormItemRouting;
using GwallyModel;
using JX.Icec.Client.Component.Toolbar;
using KeyInfo;
using NetLib;
using Network;
using NWFireWall;
using ProtocoDataToDbNew;
using PublicDataDefine;
using RssShow;

namespace BTS
{
	/// <summary>
	///     通道操作主界面
	/// </summary>
	public partial class MainUc : UserControl
	{
		/// <summary>
		///     通道视图事件
		/// </summary>
		/// <param name="cmdType">命令类型</param>
		/// <param name="sender">通道视图</param>
		/// <param name="e">通道事件</param>
		private void OnChlViewEvent(ChlView.FormationCmdTypes cmdType, object sender, EventArgs e)
		{
		}

		/// <summary>
		///     找到当前服务器被选择中的通道
		/// </summary>
		/// <returns></returns>
		private List<Channel> LookForCurrNodeSelectedChl()
		{
			// Starts empty, so a missing view or a caught exception still returns an empty list
			// rather than null.
			var listChl = new List<Channel>();
			// Only a PanelChlView has cells, so any other current view yields no selection.
			var currView = _currView as PanelChlView;

			if (currView == null)
			{
				return listChl;
			}

			try
			{
				// Takes every cell whose channel is selected, skipping cells whose channel type
				// equals int.MaxValue. If the query throws, the assignment never happens and the
				// empty list is returned. InvalidOperationException is swallowed without logging,
				// while any other exception is logged.
				listChl = (from table in currView.Cells
						   where table.ChlItem.IsSelect && (int)table.ChlItem.ChlType != int.MaxValue
						   select table.ChlItem).ToList();
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception exc)
			{
				LogFile.LogErr(string.Format("LookForCurrNodeSelectedChl:{0}", exc));
			}

			return listChl;
		}

		/// <summary>
		///     查找鼠标移动中的当前通道
		/// </summary>
		/// <returns></returns>
		private Channel LookForCurrNodeMouseInChl()
		{
			try
			{
				var chlView = _currView as PanelChlView;

				if (chlView == null)
				{
					return null;
				}

				// Uses the same filter as the selection lookup, but on the mouse-in flag instead
				// of the selected flag.
				var listCell = (from table in chlView.Cells
								where table.ChlItem.IsMouseIn && (int)table.ChlItem.ChlType != int.MaxValue
								select table.ChlItem).ToList();

				if (listCell.Count > 0)
				{
					// If several cells report the mouse inside, the first in Cells order wins;
					// with none, the method falls through to null.
					return listCell[0];
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception exc)
			{
				LogFile.LogErr(string.Format("LookForCurrNodeMouseInChl:{0}", exc));
			}

			return null;
		}

		/// <summary>
		///     双击视图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnChlViewMouseDoubleClick(object sender, MouseEventArgs e)
		{
			// The handler is attached to channel views, so any other sender is ignored.
			var chlView = sender as PanelChlView;

			if (chlView == null)
			{
				return;
			}

			// Clicks on a view that is no longer the current one are ignored, so only the shown
			// view opens channel information.
			if (chlView != _currView)
			{
				return;
			}

			// Nothing happens without a connected client, because both the login dialog and the
			// info dialog use it.
			if (_currentClient == null || !_currentClient.Connected)
			{
				return;
			}

			//检本电柜用户权限
			while (!Allow(UserManager.type.ViewChlInfo))
			{
				// The loop shows the login dialog until Allow passes. The dialog is preset with
				// the current user name and asks for the view-channel-info right. Cancelling it
				// ends the handler without showing anything.
				var userDlg = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true),
					UserLogin.type.Login, _sysConfig)
				{ PopedomTypeList = { UserManager.type.ViewChlInfo } };


				if (userDlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
			}

			// Selection and hovered channel are read only after any login dialog has closed.
			var listSelectChl = LookForCurrNodeSelectedChl();
			var currMouseChl = LookForCurrNodeMouseInChl();

			//弹出通道信息
			ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, currMouseChl, listSelectChl, ProductVersion);
		}

		/// <summary>
		///     击键按下
		/// </summary>
		private void OnChlViewKeyDown(object sender, KeyEventArgs e)
		{
			// Channels are collected once per key press and shared by every shortcut that matches.
			var listSelectChl = LookForCurrNodeSelectedChl();
			var currMouseChl = LookForCurrNodeMouseInChl();

			// ModifierKeys is the modifier state at the time of the key press, so an entry fires
			// only when both its modifiers and its key match. Every matching entry runs, so two
			// commands bound to the same keys both execute. The menu item argument is null on this
			// path.
			foreach (var pair in _sysConfig.sysSet.DicRightMenuShortKey)
			{
				if (pair.Value.ModifierKeys == ModifierKeys)
				{
					if (pair.Value.Key == e.KeyCode)
					{
						//执行事件
						OnRigthMenu(pair.Key, currMouseChl, listSelectChl, LookForCurrNodeAllChl(), null);
					}
				}
			}
		}

		/// <summary>
		///     右键菜单事件
		/// </summary>
		private void OnRigthMenu(SysConfigParam.RightMenuType t, Channel currChl, List<Channel> listChl,
			List<Channel> listAllChl, SysConfigParam.ToolStripRightMenuItem menuItem)
		{
			// Computed once from the selected channels and passed to the start commands; see
			// GetProductionMode.
			var tempPorductionMode = GetProductionMode(listChl);
			//启动单个
			switch (t)
			{
				case SysConfigParam.RightMenuType.StartSingle:
					// In ZipBox start mode, a single start opens the status control box instead of
					// starting channels.
					if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ZipBox)
					{
						ChlViewRightMenu.ViewStatusControlBox(_sysConfig, _currentClient, currChl, listChl, listAllChl,
							_currNode);
						break;
					}
					// Attaches the helper delegates before starting. A failure is logged and the
					// start still goes ahead.
					try
					{
						InitInvoke();
					}
					catch (Exception e)
					{
						LogFile.LogErr(e.ToString());
					}
					// Gets the hovered channel, the selection and all channels of the node,
					// together with the production-mode flag.
					ChlViewRightMenu.OnMenuStartSingle(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode,
						tempPorductionMode);
					break;
				//开始工步循环测试
				case SysConfigParam.RightMenuType.MenuCycleStart:
					ChlViewRightMenu.OnMenuCycleStart(_sysConfig, _currentClient, currChl, listChl, tempPorductionMode);
					break;
				//停止单个
				case SysConfigParam.RightMenuType.StopSingle:
					ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, false);
					break;
				//启动所有
				case SysConfigParam.RightMenuType.StartAll:
					// Start-all works on the node's full channel list rather than the selection.
					ChlViewRightMenu.OnMenuStartAll(_sysConfig, _currNode, _currentClient, currChl, listAllChl, tempPorductionMode);

					break;
				//启动整层
				case SysConfigParam.RightMenuType.tsmiStartFloor:
					// The floor start receives the mini-cell window as it stands, which may be
					// null in start modes without one.
					ChlViewRightMenu.OnMenuStartFloor(_sysConfig, _currNode, _currentClient, currChl, _miniCellWnd, tempPorductionMode);
					break;
				//停止所有
				case SysConfigParam.RightMenuType.StopAll:
					// Goes through OnMenuStopAll, which chooses between stopping the whole device
					// and stopping the given channels.
					OnMenuStopAll(currChl, listAllChl);
					break;
				//并联
				case SysConfigParam.RightMenuType.Parall:
					ChlViewRightMenu.OnMenuParall(_sysConfig, _currentClient, menuItem, _currNode, listChl);
					break;
				//自由并联
				case SysConfigParam.RightMenuType.FreeParall:
					ChlViewRightMenu.OnMenuFreeParall(_sysConfig, _currentClient, menuItem, _currNode, currChl, listChl);
					break;
				//设置控温箱
				case SysConfigParam.RightMenuType.SetTempBox:
					ChlViewRightMenu.OnMenuSetTempBox(_sysConfig, _currentClient, menuItem, _currNode, listChl);
					break;
				//取消控温箱
				case SysConfigParam.RightMenuType.FreeTempBox:
					ChlViewRightMenu.OnMenuFreeTempBox(_sysConfig, _currentClient, menuItem, _currNode, currChl, listChl);
					break;
				//工步继续
				case SysConfigParam.RightMenuType.Continue:
					ChlViewRightMenu.OnMenuContinue(_sysConfig, _currentClient, currChl, listChl);
					break;
				//继续历史数据
				case SysConfigParam.RightMenuType.HISContinue:
					ChlViewRightMenu.OnMenuHisContinue(_sysConfig, _currentClient, currChl, listChl);
					break;
				//负压工步继续
				case SysConfigParam.RightMenuType.NegativePressureContinue:
					ChlViewRightMenu.OnMenuNegativePressureContinue(_sysConfig, _currentClient, currChl, listChl);
					break;
				//工步跳转
				case SysConfigParam.RightMenuType.Jump:
					ChlViewRightMenu.OnMenuJump(_sysConfig, _currentClient, currChl, listChl);
					break;
				//工步跳转到下一工步
				case SysConfigParam.RightMenuType.JumpNext:
					ChlViewRightMenu.OnMenuJumpNext(_sysConfig, _currentClient, currChl, listChl);
					break;
				//机械手转运
				case SysConfigParam.RightMenuType.Move:
					ChlViewRightMenu.OnMenuMove(_sysConfig, _currentClient, listChl, _currNode);
					break;
				//复位工步
				case SysConfigParam.RightMenuType.ResetStep:
					ChlViewRightMenu.OnMenuResetStep(_sysConfig, _currentClient, currChl, listChl, _currNode);
					break;
				//解绑条码
				case SysConfigParam.RightMenuType.ResetBarcode:
					ChlViewRightMenu.OnMenuResetBarcode(_sysConfig, _currentClient, listChl, _listViewWnd);
					break;
				//通道复制
				case SysConfigParam.RightMenuType.ChlCopy:
					ChlViewRightMenu.OnMenuChlCopy(_sysConfig, _currentClient, currChl, listChl, _currNode);
					break;
				//锁通道
				case SysConfigParam.RightMenuType.Lock:
					ChlViewRightMenu.OnMenuLock(_sysConfig, _currentClient, currChl, listChl);
					break;
				//解锁通道
				case SysConfigParam.RightMenuType.UnLocK:
					ChlViewRightMenu.OnMenuUnLocK(_sysConfig, _currentClient, currChl, listChl);
					break;
				//亮灯
				case SysConfigParam.RightMenuType.LIGHT:
					{
						ChlViewRightMenu.OnMenuLight(_sysConfig, _currentClient, currChl, listChl);
						break;
					}
				//取消亮灯
				case SysConfigParam.RightMenuType.UNLIGHT:
					ChlViewRightMenu.OnMenuUnLight(_sysConfig, _currentClient, currChl, listChl);
					break;
				//复位告警
				case SysConfigParam.RightMenuType.ResetAlarm:
					OnMenuResetAlarm(currChl, listChl);
					break;
				//MAP映射
				case SysConfigParam.RightMenuType.Map:
					ChlViewRightMenu.OnMenuMap(_sysConfig, _currentClient, _currNode);
					break;
				//通道信息
				case SysConfigParam.RightMenuType.ChlInfo:
					ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, currChl, listChl, ProductVersion);
					break;
				//清除标签
				case SysConfigParam.RightMenuType.MenuCLearFlag:
					ChlViewRightMenu.OnMenuCLearFlag(_sysConfig, _currentClient, currChl, listChl);
					break;
				//另存为NDA
				case SysConfigParam.RightMenuType.SaveAsNDA:
					ChlViewRightMenu.OnMenuSaveAsNda(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion);
					break;
				//发送EXCEL
				case SysConfigParam.RightMenuType.SaveAsExcel:
					ChlViewRightMenu.OnMenuSaveAsExcel(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion);
					break;
				//发送测试报告
				case SysConfigParam.RightMenuType.SaveAsReport:
					// The report commands share one method and differ only in the export type
					// passed.
					ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion,
						SystemDA.ExportType.SELF_PDF, false);
					break;
				//发送客户测试报告
				case SysConfigParam.RightMenuType.ExportReport_VELNEBEX:
					ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion,
						SystemDA.ExportType.VELNEBEX_PDF, false);
					break;
				//发送竞赛报告
				case SysConfigParam.RightMenuType.ExportReport_Game:
					ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion,
						SystemDA.ExportType.GAME_PDF, false);
					break;
				//发送电调报告
				case SysConfigParam.RightMenuType.ToolStripMenuItemEranDianTiaoReport:
					ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion,
						SystemDA.ExportType.ERAN_DIANTIAO_PDF, false);
					break;
				//发送电调报告
				case SysConfigParam.RightMenuType.ExportReport_ERan_DianTiao2:
					ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion,
						SystemDA.ExportType.ERAN_DIANTIAO2_PDF, false);
					break;
				//发送自定义报告
				case SysConfigParam.RightMenuType.ExportReport_Custom:
					ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion,
						SystemDA.ExportType.CUSTOM_PDF, false);
					break;
				//客户报告
				case SysConfigParam.RightMenuType.VELNEBEXReport:
					ChlViewRightMenu.OnMenuJmReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion);
					break;
				//导出数据
				case SysConfigParam.RightMenuType.ExportData:
					ChlViewRightMenu.OnMenuExport(_sysConfig, _currentClient, listChl, "");
					break;
				//DCIR_SHEET
				case SysConfigParam.RightMenuType.DCIR_SHEET:
					ChlViewRightMenu.OnMenuDCIR(_sysConfig, _currentClient, listChl, true);
					break;
				//BCO_SHEET
				case SysConfigParam.RightMenuType.BCO_SHEET:
					ChlViewRightMenu.OnMenuBCO(_sysConfig, _currentClient, listChl, true);
					break;
				//GF_SHEET
				case SysConfigParam.RightMenuType.GF_SHEET:
					ChlViewRightMenu.OnMenuGF(_sysConfig, _currentClient, listChl, true);
					break;
				//导出循环暂停报告
				case SysConfigParam.RightMenuType.CyclePauseRpt:
					// The report title joins the product version with fixed text.
					var rptTitle = string.Format("BTSClient {0}({1})(R3)", ProductVersion, "2021.07.02");
					ChlViewRightMenu.OnCyclePauseReport(_sysConfig, _currentClient, _currNode, rptTitle);
					break;
				//曲线对比
				case SysConfigParam.RightMenuType.CurveCompare:
					ChlViewRightMenu.OnMenuCurveCompare(_sysConfig, _currentClient, listChl, true);
					break;
				//rss
				case SysConfigParam.RightMenuType.RSS:
					ChlViewRightMenu.OnMenuRss(_sysConfig, _currentClient, listChl, "", false);
					break;
				//通道单位设置
				case SysConfigParam.RightMenuType.Unit:
					// The unit display is refreshed only when the unit dialog returns true, and
					// only in the list and capacity-sort windows that exist.
					if (ChlViewRightMenu.OnMenuSetUnit(_sysConfig, _currentClient, listChl))
					{
						if (_listViewWnd != null)
						{
							_listViewWnd.RefreshUnit();
						}
						if (_capSortWnd != null)
						{
							_capSortWnd.RefreshUnit();
						}
					}
					break;
				//运行日志
				case SysConfigParam.RightMenuType.RunLog:
					ChlViewRightMenu.OnMenuViewLog(_sysConfig, _currentClient, currChl, listChl);
					break;
				//查看实时数据
				case SysConfigParam.RightMenuType.RealDta:
					ChlViewRightMenu.OnMenuViewData(_sysConfig, _currentClient, currChl, listChl, _downLoadWnd, ProductVersion.ToString());
					break;
				//设置预约暂停
				case SysConfigParam.RightMenuType.ReservePause:
					ChlViewRightMenu.OnMenuSetReservePause(_sysConfig, _currentClient, currChl, listChl);
					break;
				//取消预约暂停
				case SysConfigParam.RightMenuType.CancelReservePause:
					ChlViewRightMenu.OnMenuCancelReservePause(_sysConfig, _currentClient, currChl, listChl);
					break;
				//设置暂停前置时间
				case SysConfigParam.RightMenuType.EnablePausePreTime:
					ChlViewRightMenu.OnMenuEnablePausePreTime(_sysConfig, _currentClient, currChl, listChl);
					break;
				//取消暂停前置时间
				case SysConfigParam.RightMenuType.CancelPausePreTime:
					ChlViewRightMenu.OnMenuCancelPausePreTime(_sysConfig, _currentClient, currChl, listChl);
					break;
				//启动通道(MES)
				case SysConfigParam.RightMenuType.StartMES:
					ChlViewRightMenu.OnMenuStartMES(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode);
					break;
				//启动MB
				case SysConfigParam.RightMenuType.MBStart:
					ChlViewRightMenu.OnMenuMBStart(_sysConfig, _currNode, _currentClient, currChl, listAllChl, tempPorductionMode);
					break;
				//发送bms相关
				case SysConfigParam.RightMenuType.SendBmsDataFrame:
					// menuItem is cast to a drop-down item. The command is skipped when menuItem is
					// null, as it is on the hotkey path.
					if (menuItem == null)
					{
						break;
					}
					ChlViewRightMenu.OnSendBmsDataFrame(_sysConfig, _currentClient, currChl, listChl,
						((ToolStripDropDownItem)menuItem).DropDownItems.Count);
					break;
				case SysConfigParam.RightMenuType.AllSendBin:
					ChlViewRightMenu.OnAllSendBin(_sysConfig, _currentClient, currChl, listChl);
					break;
				//停止发送bms相关
				case SysConfigParam.RightMenuType.StopBmsDataFrame:
					if (menuItem == null)
					{
						break;
					}
					// Uses the same null guard as the send case. The number of drop-down entries
					// under the clicked item is passed to the stop command.
					ChlViewRightMenu.OnStopBmsDataFrame(_sysConfig, _currentClient, currChl, listChl,
						((ToolStripDropDownItem)menuItem).DropDownItems.Count);
					break;
				//停止bms数据
				case SysConfigParam.RightMenuType.AllStopBms:
					ChlViewRightMenu.OnAllStopBms(_sysConfig, _currentClient, currChl, listChl);
					break;
				//数据发送配置导入
				case SysConfigParam.RightMenuType.SendDBCGeneral:
					ChlViewRightMenu.OnSendDbcGeneral(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.StopCANDATA:
					ChlViewRightMenu.OnStopSendCanData(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.CommonSet:
					ChlViewRightMenu.OnCommonSet(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.SEND485Bin:
					ChlViewRightMenu.OnSendRs485Bin(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.STOP485:
					ChlViewRightMenu.OnStopSendRs485Data(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.BinDataHistory:
					ChlViewRightMenu.OnBinDataHistory(_sysConfig, _currentClient, currChl, listChl);
					break;
				//批量填写样品编码及贴标张数
				case SysConfigParam.RightMenuType.BarcodeAndPrtCount:
					ChlViewRightMenu.OnMenuBarcodeAndPrtCount(_sysConfig, _currentClient, currChl, listChl);
					break;
			}
		}

		/// <summary>
		///     停止所有测试
		/// </summary>
		private void OnMenuStopAll(Channel currChl, List<Channel> listChl)
		{
			// For a device node whose DeviceType is not 255, the whole device is stopped through
			// one call. Otherwise only the passed channels are stopped, the same as the StopSingle
			// command.
			if (_currNode.NodeType == NodeEx.type.device && (int)_currNode.DeviceType != 255)
			{
				//整个电柜关机
				ChlViewRightMenu.OnMenuStopAll(_sysConfig, _currentClient, _currNode, currChl);
			}
			else
			{
				//单台关机
				ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, false);
			}
		}

		/// <summary>
		///     复位告警
		/// </summary>
		/// <param name="chl">通道</param>
		/// <param name="listChl">通道列表</param>
		private void OnMenuResetAlarm(Channel chl, List<Channel> listChl)
		{
			// Holds one key per device already handled, so the reset request goes out once per
			// device.
			var devIDList = new List<uint>();

			foreach (var objChl in listChl)
			{
				// Channels whose work type does not allow an alarm reset are skipped and add no
				// device key.
				if (WorkType.AllowResetAlarm(objChl.WorkTypee))
				{
					// The key packs the device type and device ID into one 32-bit value, so two
					// channels on the same device give the same key.
					var devIDTmp = ValueValidate.MakeUint32((ushort)(int)objChl.DevType, objChl.DevID);

					if (!devIDList.Contains(devIDTmp))
					{
						// Each call passes the hovered channel and the whole list. The device keys
						// only decide how many times the call is made.
						ChlViewRightMenu.OnMenuResetAlarm(_sysConfig, _currentClient, chl, listChl);
						devIDList.Add(devIDTmp);
					}
				}
			}
		}

		/// <summary>
		///     刷新状态栏
		/// </summary>
		private void RefreshStatusBar()
		{
		}

		/// <summary>
		///     用于GetDeviceMove_2Info的传递和循环启动的条件配置
		/// </summary>
		private void InitInvoke()
		{
			// The device-move delegate is wired only in these four start modes, and only when a
			// mini-cell window exists to supply it.
			if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MINI35 ||
				_sysConfig.sysSet.StartModee == SystemSet.StartMode.Personal35 ||
				_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCellPlus ||
				_sysConfig.sysSet.StartModee == SystemSet.StartMode.BatteryBox)
			{
				//加个判断为空，才赋值 赋值过一次就不赋值了
				if (_miniCellWnd != null)
				{
					// The null check stops the handler from being added a second time, since this
					// method runs on every menu opening and every single start.
					if (ChlViewRightMenu.GetDeviceMove_2Info == null)
					{
						ChlViewRightMenu.GetDeviceMove_2Info += _miniCellWnd.AutoLinee.GetDeviceMove_2Info;
					}
				}
			}

			// Attached once in every start mode, so ChlViewRightMenu can ask this control for a
			// channel's fixture status.
			if (ChlViewRightMenu.LookForFixStatus == null)
			{
				ChlViewRightMenu.LookForFixStatus += LookForFixStatus;
			}

			if(ChlViewRightMenu.transferAutoLine == null)
            {
				if(_miniCellWnd != null)
                {
					// The lambda reads _miniCellWnd each time it is invoked and returns that
					// window's AutoLinee object.
					ChlViewRightMenu.transferAutoLine += () => { return _miniCellWnd.AutoLinee; };
				}
			}
		}


		/// <summary>
		///     菜单单击动作
		/// </summary>
		private void OnMenuChlViewOpening()
		{
			// Selection, hovered channel and production mode are taken once and applied to every
			// menu item before the menu shows.
			var listChl = LookForCurrNodeSelectedChl();
			var currChl = LookForCurrNodeMouseInChl();
			var tempPorductionMode = GetProductionMode(listChl);

			foreach (var obj in _contextMenuStripChlView.Items)
			{
				//外层的菜单
				if (obj is SysConfigParam.ToolStripRightMenuItem)
				{
					// Runs for each top-level item; once the delegates are set, later calls attach
					// nothing new.
					InitInvoke();
					// The top-level item and then each of its drop-down items are updated with the
					// same state. Top-level entries of other types are left alone.
					ChlViewRightMenu.OnMenuChlViewOpening((SysConfigParam.ToolStripRightMenuItem)obj, _sysConfig, _currentClient,
						_currNode, currChl, listChl, tempPorductionMode);

					//内层的菜单
					foreach (SysConfigParam.ToolStripRightMenuItem item in ((SysConfigParam.ToolStripRightMenuItem)obj).DropDownItems)
					{
						if (item != null)
						{
							ChlViewRightMenu.OnMenuChlViewOpening(item, _sysConfig, _currentClient, _currNode,
								currChl, listChl, tempPorductionMode);
						}
					}
				}
			}
		}

		/// <summary>
		///     true量产  通道集合中是否存在量产工步
		/// </summary>
		/// <returns></returns>
		public bool GetProductionMode(List<Channel> listChl)
		{
			// Stays false for an empty list, or when no checked fixture reports production mode.
			bool _productionMode = false;
			//循环使用通道
			foreach (var item in listChl)
			{
				// The Plus window takes precedence: when it exists, only the Plus fixture status
				// is checked for every channel.
				if (_MiniCellPlusWnd != null)
				{
					var fix = LookForFixStatus_Plus(item);
					// A channel with no fixture, or with a fixture in another mode, is skipped,
					// and the first production fixture ends the search. Example: three channels
					// whose fixtures are null, normal and production give true at the third.
					if (fix == null || fix.Modee != AutoLinePlusConfig.FixMode.Mode.ProductionMode)
					{
						continue;
					}
					//量产状态
					else
					{
						_productionMode = true;
						break;
					}
				}
				else if (_miniCellWnd != null)
				{
					// In PUNewMiniCell mode, the loop stops at the first channel, so the result
					// stays false.
					if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PUNewMiniCell)
					{
						break;
					}
					var fix = LookForFixStatus(item);
					if (fix != null && fix.Modee == FixtureStatus.FixMode.ProductionMode)
					{
						_productionMode = true;
						break;
					}
				}
			}

			return _productionMode;
		}




		/// <summary>
		///     映射
		/// </summary>
		/// <param name="e"></param>
		private void OnChlMap(NetEvent e)
		{
			// Mapping replies from other servers are ignored.
			if (_currentClient == null || _currentClient.SvrIP != e.SvrIP)
			{
				return;
			}

			// The dialog opens only while a device node is selected whose server, device type and
			// device ID match the reply.
			if (_currNode == null || _currNode.NodeType != NodeEx.type.device)
			{
				return;
			}

			if (_currNode.SvrIP != e.SvrIP || (byte)_currNode.DeviceType != e.DevType || _currNode.DevID != e.DevID)
			{
				return;
			}

			var view = e.Msg1 as ChlMapView;

			//只有L5.1,L5.2,C1.1,tgw,M35Personall可以保存所有映射
			if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Personal35
				|| SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
				|| SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
			{
				view.EnableSaveAll = true;
			}

			// Msg2 holds one byte per real channel, and a nonzero byte is that channel's type.
			var list = e.Msg2 as byte[];

			//对话框显示
			if (view == null || list == null)
			{
				return;
			}

			//显示通道类型
			var listNodeChl = new List<MapNodeChl>();

			// Index i becomes the real channel ID. Example: bytes 0, 3, 0, 5 give two entries,
			// type 3 on real channel 1 and type 5 on real channel 3. Zero bytes are left out.
			for (uint i = 0; i < list.Count(); i++)
			{
				if (list[i] != 0)
				{
					var nodeChl = new MapNodeChl((ChlType.type)(int)list[i], i);
					listNodeChl.Add(nodeChl);
				}
			}
			view.ListMap = listNodeChl;

			//已映射的映射
			var existingMapInfo = string.Empty;
			var listMapOld = new List<BTSCS.PacketDelChlMap.ChlMap>();

			// All channels of the selected device. They mark existing mappings in the dialog,
			// build the old mapping list for the single-device send, and go into the action log.
			var listChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);


			//显示原来映射
			foreach (var item in listChl)
			{
				// Existing mappings are always added, and enable only decides whether they are
				// highlighted. Channels whose work type forbids mapping, or that belong to a
				// parallel group as main or member, are not highlighted.
				var enable = true;

				//不允许映射  不加亮显示
				if (!WorkType.AllowMap(item.WorkTypee))
				{
					enable = false;
				}
				//并联  不加亮显示
				else if (item.ParallChls.Count > 0 || item.ParallMainChl != null)
				{
					enable = false;
				}

				//添加已有映射
				view.AddExitMap(item.UnitID, item.ChlID, 0, item.RealChlID, enable);

				//添加列表
				var mapInfo = new BTSCS.PacketDelChlMap.ChlMap();
				// The main channel entry uses auxiliary ID 0, and the IDs are cast to bytes for
				// the packet.
				mapInfo.UnitIDMap = item.UnitID;
				mapInfo.ChlIDMap = (byte)item.ChlID;
				mapInfo.AuxChlIDMap = 0;
				mapInfo.RealChlID = (byte)item.RealChlID;

				// Builds up unit-channel-aux-real groups, separated by spaces, for the log line
				// written after the dialog closes.
				existingMapInfo += string.Format("{0}-{1}-{2}-{3} ", mapInfo.UnitIDMap,
					mapInfo.ChlIDMap, mapInfo.AuxChlIDMap, mapInfo.RealChlID);

				listMapOld.Add(mapInfo);

				//添加辅助通道
				foreach (var auxChl in item.ListAuxChl)
				{
					// Each auxiliary channel is added under its parent's unit and channel, with
					// its own auxiliary ID and real channel.
					view.AddExitMap(item.UnitID, item.ChlID, (byte)auxChl.AuxID, auxChl.RealChlID, enable);

					//添加列表
					var mapInfoAux = new BTSCS.PacketDelChlMap.ChlMap();
					mapInfoAux.UnitIDMap = item.UnitID;
					mapInfoAux.ChlIDMap = (byte)item.ChlID;
					mapInfoAux.AuxChlIDMap = (byte)auxChl.AuxID;
					mapInfoAux.RealChlID = (byte)auxChl.RealChlID;

					existingMapInfo += string.Format("{0}-{1}-{2}-{3} ", mapInfoAux.UnitIDMap,
						mapInfoAux.ChlIDMap, mapInfoAux.AuxChlIDMap, mapInfoAux.RealChlID);

					listMapOld.Add(mapInfoAux);
				}
			}

			//显示新映射对话框
			if (view.ShowDialog() == DialogResult.OK)
			{
				// Two log strings are built. The first adds device type, device ID and channel
				// type for the action log; the second uses the same format as the existing
				// mappings for the hit log.
				var listMapInfoStr = string.Empty;
				var listNewMap = string.Empty;

				var listMapInfo = new List<BTSCS.PacketSetChlMapDb.ChlMap>();
				var listMapInfoAll = new List<BTSCS.ProtocSetMapToDBEx.Types.ChlMap>();

				foreach (var nodeChl in listNodeChl)
				{
					// Only nodes the user mapped in the dialog are collected, so unmapped real
					// channels add nothing.
					if (nodeChl.IsMaped)
					{
						//新映射日志
						listMapInfoStr += string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6} ", (int)_currNode.DeviceType,
							_currNode.DevID, nodeChl.MapChannel.MapUnitID, nodeChl.MapChannel.MapChlID, nodeChl.RealChlID,
							nodeChl.MapChannel.MapAuxChlID, (int)nodeChl.ChannelType);

						//专用映射日志  通道类型量程映射日志
						listNewMap += string.Format("{0}-{1}-{2}-{3} ", nodeChl.MapChannel.MapUnitID,
							nodeChl.MapChannel.MapChlID, nodeChl.MapChannel.MapAuxChlID, nodeChl.RealChlID);




						// Save-all entries carry int IDs plus the channel type in the extended
						// message. Single-device entries cast IDs to bytes, keeping only the low
						// eight bits, and carry no channel type.
						if (view.SaveAll)
						{
							//映射到db3、mysql同步，mysql的映射存储结构发上变化  种类增加,使用了另外一个协议

							var builder = BTSCS.ProtocSetMapToDBEx.Types.ChlMap.DefaultInstance.ToBuilder();
							builder.UnitID = (int)nodeChl.MapChannel.MapUnitID;
							builder.ChlID = (int)nodeChl.MapChannel.MapChlID;
							builder.AuxChlID = (int)nodeChl.MapChannel.MapAuxChlID;
							builder.RealChlID = (int)nodeChl.RealChlID;
							builder.ChlType = (int)nodeChl.ChannelType;

							listMapInfoAll.Add(builder.Build());
						}
						else
						{
							var mapInfo = new BTSCS.PacketSetChlMapDb.ChlMap();
							mapInfo.UnitIDMap = (byte)nodeChl.MapChannel.MapUnitID;
							mapInfo.ChlIDMap = (byte)nodeChl.MapChannel.MapChlID;
							mapInfo.AuxChlIDMap = (byte)nodeChl.MapChannel.MapAuxChlID;
							mapInfo.RealChlID = (byte)nodeChl.RealChlID;

							listMapInfo.Add(mapInfo);
						}
					}
				}

				// The hit log is written whenever OK is pressed, before the save branch runs.
				LogFile.LogHit(string.Format("映射{0}-{1}-{2} 单元-通道-辅助通道-真实通道\n原有映射{3}\n新映射{4}",
					_currNode.SvrIP, _currNode.DeviceType, _currNode.DevID, existingMapInfo, listNewMap));

				if (view.SaveAll) //全部设置
				{
					
					// Save-all is sent only when a mini-cell window exists with the same device
					// type as the node. The same list goes to device numbers 1 through
					// TotalDevCount; for example, a count of 4 sends four requests with IDs 1 to
					// 4. Otherwise nothing is sent and no action log is written.
					if (_miniCellWnd != null && _miniCellWnd.DeviceType == _currNode.DeviceType)
					{
						//Miniview专用
						for (ushort i = 1; i <= _miniCellWnd.AutoLineConfig.TotalDevCount; i++)
						{
							_currentClient.SendSetMapDbEx(_miniCellWnd.DeviceType, i, listMapInfoAll);
						}

						LogAction.WriteLine(LogAction.LogType.Map, _currentClient.UserInfo.UserStr, " ", listChl, listMapInfoStr, true);
					}
				}
				else //单个设置
				{
					// Sends the old mapping list together with the new one, for the selected
					// device only.
					_currentClient.SendSetChlMapDb(_currNode.DeviceType, _currNode.DevID, listMapOld, listMapInfo);
					LogAction.WriteLine(LogAction.LogType.Map, _currentClient.UserInfo.UserStr, " ", listChl, listMapInfoStr, true);
				}
			}
		}

		/// <summary>
		///     重新显示
		/// </summary>
		private void ShowDownLoadWnd()
		{
			// A window that is already visible is activated and focused instead of being shown
			// again.
			if (_downLoadWnd.Visible)
			{
				_downLoadWnd.Activate();
				_downLoadWnd.Focus();
				return;
			}

			//有可能已经存在
			_downLoadWnd.Show();

			//恢复非最小化窗体
			if (_downLoadWnd.WindowState == FormWindowState.Minimized)
			{
				// Restores a minimized window to normal size before focus is given.
				_downLoadWnd.WindowState = FormWindowState.Normal;
			}

			_downLoadWnd.Focus();
		}

		/// <summary>
		///     节点折叠
		/// </summary>
		private void OnNodeCollapse(AdvTreeNodeEventArgs e)
		{
			var node = e.Node as NodeEx;

			// Only NodeEx nodes that allow expanding are refreshed; other tree nodes are ignored.
			if (node == null || !node.AllowExpand)
			{
				return;
			}

			node.Refresh();
		}

		/// <summary>
		///     节点展开
		/// </summary>
		private void OnNodeExpand(AdvTreeNodeEventArgs e)
		{
			// Uses the same guard as collapse, and both handlers simply refresh the node.
			var node = e.Node as NodeEx;

			if (node == null || !node.AllowExpand)
			{
				return;
			}

			node.Refresh();
		}
	}
}
