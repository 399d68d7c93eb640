namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A fixture's PLC conditions as GetProgressCnd reads them for its device (open/closed,
        /// tray in place, request, move done, finish, pressure, the flow the fixture runs ...); the
        /// stage machine decides from them when a fixture goes on.
        /// </summary>
        public class ProgressCnd
        {
            /// <summary>
            /// Fixture closed (pressed).
            /// </summary>
            public bool bClose { get; set; }

            /// <summary>
            /// Fixture open.
            /// </summary>
            public bool bOpen { get; set; }

            /// <summary>
            /// A tray (material) is in the fixture.
            /// </summary>
            public bool bHaveMaterial { get; set; }

            /// <summary>
            /// No tray (material) is in the fixture.
            /// </summary>
            public bool bNoMaterial { get; set; }

            /// <summary>
            /// The PLC requests the fixture's next action.
            /// </summary>
            public bool bReq { get; set; }

            /// <summary>
            /// The PLC's move (send) is done.
            /// </summary>
            public bool bMov2 { get; set; }

            /// <summary>
            /// The PLC asks the tray out (finished).
            /// </summary>
            public bool bFinish { get; set; }

            /// <summary>
            /// The PLC's location type bit.
            /// </summary>
            public bool bLocatType { get; set; }

            /// <summary>
            /// The lift is in place.
            /// </summary>
            public bool bInplace { get; set; }

            /// <summary>
            /// The lift is not in place.
            /// </summary>
            public bool bNoInplace { get; set; }

            /// <summary>
            /// The PLC runs in auto mode.
            /// </summary>
            public bool bAuto { get; set; }

            /// <summary>
            /// The fire door is closed.
            /// </summary>
            public bool bFireDoorClose { get; set; }

            /// <summary>
            /// The solenoid valve is closed.
            /// </summary>
            public bool bSolenoidClose { get; set; }

            /// <summary>
            /// Smoke detector alarm at the fixture (1) or none (0).
            /// </summary>
            public int nSmoke { get; set; }

            /// <summary>
            /// Door instruction (remote control) set (1) or not (0).
            /// </summary>
            public int nDoorInstruction { get; set; }

            /// <summary>
            /// Second request bit of the PLC.
            /// </summary>
            public bool bReq1 { get; set; }

            /// <summary>
            /// The PLC asks the fixture's start to be checked.
            /// </summary>
            public bool bCheckStart { get; set; }

            /// <summary>
            /// The PLC asks for the pretest.
            /// </summary>
            public bool bPretest { get; set; }

            /// <summary>
            /// The PLC asks for the barcodes to be scanned.
            /// </summary>
            public bool bScanCodeReq { get; set; }

            /// <summary>
            /// The tray's last row is at the fixture.
            /// </summary>
            public bool bLastRow { get; set; }

            /// <summary>
            /// The fixture asks for the test result.
            /// </summary>
            public bool bFixGetResult { get; set; }

            /// <summary>
            /// Number of cells the fixture tests (from the PLC's battery location).
            /// </summary>
            public int FixTestCount { get; set; }

            /// <summary>
            /// Channel position the PLC is testing now.
            /// </summary>
            public uint codeLocation { get; set; }

            /// <summary>
            /// The fixture's pressure, in display units.
            /// </summary>
            public double dPressure { get; set; }

            /// <summary>
            /// The flow the fixture runs (formation or capacity).
            /// </summary>
            public FORM_TYPE FlowType { get; set; }
        }
    }
}
