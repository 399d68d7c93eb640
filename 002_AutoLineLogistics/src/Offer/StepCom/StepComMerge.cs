/*
 * Produces the Step used for a test by loading a step file and layering settings onto it in a set
 * order. Control parameters from the line configuration come first when auto control is on, then
 * the file name and retest flag, whole-step protection for device types numbered below 27, the
 * file's own AtlPrt, and finally the caller's prt.Atl.
 */
using System;
using System.IO;

using AutoLineLogistics.Static;
using Common;
using Common.Resource;
using Common.IoDirFile;
using Common.Nda.Tran;
using Common.CommonRecData;

namespace AutoLineLogistics.Offer.StepCom
{
    public class StepComMerge
    {
        public Step Merge(string xmlPath, bool IsRetest, StepAtlPrt prt, SystemSet sysSet)
        {
            // Unlike GetXmlNumberOfSteps, the file is loaded with sysSet.ByteCodePath; a null load
            // throws.
            Step stepData = XmlStep.LoadStepFile(xmlPath, sysSet.ByteCodePath);
            if (stepData == null)
            {
                throw new Exception(string.Format(Resource1.IFactory1Send14, xmlPath));
            }
            return MergeStep(stepData, xmlPath, IsRetest, prt, sysSet);
        }


        public Step MergeStep(Step stepData, string xmlPath, bool IsRetest, StepAtlPrt prt, SystemSet sysSet)
        {
            if (ConfigVariable.Instance.ConfigPlus.IsAutoControl)
            {
                MergeCtrlParameter mergeCtrl = new MergeCtrlParameter();
                //同步等待延时
                mergeCtrl.IsSetCtrlWait = ConfigVariable.Instance.ConfigPlus.IsSynchronousWaitDelay;
                //压力预偏差设置
                mergeCtrl.IsSetCtrlPress = ConfigVariable.Instance.ConfigPlus.IsPressureDeviationSet;
                //同步等待延时时间
                mergeCtrl.nCtrlWaitTime = (uint)ConfigVariable.Instance.ConfigPlus.SynchronizationWaitTime;
                //压力预偏差阈值
                mergeCtrl.dPreDeviation = ConfigVariable.Instance.ConfigPlus.PressureDeviation;
                //压力切换实际等待时间
                mergeCtrl.dPressPrtDelayTime = ConfigVariable.Instance.ConfigPlus.PressPrtDelayTime;

                Common.Merge.MergeCtrl.MergeCtrlStep(stepData, mergeCtrl);
            }

            stepData.StepFileName = Path.GetFileName(xmlPath);
            stepData.IsRetest = IsRetest;
            if ((int)AutoLineLogistics.Static.ConfigVariable.Instance.devType < 27)
            {
                stepData.MergeWholePrt(sysSet);
            }
            if (stepData.AtlPrt != null)
            {
                stepData.MergeAtlPrt(stepData.AtlPrt.Atl, sysSet, 0f);
            }
            // The file's own protection is merged before this one, so prt must not be null and its
            // Atl is always applied last.
            stepData.MergeAtlPrt(prt.Atl, sysSet, 0f);
            return stepData;
        }
    }
}
