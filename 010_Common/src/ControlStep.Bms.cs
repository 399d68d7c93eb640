using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What the BMS editors need of a control step's bus data: how many frames it sends, and its
    /// short text and tip for data not yet put into a step.
    /// </summary>
    public partial class ControlStep
    {
        /// <summary>
        /// The frames the packages and the SMBus send: every message of every package and every
        /// register of the SMBus chips.
        /// </summary>
        public static int GetBmsDataFrameCount(List<GARRAVEX> listGarravex, SMBUS smbus)
        {
            int nCount = 0;
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    nCount += garravex.messages.Count;
                }
            }
            if (smbus != null)
            {
                foreach (Chip chip in smbus.listChip)
                {
                    nCount += chip.listReg.Count;
                }
            }
            return nCount;
        }

        /// <summary>
        /// The frames this step sends.
        /// </summary>
        public int GetBmsDataFrameCount()
        {
            return GetBmsDataFrameCount(ListBinGarravex, BinSmbus);
        }

        /// <summary>
        /// GetBmsCtrlStepText of a step that would send these packages and this SMBus.
        /// </summary>
        public static string GetBmsCtrlStepText(List<GARRAVEX> listGarravex, SMBUS smbus)
        {
            ControlStep step = new ControlStep();
            step.ListBinGarravex = listGarravex ?? new List<GARRAVEX>();
            step.BinSmbus = smbus;
            return step.GetBmsCtrlStepText();
        }

        /// <summary>
        /// GetBmsCtrlStepTip of a step that would send these packages and this SMBus.
        /// </summary>
        public static string GetBmsCtrlStepTip(List<GARRAVEX> listGarravex, SMBUS smbus)
        {
            ControlStep step = new ControlStep();
            step.ListBinGarravex = listGarravex ?? new List<GARRAVEX>();
            step.BinSmbus = smbus;
            return step.GetBmsCtrlStepTip();
        }
    }
}
