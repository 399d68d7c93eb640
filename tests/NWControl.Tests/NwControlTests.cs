using System.Windows.Forms;
using NWControl;
using Xunit;

namespace NWControl.Tests
{
    public class NwControlTests
    {
        private class KeyedForm : NwForm
        {
            public void Press(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }
        }

        /// <summary>
        /// The borderless form has no system frame, so it closes itself on Alt+F4, and not on F4
        /// alone.
        /// </summary>
        [Fact]
        public void NwFormClosesOnAltF4()
        {
            using (KeyedForm form = new KeyedForm())
            {
                bool closed = false;
                form.FormClosed += delegate { closed = true; };
                form.Show();
                Application.DoEvents();

                form.Press(Keys.F4);
                Application.DoEvents();
                Assert.False(closed);

                form.Press(Keys.F4 | Keys.Alt);
                Application.DoEvents();
                Assert.True(closed);
            }
        }

        /// <summary>
        /// A read-only text box shows greyed skin colours, unless its read-only effect is off.
        /// </summary>
        [Fact]
        public void NwTextBoxGreysWhenReadOnlyUnlessEffectOff()
        {
            SkinControl skin = SkinControl.GetInstance();
            using (NwTextBox box = new NwTextBox())
            {
                box.ReadOnly = true;
                Assert.Equal(SkinControl.GetEnabledColor(skin.background_Shallow, false).ToArgb(), box.BackColor.ToArgb());
                Assert.NotEqual(skin.background_Shallow.ToArgb(), box.BackColor.ToArgb());

                box.bEnabledEffect = false;
                box.ReadOnly = false;
                box.ReadOnly = true;
                Assert.Equal(skin.background_Shallow.ToArgb(), box.BackColor.ToArgb());
                Assert.Equal(skin.fontColor.ToArgb(), box.ForeColor.ToArgb());
            }
        }
    }
}
