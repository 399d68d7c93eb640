using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Rich text box with LimitTextBox's input rules: a change that fails the input type or
    /// pattern is taken back.
    /// </summary>
    public class LimitRichTextBoxEx : RichTextBox
    {
        /// <summary>
        /// Never shown: it holds the rules and checks each new text; as a hidden child its
        /// messages show over this box.
        /// </summary>
        private readonly LimitTextBox _rules = new LimitTextBox();

        public LimitRichTextBoxEx()
        {
            _rules.Visible = false;
            Controls.Add(_rules);
        }
        private string _textAccepted = string.Empty;
        private int _selStartAccepted;
        private bool _restoring;

        [DefaultValue(LimitTextBox.InputType.String)]
        public LimitTextBox.InputType TextInputType
        {
            get { return _rules.TextInputType; }
            set { _rules.TextInputType = value; }
        }

        [DefaultValue("")]
        public string RegexValue
        {
            get { return _rules.RegexValue; }
            set { _rules.RegexValue = value; }
        }

        public Encoding TextEncode
        {
            get { return _rules.TextEncode; }
            set { _rules.TextEncode = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            _textAccepted = Text;
            _selStartAccepted = SelectionStart;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (_restoring)
            {
                return;
            }
            string text = Text;
            // Empty text is always allowed, so the box can be cleared.
            if (!string.IsNullOrWhiteSpace(text) && !_rules.IsValid(text))
            {
                _restoring = true;
                Text = _textAccepted;
                SelectionStart = Math.Min(_selStartAccepted, Text.Length);
                _restoring = false;
                return;
            }
            _textAccepted = text;
            base.OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _rules.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
