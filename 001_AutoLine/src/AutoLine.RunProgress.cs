using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The running fixtures whose started channels the real-time data has shown in their test.
        /// </summary>
        private readonly HashSet<int> _fixTestSeen = new HashSet<int>();

        /// <summary>
        /// Moves a fixture on along the plain line's stages (FixtureStatus.DefaultProgress: Free,
        /// WaitStart, GetBarcode, GetStep, Starting, Running, Export, GetResult, SendResult,
        /// TestFinish) once the stage's work is done, as each stage's handler leaves it: a fixture
        /// with no saved stage (Undefine, the ini's 0) starts Free; a tray in the bed (the PLC's
        /// material bit) ends Free; WaitStart ends when RunProWaitStart has found pressure and
        /// temperature in range and the bed is closed on the tray; the barcode, step, result and
        /// send stages end on their Finished flags; Starting ends when every device sent a start
        /// has confirmed it (DicStartFlag); Running ends when the fixture's channels, once seen in
        /// their test, hold none any more; Export ends on Exported; and TestFinish goes back to
        /// Free when the tray has left the bed. Called by the fixture loop for each fixture before
        /// its stage's work, which also runs the fixture's reset rules (FixtureStatus.Refresh).
        /// Stages outside that list are moved by their own handlers.
        /// </summary>
        private void RunProgress(FixtureStatus fix)
        {
            fix.Refresh();
            FixtureStatus.Progress next = fix.Progres;
            switch (fix.Progres)
            {
                case FixtureStatus.Progress.Undefine:
                    next = FixtureStatus.Progress.Free;
                    break;
                case FixtureStatus.Progress.Free:
                    {
                        ProgressCnd cnd = GetFixProgressCnd(fix);
                        if (cnd != null && cnd.bHaveMaterial)
                        {
                            next = FixtureStatus.Progress.WaitStart;
                        }
                        break;
                    }
                case FixtureStatus.Progress.WaitStart:
                    {
                        ProgressCnd cnd = GetFixProgressCnd(fix);
                        if (fix.IsPressInRange && fix.IsTempInRange && cnd != null && cnd.bHaveMaterial && cnd.bClose)
                        {
                            next = FixtureStatus.Progress.GetBarcode;
                        }
                        break;
                    }
                case FixtureStatus.Progress.GetBarcode:
                    if (fix.GetBarcodeFinished)
                    {
                        next = FixtureStatus.Progress.GetStep;
                    }
                    break;
                case FixtureStatus.Progress.GetStep:
                    if (fix.GetStepFinished)
                    {
                        next = FixtureStatus.Progress.Starting;
                    }
                    break;
                case FixtureStatus.Progress.Starting:
                    if (fix.DicStartFlag.Count > 0 && !fix.DicStartFlag.ContainsValue(false))
                    {
                        next = FixtureStatus.Progress.Running;
                    }
                    break;
                case FixtureStatus.Progress.Running:
                    if (IsFixTestInProcess(fix))
                    {
                        _fixTestSeen.Add(fix.FixtureID);
                    }
                    else if (_fixTestSeen.Contains(fix.FixtureID))
                    {
                        next = FixtureStatus.Progress.Export;
                    }
                    break;
                case FixtureStatus.Progress.Export:
                    if (fix.Exported)
                    {
                        next = FixtureStatus.Progress.GetResult;
                    }
                    break;
                case FixtureStatus.Progress.GetResult:
                    if (fix.GetResultFinished)
                    {
                        next = FixtureStatus.Progress.SendResult;
                    }
                    break;
                case FixtureStatus.Progress.SendResult:
                    if (fix.SendResultFinished)
                    {
                        next = FixtureStatus.Progress.TestFinish;
                    }
                    break;
                case FixtureStatus.Progress.TestFinish:
                    {
                        ProgressCnd cnd = GetFixProgressCnd(fix);
                        if (cnd != null && !cnd.bHaveMaterial)
                        {
                            next = FixtureStatus.Progress.Free;
                        }
                        break;
                    }
            }
            if (next != fix.Progres)
            {
                _fixTestSeen.Remove(fix.FixtureID);
                SaveProgress(fix, next);
                fix.Refresh();
            }
        }

        /// <summary>
        /// The PLC's condition of the fixture's bed, read on the fixture's first device (null while
        /// the fixture has no channels or its device is not known).
        /// </summary>
        private ProgressCnd GetFixProgressCnd(FixtureStatus fix)
        {
            List<FixtureConfig> c = _config.GetChlConfig(fix.FixtureID - 1);
            if (c.Count <= 0)
            {
                return null;
            }
            return GetProgressCnd(fix, c[0].DevID);
        }

        /// <summary>
        /// Whether a channel of the fixture (its channel configuration, as the start checks it:
        /// the barcodes are dropped once the fixture runs) holds a test (runs, pauses or waits).
        /// </summary>
        private bool IsFixTestInProcess(FixtureStatus fix)
        {
            foreach (FixtureConfig f in _config.GetChlConfig(fix.FixtureID - 1))
            {
                Channel chl = LookForChl(fix.FixtureID, f, false);
                if (chl != null && chl.WorkTypee.IsProcess())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
