namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A press-bed alarm sent to the line's database: line, resource, floor, channel, alarm code and time.
        /// </summary>
        public class PressureBedAlarmParam
        {
            public string F_ProductionLineCode { get; set; }

            public string F_ZiYuanHao { get; set; }

            public string F_CengHao { get; set; }

            public string F_TongDao { get; set; }

            public int F_Code { get; set; }

            public System.DateTime F_DateTime { get; set; }
        }
    }
}
