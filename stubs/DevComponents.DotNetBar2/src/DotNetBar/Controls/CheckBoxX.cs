// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A check box; with CheckBoxStyle RadioButton it acts as a radio button: a click checks it, and checking it unchecks
    /// the other radio-style CheckBoxX of the same parent.
    /// </summary>
    [ToolboxItem(true)]
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle _checkBoxStyle;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        /// <summary>The colour of the text (the fore colour).</summary>
        public System.Drawing.Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        private const string CheckValueChecked = "Y";

        private const string CheckValueUnchecked = "N";

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return _checkBoxStyle; }
            set
            {
                _checkBoxStyle = value;
                AutoCheck = value != eCheckBoxStyle.RadioButton;
                Appearance = Appearance.Normal;
                Invalidate();
            }
        }

        /// <summary>The value that stands for the check state: "Y" checked, "N" unchecked, null indeterminate.</summary>
        public object CheckValue
        {
            get
            {
                switch (CheckState)
                {
                    case CheckState.Checked:
                        return CheckValueChecked;
                    case CheckState.Unchecked:
                        return CheckValueUnchecked;
                    default:
                        return null;
                }
            }
            set
            {
                if (Equals(value, CheckValueChecked))
                {
                    CheckState = CheckState.Checked;
                }
                else if (Equals(value, CheckValueUnchecked))
                {
                    CheckState = CheckState.Unchecked;
                }
                else
                {
                    CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (_checkBoxStyle == eCheckBoxStyle.RadioButton && !Checked)
            {
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (_checkBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    CheckBoxX other = control as CheckBoxX;
                    if (other != null && other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton && other.Checked)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }
    }
}
