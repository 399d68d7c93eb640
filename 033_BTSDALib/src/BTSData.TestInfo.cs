using Common;
using Common.Nda;

namespace BTSDALib
{
    public partial class BTSData
    {
        /// <summary>
        /// The step settings the test ran with, as far as the data file keeps them: the step it
        /// started at (test entry), and the battery mass, specific and multiple capacity and rate
        /// mode of the file's own analysis settings. The data file keeps no step list, so ListStep
        /// is empty. Null while no file is open.
        /// </summary>
        public Step GetStep()
        {
            if (File == null)
            {
                return null;
            }
            Step step = new Step();
            if (TestInfo.HasValue)
            {
                step.StartStepID = TestInfo.Value.sStepID;
            }
            XmlNdaxConfig config = GetNdaxConfig();
            if (config != null)
            {
                step.BatteryMass = config.BatteryMass ?? string.Empty;
                step.SpecificCap = config.SpecificCap ?? string.Empty;
                step.MultCap = config.MultCap ?? string.Empty;
                step.RateMode = Step.IsRateModee(config.RateType);
            }
            return step;
        }

        /// <summary>
        /// The channel the test ran on, from the file's test entry (device, unit, channel, test
        /// number) and device entry (device type, charge and discharge current ranges); null when
        /// no file is open or it has no test entry.
        /// </summary>
        public Channel GetChl()
        {
            NdaFile file = File as NdaFile;
            if (file == null || !TestInfo.HasValue)
            {
                return null;
            }
            NdaFile.NdaTestInfo29 test = TestInfo.Value;
            Channel chl = new Channel();
            chl.DevID = test.btDevID;
            chl.UnitID = test.btSubDevID;
            chl.ChlID = test.btChlID;
            chl.TestID = test.nTestID;
            NdaFile.NdaDevInfo? dev = file.ReadDevInfo();
            if (dev.HasValue)
            {
                chl.DevType = (DevType.type)dev.Value.btDevType;
                chl.ChgCurrRange = dev.Value.stRange.nCur;
                chl.DchgCurrRange = dev.Value.stRange.nCur_d;
            }
            return chl;
        }

        /// <summary>
        /// The battery mass the step settings give, 0 when they give none or it is not a number.
        /// </summary>
        public double GetBatteryMass(Step step)
        {
            double mass;
            if (step == null || string.IsNullOrWhiteSpace(step.BatteryMass) || !double.TryParse(step.BatteryMass, out mass))
            {
                return 0;
            }
            return mass;
        }
    }
}
