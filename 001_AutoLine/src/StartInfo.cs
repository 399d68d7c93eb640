/*
 * Holds start-up settings: the left and right tray codes, the step-file and backup folder paths, a
 * start flag and a bool that marks where the card number is read. IsStart carries
 * IniConventionalAttributes while the other properties carry IniJsonSerializeAttributes.
 */
using System;
using Common;

namespace AutoLine
{
    [Serializable]
    public class StartInfo
    {
        /// <summary>
        /// The backslashes are escaped, so the default paths are D:\1 and D:\backupdata; the tray
        /// codes have no default and start as null.
        /// </summary>
        private string _stepFolder = "D:\\1";
        private string _backUpFolder = "D:\\backupdata";
        private bool _IsStart = false;

        /**左侧当前的流程卡箱号**/
        [IniJsonSerializeAttributes]
        public string LeftTrayCode { get; set; }

        /**右侧当前的流程卡箱号**/
        [IniJsonSerializeAttributes]
        public string RightTrayCode { get; set; }

        /**工步文件保存的默认路径**/
        [IniJsonSerializeAttributes]
        public string StepFolder
        {
            get { return _stepFolder; }
            set { _stepFolder = value; }
        }

        /**程序从ipc备份到本地上传数据的路径**/
        [IniJsonSerializeAttributes]
        public string BackUpFolder
        {
            get { return _backUpFolder; }
            set { _backUpFolder = value; }
        }

        /**是否启动抓数据的线程**/
        [IniConventionalAttributes()]
        public bool IsStart
        {
            get { return _IsStart; }
            set { _IsStart = value; }
        }

        /**卡号读取位置**/
        [IniJsonSerializeAttributes]
        public bool FromOrCap { get; set; }
    }
}
