/*
 * Pre-checks a step file before it is used: counting its steps, comparing that count with the
 * number carried in its file name, and checking its flow type against the saved protection
 * parameters.
 */
using System;
using System.Linq;
using System.IO;

using AutoLineLogistics.Static;
using Common;
using Common.Resource;
using Common.IoDirFile;
using Common.Nda.Tran;



namespace AutoLineLogistics.Offer.StepCom
{
    public static class StepComDefensive
    {
        /// <summary>
        /// 取xml文件中包含多少步
        /// </summary>
        public static int GetXmlNumberOfSteps(string xmlPath, bool bCtrl = false)
        {
            int nCount = 0;
            Step stepData = XmlStep.LoadStepFile(xmlPath, "");
            if (stepData == null)
            {
                throw new Exception(string.Format(Resource1.IFactory1Send14, xmlPath));
            }
            // Every item adds one; items of type 21 are taken back off unless bCtrl is set, and
            // the first item of type 6 is taken off and ends the count. With types 1, 21, 7, 6, 1
            // and bCtrl false the result is 2; with bCtrl true it is 3.
            foreach (StepItem item in stepData.ListStep)
            {
                nCount++;
                if (item.StepTypee == (StepType.type)21 && !bCtrl)
                {
                    nCount--;
                }
                if (item.StepTypee == (StepType.type)6)
                {
                    nCount--;
                    break;
                }
            }
            return nCount;
        }
        /// <summary>
        /// 行数判断
        /// </summary>
        public static bool JudgeStepNum(string xmlPath, out int nXmlStepCnt, out int nFileStepCount)
        {
            nXmlStepCnt = 0;
            nFileStepCount = 0;
            // The dash-separated segment that FileNameSplit returns for index 3 must parse as an
            // int, otherwise this throws rather than returning false.
            string xmlName = FileComUse.FileNameSplit(Path.GetFileName(xmlPath), 3, '-');
            if (!int.TryParse(xmlName, out nXmlStepCnt))
            {
                throw new Exception(string.Format("JudgeStepNum value:{0} Not int type", xmlName));
            }
            nFileStepCount = GetXmlNumberOfSteps(xmlPath);
            return nXmlStepCnt == nFileStepCount;
        }

        /// <summary>
        /// 调度遍历的流程类型(工艺名),每个夹具不一样的。
        /// 流程类型比较,
        /// strError有错误信息
        /// </summary>
        public static bool ProcessTypeDefensive(string xmlPath, StepAtlPrt prt, out string strError)
        {
            strError = "";
            string strFlowName = Path.GetFileName(xmlPath);
            // The flow name is derived from the file name alone and must be one of prt.ListFlow;
            // the error message lists the allowed names.
            string strFormation = Step.GetFormationByStepName(strFlowName);
            if (string.IsNullOrWhiteSpace(strFormation))
            {
                strError = string.Format("文件:{0},流程类型名为空", strFlowName);
                return false;
            }
            if (!prt.ListFlow.Contains(strFormation))
            {
                strError = string.Format("流程类型名:{0},不在当前保存的保护参数类型中:{1}", strFormation, string.Join(",", prt.ListFlow));
                return false;
            }
            return true;
        }
    }
}
