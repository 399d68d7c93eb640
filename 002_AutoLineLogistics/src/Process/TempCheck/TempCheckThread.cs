/*
 * Holds a three-state progress value for the temperature check and two private time points; Init
 * neither sets nor reads any of them.
 */
using Common.AutoLinePlusConfig;
using System;

namespace AutoLineLogistics.Process.TempCheck
{
    public class TempCheckThread
    {
        public states TempCheckThreadStates { get;  set; }
        private DateTime TimeoutRecordPoint { get;  set; }
        private DateTime StableRecordPoint { get;  set; }


        public void Init()
        {
            
        }


        public enum states
        {
            NotPerformed,
            InProgress,
            Finished
        }
    }
}
