using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common;

namespace Steps
{
    /// <summary>
    /// The members of StepListPanel that its other files and its callers use but no file declared:
    /// the settings and step data the grid code reads, the properties StepEdit's designer sets, the
    /// events it raises, and the constructor.
    /// </summary>
    public partial class StepListPanel : Panel
    {
        #region 私有变量

        /// <summary>
        /// System settings (units, precision, step colours) the grid reads; a default set until the
        /// owner gives its own.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();

        //禁止操作的背景颜色
        private Color _disableColor = SystemSet.StepDisableBackColor;

        private bool _enableEdit = true;

        //测试通道电流量程
        private float _currRange = 1000;

        private int _voltRange = 1000;

        private bool _haveAux = true;

        private List<float> _listStepRange = new List<float>();

        /// <summary>
        /// The steps the grid shows, one entry per step ID (entry i is step i + 1).
        /// </summary>
        private List<StepItem> _stepList = new List<StepItem>();

        /// <summary>
        /// Step types offered in the step-type combo box, in its order.
        /// </summary>
        private List<StepType.type> _allStepType = new List<StepType.type>();

        /// <summary>
        /// Steps kept by the last copy, handed out again on paste.
        /// </summary>
        private List<StepItem> _listCopyStepData = new List<StepItem>();

        //DBC信息列表
        private List<Common.DBC> _listDbc = new List<Common.DBC>();

        //SMBUS信息
        private SMBUS _smbus = new SMBUS();

        //用户自定义变量的分组信息
        private Grouping _cusVarGroup = new Grouping();

        private string _batteryMass = string.Empty;

        private string _multCap = string.Empty;

        private string _specificCap = string.Empty;

        private int _subStepLevel = 0;

        #endregion

        #region 事件

        /// <summary>
        /// Raised when the steps are changed (IsStepChanged set to true).
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Raised by the context menu commands with the rows they apply to.
        /// </summary>
        public event EventMenuItemClickHandle MenuItemClicked;

        /// <summary>
        /// Raised when the current row moves to another step.
        /// </summary>
        public event EventCurrentRowChangedHandle CurrentRowChanged;

        #endregion

        #region 构造函数

        public StepListPanel()
        {
            _isLoading = true;

            InitializeComponent();

            //设置表头的背景颜色
            this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = this._disableColor;

            _isLoading = false;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 电流量程
        /// </summary>
        public float CurrRange
        {
            get { return _currRange; }
            set { _currRange = value; }
        }

        /// <summary>
        /// 电压量程
        /// </summary>
        public int VoltRange
        {
            get { return _voltRange; }
            set { _voltRange = value; }
        }

        public int AuxVoltRange
        {
            get { return _auxVoltRange; }
            set { _auxVoltRange = value; }
        }

        public int AuxTempRange
        {
            get { return _auxTempRange; }
            set { _auxTempRange = value; }
        }

        public bool HaveAux
        {
            get { return _haveAux; }
            set { _haveAux = value; }
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// 步骤是否改变; setting it to true raises ValueChanged, clearing it is silent.
        /// </summary>
        public bool IsStepChanged
        {
            get { return _isStepChanged; }
            set
            {
                _isStepChanged = value;
                if (value && this.ValueChanged != null)
                {
                    this.ValueChanged(this, new EventArgs());
                }
            }
        }

        public int CurrStepID
        {
            get { return _currStepID; }
            set { _currStepID = value; }
        }

        /// <summary>
        /// Rate mode: constant-current steps are entered as a C-rate instead of a current.
        /// </summary>
        public bool RateMode
        {
            get { return _rateMode; }
            set { _rateMode = value; }
        }

        public DevType.type DeviceType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        public Device StartDev
        {
            get { return _StartDev; }
            set { _StartDev = value; }
        }

        public bool IsJumpWnd
        {
            get { return _isJumpWnd; }
            set { _isJumpWnd = value; }
        }

        /// <summary>
        /// True when the panel is in BuildTest's step editor.
        /// </summary>
        public bool IsBuildTest
        {
            get { return _isBuildTest; }
            set { _isBuildTest = value; }
        }

        /// <summary>
        /// Nesting depth of the sub-step being edited (0 for the main step list).
        /// </summary>
        public int SubStepLevel
        {
            get { return _subStepLevel; }
            set { _subStepLevel = value; }
        }

        /// <summary>
        /// 电池质量
        /// </summary>
        public string BatteryMass
        {
            get { return _batteryMass; }
            set { _batteryMass = value; }
        }

        /// <summary>
        /// 比容量
        /// </summary>
        public string SpecificCap
        {
            get { return _specificCap; }
            set { _specificCap = value; }
        }

        /// <summary>
        /// 倍率容量 (the capacity a C-rate refers to) as the user typed it.
        /// </summary>
        public string MultCap
        {
            get { return _multCap; }
            set { _multCap = value; }
        }

        /// <summary>
        /// MultCap as a number; 0 when it is empty or not a number.
        /// </summary>
        public double MultCapDouble
        {
            get
            {
                double value = 0;
                if (!double.TryParse(_multCap, out value))
                {
                    value = 0;
                }
                return value;
            }
        }

        #endregion

        /// <summary>
        /// The user variable groups of the steps.
        /// </summary>
        public Grouping GetCustomVarGroup()
        {
            return _cusVarGroup;
        }

        /// <summary>
        /// Takes the DBC list the steps' DBC conditions refer to.
        /// </summary>
        public void SetListDbc(List<Common.DBC> listDbc)
        {
            _listDbc = listDbc;
        }
    }
}
