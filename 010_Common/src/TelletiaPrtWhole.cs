using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWhole.
    /// </summary>
    public class TelletiaPrtWhole
    {
        public string auxTempRise { get; set; } = "";

        public string beginHoldAfterATime { get; set; } = "";

        public string capMult { get; set; } = "";

        public string capMultH { get; set; } = "";

        public string capMultL { get; set; } = "";

        public string cutoffVoltBeginStep { get; set; } = "";

        public string delayPressure { get; set; } = "";

        public string poVoltH { get; set; } = "";

        public string poVoltL { get; set; } = "";

        public string PressStayTime { get; set; } = "";

        public string pressureContimueTime { get; set; } = "";

        public string pressureLeakageRate { get; set; } = "";

        public string pressureLeakageRateTime { get; set; } = "";

        public string prtPressureH { get; set; } = "";

        public string prtPressureL { get; set; } = "";

        public string prtVoltLowerBeginStep { get; set; } = "";

        public string prtVoltUpperBeginStep { get; set; } = "";

        public string RecordIntervalWhenFinish { get; set; } = "";

        public string RecordIntervalWhenPause { get; set; } = "";

        public string RecordIntervalWhenPrt { get; set; } = "";

        public string RecordIntervalWhenStop { get; set; } = "";

        public string recordWhenFinish { get; set; } = "";

        public string recordWhenPause { get; set; } = "";

        public string recordWhenPrt { get; set; } = "";

        public string recordWhenStop { get; set; } = "";

        public string releaseTime { get; set; } = "";

        public string TailBatteryCount { get; set; } = "";

        public string TailBatteryTimeOut { get; set; } = "";

        public bool UsingTempRange { get; set; }

        public string vacuumTime { get; set; } = "";

        public string vacuumValue { get; set; } = "";

        public string WholeStopAndPrt { get; set; } = "";
    }
}
