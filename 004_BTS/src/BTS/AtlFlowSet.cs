/*
 * Edits four lists of flow names in four multiline text boxes. The dialog owns the lists and
 * exposes them as references without setters, so the caller fills them in place. OnLoad copies the
 * lists into the boxes, and OK copies the boxes back through ApplyDisplay; Cancel never touches
 * the lists. The start mode only decides which box has focus when the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using StartMode = Common.SystemSet.StartMode;

namespace BTS
{
    /// <summary>
    /// The process-flow dialog of the protection settings (the main frame's flow button): the names
    /// of the formation and capacity flows, the old and the new ones, one name a line. The caller
    /// fills the four lists before ShowDialog and takes them back on OK; on Cancel they stay as
    /// they were given.
    /// </summary>
    public class AtlFlowSet : Form
    {
        /// <summary>
        /// Read only in OnLoad, to choose the box that gets focus.
        /// </summary>
        private readonly StartMode _startMode;
        private readonly List<string> _listFormFlow = new List<string>();
        private readonly List<string> _listCapFlow = new List<string>();
        private readonly List<string> _listFormNewFlow = new List<string>();
        private readonly List<string> _listCapNewFlow = new List<string>();

        private TextBox txtFormFlow;
        private TextBox txtCapFlow;
        private TextBox txtFormNewFlow;
        private TextBox txtCapNewFlow;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Each getter returns the same list object every time, so the caller must add to it rather
        /// than replace it.
        /// </summary>
        public List<string> ListFormFlow { get { return _listFormFlow; } }
        public List<string> ListCapFlow { get { return _listCapFlow; } }
        public List<string> ListFormNewFlow { get { return _listFormNewFlow; } }
        public List<string> ListCapNewFlow { get { return _listCapNewFlow; } }

        public AtlFlowSet(StartMode startMode)
        {
            _startMode = startMode;
            InitializeComponent();
            // RefreshLanguage sets the buttons' text, so it must run after InitializeComponent has
            // created them.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.flowSet;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The boxes are filled at load rather than in the constructor, so names added to the
            // lists after construction still appear.
            txtFormFlow.Lines = _listFormFlow.ToArray();
            txtCapFlow.Lines = _listCapFlow.ToArray();
            txtFormNewFlow.Lines = _listFormNewFlow.ToArray();
            txtCapNewFlow.Lines = _listCapNewFlow.ToArray();
            // The capacity modes open on their own flows first.
            if (SystemSet.IsCap(_startMode))
            {
                txtCapFlow.Select();
            }
        }

        /// <summary>
        /// Takes the edited names back into the lists: one flow a line, blank lines dropped.
        /// </summary>
        public void ApplyDisplay()
        {
            // Every list is cleared and rebuilt, so even an unedited dialog returns trimmed names
            // with blank lines removed.
            ReadLines(txtFormFlow, _listFormFlow);
            ReadLines(txtCapFlow, _listCapFlow);
            ReadLines(txtFormNewFlow, _listFormNewFlow);
            ReadLines(txtCapNewFlow, _listCapNewFlow);
        }

        private static void ReadLines(TextBox box, List<string> list)
        {
            // Example: the lines " A ", "" and "B" give ["A", "B"]; duplicate names are kept.
            list.Clear();
            foreach (string line in box.Lines)
            {
                string name = line.Trim();
                if (name.Length > 0)
                {
                    list.Add(name);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ApplyDisplay();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Places a label at (x, y) and a 220 by 150 multiline box 20 pixels below it, adds both to
        /// the form, and returns the box.
        /// </summary>
        private TextBox AddList(string title, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = title;
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Location = new Point(x, y + 20);
            box.Size = new Size(220, 150);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// The boxes form a two-by-two grid, with columns at x 12 and 244 and rows at y 12 and 190;
        /// the old flows are on top and the new ones below.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            txtFormFlow = AddList(Common.Resource.Resource.FormationPrt, 12, 12);
            txtCapFlow = AddList(Common.Resource.Resource.CapGradingPrt, 244, 12);
            txtFormNewFlow = AddList(Common.Resource.Resource.FormationPrt + " (new)", 12, 190);
            txtCapNewFlow = AddList(Common.Resource.Resource.CapGradingPrt + " (new)", 244, 190);

            btnOK = new Button();
            btnOK.Location = new Point(300, 370);
            btnOK.Size = new Size(75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Location = new Point(389, 370);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(476, 407);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
