/*
 * Tests each LimitTextBox input type by typing into a subclass that can call the protected key
 * handler, then checks which edits are kept. A refused edit leaves the text as it was, and text
 * assigned directly sets up the next step without being checked. A grid column test checks that a
 * LimitTextBox column passes its rules to the editing control. The last test checks that the rich
 * text box restores its last matching text.
 */
using System.Windows.Forms;
using CommonCtrl;
using Xunit;

namespace CommonCtrl.Tests
{
    /// <summary>
    /// Edits go in as a user's do: a key press, then the text entered at the caret. Text set
    /// from code is not checked.
    /// </summary>
    public class LimitTextBoxTests
    {
        /// <summary>
        /// Subclass that reaches the protected OnKeyPress, so a test can send a key the way a user
        /// would.
        /// </summary>
        private class TypingBox : LimitTextBox
        {
            public void Type(string text)
            {
                // The caret goes to the end with nothing selected, so each call appends text
                // rather than replacing it.
                SelectionStart = Text.Length;
                SelectionLength = 0;
                // Only the first character goes through the key-press check; Paste then inserts
                // the whole text at the caret.
                OnKeyPress(new KeyPressEventArgs(text[0]));
                Paste(text);
                // DoEvents lets any queued message from the edit run before the text is checked.
                Application.DoEvents();
            }
        }

        private static TypingBox MakeBox(Form form, LimitTextBox.InputType type)
        {
            TypingBox box = new TypingBox();
            box.TextInputType = type;
            form.Controls.Add(box);
            return box;
        }

        private static void Type(TypingBox box, string text)
        {
            box.Type(text);
        }

        [Fact]
        public void UnsignedIntRefusesSignAndFraction()
        {
            using (Form form = new Form())
            {
                TypingBox box = MakeBox(form, LimitTextBox.InputType.UInt);
                form.Show();
                Type(box, "12");
                // ".5" would make 12.5, a fraction, so the box keeps 12.
                Type(box, ".5");
                Assert.Equal("12", box.Text);

                box.Text = string.Empty;
                // A minus sign is refused even on its own.
                Type(box, "-");
                Assert.Equal(string.Empty, box.Text);
            }
        }

        [Fact]
        public void NumberRefusesValueOutOfRange()
        {
            using (Form form = new Form())
            {
                TypingBox box = MakeBox(form, LimitTextBox.InputType.Float);
                box.Min = -5;
                box.Max = 100;
                form.Show();
                Type(box, "99.5");
                Assert.Equal("99.5", box.Text);
                // 99 is set from code and is not checked; typing 9 would make 999, above Max 100.
                box.Text = "99";
                Type(box, "9");
                Assert.Equal("99", box.Text);

                box.Text = string.Empty;
                // -6 is below Min -5 and is refused, while -4.5 is inside the range.
                Type(box, "-6");
                Assert.Equal(string.Empty, box.Text);
                Type(box, "-4.5");
                Assert.Equal("-4.5", box.Text);
            }
        }

        [Fact]
        public void PositiveIntegerRefusesZero()
        {
            using (Form form = new Form())
            {
                TypingBox box = MakeBox(form, LimitTextBox.InputType.PositiveInteger);
                form.Show();
                // Zero is refused, yet 10 is accepted even though it contains a 0.
                Type(box, "0");
                Assert.Equal(string.Empty, box.Text);
                Type(box, "10");
                Assert.Equal("10", box.Text);
            }
        }

        [Fact]
        public void HexTakesOnlyHexDigits()
        {
            using (Form form = new Form())
            {
                TypingBox box = MakeBox(form, LimitTextBox.InputType.Hex);
                form.Show();
                Type(box, "1aF");
                // G is not a hex digit, so the earlier 1aF stays.
                Type(box, "G");
                Assert.Equal("1aF", box.Text);
            }
        }

        [Fact]
        public void TimeKeepsMinutesBelowSixty()
        {
            using (Form form = new Form())
            {
                TypingBox box = MakeBox(form, LimitTextBox.InputType.TimeHMS);
                form.Show();
                // A trailing colon is accepted while the seconds are still to come.
                Type(box, "10:59:");
                Assert.Equal("10:59:", box.Text);
                box.Text = "10:";
                // A minutes field starting with 6 would be 60 or more, so it is refused.
                Type(box, "6");
                Assert.Equal("10:", box.Text);
            }
        }

