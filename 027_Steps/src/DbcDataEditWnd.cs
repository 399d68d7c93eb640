/*
 * Hosts the message and signal editor inside a dialog with OK and Cancel buttons. Callers set
 * DbcEdit, EnableEdit, IsCanFD and the starting message and signal indexes before showing it,
 * because Load passes them to the embedded editor only once. OK copies the editor's package and
 * change flag back only after the editor's own OK check returns true.
 */
using System;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The dialog that edits a package's messages and signals: it hosts the message/signal editor
    /// (MsgSigEdit) on a copy of DbcEdit and, on OK, gives the edited package back in
    /// DbcEdit once the editor's checks pass.
    /// </summary>
    public class DbcDataEditWnd : Form
    {
        private MsgSigEdit _msgSigEdit;
        private Panel panelEdit;
        private Button btnOk;
        private Button btnCancel;

        public SysConfigParam SysConfParam { get; set; } = new SysConfigParam();

        /// <summary>
        /// The package edited; after OK, the edited copy.
        /// </summary>
        public DBC DbcEdit { get; set; } = new DBC();

        public bool EnableEdit { get; set; } = true;

        public bool IsCanFD { get; set; }

        /// <summary>
        /// The message and signal selected when the dialog opens.
        /// </summary>
        public int MsgIndex { get; set; }

        public int SigIndex { get; set; }

        /// <summary>
        /// Whether the user changed the package (read after OK).
        /// </summary>
        public bool IsChanged { get; set; }

        public DbcDataEditWnd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panelEdit = new Panel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            Panel panelBottom = new Panel();
            this.SuspendLayout();
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 40;
            this.btnOk.Text = Common.Resource.Resource.ok;
            this.btnOk.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Location = new System.Drawing.Point(panelBottom.Width - 180, 7);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = Common.Resource.Resource.cancel;
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Location = new System.Drawing.Point(panelBottom.Width - 90, 7);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            panelBottom.Controls.Add(this.btnOk);
            panelBottom.Controls.Add(this.btnCancel);
            this.panelEdit.Dock = DockStyle.Fill;
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(panelBottom);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Common.Resource.Resource.dbcEditor;
            this.Load += new EventHandler(this.DbcDataEditWnd_Load);
            this.ResumeLayout(false);
        }

        private void DbcDataEditWnd_Load(object sender, EventArgs e)
        {
            try
            {
                // A null DbcEdit becomes an empty DBC, so the editor always gets a package.
                _msgSigEdit = new MsgSigEdit(DbcEdit ?? new DBC(), IsCanFD);
                _msgSigEdit.SysConfParam = SysConfParam;
                _msgSigEdit.EnableEdit = EnableEdit;
                _msgSigEdit.MsgIndex = MsgIndex;
                _msgSigEdit.SigIndex = SigIndex;
                // TopLevel has to be false before the form can be added to the panel as a child
                // control.
                _msgSigEdit.TopLevel = false;
                _msgSigEdit.FormBorderStyle = FormBorderStyle.None;
                this.panelEdit.Controls.Add(_msgSigEdit);
                _msgSigEdit.Dock = DockStyle.Fill;
                _msgSigEdit.Show();
                // With editing off, OK stays disabled, so only Cancel can close the dialog and
                // DbcEdit keeps what the caller passed in.
                this.btnOk.Enabled = EnableEdit;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If Load failed, the editor is null and OK does nothing. A false result from the
            // editor's check keeps the dialog open.
            if (null == _msgSigEdit || !_msgSigEdit.btnOk_Click())
            {
                return;
            }
            // These values are read only after the check passes, so a rejected edit never reaches
            // DbcEdit or IsChanged.
            DbcEdit = _msgSigEdit.DbcEdit;
            IsChanged = _msgSigEdit.IsChanged;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
