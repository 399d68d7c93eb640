/*
 * Static handlers for the channel right-click menu that send, stop or edit bus data (CAN DBC,
 * RS485, SMBus) on a device, plus the bus index map, bin data history, communication settings and
 * channel tag actions. Most handlers cast the IClient to Client, return quietly on missing input,
 * and then ask the matching OnMenu...Opening check, which can veto the action. Send handlers load
 * a RightSendDbcConfig, seed a WinBinData dialog from it, and only after OK send through
 * SendBmsData and save the edited lists back. Stop handlers ask a yes/no question before calling
 * StopSendBms with the bus type.
 */
using BTSDALib;
using Common;
using Network;
using Steps;
using Upgrade;
using WpfBTS.Windows;
using WpfBTS.Window9S;
using WpfBTS.AeroWindowClass;
using WpfBTS.View;
using WpfBTS.View.NetComm;
using WpfBTS.PowerSupply;
using WpfBTS.ViewModel;
using WpfBTS.Ambient;
using WpfControl.Utils;
using WpfPro;
using WpfPro.DataUpgrade;
using WpfStep.Ambient;
using WpfStep.View.NetComm;
using WpfBTS.ViewModel.LoadShell;
using WpfBTS.Windows.LoadShell;
using WpfBTS.Windows.Pcs;
using ModularProject.Modules_9S;
using ModularProject.Modules_9S.EventArgs_9S;
using Log;
using Newtonsoft.Json;
using NwCaliUI;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Curve;
using WpfCommon.Models;
using BTSAPI;
using WpfCommon;
using WpfCommon.Communicates;
using WpfCommon.Management;
using WpfStep;
using IniParser;
using IniParser.Model;
using MySql.Data.MySqlClient;
using Google.ProtocolBuffers;
using WpfBTS.ViewModel.PowerSupply;
using Template;
using Bramedor.Data.Export;
using WinAssistant;
using static Common.Step;
using Config;
using ZwjList;
using ValmeDex;
using Bramedor.Data.Analysis;
using WpfBTS.ViewModel.NetComm;

namespace WpfBTS.Utils
{
	internal partial class ChlViewRightMenuUtil
	{
		/// <summary>
		/// Sends CAN, RS485 and SMBus data together; the config is loaded with the configured CAN
		/// and RS485 counts, and the same counts are handed to the dialog through DicCount.
		/// </summary>
		public static void OnAllSendBin(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (chl == null)
			{
				return;
			}
			if (listChl.Count == 0)
			{
				return;
			}
			// The opening check gets null as its last argument; a false result ends the handler
			// before any dialog is shown.
			if (!ChlViewRightMenuUtil.OnMenuAllSendBinOpening(sysConfig, client, chl, listChl, null))
			{
				return;
			}
			RightSendDbcConfig rightSendDbcConfig = RightSendDbcConfig.LoadConfig((int)sysConfig.sysSet.CanDbcCount, (int)sysConfig.sysSet.Rs485Count, 1);
			WinBinData winBinData = new WinBinData();
			winBinData.BinEditType = WinBinData.EditType.Normal;
			winBinData.ShowType = WinBinData.ShowMode.All;
			winBinData.ListCanDbc = rightSendDbcConfig.ListCanBin;
			winBinData.ListRs485 = rightSendDbcConfig.ListRs485Bin;
			winBinData.BinSmbus = rightSendDbcConfig.BinSmbus;
			winBinData.EnableEdit = true;
			winBinData.DicCount = new Dictionary<NetCommItem.Type, int>
			{
				{
					NetCommItem.Type.Can,
					(int)sysConfig.sysSet.CanDbcCount
				},
				{
					NetCommItem.Type._485,
					(int)sysConfig.sysSet.Rs485Count
				}
			};
			bool? dialogResult = winBinData.ShowDialog();
			// GetValueOrDefault turns a null dialog result into false, so closing the dialog
			// without OK sends and saves nothing.
			if (dialogResult.GetValueOrDefault())
			{
				// CAN entries come first in the combined list, followed by the RS485 entries, and
				// both go out in a single SendBmsData call.
				List<DBC> listBusDbc = new List<DBC>();
				listBusDbc.AddRange(winBinData.ListCanDbc);
				listBusDbc.AddRange(winBinData.ListRs485);
				// Sending happens before saving, so if SendBmsData throws, the edited lists are
				// not written to the config.
				client.SendBmsData(listChl, listBusDbc, winBinData.BinSmbus);
				rightSendDbcConfig.ListCanBin = winBinData.ListCanDbc;
				rightSendDbcConfig.ListRs485Bin = winBinData.ListRs485;
				rightSendDbcConfig.BinSmbus = winBinData.BinSmbus;
				rightSendDbcConfig.SaveConfig();
			}
		}

