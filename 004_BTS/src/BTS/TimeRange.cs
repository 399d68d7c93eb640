/*
 * Two short-format date pickers, preset to the seven days up to today, sit above OK and Cancel
 * buttons. Each button closes the dialog through its own DialogResult. Afterwards the caller reads
 * DateTimeFrom and DateTimeTo, which compare the two picks, so the user may enter them in either
 * order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// Asks for a range of days: the first and the last day, each picked on a calendar. OK gives
    /// DialogResult.Yes; the range is put in order, the earlier day first.
    /// </summary>
    public class TimeRange : Form
    {
        private readonly DateTimePicker _from = new DateTimePicker();
        private readonly DateTimePicker _to = new DateTimePicker();

        public TimeRange()
        {
            this.Text = Common.Resource.Resource.queryRange;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 110);
            _from.Format = DateTimePickerFormat.Short;
            _to.Format = DateTimePickerFormat.Short;
            // The preset range runs from seven days back to today.
            _from.Value = DateTime.Today.AddDays(-7);
            _to.Value = DateTime.Today;
            _from.SetBounds(20, 15, 260, 24);
            _to.SetBounds(20, 45, 260, 24);
            Button ok = new Button();
            ok.Text = Common.Resource.Resource.ok;
            // A button with a DialogResult closes the modal form with that result, so no click
            // handler is needed. Callers must test for Yes, not OK.
            ok.DialogResult = DialogResult.Yes;
            ok.SetBounds(110, 78, 80, 26);
            Button cancel = new Button();
            cancel.Text = Common.Resource.Resource.cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(200, 78, 80, 26);
            this.Controls.AddRange(new Control[] { _from, _to, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        public DateTime DateTimeFrom()
        {
            // Returns the earlier pick. For example, if the top picker holds a later day than the
            // bottom one, this returns the bottom pick.
            return _from.Value <= _to.Value ? _from.Value : _to.Value;
        }

        public DateTime DateTimeTo()
        {
            // Returns the later pick, the mirror of DateTimeFrom. Equal picks give the same day
            // from both methods.
            return _from.Value <= _to.Value ? _to.Value : _from.Value;
        }
    }
}
