/*
 * Edits one jump condition as a row of controls: a kind box, an operator box, a value box, an
 * action box, and a button that asks the host for another row. Either side of the comparison can
 * be a variable instead of a fixed kind or number; the host answers the request events by calling
 * SetComboBox or SetTextBox. The host calls InitType to fill the kinds, Set to show a stored
 * condition, OnApply to check the fields, and Get to read them back as a new CutoffValueItem. A
 * _loading flag keeps selections made in code from raising the variable request, and every change
 * of kind refills the operators.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace CommonCtrl
{
    /// <summary>
    /// The grid cell editor of a 9S step's jump condition: what is compared (a kind, or a
    /// variable: the "..." entry asks for one, actComboBoxTypeVarMangerEvent, SetComboBox puts
    /// it in), the operator, the value (a number in the unit the system shows, or a variable:
    /// double-click asks for one, actVarMangerEvent, SetTextBox puts it in) and the action
    /// (next step, and, a step number). "+" adds a checkpoint row (OnAddCutoff).
    /// </summary>
    public class lblTextCutoff : UserControl
    {
        private readonly ComboBox _cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox _cmbOperator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 50 };
        private readonly TextBox _txtValue = new TextBox();
        /// <summary>
        /// Not a drop-down list, so any text can be typed; OnApply rejects text that TextToAction
        /// maps to NULL.
        /// </summary>
        private readonly ComboBox _cmbAction = new ComboBox();
        private readonly Button _btnAdd = new Button { Text = "+", Width = 24 };
        private StepType.type _stepType;
        private SystemUnit _sysUnit;
        /// <summary>
        /// The variable chosen as the value. While it is set, the text box only shows its name, and
        /// Get stores the variable instead of parsing a number.
        /// </summary>
        private ParamValueBase _valueVar;
        /// <summary>
        /// The condition last passed to Set. Get copies its Delay and ExtraAction, which no field
        /// here edits.
        /// </summary>
        private CutoffValueItem _cutoff = new CutoffValueItem();
        private Control _errCtrl;
        /// <summary>
        /// True while code changes the kind selection, so CmbType_SelectedIndexChanged neither
        /// refills the operators midway nor raises the variable request.
        /// </summary>
        private bool _loading;

        /// <summary>The variables already offered as kinds (shared with the grid).</summary>
        public List<ParamValueBase> _listCustomVarType = new List<ParamValueBase>();

        public event EventHandler OnAddCutoff;

        public event Action<lblTextCutoff> actComboBoxTypeVarMangerEvent;

        public event Action<lblTextCutoff, StepType.type> actVarMangerEvent;

        public lblTextCutoff()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            _txtValue.Width = 70;
            panel.Controls.AddRange(new Control[] { _cmbType, _cmbOperator, _txtValue, _cmbAction, _btnAdd });
            Controls.Add(panel);
            _cmbType.SelectedIndexChanged += CmbType_SelectedIndexChanged;
            _txtValue.DoubleClick += (s, e) => actVarMangerEvent?.Invoke(this, _stepType);
            // Editing the text to anything but the variable's name drops the variable, so the
            // value becomes a number to parse again.
            _txtValue.TextChanged += (s, e) =>
            {
                if (_valueVar != null && _txtValue.Text != _valueVar.VarName)
                    _valueVar = null;
            };
            _btnAdd.Click += (s, e) => OnAddCutoff?.Invoke(this, EventArgs.Empty);
            // The action list is filled once here; InitType and Set never refill it.
            foreach (CutoffValueItem.Action a in CutoffValueItem.GetAllAction())
                _cmbAction.Items.Add(CutoffValueItem.Text(a));
        }

        /// <summary>
        /// Fills the kind list: the kinds of stepType, then the variables already offered.
        /// </summary>
        public void InitType(List<CutoffValueItem.Type> types, StepType.type stepType, SystemUnit sysUnit)
        {
            _stepType = stepType;
            _sysUnit = sysUnit;
            // Selecting index 0 below would otherwise run the change handler, so the operators are
            // filled once, after the flag drops.
            _loading = true;
            _cmbType.Items.Clear();
            foreach (CutoffValueItem.Type t in types)
                _cmbType.Items.Add(t);
            if (_listCustomVarType != null)
            {
                foreach (ParamValueBase p in _listCustomVarType)
                    _cmbType.Items.Add(p);
            }
            // Kind items show their text from CutoffValueItem.Text; variable items keep the combo
            // box's default display.
            _cmbType.Format += (s, e) =>
            {
                if (e.ListItem is CutoffValueItem.Type)
                    e.Value = CutoffValueItem.Text((CutoffValueItem.Type)e.ListItem);
            };
            if (_cmbType.Items.Count > 0)
                _cmbType.SelectedIndex = 0;
            _loading = false;
            FillOperators();
        }

        /// <summary>
        /// Variable items also come back as XXXXX, so callers tell a variable from the plain XXXXX
        /// kind by testing the type of SelectedItem.
        /// </summary>
        CutoffValueItem.Type CurrentType()
        {
            object o = _cmbType.SelectedItem;
            if (o is CutoffValueItem.Type)
                return (CutoffValueItem.Type)o;
            return CutoffValueItem.Type.XXXXX;
        }

        /// <summary>
        /// Keeps the chosen operator when the new kind still offers it, else picks the default for
        /// the step type and kind, else the first entry. With an empty list n stays -1 and the
        /// selection is cleared.
        /// </summary>
        void FillOperators()
        {
            string old = _cmbOperator.Text;
            _cmbOperator.Items.Clear();
            foreach (CompareBase.compareType c in CutoffValueItem.GetAllOperator(CurrentType(), _stepType))
                _cmbOperator.Items.Add(CompareBase.Text(c));
            int n = _cmbOperator.Items.IndexOf(old);
            if (n < 0)
                n = _cmbOperator.Items.IndexOf(CompareBase.Text(CutoffValueItem.DefaultOperator(_stepType, CurrentType())));
            if (n < 0 && _cmbOperator.Items.Count > 0)
                n = 0;
            _cmbOperator.SelectedIndex = n;
        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading)
                return;
            FillOperators();
            // Variable items are ParamValueBase, so only the XXXXX kind entry itself raises the
            // request; picking an existing variable does not.
            if (_cmbType.SelectedItem is CutoffValueItem.Type && CurrentType() == CutoffValueItem.Type.XXXXX)
                actComboBoxTypeVarMangerEvent?.Invoke(this);
        }

        public void Set(CutoffValueItem cutoff, SystemUnit sysUnit, float currRange)
        {
            _cutoff = cutoff ?? new CutoffValueItem();
            _sysUnit = sysUnit;
            _loading = true;
            // A variable kind is found or added by SelectVar; otherwise the stored kind is
            // selected directly. Both happen under _loading, so no request is raised.
            if (_cutoff.T == CutoffValueItem.Type.XXXXX && _cutoff.OtherVar != null)
                SelectVar(_cutoff.OtherVar);
            else
                _cmbType.SelectedItem = _cutoff.T;
            _loading = false;
            // Operators are refilled for the new kind before the stored operator text is set, so
            // that text is matched against the right list.
            FillOperators();
            _cmbOperator.Text = CompareBase.Text(_cutoff.Operator);
            ParamValueBase p = _cutoff.Value as ParamValueBase;
            if (p != null && p.IsVar)
            {
                // SetTextBox sets the text before _valueVar, so the TextChanged handler compares
                // against the old variable and cannot clear the new one.
                SetTextBox(p);
            }
            else
            {
                Unit.type u = CutoffValueItem.GetUnit(_cutoff.T);
                // A number is converted to the displayed unit for the given range. When no
                // SystemUnit is given, or the kind's unit has the value 0xFFFF, the stored text is
                // shown as it is.
                _txtValue.Text = sysUnit == null || (int)u == 0xFFFF ? _cutoff.ValueStr : sysUnit.ToDisplayValueStr(_cutoff.ValueStr, u, currRange);
            }
            _cmbAction.Text = CutoffValueItem.Text(_cutoff.Actionn);
        }

        /// <summary>
        /// Matches by ToString, so another instance with the same text counts as the same variable.
        /// The last match wins, and an absent variable is appended and selected.
        /// </summary>
        void SelectVar(ParamValueBase p)
        {
            int n = -1;
            for (int i = 0; i < _cmbType.Items.Count; i++)
            {
                if (_cmbType.Items[i] is ParamValueBase && _cmbType.Items[i].ToString() == p.ToString())
                    n = i;
            }
            if (n < 0)
                n = _cmbType.Items.Add(p);
            _cmbType.SelectedIndex = n;
        }

        /// <summary>Makes the variable p what is compared.</summary>
        public void SetComboBox(ParamValueBase p)
        {
            if (p == null)
                return;
            // The flag stops this selection from raising the variable request again while the host
            // is answering one.
            _loading = true;
            SelectVar(p);
            _loading = false;
            FillOperators();
        }

        /// <summary>Makes the variable p the value compared with.</summary>
        public void SetTextBox(ParamValueBase p)
        {
            if (p == null)
                return;
            _txtValue.Text = p.VarName;
            _valueVar = p;
        }

        public void SetFocus()
        {
            _cmbType.Focus();
        }

        public void SetErrFocus()
        {
            if (_errCtrl != null)
                _errCtrl.Focus();
        }

        /// <summary>
        /// "" when the condition is whole (a kind, an operator, a number or variable, an action);
        /// else the error text, and SetErrFocus goes to the field.
        /// </summary>
        public string OnApply()
        {
            // The checks run kind, value, then action; the first failure sets both the returned
            // text and the field SetErrFocus goes to.
            _errCtrl = null;
            if (_cmbType.SelectedItem == null || (CurrentType() == CutoffValueItem.Type.XXXXX && !(_cmbType.SelectedItem is ParamValueBase)))
            {
                _errCtrl = _cmbType;
                return Common.Resource.Resource.inputFormatErr;
            }
            double d;
            // The trimmed text is parsed in the current culture, so an empty box fails. A variable
            // value skips this check.
            if (_valueVar == null && !double.TryParse(_txtValue.Text.Trim(), out d))
            {
                _errCtrl = _txtValue;
                return Common.Resource.Resource.inputFormatErr;
            }
            if (CutoffValueItem.TextToAction(_cmbAction.Text) == CutoffValueItem.Action.NULL)
            {
                _errCtrl = _cmbAction;
                return Common.Resource.Resource.inputFormatErr;
            }
            return "";
        }

        /// <summary>The condition as the fields give it (a number kept in its base unit).</summary>
        public CutoffValueItem Get(SystemUnit sysUnit)
        {
            // Builds a new item on each call and never changes _cutoff.
            CutoffValueItem c = new CutoffValueItem();
            c.SysUnit = sysUnit;
            c.Delay = _cutoff.Delay;
            c.ExtraAction = _cutoff.ExtraAction;
            ParamValueBase typeVar = _cmbType.SelectedItem as ParamValueBase;
            if (typeVar != null)
            {
                c.T = CutoffValueItem.Type.XXXXX;
                c.OtherVar = typeVar;
            }
            else
            {
                c.T = CurrentType();
            }
            c.Operator = CompareBase.TextToCompareType(_cmbOperator.Text);
            if (_valueVar != null)
            {
                c.Value = _valueVar;
            }
            else
            {
                Unit.type u = CutoffValueItem.GetUnit(c.T);
                string s = _txtValue.Text.Trim();
                // The reverse of the conversion in Set: the typed number is stored in the base
                // unit, with the same null SystemUnit and 0xFFFF exceptions. The text is not
                // checked here; OnApply does that.
                c.Value = sysUnit == null || (int)u == 0xFFFF ? s : sysUnit.ToBaseValueStr(s, u);
            }
            c.Actionn = CutoffValueItem.TextToAction(_cmbAction.Text);
            return c;
        }
    }
}