		public static void OnSendDbcGeneral(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (chl == null)
			{
				return;
			}
			if (listChl.Count == 0)
			{
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuSendDbcGeneralOpening(sysConfig, client, chl, listChl, null))
			{
				return;
			}
			// CAN-only variant: the dialog is restricted to CAN editing and no SMBus bin is sent
			// (null is passed).
			RightSendDbcConfig rightSendDbcConfig = RightSendDbcConfig.LoadConfig(1, 0, 0);
			WinBinData winBinData = new WinBinData();
			winBinData.BinEditType = WinBinData.EditType.Can;
			winBinData.ShowType = WinBinData.ShowMode.All;
			winBinData.ListCanDbc = rightSendDbcConfig.ListCanBin;
			winBinData.EnableEdit = true;
			bool? dialogResult = winBinData.ShowDialog();
			if (dialogResult.GetValueOrDefault())
			{
				client.SendBmsData(listChl, winBinData.ListCanDbc, null);
				rightSendDbcConfig.ListCanBin = winBinData.ListCanDbc;
				// Saving from this handler replaces the stored RS485 list with an empty one, so
				// only the CAN entries remain in the config.
				rightSendDbcConfig.ListRs485Bin = new List<DBC>();
				rightSendDbcConfig.SaveConfig();
			}
		}

