/*
 * Carries the descriptive details of one test: batch number, test name, step name, tester, a
 * remark and the battery mass, each a read-write property over a private field. The string fields
 * start as string.Empty, so a new instance returns empty text rather than null until it is set.
 * Setters store whatever they receive, so assigning null makes the matching getter return null
 * from then on.
 */
namespace BTS.DownLoad
{
    /// <summary>
    /// 检测节点信息
    /// </summary>
    public class TestNodeInfo
    {
        /// <summary>
        /// 电池质量
        /// </summary>
        private double _batteryMass;
        
        /// <summary>
        /// 检测批号
        /// </summary>
        public string BatchNo
        {
            // The backing fields for the string properties are declared at the end of the class,
            // where they are initialised to string.Empty.
            get
            {
                return _batchNo;
            }
            set
            {
                _batchNo = value;
            }
        }


        /// <summary>
        /// 测试名称
        /// </summary>
        public string TestName
        {
            set
            {
                _testName = value;
            }
            get
            {
                return _testName;
            }
        }


        /// <summary>
        /// 步次名称
        /// </summary>
        public string StepName
        {
            set
            {
                _stepName = value;
            }
            get
            {
                return _stepName;
            }
        }

        /// <summary>
        /// 检测人
        /// </summary>
        public string Creator
        {
            set
            {
                _creator = value;
            }
            get
            {
                return _creator;
            }
        }
        /// <summary>
        /// 检测备注
        /// </summary>
        public string Info
        {
            set
            {
                // The remark is kept exactly as given, with no trimming or length limit.
                _info = value;
            }
            get
            {
                return _info;
            }
        }

        /// <summary>
        /// 电池质量
        /// </summary>
        public double BatteryMass
        {
            // The mass is not checked, so zero or negative values are kept. Because 0 is also its
            // value before any assignment, a reader cannot tell an unset mass from one set to
            // zero.
            set
            {
                _batteryMass = value;
            }
            get
            {
                return _batteryMass;
            }
        }

        /// <summary>
        /// 检测批号
        /// </summary>
        private string _batchNo = string.Empty;
        /// <summary>
        /// 测试名称
        /// </summary>
        private string _testName = string.Empty;
        /// <summary>
        /// 步次名称
        /// </summary>
        private string _stepName = string.Empty;
        /// <summary>
        /// 检测人
        /// </summary>
        private string _creator = string.Empty;
        /// <summary>
        /// 检测备注
        /// </summary>
        private string _info = string.Empty;
    }
}
