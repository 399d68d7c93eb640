using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// One K/B set of a channel, range and segment: the gain (K) and offset (B) of its output (DA)
    /// and of its measurement (AD). Besides the working values it keeps the values the device holds
    /// (the saved copy) and the values before the last calculation (the temporary copy).
    /// </summary>
    public class KBValue
    {
        public Int32 lDA_K { get; set; }
        public Int32 lDA_B { get; set; }
        public Int32 lAD_K { get; set; }
        public Int32 lAD_B { get; set; }

        /// <summary>The values the device holds (read back or last written).</summary>
        public Int32 lDA_K_Save { get; set; }
        public Int32 lDA_B_Save { get; set; }
        public Int32 lAD_K_Save { get; set; }
        public Int32 lAD_B_Save { get; set; }

        /// <summary>The values before the last calculation.</summary>
        public Int32 lDA_K_Temp { get; set; }
        public Int32 lDA_B_Temp { get; set; }
        public Int32 lAD_K_Temp { get; set; }
        public Int32 lAD_B_Temp { get; set; }

        /// <summary>The segment's low and high calibration points, as DA and AD codes.</summary>
        public Int32 lDA_LowPoint { get; set; }
        public Int32 lDA_HighPoint { get; set; }
        public Int32 lAD_LowPoint { get; set; }
        public Int32 lAD_HighPoint { get; set; }

        /// <summary>The set was calculated from readings.</summary>
        public bool bIsCalibrate { get; set; }

        /// <summary>The set was passed for writing to the device.</summary>
        public bool bWritten { get; set; }

        public CailEnum.KBValueStatus nState { get; set; } = CailEnum.KBValueStatus.UNINIT;

        /// <summary>Keeps the working values as the temporary copy, before a calculation replaces them.</summary>
        public void l_Save_Temp_Copy()
        {
            lDA_K_Temp = lDA_K;
            lDA_B_Temp = lDA_B;
            lAD_K_Temp = lAD_K;
            lAD_B_Temp = lAD_B;
        }

        /// <summary>The working values become the saved copy (the device took them).</summary>
        public void l_Save_Copy()
        {
            lDA_K_Save = lDA_K;
            lDA_B_Save = lDA_B;
            lAD_K_Save = lAD_K;
            lAD_B_Save = lAD_B;
        }

        /// <summary>The values before the calculation become the working values again.</summary>
        public void Before_Copy_After()
        {
            lDA_K = lDA_K_Temp;
            lDA_B = lDA_B_Temp;
            lAD_K = lAD_K_Temp;
            lAD_B = lAD_B_Temp;
        }

        public void SetKBWritten()
        {
            bWritten = true;
        }

        /// <summary>The calibration points under the names the client reads them by.</summary>
        public Int32 lDALowPoint { get { return lDA_LowPoint; } set { lDA_LowPoint = value; } }
        public Int32 lDAHighPoint { get { return lDA_HighPoint; } set { lDA_HighPoint = value; } }
        public Int32 lADLowPoint { get { return lAD_LowPoint; } set { lAD_LowPoint = value; } }
        public Int32 lADHighPoint { get { return lAD_HighPoint; } set { lAD_HighPoint = value; } }
    }
}
