/*
 * Carries the identifying text of one channel's upload for a test step: barcode, process name,
 * step name and step execution identifier.
 */
namespace Common
{
    /// <summary>
    /// 工步每个通道上传时创建的对象
    /// </summary>
    public class TestNoteChlInfo
    {
        //条码                 
        private string _sn = string.Empty;
        /// <summary>
        /// 条码信息
        /// </summary>
        public string SN
        {
            get { return _sn; }
            set { _sn = value; }
        }

        /// <summary>
        /// Every backing field starts as string.Empty, so an object whose properties are never set
        /// reports empty strings rather than null. The setters store whatever is assigned, null
        /// included.
        /// </summary>
        private string _formationName = string.Empty;
        /// <summary>
        /// 工序名称
        /// </summary>
        public string FormationName
        {
            get { return _formationName; }
            set { _formationName = value; }
        }
        /// <summary>
        /// 工步名称
        /// </summary>
        private string _stepName = string.Empty;
        public string StepName
        {
            get { return _stepName; }
            set { _stepName = value; }
        }

        /// <summary>
        /// 工步执行GUID
        /// </summary>
        private string _testGuid = string.Empty;
        public string TestGuid
        {
            get { return _testGuid; }
            set { _testGuid = value; }
        }
    }
}
