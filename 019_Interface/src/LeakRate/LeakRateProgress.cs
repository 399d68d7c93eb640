namespace Interface.LeakRate
{
    /// <summary>
    /// Progress of a block-up or leak-rate run of one fixture. The callers name the same values
    /// three ways (_0/_100, Progress0/Progress100, Ready/Init/Finish), so those are aliases.
    /// </summary>
    public class LeakRateProgress
    {
        public enum Progress
        {
            /// <summary>
            /// Not in the block-up or leak-rate stage (the run is stopped).
            /// </summary>
            Undefine = -1,
            /// <summary>
            /// Ready to start: the engine starts a run from this value.
            /// </summary>
            _0 = 0,
            Progress0 = 0,
            Ready = 0,
            Init = 0,
            /// <summary>
            /// Pumping the vacuum.
            /// </summary>
            Vacuum = 25,
            /// <summary>
            /// Waiting for the pressure to settle.
            /// </summary>
            Steady = 50,
            /// <summary>
            /// Holding the pressure and measuring.
            /// </summary>
            Maintain = 75,
            /// <summary>
            /// Finished and passed: the engine moves the fixture on.
            /// </summary>
            _100 = 100,
            Progress100 = 100,
            Finish = 100,
            /// <summary>
            /// Finished and failed (errCode and errFloorState say why).
            /// </summary>
            Fail = 101,
            /// <summary>
            /// Gave up waiting (the PLC condition never came).
            /// </summary>
            OvertimeExit = 102,
        }
    }
}
