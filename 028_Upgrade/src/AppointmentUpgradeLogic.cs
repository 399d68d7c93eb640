/*
 * Coordinates reserved batch-upgrade windows (ZwjUpdateAll and XwjUpdateAll forms) kept in a
 * shared list of forms. It decides per fixture which window that fixture joins, when a reserved
 * upgrade may start, whether the windows may be closed, and whether a new task repeats devices
 * that are already queued. CheckProToUpdate attaches a fixture to the first accepted window in
 * reserveWait state, marks the fixture prepared in that window's DicFixPrepared, and hands the
 * window back through the ref parameter. The caller then passes that window to CheckProUpdating,
 * which starts the batch once every fixture is prepared and fewer than three other windows are
 * running, or clears the reference after the window finishes. UpgradeAllowDispose asks the user
 * before closing while windows wait or run, ClearUpgrade resets and disposes the windows, and
 * progress tips go out through actSendTipEver.
 */
using Common;
using Common.Log;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Upgrade
{
    public class AppointmentUpgradeLogic
    {

        /// <summary>
        /// Optional callback for progress tips that receives the fixture ID, a level and the
        /// localized message; every call site checks it for null first, so leaving it unset only
        /// drops the tips.
        /// </summary>
        public Action<int, Common.Log.Leaver, string> actSendTipEver;


        /// <summary>
        /// 检查协议板是否升级
        /// </summary>
        /// <param name="listUpgrade"></param>
        /// <param name="nFixtureID"></param>
        /// <param name="objUpgradeWnd"></param>
        /// <returns> 为TRUE的时候需要升级 </returns>
        public bool CheckProUpdating(List<Form> listUpgrade, int nFixtureID, ref object objUpgradeWnd)
        {
            // A null window means the fixture is not attached to any reserved upgrade, so the
            // method returns false; any non-null window, in whatever state, makes the method
            // return true for this call.
            if (objUpgradeWnd != null)
            {
                // Counts the other windows in reserveRunning, excluding this one; the count caps
                // how many batch upgrades run at once.
                int nCount = GetExistUpgradeCount(listUpgrade, objUpgradeWnd);
                if (objUpgradeWnd is ZwjUpdateAll)
                {
                    //中位机
                    ZwjUpdateAll zwip = objUpgradeWnd as ZwjUpdateAll;
                    // A finished window sends the completion tip and clears the reference, so the
                    // next call for this fixture returns false and the fixture is free to join
                    // another window.
                    if (zwip.Typee == ZwjUpdateAll.Type.reserveFinish)
                    {
                        if (actSendTipEver != null) actSendTipEver(nFixtureID, Leaver.one, Common.Resource.Resource.MakeProgress0Send1);
                        objUpgradeWnd = null;
                    }
                    else if (zwip.Typee == ZwjUpdateAll.Type.reserveWait)
                    {
                        // Exceptions from checking or starting the upgrade are logged and
                        // swallowed, so the method still returns true for this call.
                        try
                        {
                            bool flag = true;
                            // flag stays true only if every fixture registered in DicFixPrepared
                            // is marked true, so an empty dictionary also passes; for example, {1:
                            // true, 2: false} leaves flag false and the window keeps waiting.
                            foreach (KeyValuePair<int, bool> item in zwip.DicFixPrepared) if (!item.Value) flag = false;

                            // Starting needs all fixtures prepared and at most two other running
                            // windows; with three others running, nCount is 3 and the window stays
                            // in reserveWait until a later call finds a free slot.
                            if (flag && nCount < 3)
                            {
                                LogFile.LogHit(string.Format("夹具{0}启动升级中位机任务", nFixtureID, zwip.Typee));
                                //开始批升
                                zwip.StartUpgrade(false); 
                                //执行自动寻找下一个称重机逻辑
                                zwip.NextZwj();
                            }
                        }
                        catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
                    }
                }
                else if (objUpgradeWnd is XwjUpdateAll)
                {
                    //下位机
                    XwjUpdateAll xwjUp = objUpgradeWnd as XwjUpdateAll;
                    // Same finish handling as for ZwjUpdateAll windows, except that the tip also
                    // carries the window's SelectedXwjType.
                    if (xwjUp.Typee == XwjUpdateAll.Type.reserveFinish)
                    {
                        if (actSendTipEver != null) actSendTipEver(nFixtureID, Leaver.one, string.Format(Common.Resource.Resource1.MakeProgress1Send1, xwjUp.SelectedXwjType));
                        objUpgradeWnd = null;
                    }
                    else if (xwjUp.Typee == XwjUpdateAll.Type.reserveWait)
                    {
                        try
                        {
                            bool flag = true;
                            foreach (KeyValuePair<int, bool> item in xwjUp.DicFixPrepared) if (!item.Value) flag = false;

                            // Same gate as for ZwjUpdateAll windows: every fixture prepared and
                            // fewer than three others running; StartUpgrade is called here with no
                            // argument.
                            if (flag && nCount < 3)
                            {
                                LogFile.LogHit(string.Format("夹具{0}启动升级下位机任务", nFixtureID, xwjUp.Typee));
                                //开始批升
                                xwjUp.StartUpgrade();
                                //执行自动寻找下一个称重机逻辑
                                xwjUp.NextZwj();
                            }
                        }
                        catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
                    }
                }
                else
                {
                    // Any other object in the reference is logged and cleared, yet the method
                    // still returns true for this call.
                    LogFile.LogErr(string.Format("升级窗口异常:{0}", objUpgradeWnd));
                    objUpgradeWnd = null;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 正在升级的
        /// </summary>
        /// <param name="listUpgrade"></param>
        /// <param name="objUpgradeWnd"></param>
        /// <returns></returns>
        private int GetExistUpgradeCount(List<Form> listUpgrade, object objUpgradeWnd)
        {
            // Windows of either type count only in reserveRunning; the given window is skipped by
            // reference comparison, and forms of other types are ignored.
            int count = 0;
            foreach (Form frm in listUpgrade)
            {
                if (frm == objUpgradeWnd) continue;//退出自己
                if (frm is ZwjUpdateAll)
                {
                    if (((ZwjUpdateAll)frm).Typee == ZwjUpdateAll.Type.reserveRunning)
                        count++;
                }
                else if (frm is XwjUpdateAll)
                {
                    if (((XwjUpdateAll)frm).Typee == XwjUpdateAll.Type.reserveRunning)
                        count++;
                }
            }
            return count;
        }



        //检查协议板升级窗口
        public bool CheckProToUpdate(bool IsConversion, int nFixtureID, ref List<Form> listUpgrade, ref object objUpgradeWnd,Func<ushort,bool> funcAccord)
        {
            // The search runs only when IsConversion is set; otherwise the method returns false
            // and leaves objUpgradeWnd untouched.
            if (IsConversion)
            {
                foreach (Form Frm in listUpgrade)
                {
                    if (Frm is ZwjUpdateAll)
                    {
                        // funcAccord is asked about the window's first device ID; a false answer
                        // skips the window, while a null funcAccord makes the ?. expression null
                        // rather than false, so every window is considered.
                        ZwjUpdateAll zwjUp = (ZwjUpdateAll)Frm;
                        //夹具在准备

                        if (funcAccord?.Invoke(zwjUp.ListDevID[0]) == false) { continue; }
                        //准备机型
                        if (zwjUp.Typee == ZwjUpdateAll.Type.reserveWait)
                        {
                            if (actSendTipEver != null)
                                actSendTipEver(nFixtureID, Leaver.one, Common.Resource.Resource.MakeProgress0Send4);
                            // Registers this fixture as prepared in the window; CheckProUpdating
                            // starts the batch only once every entry in this dictionary is true.
                            zwjUp.DicFixPrepared[nFixtureID] = true;
                            // The first accepted waiting window wins and the loop stops, so a
                            // fixture joins at most one window per call.
                            objUpgradeWnd = Frm;
                            break;
                        }
                    }
                    else if (Frm is XwjUpdateAll)
                    {
                        XwjUpdateAll xwjUp = (XwjUpdateAll)Frm;

                        //夹具在准备

                        if (funcAccord?.Invoke(xwjUp.ListDevID[0]) == false) { continue; }
                        //准备机型
                        if (xwjUp.Typee == XwjUpdateAll.Type.reserveWait)
                        {
                            if (actSendTipEver != null)
                                actSendTipEver(nFixtureID, Leaver.one, string.Format(Common.Resource.Resource1.MakeProgress1Send2, xwjUp.SelectedXwjType));
                            xwjUp.DicFixPrepared[nFixtureID] = true;

                            objUpgradeWnd = Frm;
                            break;
                        }
                    }
                }
                // objUpgradeWnd is not reset before the loop, so a window already held in the
                // reference also yields true even when this call found no match.
                if (objUpgradeWnd != null)
                {
                    return true;
                }
                return false;
            }
            return false;
        }



        //升级窗口询问
        /// <summary>
        /// 检查升级或命令中的窗口是否能关闭
        /// </summary>
        /// <param name="ListUpgrade"></param>
        /// <param name="isOneZwjSomeFix"></param>
        /// <param name="presenceUpgrade"></param>
        /// <returns></returns>
        public bool UpgradeAllowDispose(List<Form> ListUpgrade, bool isOneZwjSomeFix, ref bool presenceUpgrade)
        {
            // ListError and ListDoing collect fixture IDs of waiting and running windows;
            // ListErrorZwj and ListDoingZwj collect device IDs and are used only when
            // isOneZwjSomeFix is set.
            List<int> ListError = new List<int>();
            List<int> ListDoing = new List<int>();
            List<int> ListErrorZwj = new List<int>();
            List<int> ListDoingZwj = new List<int>();

            // In this branch, windows of both types are described by the device IDs in their
            // ListDevID, and each ID is added once to the waiting or running device list.
            if (isOneZwjSomeFix)
            {
                foreach (Form Frm in ListUpgrade)
                {
                    if (Frm is ZwjUpdateAll)
                    {
                        ZwjUpdateAll zwjUp = (ZwjUpdateAll)Frm;
                        if (zwjUp.Typee == ZwjUpdateAll.Type.reserveWait)
                        {
                            foreach (ushort index in zwjUp.ListDevID)
                            {
                                int DevID = (int)index;
                                if (ListErrorZwj.Contains(DevID) == false)
                                {
                                    ListErrorZwj.Add(DevID);
                                }
                            }
                            continue;
                        }
                        else if (zwjUp.Typee == ZwjUpdateAll.Type.reserveRunning)
                        {
                            foreach (ushort index in zwjUp.ListDevID)
                            {
                                int DevID = (int)index;
                                if (ListDoingZwj.Contains(DevID) == false)
                                    ListDoingZwj.Add(DevID);
                            }
                        }
                    }
                    else if (Frm is XwjUpdateAll)
                    {
                        XwjUpdateAll xwjUp = (XwjUpdateAll)Frm;
                        if (xwjUp.Typee == XwjUpdateAll.Type.reserveWait)
                        {
                            foreach (ushort index in xwjUp.ListDevID)
                            {
                                int DevID = (int)index;
                                if (ListErrorZwj.Contains(DevID) == false)
                                {
                                    ListErrorZwj.Add(DevID);
                                }
                            }
                            continue;
                        }
                        if (xwjUp.Typee == XwjUpdateAll.Type.reserveRunning)
                        {
                            foreach (ushort index in xwjUp.ListDevID)
                            {
                                int DevID = (int)index;
                                if (ListDoingZwj.Contains(DevID) == false)
                                    ListDoingZwj.Add(DevID);
                            }
                        }
                    }
                }
            }
            else
            {
                // Otherwise each window contributes its FixID, once, to the waiting or running
                // fixture list; windows in other states add nothing.
                foreach (Form Frm in ListUpgrade)
                {
                    if (Frm is ZwjUpdateAll)
                    {
                        ZwjUpdateAll zwjUp = (ZwjUpdateAll)Frm;
                        if (zwjUp.Typee == ZwjUpdateAll.Type.reserveWait && ListError.Contains(zwjUp.FixID) == false)
                        {
                            ListError.Add(zwjUp.FixID);
                        }
                        else if (zwjUp.Typee == ZwjUpdateAll.Type.reserveRunning && ListDoing.Contains(zwjUp.FixID) == false)
                        {
                            ListDoing.Add(zwjUp.FixID);
                        }
                    }
                    else if (Frm is XwjUpdateAll)
                    {
                        XwjUpdateAll xwjUp = (XwjUpdateAll)Frm;
                        if (xwjUp.Typee == XwjUpdateAll.Type.reserveWait && ListError.Contains(xwjUp.FixID) == false)
                        {
                            ListError.Add(xwjUp.FixID);
                        }
                        else if (xwjUp.Typee == XwjUpdateAll.Type.reserveRunning && ListDoing.Contains(xwjUp.FixID) == false)
                        {
                            ListDoing.Add(xwjUp.FixID);
                        }
                    }
                }
            }

            //提示

            if (ListDoing.Count > 0)
            {
                // Only one prompt is shown, chosen in this order: running fixtures, waiting
                // fixtures, running devices, then waiting devices. Example: fixtures 3 and 5
                // running build the fixture text, then "3、5", then UpgradExitprompt.
                string msg = Common.Resource.Resource.fixture;
                for (int i = 0; i < ListDoing.Count; i++)
                {
                    if (i != 0)
                        msg += "、";
                    msg += ListDoing[i].ToString();
                }
                msg += Common.Resource.Resource.UpgradExitprompt;
                // The default button is No. Yes logs the message and falls through to set
                // presenceUpgrade to true, while No returns false and leaves presenceUpgrade
                // unchanged.
                if (MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    LogFile.LogErr(msg);
                else
                    return false;
            }
            else if (ListError.Count > 0)
            {
                string msg = Common.Resource.Resource.fixture;
                for (int i = 0; i < ListError.Count; i++)
                {
                    if (i != 0)
                        msg += "、";
                    msg += ListError[i].ToString();
                }
                msg += Common.Resource.Resource.ReserExitprompt;
                // Same confirmation as above, but for fixtures whose windows are still waiting,
                // using ReserExitprompt.
                if (MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    LogFile.LogErr(msg);
                else
                    return false;
            }
            else if (ListDoingZwj.Count > 0)
            {
                // Device-based prompts can only appear when isOneZwjSomeFix was set, because only
                // that branch fills the device lists.
                string msg = Common.Resource.Resource.devID;
                for (int i = 0; i < ListDoingZwj.Count; i++)
                {
                    if (i != 0)
                        msg += "、";
                    msg += ListDoingZwj[i].ToString();
                }
                msg += Common.Resource.Resource.UpgradExitprompt;
                if (MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    LogFile.LogErr(msg);
                else
                    return false;
            }
            else if (ListErrorZwj.Count > 0)
            {
                string msg = Common.Resource.Resource.devID;
                for (int i = 0; i < ListErrorZwj.Count; i++)
                {
                    if (i != 0)
                        msg += "、";
                    msg += ListErrorZwj[i].ToString();
                }
                msg += Common.Resource.Resource.ReserExitprompt;
                if (MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    LogFile.LogErr(msg);
                else
                    return false;
            }
            else
            {
                //可以退出
                presenceUpgrade = false;
                // Nothing is waiting or running, so closing is allowed without a prompt and
                // presenceUpgrade reports false.
                return true;
            }
            //需要退出
            presenceUpgrade = true;
            // Reached only after the user answered Yes: closing is allowed and presenceUpgrade
            // reports that upgrades were still present.
            return true;
        }


        /// <summary>
        /// 退出升级
        /// </summary>
        /// <param name="ListUpgrade"></param>
        public void ClearUpgrade(ref List<Form> ListUpgrade)
        {
            // Each window's state is set to undefine before Dispose. Forms of other types are not
            // disposed, but they leave the list too, because the list is cleared afterwards.
            foreach (Form Frm in ListUpgrade)
            {
                if (Frm is ZwjUpdateAll)
                {
                    ((ZwjUpdateAll)Frm).Typee = ZwjUpdateAll.Type.undefine;
                    ((ZwjUpdateAll)Frm).Dispose();
                }
                else if (Frm is XwjUpdateAll)
                {
                    ((XwjUpdateAll)Frm).Typee = XwjUpdateAll.Type.undefine;
                    ((XwjUpdateAll)Frm).Dispose();
                }
            }
            ListUpgrade.Clear();
        }

        //检查有没有重复
        public bool OnAddUpgradeZwjTask_Isrepeat(ZwjUpdateAll zwjUp, List<Form> listUpgrade)
        {
            // An empty device selection shows a message and rejects the task; the window is not
            // disposed on this path.
            if (zwjUp.ListUpgradeZwj.Count <= 0)
            {
                MessageBox.Show(Common.Resource.Resource.NoSelectzwj);
                return false;
            }
            List<Device> ListRepeat = new List<Device>();
            foreach (Form Frm in listUpgrade)
            {
                if (Frm is ZwjUpdateAll)
                {
                    ZwjUpdateAll zwjUpIng = (ZwjUpdateAll)Frm;
                    // Only windows whose Typee lies from reserveWait up to but not including
                    // reserveFinish take part, so the test relies on the numeric order of the Type
                    // values.
                    if (zwjUpIng.Typee >= ZwjUpdateAll.Type.reserveWait && zwjUpIng.Typee < ZwjUpdateAll.Type.reserveFinish)
                    {//批升中才需要
                        foreach (Device devNow in zwjUp.ListUpgradeZwj)
                        {
                            foreach (Device devSource in zwjUpIng.ListUpgradeZwj)
                            {
                                // Devices match only when both DevType and DevID agree. Each new
                                // device enters the repeat list once, checked by Contains on the
                                // Device object, even if several active windows share it.
                                if (devNow.DevType == devSource.DevType && devNow.DevID == devSource.DevID)
                                {
                                    if (ListRepeat.Contains(devNow) == false)
                                        ListRepeat.Add(devNow);
                                }
                            }
                        }
                    }
                }
            }
            if (ListRepeat.Count > 0)
            {
                //重复
                string msg = Common.Resource.Resource.zwj;
                // Builds the prompt from the repeated DevIDs joined by "、"; for example, devices 2
                // and 7 give the zwj text, then "2、7", then RepeatUpPrompt.
                for (int i = 0; i < ListRepeat.Count; i++)
                {
                    if (i != 0)
                        msg += "、";
                    msg += ListRepeat[i].DevID.ToString();
                }
                msg += Common.Resource.Resource.RepeatUpPrompt;
                // Answering No disposes the new window and returns false. Yes, or no repeats at
                // all, returns true.
                if (MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    zwjUp.Dispose();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查有没有重复
        /// </summary>
        /// <param name="xwjUp"></param>
        /// <param name="listUpgrade"></param>
        /// <returns></returns>
        public bool OnAddUpgradeXwjTask_Isrepeat(XwjUpdateAll xwjUp, List<Form> listUpgrade)
        {
            // Entries in ListUpgradeXwj are strings compared by value; an empty selection finds no
            // repeats and returns true.
            List<string> ListRepeat = new List<string>();
            foreach (Form Frm in listUpgrade)
            {
                if (Frm is XwjUpdateAll)
                {
                    XwjUpdateAll xwjUpIng = (XwjUpdateAll)Frm;
                    // Uses the same active-state range as the ZwjUpdateAll check, and only
                    // XwjUpdateAll windows in the list are compared.
                    if (xwjUpIng.Typee >= XwjUpdateAll.Type.reserveWait && xwjUpIng.Typee < XwjUpdateAll.Type.reserveFinish)
                    {//批升中才需要
                        foreach (string devNow in xwjUp.ListUpgradeXwj)
                        {
                            foreach (string devSource in xwjUpIng.ListUpgradeXwj)
                            {
                                if (devNow == devSource)
                                {
                                    if (ListRepeat.Contains(devNow) == false)
                                        ListRepeat.Add(devNow);
                                }
                            }
                        }
                    }
                }
            }
            if (ListRepeat.Count > 0)
            {
                //重复
                string msg = Common.Resource.Resource.xwj;
                for (int i = 0; i < ListRepeat.Count; i++)
                {
                    if (i != 0)
                        msg += "、";
                    msg += ListRepeat[i];
                }
                msg += Common.Resource.Resource.RepeatUpPrompt;
                // Answering No disposes the new window and returns false; otherwise the task is
                // accepted.
                if (MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    xwjUp.Dispose();
                    return false;
                }
            }
            return true;
        }


        
    }
}
