using System.Drawing;
using System.Windows.Forms;

namespace NwCaliUI
{
    public partial class NwCaliUI
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tblSet;
        private Label lblServerIP;
        private TextBox txtServerIP;
        private Label lblDevType;
        private ComboBox cmbDevType;
        private Label lblDevID;
        private NumericUpDown numDevID;
        private Label lblBox;
        private NumericUpDown numBox;
        private Label lblChls;
        private TextBox txtChls;
        private Label lblToolBox;
        private NumericUpDown numToolBox;
        private Label lblMultIP;
        private TextBox txtMultIP;
        private Label lblMeter;
        private ComboBox cmbMeter;
        private Label lblExport;
        private TextBox txtExport;
        private FlowLayoutPanel pnlButtons;
        private Button btnStart;
        private Button btnStop;
        private SplitContainer split;
        private DataGridView gridResult;
        private ListBox lstLog;

        private static Label NewLabel(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 3) };
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tblSet = new TableLayoutPanel();
            lblServerIP = NewLabel("Server IP");
            txtServerIP = new TextBox { Text = "127.0.0.1", Width = 120 };
            lblDevType = NewLabel("Device type");
            cmbDevType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            lblDevID = NewLabel("Device ID");
            numDevID = new NumericUpDown { Minimum = 0, Maximum = 65535, Value = 1, Width = 70 };
            lblBox = NewLabel("Box");
            numBox = new NumericUpDown { Minimum = 0, Maximum = 255, Value = 0, Width = 70 };
            lblChls = NewLabel("Channels");
            txtChls = new TextBox { Text = "1", Width = 120 };
            lblToolBox = NewLabel("Tool box");
            numToolBox = new NumericUpDown { Minimum = 0, Maximum = 255, Value = 0, Width = 70 };
            lblMultIP = NewLabel("Multimeter IP");
            txtMultIP = new TextBox { Text = "127.0.0.1", Width = 120 };
            lblMeter = NewLabel("Multimeter");
            cmbMeter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            lblExport = NewLabel("Export to");
            txtExport = new TextBox { Width = 300 };
            pnlButtons = new FlowLayoutPanel();
            btnStart = new Button { Text = "Start", Width = 90 };
            btnStop = new Button { Text = "Stop", Width = 90 };
            split = new SplitContainer();
            gridResult = new DataGridView();
            lstLog = new ListBox();
            ((System.ComponentModel.ISupportInitialize)numDevID).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numToolBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)split).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridResult).BeginInit();
            split.Panel1.SuspendLayout();
            split.Panel2.SuspendLayout();
            split.SuspendLayout();
            SuspendLayout();

            cmbMeter.Items.AddRange(new object[] { "34461A", "3458A" });
            cmbMeter.SelectedIndex = 0;

            tblSet.ColumnCount = 6;
            tblSet.RowCount = 4;
            tblSet.AutoSize = true;
            tblSet.Dock = DockStyle.Top;
            tblSet.Controls.Add(lblServerIP, 0, 0);
            tblSet.Controls.Add(txtServerIP, 1, 0);
            tblSet.Controls.Add(lblDevType, 2, 0);
            tblSet.Controls.Add(cmbDevType, 3, 0);
            tblSet.Controls.Add(lblDevID, 4, 0);
            tblSet.Controls.Add(numDevID, 5, 0);
            tblSet.Controls.Add(lblBox, 0, 1);
            tblSet.Controls.Add(numBox, 1, 1);
            tblSet.Controls.Add(lblChls, 2, 1);
            tblSet.Controls.Add(txtChls, 3, 1);
            tblSet.Controls.Add(lblToolBox, 4, 1);
            tblSet.Controls.Add(numToolBox, 5, 1);
            tblSet.Controls.Add(lblMultIP, 0, 2);
            tblSet.Controls.Add(txtMultIP, 1, 2);
            tblSet.Controls.Add(lblMeter, 2, 2);
            tblSet.Controls.Add(cmbMeter, 3, 2);
            tblSet.Controls.Add(lblExport, 0, 3);
            tblSet.Controls.Add(txtExport, 1, 3);
            tblSet.SetColumnSpan(txtExport, 5);

            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            pnlButtons.Controls.Add(btnStart);
            pnlButtons.Controls.Add(btnStop);
            btnStart.Click += btnStart_Click;
            btnStop.Click += btnStop_Click;

            gridResult.Dock = DockStyle.Fill;
            gridResult.ReadOnly = true;
            gridResult.AllowUserToAddRows = false;
            gridResult.AllowUserToDeleteRows = false;
            gridResult.RowHeadersVisible = false;
            gridResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            lstLog.Dock = DockStyle.Fill;
            lstLog.IntegralHeight = false;
            lstLog.HorizontalScrollbar = true;

            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(gridResult);
            split.Panel2.Controls.Add(lstLog);
            split.SplitterDistance = 220;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(820, 600);
            Controls.Add(split);
            Controls.Add(pnlButtons);
            Controls.Add(tblSet);
            StartPosition = FormStartPosition.CenterScreen;
            Load += NwCaliUI_Load;

            ((System.ComponentModel.ISupportInitialize)numDevID).EndInit();
            ((System.ComponentModel.ISupportInitialize)numBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)numToolBox).EndInit();
            split.Panel1.ResumeLayout(false);
            split.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)split).EndInit();
            split.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridResult).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
