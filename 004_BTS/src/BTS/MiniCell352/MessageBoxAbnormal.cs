using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AutoLine;

namespace BTS.MiniCell352
{
    /// <summary>
    /// Shows one fixture's MES abnormality (from the abnormality list) and lets the operator clear
    /// it: the fixture's entry leaves MesAbnormalStorage, which the list polls, and
    /// AbnormityExclusionEvent tells the list which fixture was cleared.
    /// </summary>
    public class MessageBoxAbnormal : Form
    {
        private readonly FixtureStatus _fix;

        private readonly Label _labelInfo = new Label();

        private readonly Button _btnExclude = new Button();

        private readonly Button _btnClose = new Button();

        /// <summary>
        /// The line's abnormalities by 1-based fixture number (the list's own dictionary).
        /// </summary>
        public Dictionary<int, FixtureStatus.MesAbnormalType> MesAbnormalStorage { get; set; }

        public event Action<FixtureStatus> AbnormityExclusionEvent;

        public MessageBoxAbnormal(FixtureStatus fix)
        {
            _fix = fix;

            Text = Common.Resource.Resource.tipMsg;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 150);

            _labelInfo.Location = new Point(12, 12);
            _labelInfo.Size = new Size(336, 90);
            _btnExclude.Text = Common.Resource.Resource.ok;
            _btnExclude.Location = new Point(186, 112);
            _btnExclude.Click += btnExclude_Click;
            _btnClose.Text = Common.Resource.Resource.cancel;
            _btnClose.Location = new Point(270, 112);
            _btnClose.Click += (sender, e) => Close();
            Controls.Add(_labelInfo);
            Controls.Add(_btnExclude);
            Controls.Add(_btnClose);
            AcceptButton = _btnExclude;
            CancelButton = _btnClose;

            Load += (sender, e) => RefreshInfo();
        }

        private void RefreshInfo()
        {
            FixtureStatus.MesAbnormalType type = FixtureStatus.MesAbnormalType.Undefined;
            if (MesAbnormalStorage != null && _fix != null)
            {
                MesAbnormalStorage.TryGetValue(_fix.FixtureID, out type);
            }
            _labelInfo.Text = _fix == null ? string.Empty : string.Format("{0} {1}\r\n{2}\r\n{3}",
                Common.Resource.Resource.FixtureID, _fix.FixtureID, _fix.TrayCode, FixtureStatus.MesAbnormalTypeToText(type));
        }

        /// <summary>
        /// Clears the fixture's abnormality and tells the list.
        /// </summary>
        private void btnExclude_Click(object sender, EventArgs e)
        {
            if (_fix != null)
            {
                if (MesAbnormalStorage != null)
                {
                    MesAbnormalStorage.Remove(_fix.FixtureID);
                }
                if (AbnormityExclusionEvent != null)
                {
                    AbnormityExclusionEvent(_fix);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
