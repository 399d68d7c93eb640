/*
 * Builds an IPv4 entry from four borderless LimitTextBox fields, each taking unsigned whole
 * numbers from 0 to 255, with a dot label between neighbours. LayoutFields places them whenever
 * size or font changes. Each field's Tag holds its index. The key handlers use it to move focus
 * forward on '.', space or a third digit, and back on Backspace in an empty field. Every field
 * edit raises this control's TextChanged, so a listener watches one control; the Text property
 * joins the four fields or splits a value into them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl.IPAddressCtrl
{
    /// <summary>
    /// IPv4 address box: four fields of 0 to 255 split by dots. Text reads the address back as
    /// "a.b.c.d" ("" while every field is empty) and setting Text fills the fields.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private const int FieldCount = 4;
        /// <summary>
        /// Field i is followed by dot i, so the four fields share three dots.
        /// </summary>
        private readonly LimitTextBox[] _fields = new LimitTextBox[FieldCount];
        private readonly Label[] _dots = new Label[FieldCount - 1];
        private bool _readOnly;

        public IPAddressControl()
        {
            for (int i = 0; i < FieldCount; i++)
            {
                LimitTextBox box = new LimitTextBox();
                box.BorderStyle = BorderStyle.None;
                box.TextAlign = HorizontalAlignment.Center;
                box.TextInputType = LimitTextBox.InputType.UInt;
                box.Min = 0;
                box.Max = 255;
                box.MaxLength = 3;
                // The three handlers read this index back with an (int) cast to find the
                // neighbouring field.
                box.Tag = i;
                box.KeyPress += Field_KeyPress;
                box.KeyDown += Field_KeyDown;
                box.TextChanged += Field_TextChanged;
                _fields[i] = box;
                Controls.Add(box);
                // Only fields 0 to 2 get a dot after them, so no dot trails the last field.
                if (i < FieldCount - 1)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.AutoSize = false;
                    dot.TextAlign = ContentAlignment.MiddleCenter;
                    dot.BackColor = Color.Transparent;
                    _dots[i] = dot;
                    Controls.Add(dot);
                }
            }
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.Fixed3D;
            MinimumSize = new Size(116, 21);
            // This is the first full layout. Size changes made earlier in the constructor return
            // early in LayoutFields until every field exists.
            LayoutFields();
        }

        /// <summary>
        /// The address as "a.b.c.d"; "" while every field is empty. Setting it splits the value at
        /// the dots into the four fields.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                bool allEmpty = true;
                foreach (LimitTextBox box in _fields)
                {
                    if (box.Text.Length > 0)
                    {
                        allEmpty = false;
                    }
                }
                if (allEmpty)
                {
                    return string.Empty;
                }
                // Empty fields still get their dot. For example, "192", "168", "" and "1" read
                // back as "192.168..1". Only all four empty gives "".
                return string.Join(".", Array.ConvertAll(_fields, b => b.Text));
            }
            set
            {
                // A null value becomes "", which clears every field. "10.0" fills "10" and "0" and
                // clears the last two fields. Parts after the fourth are dropped.
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < FieldCount; i++)
                {
                    _fields[i].Text = i < parts.Length ? parts[i].Trim() : string.Empty;
                }
                // Each field whose text changed has already raised TextChanged through
                // Field_TextChanged with a partial address. This last call is made after all four
                // are set.
                OnTextChanged(EventArgs.Empty);
            }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                foreach (LimitTextBox box in _fields)
                {
                    // ReadOnly is passed on to every field, because the fields take the keyboard
                    // input.
                    box.ReadOnly = value;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutFields();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutFields();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (LimitTextBox box in _fields)
            {
                // The fields are borderless, so they take this control's BackColor to look like
                // one box.
                box.BackColor = BackColor;
            }
        }

        private void LayoutFields()
        {
            // Size or font changes can arrive before the constructor has created every field.
            // Until the last one exists there is nothing complete to lay out.
            if (_fields[FieldCount - 1] == null)
            {
                return;
            }
            int dotWidth = 6;
            // Three 6 px dots are taken from the width and the rest is split evenly. For example,
            // a client width of 112 gives (112 - 18) / 4 = 23 px per field, which leaves 2 px
            // spare at the right. Math.Max keeps a field at least 1 px wide in a tiny control.
            int fieldWidth = Math.Max(1, (ClientSize.Width - dotWidth * (FieldCount - 1)) / FieldCount);
            int fieldHeight = _fields[0].PreferredHeight;
            // The fields are centred vertically at their preferred height. A client shorter than
            // that puts them at the top, not above it.
            int top = Math.Max(0, (ClientSize.Height - fieldHeight) / 2);
            int x = 0;
            for (int i = 0; i < FieldCount; i++)
            {
                _fields[i].SetBounds(x, top, fieldWidth, fieldHeight);
                x += fieldWidth;
                if (i < FieldCount - 1)
                {
                    // Dots span the full client height. Their MiddleCenter alignment puts the dot
                    // level with the field text.
                    _dots[i].SetBounds(x, 0, dotWidth, ClientSize.Height);
                    x += dotWidth;
                }
            }
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitTextBox box = (LimitTextBox)sender;
            // A dot (or space) in a field that holds digits moves on to the next field.
            if (e.KeyChar == '.' || e.KeyChar == ' ')
            {
                // Handled stops the dot or space from being typed. In an empty field or in the
                // last field the key is simply swallowed.
                e.Handled = true;
                int index = (int)box.Tag;
                if (box.Text.Length > 0 && index < FieldCount - 1)
                {
                    _fields[index + 1].Focus();
                    _fields[index + 1].SelectAll();
                }
            }
        }

        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            LimitTextBox box = (LimitTextBox)sender;
            int index = (int)box.Tag;
            // Backspace in an empty field goes back to the end of the previous one.
            if (e.KeyCode == Keys.Back && box.Text.Length == 0 && index > 0)
            {
                LimitTextBox prev = _fields[index - 1];
                prev.Focus();
                // The caret goes to the end of the previous field's text, so further Backspaces
                // there delete from its end.
                prev.SelectionStart = prev.Text.Length;
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            LimitTextBox box = (LimitTextBox)sender;
            int index = (int)box.Tag;
            // Three digits typed fill a field: the caret moves to the next one.
            if (box.Focused && box.Text.Length == 3 && box.SelectionStart == 3 && index < FieldCount - 1)
            {
                _fields[index + 1].Focus();
                _fields[index + 1].SelectAll();
            }
            OnTextChanged(EventArgs.Empty);
        }
    }
}
