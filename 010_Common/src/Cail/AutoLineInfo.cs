using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// What the auto line hands the calibration window for one fixture's task: the fixture, the
    /// device's IP and the channels to calibrate, the calibration tool (its IP and its lower machine
    /// numbers) and the multimeter's IP.
    /// </summary>
    public class AutoLineInfo
    {
        public int FixID { get; set; }

        public string strDevIP { get; set; }

        public List<Channel> listChannel { get; set; } = new List<Channel>();

        public string strToolIP { get; set; }

        public List<int> ListToolwjID { get; set; } = new List<int>();

        public string multimIP { get; set; }
    }
}
