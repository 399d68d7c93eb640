namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// A copy of what the channel shares with aux channels (place, kind, ranges and the live
        /// values of this moment), kept by an alarm or tip so later data does not change it.
        /// </summary>
        public ChlBase CloneChlBase()
        {
            return new ChlBase
            {
                SvrIP = SvrIP,
                DevType = DevType,
                DevID = DevID,
                UnitID = UnitID,
                ChlID = ChlID,
                RealChlID = RealChlID,
                ChlType = ChlType,
                IsXwjOnline = IsXwjOnline,
                Volt = Volt,
                Curr = Curr,
                Temp = Temp,
                CCap = CCap,
                DCap = DCap,
                CEng = CEng,
                DEng = DEng,
                IR = IR,
                StepID = StepID,
                StepType = StepType,
                WorkType = WorkType,
                TestTime = TestTime,
                TotalTime = TotalTime,
                PrtCode = PrtCode,
                CurrStepRange = CurrStepRange,
                VoltRange = VoltRange,
                TempRange = TempRange,
                IrRange = IrRange,
            };
        }

        /// <summary>
        /// The channel's name: with its device type and the numbers as kept (ToString()), or
        /// without the type as the user counts them (device-unit-channel, unit and channel from 1).
        /// </summary>
        public string ToString(bool bWithDevType)
        {
            return bWithDevType ? ToString() : devUnitChl_ID_ToString();
        }
    }
}
