using System.Collections.Generic;

namespace BTSService.Services
{
    /// <summary>
    /// The calibration history of one lower machine (by its GUID): the last calibration's
    /// technician, program and work kit versions, the first and last calibration times (absent
    /// when the service has none), its reports (certs) and its CNAS certificates (cansCerts).
    /// </summary>
    public class CaliReportModel
    {
        public string conclusionUserId { get; set; }

        public string lastCalibrationProgramVersion { get; set; }

        public string lastWorkKitVersion { get; set; }

        public long? lastCalibrationTime { get; set; }

        public long? firstCalibrationTime { get; set; }

        public List<CaliReport> certs { get; set; }

        public List<CaliReport> cansCerts { get; set; }
    }
}
