using Common.Cail;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// The measurement uncertainty of a calibration: the multimeter's budget from its
    /// specification, its certificate and the laboratory.
    /// </summary>
    public class ExpUncertainty
    {
        /// <summary>
        /// The multimeter's uncertainty configuration at a point: the nominal (set) voltage and the
        /// reading, the specification's coverage factor (K1), the certificate's (K2) and the
        /// laboratory's (K3), the ambient and calibration temperatures, the specification's tables
        /// and the certificate's uncertainties.
        /// </summary>
        public static MSA.MultUncerConfig GetmuConfig(double SetValues, CaliSystemConfig configCali, DigitalMeterDevInfo digitalMeterDevInfo, MeterCalInfo meterCalInfo, double RealValues)
        {
            MSA.MultUncerConfig muConfig = new MSA.MultUncerConfig();
            muConfig.SetValues = SetValues;
            muConfig.RealValues = RealValues;
            muConfig.nPLC = digitalMeterDevInfo.NPLC;
            muConfig.K1 = digitalMeterDevInfo.KFactor;
            muConfig.K2 = meterCalInfo.KFactor;
            muConfig.K3 = configCali.laboratoryConfig.ExpansionCoefficient; //包含因子
            muConfig.currTemp = configCali.laboratoryConfig.Temperature;
            muConfig.StandardTemp = meterCalInfo.Tcal;
            muConfig.listTechnicalIndicators = digitalMeterDevInfo.listTechnicalIndicators;
            muConfig.listNPLCErrorValue = digitalMeterDevInfo.listNPLCErrorValue;
            muConfig.mUncDCV = meterCalInfo.CUncDCV;
            muConfig.mUncDCI = meterCalInfo.CUncDCI;
            muConfig.UncType = meterCalInfo.UncType;
            return muConfig;
        }

        /// <summary>
        /// The shunt's uncertainty configuration at a current (the one the lab export builds).
        /// </summary>
        public static MSA.ShuntUncerConfig GetsuConfig(double SetValues, CaliSystemConfig configCali, ResisDevInfo resisDevInfo, ResisCalInfo resisCalInfo)
        {
            return ExpCailLab.GetsuConfig(SetValues, configCali, resisDevInfo, resisCalInfo);
        }
    }
}
