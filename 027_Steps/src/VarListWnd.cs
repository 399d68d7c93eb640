/*
 * Shows a dialog that embeds other forms in panelVar, chosen by _varType: an RT settings view, a
 * DF settings view, both stacked in two group boxes, or a variable manager with OK and Cancel.
 * Callers set VarType, Step9 and, for the manager, _bWndVarType before showing it. On Load the
 * child forms are built from the default dictionary and _rt/_df, then SetStep swaps in the step's
 * data and passes it to them. In manager mode, selection events record _CurrVarItem, and OK or a
 * double-click turns it into an RtParam or DfParam, rejects a duplicate name, appends it and
 * closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Common.VarItem;
using Common.Resource;

namespace Steps
{
    public partial class VarListWnd : Form
    {
        /// <summary>
        /// Created only in variable-manager mode; its selection and double-click events drive the
        /// OK path.
        /// </summary>
        private VarMangerWnd _varManager;
        /// <summary>
        /// Public so callers can reach the embedded views; varManagerWnd_select refreshes them
        /// after appending a parameter.
        /// </summary>
        public RTSetWnd _rtWnd;
        public DFSetWnd _dfWnd;

        /// <summary>
        /// Default empty settings used to build the child forms on Load; SetStep replaces both with
        /// the step's objects when a step is set.
        /// </summary>
        public Common.RtCustom _rt = new Common.RtCustom();
        public Common.DfCustom _df = new Common.DfCustom();
        /// <summary>
        /// Maps each variable type to its items; given to every child form and replaced by SetStep.
        /// </summary>
        private Dictionary<Common.VarItem.Types, List<Common.VarItem>> _dicVarTypeItem = new Dictionary<Common.VarItem.Types, List<Common.VarItem>>();

        /// <summary>
        /// Screen point for the dialog's top-left corner; an empty point (X and Y both 0) leaves
        /// the CenterScreen start position in place.
        /// </summary>
        private Point _parentRightPoint;

        /// <summary>
        /// Last variable picked in the manager; while null, OK shows the empty-selection warning
        /// instead of closing.
        /// </summary>
        public Common.VarItem _CurrVarItem;
        /// <summary>
        /// Selects what OK builds: 2 adds an RtParam, 1 adds a DfParam, and any other value adds
        /// nothing but still closes with OK.
        /// </summary>
        public byte _bWndVarType;
        private ViewGlobalPrt.Step9VarType _varType;
        private Common.Step9 _step9;
        public VarListWnd(Point parentRightPoint)
        {
            InitializeComponent();
            // Only stored here; Load applies it, together with VarType and Step9, which are set
            // after construction.
            _parentRightPoint = parentRightPoint;
            this.Icon = Common.ProgramImage.Icon;
            this.RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }
        /// <summary>
        /// Order matters: the child forms for the current type must exist before SetStep runs,
        /// because SetStep calls SetVar on them. An exception is logged and leaves the dialog
        /// partly built.
        /// </summary>
        private void VarListWnd_Load(object sender, EventArgs e)
        {
            try
            {
                if (!_parentRightPoint.IsEmpty)
                {
                    MovingFormPos(_parentRightPoint);
                }
                if (_varType == ViewGlobalPrt.Step9VarType.RTType)
                {
                    this.Text = Resource.displaySetting;
                    _rtWnd = new RTSetWnd(_dicVarTypeItem, _rt);
                    _rtWnd.IsAllowEdit = false;
                    AddWnd(_rtWnd, panelVar);
                    panelVar.Controls.Add(_rtWnd);
                }
                else if (_varType == ViewGlobalPrt.Step9VarType.DFType)
                {
                    this.Text = Resource.recordSetting;
                    _dfWnd = new DFSetWnd(_dicVarTypeItem, _df);
                    _dfWnd.IsAllowEdit = false;
                    AddWnd(_dfWnd, panelVar);
                }
                else if (_varType == ViewGlobalPrt.Step9VarType.RTDFType)
                {
                    this.Text = Resource.displayRecordSetting;
                    _rtWnd = new RTSetWnd(_dicVarTypeItem, _rt);
                    _rtWnd.IsAllowEdit = false;
                    _dfWnd = new DFSetWnd(_dicVarTypeItem, _df);
                    _dfWnd.IsAllowEdit = false;

                    GroupBox rtGroupBox = new GroupBox { Text = Resource.displaySetting };
                    GroupBox dfGroupBox = new GroupBox { Text = Resource.recordSetting };

                    // The panel is split into two halves with a 10-pixel gap: with a height of
                    // 555, integer division gives each box 277 - 5 = 272 pixels, and the DF box
                    // starts at y = 282.
                    this.panelVar.Controls.Add(rtGroupBox);
                    rtGroupBox.Location = new Point(0, 0);
                    rtGroupBox.Width = panelVar.Width;
                    rtGroupBox.Height = panelVar.Height / 2 - 5;

                    this.panelVar.Controls.Add(dfGroupBox);
                    dfGroupBox.Location = new Point(0, panelVar.Height / 2 + 5);
                    dfGroupBox.Width = panelVar.Width;
                    dfGroupBox.Height = panelVar.Height / 2 - 5;
                    AddWnd(_rtWnd, rtGroupBox);
                    AddWnd(_dfWnd, dfGroupBox);
                }
                else if (_varType == ViewGlobalPrt.Step9VarType.VarMangerType)
                {
                    this.Text = Resource.varManager;
                    btnOK.Visible = true;
                    btnCancel.Visible = true;
                    _varManager = new VarMangerWnd(_dicVarTypeItem);
                    _varManager.IsVarMangerType = false;
                    AddWnd(_varManager, panelVar);
                    // Selections update _CurrVarItem, and a double-click acts like OK.
                    _varManager.CurrentVarIndexChanged += new EventCurrentVarIndexChangedHandle(VarMangerWnd_CurrentVarIndexChanged);
                    _varManager.CellDoubleClick += new VarMangerWnd.CellDoubleClickEvent(_varManagerWnd_CellDoubleClick);
                }
                SetStep(_step9);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// TopLevel must be false before a Form can be added as a child control; Dock Fill
        /// stretches it over the container.
        /// </summary>
        private void AddWnd(Form form, Control panel)
        {
            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            form.Show();
            panel.Controls.Add(form);
        }
        public void MovingFormPos(Point parentRightPoint)
        {
            this.Top = parentRightPoint.Y;
            this.Left = parentRightPoint.X;
        }
        /// <summary>
        /// A null step keeps the current defaults. Only the child forms that match _varType are
        /// refreshed, so this must run after Load has created them.
        /// </summary>
        public void SetStep(Common.Step9 step)
        {
            if (step == null)
            {
                return;
            }

            _dicVarTypeItem = step.DicVarTypeItem;
            _rt = step.Rt;
            _df = step.Df;

            if (_varType == ViewGlobalPrt.Step9VarType.VarMangerType)
            {
                _varManager.SetVar(_dicVarTypeItem);
            }

            if (_varType == ViewGlobalPrt.Step9VarType.RTType || _varType == ViewGlobalPrt.Step9VarType.RTDFType)
            {
                _rtWnd.SetVar(_dicVarTypeItem, _rt);
            }

            if (_varType == ViewGlobalPrt.Step9VarType.DFType || _varType == ViewGlobalPrt.Step9VarType.RTDFType)
            {
                _dfWnd.SetVar(_dicVarTypeItem, _df);
            }
        }
        /// <summary>
        /// A negative index is ignored, which keeps the previous selection.
        /// </summary>
        private void VarMangerWnd_CurrentVarIndexChanged(object sender, CurrentVarIndexChangedEventArgs e)
        {
            if (e.VarIndex < 0)
            {
                return;
            }
            Common.VarItem varitem;
            int VarBuildInCount = 104;
            // Indices below 104 become a new built-in item whose type is the index cast to
            // Common.VarBuildIn.Type, so index 3 gives type value 3; higher indices use the item
            // carried by the event.
            if (e.VarIndex < VarBuildInCount)
            {
                varitem = new Common.VarItem(Common.VarItem.Types.VarBuildIn);
                varitem.SetVarBuildInType((Common.VarBuildIn.Type)e.VarIndex);
            }
            else
            {
                varitem = e.varItem;
            }
            _CurrVarItem = varitem;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                varManagerWnd_select();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.ToString(), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds a parameter from _CurrVarItem for the list chosen by _bWndVarType, refuses a name
        /// already present, appends it, refreshes that view and closes with OK. Errors are logged
        /// and shown, and the dialog stays open.
        /// </summary>
        private void varManagerWnd_select()
        {
            try
            {
                if (_CurrVarItem != null)
                {
                    if (_bWndVarType == 2)
                    {
                        Common.RtParam rtParam = new Common.RtParam(_CurrVarItem);
                        // The display name keeps at most the first 7 characters, so "TemperatureA"
                        // becomes "Tempera".
                        if (rtParam.Name.Length <= 7)
                            rtParam.DisplayName = rtParam.Name;
                        else
                            rtParam.DisplayName = rtParam.Name.Substring(0, 7);
                        // The duplicate check compares full names with the existing RT parameters;
                        // on a match the method returns without adding or closing.
                        foreach (Common.RtParam rt in _rt.ListRtParam)
                        {
                            if (rt.Name == rtParam.Name)
                            {
                                MessageBox.Show(string.Format(Resource1.varNameRepeatTipFormat, rtParam.Name), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        _rt.ListRtParam.Add(rtParam);
                        _rtWnd.SetVar(_dicVarTypeItem, _rt);
                    }
                    else if (_bWndVarType == 1)
                    {
                        Common.DfParam dfParam = new Common.DfParam(_CurrVarItem);
                        // Names are checked against ListAllDfParam, but the new parameter is added
                        // only to ListCustomDfParam.
                        foreach (Common.DfParam df in _df.ListAllDfParam)
                        {
                            if (df.Name == dfParam.Name)
                            {
                                MessageBox.Show(string.Format(Resource1.varNameRepeatTipFormat, dfParam.Name), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        _df.ListCustomDfParam.Add(dfParam);
                        _dfWnd.SetVar(_dicVarTypeItem, _df);
                    }
                    // Reached for any _bWndVarType value, including ones that matched neither
                    // branch.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show(Resource.selectEmpty, Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.ToString(), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// varManagerWnd_select already catches and reports its own errors, so this handler only
        /// logs anything that gets past it.
        /// </summary>
        private void _varManagerWnd_CellDoubleClick()
        {
            try
            {
                varManagerWnd_select();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without changing _rt or _df.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Only replaces the stored dictionary reference; it does not call SetVar on the child
        /// forms.
        /// </summary>
        void dicVarTypeItem_actVarMangerEvent(Dictionary<Common.VarItem.Types, List<Common.VarItem>> dicVarTypeItem)
        {
            try
            {
                this._dicVarTypeItem = dicVarTypeItem;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("lblTextCycle_actVarMangerEvent Exception:" + ex.ToString());
            }
        }
    }
}
