/*
 * Rows are built once in the constructor, each holding a getter and a saver lambda tied to the two
 * SystemUnit fields of one family. Load copies SysUnit into every row, OK writes every row back
 * into that same object, and Cancel writes nothing. Rows are read from SysUnit only in Load, so
 * the caller must set SysUnit before showing the form. The on-screen order of the rows follows the
 * order of the AddRow calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// The channel menu's "set unit": the unit and the decimal places each value family is shown
    /// in (time, voltage, current, capacity, energy, power, IR, temperature, weight, force,
    /// pressure, length). SysUnit is the setting edited: OK writes the choices into it (the unit as
    /// its place in the family, the decimal places as text, as the step settings window does);
    /// Cancel leaves it as it was.
    /// </summary>
    public class UnitSet : Form
    {
        /// <summary>
        /// One family's row: its label, its unit list, its decimal places and where they are kept.
        /// </summary>
        private class UnitRow
        {
            /// <summary>
            /// The family passed to Unit.GetAllUnitText to fill the list, and to SysUnit.GetUnitStr
            /// to pick the current unit on Load.
            /// </summary>
            public Unit.type Type;
            public ComboBox Combo;
            /// <summary>
            /// Free text: nothing here checks that it is a number, and OK saves it trimmed.
            /// </summary>
            public TextBox Radio;
            /// <summary>
            /// Reads this family's decimal-places text. Save is its partner and writes the unit
            /// index and that text back to the same family's two fields.
            /// </summary>
            public Func<SystemUnit, string> GetRadio;
            public Action<SystemUnit, int, string> Save;
        }

        /// <summary>
        /// Starts as a fresh SystemUnit, so the form still works if the caller never sets SysUnit.
        /// OK edits this object in place rather than replacing it.
        /// </summary>
        private SystemUnit _sysUnit = new SystemUnit();
        /// <summary>
        /// The rows in display order; Load and OK both walk this list.
        /// </summary>
        private readonly List<UnitRow> _rows = new List<UnitRow>();

        private TableLayoutPanel tablePanel;
        private Button btnOK;
        private Button btnCancel;

        public SystemUnit SysUnit
        {
            get { return _sysUnit; }
            // A null assignment falls back to a fresh SystemUnit, so Load and OK never see null.
            set { _sysUnit = value ?? new SystemUnit(); }
        }

        public UnitSet()
        {
            // Must run before the AddRow calls, because AddRow writes into tablePanel, which
            // InitializeComponent creates.
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            AddRow(Resource.Resource.time, Unit.type.Time, u => u.RadioTime, (u, i, r) => { u.Time = i; u.RadioTime = r; });
            AddRow(Resource.Resource.volt, Unit.type.Volt, u => u.RadioVolt, (u, i, r) => { u.Volt = i; u.RadioVolt = r; });
            AddRow(Resource.Resource.curr, Unit.type.Curr, u => u.RadioCurr, (u, i, r) => { u.Curr = i; u.RadioCurr = r; });
            AddRow(Resource.Resource.cap, Unit.type.Cap, u => u.RadioCap, (u, i, r) => { u.Cap = i; u.RadioCap = r; });
            AddRow(Resource.Resource.eng, Unit.type.Eng, u => u.RadioEng, (u, i, r) => { u.Eng = i; u.RadioEng = r; });
            // Power, IR, Force and Pa use literal labels instead of resource strings, so they read
            // the same in every language.
            AddRow("Power", Unit.type.Power, u => u.RadioPow, (u, i, r) => { u.Pow = i; u.RadioPow = r; });
            AddRow("IR", Unit.type.IR, u => u.RadioIR, (u, i, r) => { u.IR = i; u.RadioIR = r; });
            // The temperature row lists Unit.type.TempMomo units, and its saver writes Temp and
            // RadioTemp.
            AddRow(Resource.Resource.temp, Unit.type.TempMomo, u => u.RadioTemp, (u, i, r) => { u.Temp = i; u.RadioTemp = r; });
            AddRow(Resource.Resource.weight, Unit.type.Weight, u => u.RadioWeight, (u, i, r) => { u.Weight = i; u.RadioWeight = r; });
            AddRow("Force", Unit.type.Force, u => u.RadioF, (u, i, r) => { u.F = i; u.RadioF = r; });
            AddRow("Pa", Unit.type.Pa, u => u.RadioPa, (u, i, r) => { u.Pa = i; u.RadioPa = r; });
            AddRow(Resource.Resource.length, Unit.type.Length, u => u.RadioLength, (u, i, r) => { u.Length = i; u.RadioLength = r; });
            this.Text = Resource.Resource.unit;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        private void AddRow(string name, Unit.type t, Func<SystemUnit, string> getRadio, Action<SystemUnit, int, string> save)
        {
            UnitRow row = new UnitRow { Type = t, GetRadio = getRadio, Save = save };
            row.Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            // Only this family's unit texts are listed. With the DropDownList style the user can
            // only pick from them.
            row.Combo.Items.AddRange(Unit.GetAllUnitText(t).ToArray());
            row.Radio = new TextBox { Width = 60 };
            // RowCount++ returns the old count, so the first row lands at table row 0 and each
            // later row goes below the last. InitializeComponent starts RowCount at 0.
            int index = tablePanel.RowCount++;
            // Each row is 28 pixels high, so twelve rows take 336 of the panel's 340 pixels.
            tablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tablePanel.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left }, 0, index);
            tablePanel.Controls.Add(row.Combo, 1, index);
            tablePanel.Controls.Add(row.Radio, 2, index);
            _rows.Add(row);
        }

        private void UnitSet_Load(object sender, EventArgs e)
        {
            foreach (UnitRow row in _rows)
            {
                // On a DropDownList combo, setting Text selects the item whose text matches.
                row.Combo.Text = _sysUnit.GetUnitStr(row.Type);
                row.Radio.Text = row.GetRadio(_sysUnit);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (UnitRow row in _rows)
            {
                // The unit is kept as its place within its family (the index's low four bits).
                row.Save(_sysUnit, (int)Unit.GetIndex(row.Combo.Text) & 0x0F, row.Radio.Text.Trim());
            }
            // DialogResult is set before Close so a ShowDialog caller sees OK. By this point the
            // edits are already in SysUnit.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so SysUnit keeps the values it had when the form opened.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.tablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tablePanel
            // 
            this.tablePanel.ColumnCount = 3;
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tablePanel.Location = new System.Drawing.Point(12, 12);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.RowCount = 0;
            this.tablePanel.Size = new System.Drawing.Size(310, 340);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(72, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(187, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UnitSet
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 397);
            this.Controls.Add(this.tablePanel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.UnitSet_Load);
            this.ResumeLayout(false);
        }
    }
}