        [Fact]
        public void FileTypeRefusesTheForbiddenCharacters()
        {
            using (Form form = new Form())
            {
                TypingBox box = MakeBox(form, LimitTextBox.InputType.File);
                // In File mode, RegexValue holds the characters a name may not contain.
                box.RegexValue = "\\/:*?\"<>|";
                form.Show();
                Type(box, "data_1");
                // The edit contains a slash, so all of "/x" is refused, the x included.
                Type(box, "/x");
                Assert.Equal("data_1", box.Text);
            }
        }

        [Fact]
        public void MaxLengthCountsChineseAsTwoUnlessChDoubleLenIsOff()
        {
            using (Form form = new Form())
            {
                TypingBox box = MakeBox(form, LimitTextBox.InputType.String);
                box.MaxLength = 4;
                form.Show();
                // With Chinese counted as two, ab中 is 1 + 1 + 2 = 4, exactly MaxLength.
                Type(box, "ab中");
                Assert.Equal("ab中", box.Text);
                // Adding c would make 5, which is over the limit.
                Type(box, "c");
                Assert.Equal("ab中", box.Text);

                // With the setting off, ab中 counts 3, so c fits at 4, and d at 5 is refused.
                box.ChDoubleLen = false;
                Type(box, "c");
                Assert.Equal("ab中c", box.Text);
                Type(box, "d");
                Assert.Equal("ab中c", box.Text);
            }
        }
    
        [Fact]
        public void GridColumnEditsInALimitTextBoxWithTheColumnsRules()
        {
            using (Form form = new Form())
            {
                DataGridViewNF dgv = new DataGridViewNF();
                // Max and MaxInputLength are set on the column; the editor receives them when a
                // cell is edited, MaxInputLength becoming MaxLength.
                DataGridViewLimitTextBoxColumn col = new DataGridViewLimitTextBoxColumn();
                col.Name = "colCount";
                col.TextInputType = LimitTextBox.InputType.UInt;
                col.Max = 100;
                col.MaxInputLength = 3;
                dgv.Columns.Add(col);
                dgv.Rows.Add("5");
                form.Controls.Add(dgv);
                form.Show();
                Application.DoEvents();

                dgv.CurrentCell = dgv.Rows[0].Cells[0];
                // BeginEdit(true) selects the whole cell text, so the test moves the caret to the
                // end afterwards.
                Assert.True(dgv.BeginEdit(true));
                LimitTextBox editor = Assert.IsAssignableFrom<LimitTextBox>(dgv.EditingControl);
                Assert.Equal(LimitTextBox.InputType.UInt, editor.TextInputType);
                Assert.Equal(100, editor.Max);
                Assert.Equal(3, editor.MaxLength);
                Assert.Equal("5", editor.Text);

                // "5" then "-": refused as a signed value.
                editor.SelectionStart = 1;
                editor.SelectionLength = 0;
                // The editor is a plain LimitTextBox, so reflection calls its protected
                // OnKeyPress.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(editor, new object[] { new KeyPressEventArgs('-') });
                editor.Paste("-");
                Assert.Equal("5", editor.Text);
            }
        }

        [Fact]
        public void RichTextBoxTakesBackTextOutsideItsPattern()
        {
            using (Form form = new Form())
            {
                LimitRichTextBoxEx rich = new LimitRichTextBoxEx();
                // Custom mode checks against RegexValue, which here allows hex digits and
                // whitespace.
                rich.TextInputType = LimitTextBox.InputType.Custom;
                rich.RegexValue = "^[0-9A-Fa-f\\s]+$";
                form.Controls.Add(rich);
                form.Show();
                rich.Text = "0A 1B";
                Assert.Equal("0A 1B", rich.Text);
                // Unlike LimitTextBox, this box checks text set from code: the G fails the pattern
                // and the previous text comes back.
                rich.Text = "0A 1G";
                Assert.Equal("0A 1B", rich.Text);
            }
        }
}
}
