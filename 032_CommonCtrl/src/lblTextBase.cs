using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace CommonCtrl
{
    /// <summary>
    /// The grid cell editor of a 9S step's values: one label and text box per value (kind and
    /// unit in the label), in the order of the step's values. A box holds a number, in the unit
    /// the system shows, or a variable (set by the derived editors' pickers: double-click a box).
    /// OnApply checks the boxes, Get builds the step's values back.
    /// </summary>
    public class lblTextBase : UserControl
    {
        protected StepValue _stepValue = new StepValue();
        protected SystemUnit _sysUnit;
        protected readonly List<StepValueItem.Type> _types = new List<StepValueItem.Type>();
        protected readonly List<TextBox> _boxes = new List<TextBox>();
        protected readonly List<ParamValueBase> _vars = new List<ParamValueBase>();
        private readonly TableLayoutPanel _panel = new TableLayoutPanel();
        private int _errIndex = -1;

        public lblTextBase()
        {
            _panel.Dock = DockStyle.Fill;
            _panel.RowCount = 1;
            Controls.Add(_panel);
        }

        /// <summary>
        /// The kinds of the boxes: those of the step's values (its detailed-settings value has no
        /// box).
        /// </summary>
        protected virtual List<StepValueItem.Type> BoxTypes(StepValue v)
        {
            List<StepValueItem.Type> list = new List<StepValueItem.Type>();
            foreach (StepValueItem item in v.ListStepValue)
            {
                if (item.T != StepValueItem.Type.Object)
                    list.Add(item.T);
            }
            return list;
        }

        /// <summary>The label of a box: its kind and, where it has one, its unit.</summary>
        protected virtual string BoxLabel(int i)
        {
            Unit.type u = StepValueItem.GetUnit(_types[i]);
            string unit = _sysUnit == null || (int)u == 0xFFFF ? "" : _sysUnit.GetUnitStr(u);
            return string.IsNullOrEmpty(unit) ? StepValueItem.Text(_types[i]) : string.Format("{0}({1})", StepValueItem.Text(_types[i]), unit);
        }

        /// <summary>The text a box starts with.</summary>
        protected virtual string BoxText(int i)
        {
            StepValueItem item = _stepValue.ListStepValue.Find(x => x.T == _types[i]);
            if (item == null || item.Value == null)
                return "";
            if (item.IsVar)
            {
                _vars[i] = item.VarValue;
                return item.VarValue.VarName;
            }
            Unit.type u = StepValueItem.GetUnit(_types[i]);
            if (_sysUnit == null || (int)u == 0xFFFF)
                return item.ValueStr;
            return _sysUnit.ToDisplayValueStr(item.ValueStr, u, item.CurrRange);
        }

        public void Set(StepValue stepValue, SystemUnit sysUnit)
        {
            _stepValue = stepValue ?? new StepValue();
            _sysUnit = sysUnit;
            _types.Clear();
            _types.AddRange(BoxTypes(_stepValue));
            _boxes.Clear();
            _vars.Clear();
            _panel.Controls.Clear();
            _panel.ColumnStyles.Clear();
            _panel.ColumnCount = _types.Count * 2;
            for (int i = 0; i < _types.Count; i++)
            {
                _vars.Add(null);
                Label lbl = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = BoxLabel(i) };
                TextBox box = new TextBox { Dock = DockStyle.Fill };
                box.Text = BoxText(i);
                int n = i;
                box.TextChanged += (s, e) =>
                {
                    // typed text replaces a variable that is no longer named
                    if (_vars[n] != null && box.Text != _vars[n].VarName)
                        _vars[n] = null;
                };
                box.DoubleClick += (s, e) => OnBoxDoubleClick(n);
                _panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                _panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / Math.Max(1, _types.Count)));
                _panel.Controls.Add(lbl, i * 2, 0);
                _panel.Controls.Add(box, i * 2 + 1, 0);
                _boxes.Add(box);
            }
        }

        /// <summary>A box was double-clicked: the derived editors open their variable picker.</summary>
        protected virtual void OnBoxDoubleClick(int i)
        {
        }

        /// <summary>Puts the variable p into box i.</summary>
        protected void SetBoxVar(int i, ParamValueBase p)
        {
            if (i < 0 || i >= _boxes.Count || p == null)
                return;
            _boxes[i].Text = p.VarName;
            _vars[i] = p;
        }

        /// <summary>
        /// "" when every box holds a number, a variable or nothing; else the error text, and
        /// SetErrFocus goes to that box.
        /// </summary>
        public string OnApply()
        {
            _errIndex = -1;
            for (int i = 0; i < _boxes.Count; i++)
            {
                string s = _boxes[i].Text.Trim();
                if (s.Length == 0 || _vars[i] != null)
                    continue;
                double d;
                if (!double.TryParse(s, out d))
                {
                    _errIndex = i;
                    return string.Format("{0}: {1}", BoxLabel(i), Common.Resource.Resource.inputFormatErr);
                }
            }
            return "";
        }

        public void SetErrFocus()
        {
            if (_errIndex >= 0 && _errIndex < _boxes.Count)
                _boxes[_errIndex].Focus();
        }

        /// <summary>
        /// The step's values as the boxes give them (numbers kept in their base unit); the loop
        /// settings and detailed-settings value of the step it was set with are kept.
        /// </summary>
        public virtual StepValue Get(StepType.type stepType, SystemUnit sysUnit, float currRange)
        {
            StepValue v = new StepValue();
            v.StepType = stepType;
            v.CycleStartID = _stepValue.CycleStartID;
            v.CycleCount = _stepValue.CycleCount;
            for (int i = 0; i < _boxes.Count; i++)
            {
                string s = _boxes[i].Text.Trim();
                if (s.Length == 0)
                    continue;
                StepValueItem item = new StepValueItem(_types[i]) { SysUnit = sysUnit, CurrRange = currRange };
                if (_vars[i] != null)
                {
                    item.Value = _vars[i];
                }
                else
                {
                    Unit.type u = StepValueItem.GetUnit(_types[i]);
                    item.Value = sysUnit == null || (int)u == 0xFFFF ? s : sysUnit.ToBaseValueStr(s, u);
                }
                v.ListStepValue.Add(item);
            }
            foreach (StepValueItem item in _stepValue.ListStepValue)
            {
                if (item.T == StepValueItem.Type.Object)
                    v.ListStepValue.Add(item);
            }
            return v;
        }
    }
}
