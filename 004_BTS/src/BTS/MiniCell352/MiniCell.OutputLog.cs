/*
 * Routes runtime messages into log files and into colored rich text panes on the form, one pane
 * per channel: general output, MES, DPL, fire alarm, plus abnormal and fixture-error panes.
 * OutPut, OutPutMes, OutPutDpl and OutPutFireAlarmInfo build a fixture prefix with GetFixPrefix
 * and write to the log singletons. They then pass a timestamped line to LogError, LogWarning or
 * LogMessage, which BeginInvoke LogAppend on the pane's UI thread. LogAppend only stores non-empty
 * text in _dicMsg under LogAppendLock; posting empty text, as RefreshOutPutOnTime does, draws
 * stored messages newer than those already shown for the current fixture filter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Common;
using Common.Resource;
using Common.AutoLinePlusConfig;
using AutoLine;
using AutoLineLogistics.Static;

namespace BTS.MiniCell352
{
	public partial class MiniCell : Form, ILogInfo
	{
		#region 系统输出区

		#region 按钮控制
		/// <summary>
		/// Clears only the visible pane; the messages kept in _dicMsg and the pane's OutPutSingleID
		/// stay, so the next refresh appends only newer messages unless the fixture filter changes.
		/// </summary>
		private void ClearOutput(RichTextBox richTextBox)
		{
			if (richTextBox == null)
			{
				return;
			}
			richTextBox.Clear();
		}


		/// <summary>
		/// RichTextBox.SaveFile with a path writes RTF, so the message colors are kept; a cancelled
		/// dialog saves nothing.
		/// </summary>
		private void SaveOutput(RichTextBox richTextBox)
		{
			if (richTextBox == null)
			{
				return;
			}

			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "*.rtf|*.rtf";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				richTextBox.SaveFile(saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// Picks today's log for the pane as StartupPath\LogData\&lt;channel&gt;\&lt;channel&gt;
		/// plus a four-digit year and two-digit month and day, then opens Explorer there. The
		/// abnormal and fixture-error panes have no file, leave the path empty and return.
		/// </summary>
		private void ViewHistoryLog(RichTextBox richTextBox)
		{
			try
			{
				string path = string.Empty;
				if (richTextBox == richTextBoxOutput)
				{
					path = System.Windows.Forms.Application.StartupPath + "\\" + @"LogData\" + string.Format(@"AutoLine" + "\\" + "AutoLine{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				}
				else if (richTextBox == richTextBoxDpl)
				{
					path = System.Windows.Forms.Application.StartupPath + "\\" + @"LogData\" + string.Format(@"DPL" + "\\" + "DPL{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				}
				else if (richTextBox == richTextBoxMES)
				{
					path = System.Windows.Forms.Application.StartupPath + "\\" + @"LogData\" + string.Format(@"MESLocal" + "\\" + "MESLocal{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				}
				else if (richTextBox == richTextBoxFire)
				{
					path = System.Windows.Forms.Application.StartupPath + "\\" + @"LogData\" + string.Format(@"FireAlarm" + "\\" + "FireAlarm{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				}

				if (string.IsNullOrWhiteSpace(path))
				{
					return;
				}

				System.Diagnostics.Process proc = new System.Diagnostics.Process();
				proc.StartInfo.FileName = "explorer";
				// An existing file is opened with Explorer selecting it; otherwise only its folder
				// is opened.
				if(File.Exists(path))
				{
					proc.StartInfo.Arguments = @"/select," + path;
				}
				else
				{
					proc.StartInfo.Arguments = Path.GetDirectoryName(path) ?? "";
				}
				
				proc.Start();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		#endregion

		#region 异常输出

		/// <summary>
		/// Also writes the line to a split log per resource floor and layer, only in L52 or C2 auto
		/// modes; other modes, fixture ID 0 and IDs beyond ListFixStatus return without writing.
		/// </summary>
		private void SplitResourceFloor(Common.Log.Leaver leaver, int nFixID, string strMsg)
		{
			try
			{
				if (!(_sysConfig.sysSet.StartModee == SystemSet.StartMode.L52Value || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)))
				{
					return;
				}

				if (nFixID == 0)
				{
					return;
				}

				if (ListFixStatus.Count < nFixID)
				{
					return;
				}

				// Fixture IDs are 1-based, so fixture 1 is list index 0.
				var fixStatus = ListFixStatus[nFixID - 1];

				string time = DateTime.Now.ToString("yyyy.MM.dd");

				string strFloorNo = string.Empty;
				int nLevelNo = 0;
				// Without a floor and level resolved for the fixture, nothing is written.
				if (!_autoLine.GetResource_ToFixID(nFixID, ref strFloorNo, ref nLevelNo))
				{
					return;
				}

				int nLayerIDMes = 0;
				if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.L52Value || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
				{
					nLayerIDMes = _autoLine.GetMesWantLayerNumber(fixStatus);
				}
				else if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
				{
					nLayerIDMes = _autoLine.GetFTSFloorID(fixStatus.FixtureID);
				}

				// One file per floor, layer and day; the day folder uses yyyy.MM.dd, so each day
				// starts a new folder. The base is CurrentDirectory rather than StartupPath.
				string strFile = $@"{Environment.CurrentDirectory}\LogData\SplitLog\{strFloorNo}\{nLayerIDMes}\{time}\LOG.txt";

				// Writers are keyed by floor and layer, e.g. floor F1 with layer 3 gives "F1_3",
				// so all fixtures on one layer share a file.
				string strKey = $@"{strFloorNo}_{nLayerIDMes}";

				// Must run before WriteLog, which finds the writer by the same key.
				multiLog.CreatFixIDStreamWriter(strKey, strFile);

				// Adds a millisecond timestamp and the level text from WorkValueToTypeTable, since
				// this file is written directly rather than by the shared log classes.
				string strMsgLevel = $@"[{DateTime.Now.Year}-{DateTime.Now.Month:00}-{DateTime.Now.Day:00} {DateTime.Now.Hour:D2}:{DateTime.Now.Minute:D2}:{DateTime.Now.Second:D2}.{DateTime.Now.Millisecond:D3}]>>>{Log.WorkValueToTypeTable[leaver]}>>>{strMsg}";

				multiLog.WriteLog(leaver, strKey, strMsgLevel);
			}
			catch (Exception e)
			{
				LogFile.LogErr($"按资源层拆分日志 异常:{e.ToString()}");
			}
		}

		/// <summary>
		/// Main output channel. It writes the general log file, updates fixture error state, shows
		/// the line in the panes, then writes the run log and split log. An ID rejected by
		/// GetFixPrefix drops the message entirely.
		/// </summary>
		private void OutPut(int nFixID, string str, Common.Log.Leaver leaver)
		{
			try
			{
				// log文件信息
				string strLogPrefix = string.Empty;
				if (!GetFixPrefix(nFixID, out strLogPrefix))
				{
					return;
				}

				// For fixture ID 0 the prefix is empty, so the line starts with a space; the file
				// logs below use ">>>" between prefix and text instead.
				string strLog = strLogPrefix + " " + str;
				LogFile.GetInstance().WriteLine(leaver, strLog);

				// fatp展示界面信息
				if (nFixID != 0 && _isAutoLinePlus)
				{
					// In AutoLinePlus mode any non-error message for a fixture clears its error
					// text, so the status shows only the latest message's state.
					if (leaver == Common.Log.Leaver.Error)
					{
						ConfigVariable.Instance.ListFixStatusPlus[nFixID - 1].Errorr = str;
					}
					else
					{
						ConfigVariable.Instance.ListFixStatusPlus[nFixID - 1].Errorr = "";
					}
				}

				// 界面显示
				if (leaver == Common.Log.Leaver.Error)
				{
					// Errors always reach the main pane; fixture errors also go to the
					// fixture-error pane, and errors without a fixture go to the abnormal pane.
					LogError(strLog, richTextBoxOutput, nFixID);

					if (nFixID != 0)
					{
						LogError(strLog, richTextBoxFixErrorInfo, nFixID);
						if (!_isAutoLinePlus)
						{
							// Without AutoLinePlus the error is stored on the line's own fixture
							// status, and the fixture ID is recorded in HashCountFixError.
							_autoLine.ListFixStatus[nFixID - 1].Errorr = str;
							_autoLine.HashCountFixError.Add(nFixID);
						}
					}
					else
					{
						LogError(strLog, richTextBoxAbnormalInfo, nFixID);
					}
				}
				else if (leaver == Common.Log.Leaver.Warning)
				{
					LogWarning(strLog, richTextBoxOutput, nFixID);
				}
				else
				{
					LogMessage(strLog, richTextBoxOutput, nFixID);
				}

				// 记录运行日志
				strLog = strLogPrefix + ">>>" + str;
				// The run log and split log both get the tray-tagged form of the line.
				LogMiniCell.GetInstance().WriteLine(leaver, "" + strLogAddTheTray(nFixID, strLog));
				SplitResourceFloor(leaver, nFixID, strLogAddTheTray(nFixID, strLog));
			}
			catch (Exception e)
			{
				LogFile.LogErr(e.ToString());
			}
		}

		/// <summary>
		/// Builds the fixture label for the start mode. It returns false only when a TSC or Health
		/// mode rejects the ID, and callers then drop the message. ID 0 gives an empty prefix and
		/// true.
		/// </summary>
		private bool GetFixPrefix(int nFixID, out string strLogPrefix)
		{
			strLogPrefix = string.Empty;
			if (nFixID == 0)
			{
				strLogPrefix = string.Empty;
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MTWValue || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PhaseDetec)
			{
				strLogPrefix = Resource.fixture + GetMTWFixIDStr(nFixID);
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TSC132Value)
			{
				if (!_autoLine.IsValidTscFixID(nFixID))
				{
					return false;
				}

				strLogPrefix = Resource.fixture + GetTSC132FixIDStr(nFixID);
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TSC432Value)
			{
				if (!_autoLine.IsValidTscFixID(nFixID))
				{
					return false;
				}

				strLogPrefix = Resource.fixture + GetTSC432FixIDStr(nFixID);
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.L52Value || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52HSWPValue || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
			{
				// Splits the 1-based ID into device and fixture within the device; with
				// FixCountEachDev 8, ID 10 gives (9/8)+1 = 2 and (9%8)+1 = 2, so "2-2", while ID 8
				// gives "1-8".
				int nDevID = (nFixID - 1) / _autoLine.Config.FixCountEachDev + 1;
				int nFixInDevID = (nFixID - 1) % _autoLine.Config.FixCountEachDev + 1;

				strLogPrefix = string.Format("{0}-{1}", nDevID, nFixInDevID);
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BCMT02)
			{
				// 100HZ lines label the plain fixture number; others use the device-fixture split
				// above.
				if (_autoLine.Config.Is100HZ)
				{
					strLogPrefix = Resource.fixture + nFixID.ToString();
				}
				else
				{
					int nDevID = (nFixID - 1) / _autoLine.Config.FixCountEachDev + 1;
					int nFixInDevID = (nFixID - 1) % _autoLine.Config.FixCountEachDev + 1;

					strLogPrefix = string.Format("{0}-{1}", nDevID, nFixInDevID);
				}
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.HelthPlusValue || _sysConfig.sysSet.StartModee == SystemSet.StartMode.HealthModelExtractValue)
			{
				if (!_autoLine.IsValid3PTFixID(nFixID))
				{
					return false;
				}
				int nDevID = (nFixID - 1) / _autoLine.Config.FixCountEachDev + 1;
				int nFixInDevID = (nFixID - 1) % _autoLine.Config.FixCountEachDev + 1;
				strLogPrefix = string.Format("{0}-{1}", nDevID, nFixInDevID);
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.UIVFTWValue)
			{
				strLogPrefix = Resource.fixture + _autoLine.GetFTWFixID(nFixID).ToString();
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PTAValue)
			{
				// Same split by FixCountEachPlc; with 4 per PLC, ID 6 gives cavity "2_2".
				strLogPrefix = Resource.Cavity + ((nFixID - 1) / _autoLine.Config.FixCountEachPlc + 1).ToString() + "_" + ((nFixID - 1) % _autoLine.Config.FixCountEachPlc + 1).ToString();
			}
			else
			{
				strLogPrefix = Resource.fixture + nFixID.ToString();
			}

			return true;
		}

		/// <summary>
		/// Prefixes the log line with the fixture's tray code as "[Tray]code[Tray]&gt;&gt;&gt;";
		/// LY3Pt modes join left and right tray codes with "&amp;". ID 0, an ID past the list, or a
		/// missing _autoLine or list returns the line unchanged.
		/// </summary>
		private string strLogAddTheTray(int nFixID, string strLog)
		{
			string strMsg = strLog;
			if (nFixID >= 1
					&& _autoLine != null
					&& _autoLine.ListFixStatus != null
					&& _autoLine.ListFixStatus.Count >= nFixID)
			{
				var fs = _autoLine.ListFixStatus[nFixID - 1];

				if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
				{
					strMsg = string.Format("[Tray]{0}[Tray]>>>{1}", fs.TrayCode + "&" + fs.TrayCodeRight, strLog);
				}
				else
				{
					strMsg = string.Format("[Tray]{0}[Tray]>>>{1}", fs.TrayCode, strLog);
				}
			}

			return strMsg;
		}

		#endregion

		#region MES交互输出

		/// <summary>
		/// MES channel: same steps as OutPut but only the MES pane, no fixture error state, and the
		/// MES local log. With no try/catch, exceptions reach the caller.
		/// </summary>
		private void OutPutMes(int nFixID, string str, Common.Log.Leaver leaver)
		{
			string strLogPrefix = string.Empty;
			if (!GetFixPrefix(nFixID, out strLogPrefix))
			{
				return;
			}

			string strLog = strLogPrefix + " " + str;
			LogFile.GetInstance().WriteLine(leaver, strLog);
			if (leaver == Common.Log.Leaver.Error)
			{
				LogError(strLog, richTextBoxMES, nFixID);
			}
			else if (leaver == Common.Log.Leaver.Warning)
			{
				LogWarning(strLog, richTextBoxMES, nFixID);
			}
			else
			{
				LogMessage(strLog, richTextBoxMES, nFixID);
			}

			strLog = strLogPrefix + ">>>" + str;
			LogMESLocal.GetInstance().WriteLine(leaver, "" + strLogAddTheTray(nFixID, strLog));
			SplitResourceFloor(leaver, nFixID, strLogAddTheTray(nFixID, strLog));
		}

		#endregion

		#region DPL交互输出

		/// <summary>
		/// DPL channel; bCommonLog decides whether the general log file gets the line, while the
		/// DPL pane, DPL log and split log always do.
		/// </summary>
		private void OutPutDpl(int nFixID, string str, Common.Log.Leaver leaver, bool bCommonLog)
		{
			string strLogPrefix = string.Empty;
			if (!GetFixPrefix(nFixID, out strLogPrefix))
			{
				return;
			}

			string strLog = strLogPrefix + " " + str;
			if (bCommonLog)
			{
				LogFile.GetInstance().WriteLine(leaver, strLog);
			}

			if (leaver == Common.Log.Leaver.Error)
			{
				LogError(strLog, richTextBoxDpl, nFixID);
			}
			else if (leaver == Common.Log.Leaver.Warning)
			{
				LogWarning(strLog, richTextBoxDpl, nFixID);
			}
			else
			{
				LogMessage(strLog, richTextBoxDpl, nFixID);
			}

			strLog = strLogPrefix + ">>>" + str;
			LogDPL.GetInstance().WriteLine(leaver, "" + strLogAddTheTray(nFixID, strLog));
			SplitResourceFloor(leaver, nFixID, strLogAddTheTray(nFixID, strLog));
		}

		#endregion

		#region 1230消防交互输出
		/// <summary>
		/// Fire-alarm channel, like the DPL one, except that nothing goes to the split log.
		/// </summary>
		private void OutPutFireAlarmInfo(int nFixID, string str, Common.Log.Leaver leaver, bool bCommonLog)
		{
			string strLogPrefix = string.Empty;
			if (!GetFixPrefix(nFixID, out strLogPrefix))
			{
				return;
			}

			string strLog = strLogPrefix + " " + str;
			if (bCommonLog)
			{
				LogFile.GetInstance().WriteLine(leaver, strLog);
			}

			if (leaver == Common.Log.Leaver.Error)
			{
				LogError(strLog, richTextBoxFire, nFixID);
			}
			else if (leaver == Common.Log.Leaver.Warning)
			{
				LogWarning(strLog, richTextBoxFire, nFixID);
			}
			else
			{
				LogMessage(strLog, richTextBoxFire, nFixID);
			}

			strLog = strLogPrefix + ">>>" + str;
			Log1230Msg.GetInstance().WriteLine(leaver, strLogAddTheTray(nFixID, strLog));
		}
		#endregion

		#region Log文件核心
		/// <summary>
		/// Runs on the pane's UI thread via BeginInvoke; the lock guards _dicMsg and
		/// _dicMsgFixtureStatus, which are keyed by pane name and created on first use.
		/// </summary>
		public void LogAppend(Color color, string text, RichTextBox richTextBox, int nFixID)
		{
			Monitor.Enter(LogAppendLock);
			try
			{
				string strKey = richTextBox.Name;
				if (!_dicMsg.ContainsKey(strKey))
				{
					_dicMsg[strKey] = new List<OutPutMsg>();
				}
				List<OutPutMsg> listOutpuMsg = _dicMsg[strKey];

				if (!_dicMsgFixtureStatus.ContainsKey(strKey))
				{
					_dicMsgFixtureStatus[strKey] = new Dictionary<int, OutputFixStatus>();
				}
				Dictionary<int, OutputFixStatus> _dicMsgFixStatus = _dicMsgFixtureStatus[strKey];
				// Empty text is a refresh request: trim the pane, read the fixture filter from
				// GetCurrentCellFix and draw new messages; nFixID is not used on this path.
				if (string.IsNullOrWhiteSpace(text))
				{
					ClearTextBoxOutOfInformation(richTextBox);
					int cFix; GetCurrentCellFix(out cFix);
					OutputInformation(_dicMsgFixStatus, cFix, richTextBox, listOutpuMsg);
				}
				else
				{
					// Non-empty text is only stored, not drawn. uID is shared by all panes and
					// only grows, so each list is in ascending ID order, which OutputInformation
					// relies on.
					listOutpuMsg.Add(new OutPutMsg(uID, nFixID, text, color));
					uID++;
					ClearClampOutOfInformation(listOutpuMsg, nFixID);
				}
			}
			catch (Exception e)
			{
				LogFile.LogErr(e.ToString());
			}
			finally
			{
				Monitor.Exit(LogAppendLock);
			}
		}

		/// <summary>
		/// 输出方法
		/// </summary>
		private void OutputInformation(Dictionary<int, OutputFixStatus> _dicFixtureStatus, int nfix, RichTextBox richTextBox, List<OutPutMsg> listMsg)
		{
			// Each pane keeps one drawing state per fixture filter. If the chosen filter is not
			// the active one, the pane is cleared, every state is reset, and this one restarts
			// from ID 0 so its stored history is redrawn.
			if (!_dicFixtureStatus.ContainsKey(nfix))
			{
				_dicFixtureStatus[nfix] = new OutputFixStatus();
			}
			var fixStatus = _dicFixtureStatus[nfix];

			if (!fixStatus.IsSingleOutput)
			{
				richTextBox.Clear();

				// 切换为单工装显示模式,遍历其他工装，将输出点重置
				ReSetAllOutputFixStatus(_dicFixtureStatus);

				fixStatus.IsSingleOutput = true;
				fixStatus.OutPutSingleID = 0;
			}


			List<OutPutMsg> listTrueMsg = new List<OutPutMsg>();
			// A fixture filter shows only that fixture's messages; filter 0 shows all, capped at
			// the newest 500.
			if (nfix != 0)
			{
				List<OutPutMsg> listFixMsg = new List<OutPutMsg>();
				foreach (var item in listMsg)
				{
					if (item.FixID == nfix)
					{
						listFixMsg.Add(item);
					}
				}
				listTrueMsg = listFixMsg;
			}
			else
			{
				var listFixMsg = new List<OutPutMsg>();
				listFixMsg.AddRange(listMsg);
				// E.g. 620 stored messages drop the first 120, leaving the newest 500.
				if (listMsg.Count > 500)
				{
					listFixMsg.RemoveRange(0, listMsg.Count - 500);
				}
				listTrueMsg = listFixMsg;
			}

			bool bScroll = false;
			foreach (var msg in listTrueMsg)
			{
				// Only messages newer than the last drawn one are appended; OutPutSingleID ends at
				// the newest ID, so the next refresh adds only later messages.
				if (msg.ID > fixStatus.OutPutSingleID)
				{
					// Moving the caret to the end makes the color apply to the appended text.
					richTextBox.SelectionStart = richTextBox.TextLength;
					if(richTextBox.SelectionColor !=msg.TxtColor)
					{
						richTextBox.SelectionColor = msg.TxtColor;
					}
					richTextBox.AppendText(msg.Msg + "\n");

					bScroll = true;
					fixStatus.OutPutSingleID = msg.ID;
				}
			}

			if (bScroll)
			{
				// Scrolls once per batch, only when something was appended.
				richTextBox.ScrollToCaret();
			}
		}

		private void ClearTextBoxOutOfInformation(RichTextBox richTextBox)
		{
			// At 650 or more lines the first 150 are deleted, so 700 lines leave 550. ReadOnly is
			// lifted for the edit, and the caret is moved back by the removed length.
			if (richTextBox.Lines.Count() >= 650)
			{
				int save = richTextBox.SelectionStart;
				richTextBox.ReadOnly = false;
				richTextBox.SelectionStart = 0;
				int pos = richTextBox.GetFirstCharIndexFromLine(150);
				richTextBox.SelectionLength = pos;
				richTextBox.SelectedText = string.Empty;
				richTextBox.ReadOnly = true;
				richTextBox.SelectionStart = save - pos;
			}
		}

		/// <summary>
		/// Caps stored messages per fixture, not in total. When the list has 550 or more entries
		/// and one fixture has over 550, that fixture's newest 500 are kept. E.g. 600 matches:
		/// RemoveRange(100, 500) leaves the oldest 100 as candidates, and those are removed from
		/// listMsg.
		/// </summary>
		private void ClearClampOutOfInformation(List<OutPutMsg> listMsg, int nFixID)
		{
			if (listMsg.Count >= 550)
			{
				List<OutPutMsg> listFixMsg = new List<OutPutMsg>();
				foreach (var item in listMsg)
				{
					if (item.FixID == nFixID)
					{
						listFixMsg.Add(item);
					}
				}

				if (listFixMsg.Count > 550)
				{
					listFixMsg.RemoveRange(listFixMsg.Count - 500, 500);

					foreach (var fixOutmsg in listFixMsg)
					{
						listMsg.Remove(fixOutmsg);
					}
				}
			}
		}

		/// <summary>
		/// Marks every filter inactive, so whichever filter is shown next clears the pane and
		/// redraws from its start.
		/// </summary>
		private void ReSetAllOutputFixStatus(Dictionary<int, OutputFixStatus> _dicOutputFixStatus)
		{
			foreach (var item in _dicOutputFixStatus)
			{
				_dicOutputFixStatus[item.Key].IsSingleOutput = false;
			}
		}

		/// <summary>
		/// Queues a red, timestamped line for LogAppend without waiting; InvalidOperationException,
		/// e.g. a pane whose handle does not exist yet, is only logged at debug level.
		/// </summary>
		public void LogError(string text, RichTextBox richTestBox, int nFixID)
		{
			try
			{
				LogAppendDelegate la = new LogAppendDelegate(LogAppend);
				richTestBox.BeginInvoke(la, Color.Red, string.Format(Resource2.Pameter2Error, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox, nFixID);
			}
			catch (InvalidOperationException ex)
			{
				LogFile.LogDebug(ex.ToString());
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Same as LogError, but orange and with the warning format.
		/// </summary>
		public void LogWarning(string text, RichTextBox richTestBox, int nFixID)
		{
			try
			{
				LogAppendDelegate la = new LogAppendDelegate(LogAppend);
				richTestBox.BeginInvoke(la, Color.Orange, string.Format(Resource2.Pameter2Warning, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox, nFixID);
			}
			catch (InvalidOperationException ex)
			{
				LogFile.LogDebug(ex.ToString());
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Same as LogError, but black and with the prompt format.
		/// </summary>
		public void LogMessage(string text, RichTextBox richTestBox, int nFixID)
		{
			try
			{
				LogAppendDelegate la = new LogAppendDelegate(LogAppend);
				richTestBox.BeginInvoke(la, Color.Black, string.Format(Resource2.Pameter2Wprompt, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox, nFixID);
			}
			catch (InvalidOperationException ex)
			{
				LogFile.LogDebug(ex.ToString());
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void RefreshOutPutOnTime()
		{
			LogAppendDelegate la = new LogAppendDelegate(LogAppend);
			// Posts empty text to all six panes, triggering the draw path of LogAppend; each pane
			// still uses the filter from GetCurrentCellFix, not the 0 passed here.
			richTextBoxOutput.BeginInvoke(la, Color.Black, string.Empty, richTextBoxOutput, 0);
			richTextBoxMES.BeginInvoke(la, Color.Black, string.Empty, richTextBoxMES, 0);
			richTextBoxDpl.BeginInvoke(la, Color.Black, string.Empty, richTextBoxDpl, 0);
			richTextBoxAbnormalInfo.BeginInvoke(la, Color.Black, string.Empty, richTextBoxAbnormalInfo, 0);
			richTextBoxFixErrorInfo.BeginInvoke(la, Color.Black, string.Empty, richTextBoxFixErrorInfo, 0);
			richTextBoxFire.BeginInvoke(la, Color.Black, string.Empty, richTextBoxFire, 0);
		}

		private void ShowPopupTip(AutoLine.AutoLine.EventPopupTip e)
		{
			Tip tip = new Tip();
			tip.TipMsg = e.Msg;
			// Time is given in seconds; the tip timer takes milliseconds.
			tip.Timer = e.Time * 1000;
			tip.StartPosition = FormStartPosition.CenterParent;
			// ShowDialog blocks the caller until the tip closes; Show returns at once.
			if (e.IsShowDlg)
			{
				tip.ShowDialog();
			}
			else
			{
				tip.Show();
			}
		}

		/// <summary>
		/// On OK, each barcode chosen in the dialog clears the first fixture barcode containing it
		/// as a substring, then logs the removal with a fixture label for the mode.
		/// </summary>
		private void ShowPreventTypeHit(SystemSet.StartMode mode, List<RepeatBarcodeInfo> ReptBarcode, FixtureStatus fix)
		{
			Config.RepeatBarcode rep = new Config.RepeatBarcode(mode, ReptBarcode);
			rep.StartPosition = FormStartPosition.CenterParent;
			if (DialogResult.OK == rep.ShowDialog())
			{
				foreach (var item in rep.listSelectDeleteBarcode)
				{
					for (int nIndex = 0; nIndex < fix.ListBarcode.Count; nIndex++)
					{
						if (fix.ListBarcode[nIndex].Barcode.IndexOf(item.Barcode) != -1)
						{
							fix.ListBarcode[nIndex].Barcode = string.Empty;
							string strFixID = string.Empty;
							if (mode == SystemSet.StartMode.TSC132Value)
							{
								// Drops 2 IDs per block of 8, then splits by 6; e.g. FixtureID 9
								// gives 9-2 = 7, so "2_1".
								int nFix = fix.FixtureID - (fix.FixtureID - 1) / 8 * 2;
								strFixID = string.Format("{0}_{1}", (nFix - 1) / 6 + 1, (nFix - 1) % 6 + 1);
							}
							else if (mode == SystemSet.StartMode.TSC432Value)
							{
								// Drops 4 IDs per block of 40, then splits by 72 and 12; e.g.
								// FixtureID 41 gives 37, so "1_4_1".
								int nFix = fix.FixtureID - (fix.FixtureID - 1) / 40 * 4;
								strFixID = string.Format("{0}_{1}_{2}", (nFix - 1) / 72 + 1, ((nFix - 1) % 72) / 12 + 1, (nFix - 1) % 12 + 1);
							}
							else
							{
								strFixID = fix.FixtureID.ToString();
							}

							LogFile.LogHit(string.Format(ResourceN.DeleteCorrBarcode, strFixID, fix.ListBarcode[nIndex].DevID, fix.ListBarcode[nIndex].UnitID, fix.ListBarcode[nIndex].ChlID, item.Barcode));
							// Stops at the first match, so one selected barcode clears at most one
							// fixture entry.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same format and color as LogError.
		/// </summary>
		private void FixErrorOutPut(string text, RichTextBox richTestBox, int nFixID)
		{
			try
			{
				LogAppendDelegate la = new LogAppendDelegate(LogAppend);
				richTestBox.BeginInvoke(la, Color.Red, string.Format(Resource2.Pameter2Error, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox, nFixID);
			}
			catch (InvalidOperationException ex)
			{
				LogFile.LogDebug(ex.ToString());
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		#endregion

		#endregion

		#region AutoLinePlus

		public bool IsAutoLinePlus
		{
			get { return _isAutoLinePlus; }
			set { _isAutoLinePlus = value; }
		}
		public AutoLineProject.AutoExecution AutoLinePlus { get { return _autoLinePlus; } }

		/// <summary>
		/// Publishes the form, config and file name on the ConfigVariable singleton for
		/// AutoLinePlus code. Only HpCg mode creates a new AutoLineCg; other modes leave
		/// _autoLinePlus as it was.
		/// </summary>
		private void InitAutoLinePlus()
		{
			ConfigVariable.Instance.MiniForm = this;
			ConfigVariable.Instance.logInfo = this;
			ConfigVariable.Instance.ClientVersion = MainFrame.Title;
			ConfigVariable.Instance.ConfigFileName = _configFileName;
			ConfigVariable.Instance.SysConfig = _sysConfig;
			// ConfigPlus is read from the same config file as the main configuration.
			ConfigVariable.Instance.ConfigPlus = Common.AutoLinePlusConfig.AutoLineConfigPlus.LoadConfig(_configFileName);
			if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.HpCgModeValue)
			{
				_autoLinePlus = new AutoLineProject.CG.AutoLineCg();
			}
			if (_autoLinePlus != null)
			{
				_autoLinePlus.ResetAllFix();
			}

			// Each call adds another handler, so calling this twice would show the step check
			// window twice.
			AutoLineLogistics.Process.GetStep.LocalStep.AutoLineStepCheck += ShowAutoLineStepCheckWinDow;
		}

		private void InitViewControlDisplayPlus()
		{
			// Without ConfigPlus, or with a null button list, those controls keep their current
			// visibility.
			if (ConfigVariable.Instance.ConfigPlus != null)
			{
				if (ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem != null)
				{
					this.btnItemFire.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.InputFireAlarmMessage);
					this.btnStatistical.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.Statistical);
					this.btnLog.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.Log);
					this.btnQueryMesLock.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.BtnQueryMesLock);
                    this.btnMesErrList.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.MesErrorList);
				}

				// A missing or empty output list hides the whole output bar; otherwise each pane
				// is shown only if listed.
				if (ConfigVariable.Instance.ConfigPlus.listMainOutShowItem == null || ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Count < 1)
				{
					this.barOutPut.Visible = false;
				}
				else
				{
					this.dockContainerItemOutput.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.OutPut);
					this.dockContainerItemMES.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.MES);
					this.dockContainerItemDPL.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.DPL);
					this.dockContainerItemAbnormalInfo.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.NormalError);
					this.dockContainerItemFixErrorInfo.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.FixtureError);
					this.dockContainerItemFire.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.FireAlarm);
					this.dockContainerItemFloorTemp.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.FloorTemp);
				}
			}

			// The DCR pane is hidden in every case.
			this.dockContainerItemDcr.Visible = false;
		}

		/// <summary>
		/// Builds a new list each call. ConfigPlus is used without a null check, so
		/// InitAutoLinePlus must have set it first.
		/// </summary>
		private void LoadPlcStatusDisplay_AutoLinePlus()
		{
			_listPlcStatusDisplay = new List<PlcStatus.type>();
			if (ConfigVariable.Instance.ConfigPlus.listPlcStatusDisplay != null)
			{
				_listPlcStatusDisplay.AddRange(ConfigVariable.Instance.ConfigPlus.listPlcStatusDisplay);
			}
		}
		#endregion
	}
}
