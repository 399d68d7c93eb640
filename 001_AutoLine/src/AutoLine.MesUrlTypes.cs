namespace AutoLine
{
    /// <summary>
    /// The MES services (and the ways of setting their addresses) each start mode offers,
    /// written from GetMesUrlType/GetMesUrlConfigType, which no engine file declares. Each list
    /// holds the services GetInitMesUrl gives a default address for in the same mode.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// QH lines, and every mode without a list of its own.
        /// </summary>
        public static readonly MesUrlType[] QHMesUrlType = new MesUrlType[]
        {
            MesUrlType.CellTestIntegration,
            MesUrlType.start,
            MesUrlType.postICResult,
            MesUrlType.CompleteProcess,
            MesUrlType.CtiGetProcessFilePathAndStepByTrayId,
        };

        /// <summary>
        /// N2N (GetInitMesUrl gives it the common defaults).
        /// </summary>
        public static readonly MesUrlType[] N2MesUrlType = new MesUrlType[]
        {
            MesUrlType.CellTestIntegration,
            MesUrlType.start,
            MesUrlType.postICResult,
            MesUrlType.CompleteProcess,
            MesUrlType.CtiGetProcessFilePathAndStepByTrayId,
        };

        /// <summary>
        /// XWDDMaterial.
        /// </summary>
        public static readonly MesUrlType[] XWDMesUrlType = new MesUrlType[]
        {
            MesUrlType.validate,
            MesUrlType.start,
            MesUrlType.postICResult,
        };

        /// <summary>
        /// SortingMonitoring.
        /// </summary>
        public static readonly MesUrlType[] SortingMMesUrlType = new MesUrlType[]
        {
            MesUrlType.ctiGetSortingInfo,
            MesUrlType.miDataCollectForProcessLotForEach,
        };

        /// <summary>
        /// SortingCapMonitoring.
        /// </summary>
        public static readonly MesUrlType[] SortingCapMMesUrlType = new MesUrlType[]
        {
            MesUrlType.ctiGetSortingInfo,
            MesUrlType.miDataCollectForProcessLotForEach,
            MesUrlType.getOCVValue,
            MesUrlType.getOCVTime,
            MesUrlType.processLotStart,
        };

        /// <summary>
        /// ResSearch_HX4_V2.
        /// </summary>
        public static readonly MesUrlType[] HX4_DCRUrlType = new MesUrlType[]
        {
            MesUrlType.getCellListByTrayId,
            MesUrlType.getChannelStatus,
            MesUrlType.miDataCollectForProcessLotForEach,
        };

        /// <summary>
        /// AldetorMesMoreLine3Pt.
        /// </summary>
        public static readonly MesUrlType[] UrlType_3pt = new MesUrlType[]
        {
            MesUrlType.dataCollectForResource,
        };

        /// <summary>
        /// The two sorting modes: every way of setting the addresses, per region too.
        /// </summary>
        public static readonly MesUrlConfigType[] AllUrlConfigType = new MesUrlConfigType[]
        {
            MesUrlConfigType.urlPrefix,
            MesUrlConfigType.urlDetailed,
            MesUrlConfigType.regionUrlPrefix,
            MesUrlConfigType.regionUrlDetailed,
        };

        /// <summary>
        /// Other modes: one prefix or one address per service.
        /// </summary>
        public static readonly MesUrlConfigType[] CommonMesUrlConfigType = new MesUrlConfigType[]
        {
            MesUrlConfigType.urlPrefix,
            MesUrlConfigType.urlDetailed,
        };
    }
}