		public static void OnStopSendCanData(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (chl == null)
			{
				return;
			}
			if (listChl.Count == 0)
			{
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuStopSendDbcOpening(sysConfig, client, chl, listChl, null))
			{
				return;
			}
			// Only a Yes answer stops CAN sending; any other result leaves it running.
			if (MessageBoxEx.ShowQuestion(Common.Resource.Resource.DoYouStopSendingDBC, Common.Resource.Resource.tip, null, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
			{
				client.StopSendBms(listChl, CmdSendDBC.StopType.Can);
			}
		}

		/// <summary>
		/// RS485-only variant; the sent and saved list is read from the dialog's ListRs485 after
		/// OK.
		/// </summary>
		public static void OnSendRs485Bin(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (chl == null)
			{
				return;
			}
			if (listChl.Count == 0)
			{
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuSendRs485BinOpening(sysConfig, client, chl, listChl, null))
			{
				return;
			}
			RightSendDbcConfig rightSendDbcConfig = RightSendDbcConfig.LoadConfig(1, 0, 0);
			WinBinData winBinData = new WinBinData();
			winBinData.BinEditType = WinBinData.EditType._485;
			winBinData.ShowType = WinBinData.ShowMode.All;
			winBinData.ListCanDbc = rightSendDbcConfig.ListRs485Bin;
			winBinData.EnableEdit = true;
			bool? dialogResult = winBinData.ShowDialog();
			if (dialogResult.GetValueOrDefault())
			{
				client.SendBmsData(listChl, winBinData.ListRs485, null);
				rightSendDbcConfig.ListRs485Bin = winBinData.ListRs485;
				// Saving from this handler replaces the stored CAN list with an empty one, so only
				// the RS485 entries remain.
				rightSendDbcConfig.ListCanBin = new List<DBC>();
				rightSendDbcConfig.SaveConfig();
			}
		}

		public static void OnStopSendRs485Data(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (chl == null)
			{
				return;
			}
			if (listChl.Count == 0)
			{
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuStopSendRs485Opening(sysConfig, client, chl, listChl, null))
			{
				return;
			}
			if (MessageBoxEx.ShowQuestion(Common.Resource.Resource.DoYouStopSending485, Common.Resource.Resource.tip, null, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
			{
				client.StopSendBms(listChl, CmdSendDBC.StopType.Rs485);
			}
		}

		/// <summary>
		/// SMBus-only variant: an empty DBC list rather than null is sent next to the SMBus bin,
		/// and only BinSmbus is written back to the config.
		/// </summary>
		public static void OnSendSmbusBin(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (chl == null)
			{
				return;
			}
			if (listChl.Count == 0)
			{
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuSendSmbusBinOpening(sysConfig, client, chl, listChl, null))
			{
				return;
			}
			RightSendDbcConfig rightSendDbcConfig = RightSendDbcConfig.LoadConfig(0, 0, 1);
			WinBinData winBinData = new WinBinData();
			winBinData.BinEditType = WinBinData.EditType.Smbus;
			winBinData.ShowType = WinBinData.ShowMode.All;
			winBinData.BinSmbus = rightSendDbcConfig.BinSmbus;
			winBinData.EnableEdit = true;
			bool? dialogResult = winBinData.ShowDialog();
			if (dialogResult.GetValueOrDefault())
			{
				client.SendBmsData(listChl, new List<DBC>(), winBinData.BinSmbus);
				rightSendDbcConfig.BinSmbus = winBinData.BinSmbus;
				rightSendDbcConfig.SaveConfig();
			}
		}

		public static void OnStopSendSmbusData(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (chl == null)
			{
				return;
			}
			if (listChl.Count == 0)
			{
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuStopSendSmbusOpening(sysConfig, client, chl, listChl, null))
			{
				return;
			}
			// Unlike the CAN and RS485 stop handlers, this one returns only on No, so any other
			// result goes on to stop SMBus sending.
			if (MessageBoxEx.ShowQuestion(Common.Resource.Resource.DoYouStopSendingSmbus, Common.Resource.Resource.tip, null, MessageBoxButton.YesNo) == MessageBoxResult.No)
			{
				return;
			}
			client.StopSendBms(listChl, CmdSendDBC.StopType.Smbus);
		}

		/// <summary>
		/// Works on a device tree node rather than a channel selection, and proceeds only for
		/// Device nodes that are online.
		/// </summary>
		public static void OnBusIndexMap(SysConfigParam sysConfig, IClient iclient, DeviceTreeNode currNode)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (currNode == null)
			{
				return;
			}
			if (currNode.NodeType != DeviceTreeNodeType.Device)
			{
				return;
			}
			if (!currNode.IsOnline || client == null)
			{
				// An offline device is only logged at debug level and the action is dropped
				// without telling the user.
				LogFile.LogDebug("设备不在线");
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuBusIndexMapOpening(sysConfig, client, currNode, null))
			{
				return;
			}
			// The map window is modal and identified by the node's server IP, device type and
			// device ID.
			new WinBusIndexMap(client)
			{
				SvrIP = currNode.SvrIP,
				DevTypee = currNode.DevType,
				DevID = currNode.DevID
			}.ShowDialog();
		}

		/// <summary>
		/// Opens the history window for the clicked channel, passing its device, unit and channel
		/// IDs as strings and the same CAN/RS485 counts used by the send dialog.
		/// </summary>
		public static void OnBinDataHistory(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuBinDataHistoryOpening(sysConfig, client, listChl, null))
			{
				return;
			}
			new WinBinDataHistory
			{
				ServerIP = client.SvrIP,
				DevType = chl.DevType,
				DevID = chl.DevID.ToString(),
				UnitID = chl.UnitID.ToString(),
				ChlID = chl.ChlID.ToString(),
				DicCount = new Dictionary<NetCommItem.Type, int>
				{
					{
						NetCommItem.Type.Can,
						(int)sysConfig.sysSet.CanDbcCount
					},
					{
						NetCommItem.Type._485,
						(int)sysConfig.sysSet.Rs485Count
					}
				}
			}.ShowDialog();
		}

		/// <summary>
		/// Opens the communication parameter window for the whole selected channel list once the
		/// menu check allows it.
		/// </summary>
		public static void OnCommonSet(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
		{
			Client client = iclient as Client;
			if (client == null)
			{
				return;
			}
			if (!ChlViewRightMenuUtil.OnMenuCommonSet(sysConfig, client, listChl, null))
			{
				return;
			}
			WinCommunicationParamSet winCommunicationParamSet = new WinCommunicationParamSet(client, listChl);
			winCommunicationParamSet.ShowDialog();
		}

		/// <summary>
		/// Returns true only when the opening check passes, the item is enabled, the menu carries a
		/// non-zero tag ID and the add succeeds; a failed add also shows an error box.
		/// </summary>
		public static bool OnMenuAddTagChannel(IClient iclient, List<Channel> listChl, ChlRightMenuItem menu)
		{
			bool isEnabled;
			if (!ChlViewRightMenuUtil.OnMenuAddTagChannelOpening(listChl, menu, out isEnabled))
			{
				return false;
			}
			if (!isEnabled)
			{
				return false;
			}
			// A tag ID of 0 is treated as no tag, so nothing is sent to ChannelTagManagement.
			if (menu == null || menu.ChannelTagID == 0L)
			{
				return false;
			}
			bool isAdded = ChannelTagManagement.AddTagChannel(iclient, listChl, menu.ChannelTagID);
			if (!isAdded)
			{
				MessageBoxEx.ShowError(Common.Resource.Resource.addTagFailed, Common.Resource.Resource.error, null);
			}
			return isAdded;
		}

		/// <summary>
		/// Mirrors the add handler: the same checks run in the same order, and the result of
		/// DeleteTagChannel is returned.
		/// </summary>
		public static bool OnMenuDeleteTagChannel(IClient iclient, List<Channel> listChl, ChlRightMenuItem menu)
		{
			bool isEnabled;
			if (!ChlViewRightMenuUtil.OnMenuDeleteTagChannelOpening(listChl, menu, out isEnabled))
			{
				return false;
			}
			if (!isEnabled)
			{
				return false;
			}
			if (menu == null || menu.ChannelTagID == 0L)
			{
				return false;
			}
			bool isDeleted = ChannelTagManagement.DeleteTagChannel(iclient, listChl, menu.ChannelTagID);
			if (!isDeleted)
			{
				MessageBoxEx.ShowError(Common.Resource.Resource.addTagFailed, Common.Resource.Resource.error, null);
			}
			return isDeleted;
		}
	}
}
