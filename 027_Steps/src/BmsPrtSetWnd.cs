/*
 * Lists the step file's buses as check boxes and turns the checked ones into a BmsPrtSetValue.
 * ListDbc, Smbus and BmsPrtSet must be set before the form loads, because Load builds the list
 * from them. The buses from GetBusNames come first, checked if the setting names them, followed by
 * any names in the setting that match no bus, unchecked. On OK the checked names go through
 * MakePrtSet against freshly built bus names. GetBusNames and MakePrtSet are static and use no
 * form state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// Edits a step's BMS protection setting (BmsPrtSet): which of the step file's buses (its CAN/RS485
    /// message files, then its SMBUS file) protect against a communication error. The chosen buses are
    /// kept by name, and ParaValue gets bit i for the i-th bus offered. A bus the setting names but the
    /// file no longer has is shown, unchecked, so the change is seen. In view-only mode (EnableEdit
    /// false) nothing can be changed or returned.
    /// </summary>
    public class BmsPrtSetWnd : Form
    {
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        private List<Common.DBC> _listDbc = new List<Common.DBC>();
        public List<Common.DBC> ListDbc
        {
            get { return _listDbc; }
            set { _listDbc = value; }
        }

        private SMBUS _smbus = new SMBUS();
        public SMBUS Smbus
        {
            get { return _smbus; }
            set { _smbus = value; }
        }

        private BmsPrtSetValue _bmsPrtSet = new BmsPrtSetValue();
        public BmsPrtSetValue BmsPrtSet
        {
            get { return _bmsPrtSet; }
            set { _bmsPrtSet = value; }
        }

        public BmsPrtSetWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            Text = Resource.Resource.BmsPrtSet;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        /// <summary>
        /// The buses the step file has, in the order their bits are numbered.
        /// </summary>
        public static List<string> GetBusNames(List<Common.DBC> listDbc, SMBUS smbus)
        {
            List<string> names = new List<string>();
            if (listDbc != null)
            {
                for (int i = 0; i < listDbc.Count; i++)
                {
                    string path = listDbc[i].DBCFilePath;
                    // A DBC entry without a file path is named by its sendType followed by its
                    // 1-based position, so the third entry gets its sendType followed by 3.
                    // Otherwise the file name without its folder is used. The position in names is
                    // the bit number.
                    names.Add(string.IsNullOrWhiteSpace(path) ? string.Format("{0}{1}", listDbc[i].sendType, i + 1) : Path.GetFileName(path));
                }
            }
            // SMBUS counts as a bus only if it has chips or a path, and it always comes after all
            // DBC entries.
            if (smbus != null && (smbus.listChip.Count > 0 || !string.IsNullOrWhiteSpace(smbus.Path)))
            {
                names.Add(string.IsNullOrWhiteSpace(smbus.Path) ? "SMBUS" : Path.GetFileName(smbus.Path));
            }
            return names;
        }

        /// <summary>
        /// The setting the chosen buses make: their names and a bit each in ParaValue.
        /// </summary>
        public static BmsPrtSetValue MakePrtSet(List<string> busNames, IEnumerable<string> chosen)
        {
            BmsPrtSetValue value = new BmsPrtSetValue();
            foreach (string name in chosen)
            {
                // A bus's bit is its position in busNames. Names not found, positions of 32 or
                // more (past a uint's bits) and repeated names are skipped. For busNames [a.dbc,
                // b.dbc, SMBUS] and chosen [SMBUS, b.dbc], ListPrtSet is [SMBUS, b.dbc] and
                // ParaValue is 4 | 2 = 6.
                int index = busNames.IndexOf(name);
                if (index < 0 || index >= 32 || value.ListPrtSet.Contains(name))
                {
                    continue;
                }
                value.ListPrtSet.Add(name);
                value.ParaValue |= 1u << index;
            }
            return value;
        }

        private void BmsPrtSetWnd_Load(object sender, EventArgs e)
        {
            List<string> names = GetBusNames(_listDbc, _smbus);
            foreach (string name in names)
            {
                // Matching is by exact name, so renaming a message file unchecks its bus.
                checkedListBoxBus.Items.Add(name, _bmsPrtSet != null && _bmsPrtSet.ListPrtSet.Contains(name));
            }
            // Names kept in the setting but no longer in the file are appended unchecked, so the
            // user sees that the bus is gone.
            if (_bmsPrtSet != null)
            {
                foreach (string name in _bmsPrtSet.ListPrtSet)
                {
                    if (!names.Contains(name))
                    {
                        checkedListBoxBus.Items.Add(name, false);
                    }
                }
            }
            // In view-only mode both the list and OK are disabled, so only Cancel closes the
            // dialog, and BmsPrtSet is left as passed.
            checkedListBoxBus.Enabled = _enableEdit;
            btnOK.Enabled = _enableEdit;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> chosen = new List<string>();
            foreach (object item in checkedListBoxBus.CheckedItems)
            {
                chosen.Add(item.ToString());
            }
            // Bus names are rebuilt from the current ListDbc and Smbus instead of being read from
            // list positions, so appended stale names, even if checked, never get a bit.
            _bmsPrtSet = MakePrtSet(GetBusNames(_listDbc, _smbus), chosen);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;
        private CheckedListBox checkedListBoxBus;
        private Button btnOK;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkedListBoxBus = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // checkedListBoxBus
            // 
            this.checkedListBoxBus.CheckOnClick = true;
            this.checkedListBoxBus.FormattingEnabled = true;
            this.checkedListBoxBus.Location = new Point(12, 12);
            this.checkedListBoxBus.Name = "checkedListBoxBus";
            this.checkedListBoxBus.Size = new Size(300, 180);
            this.checkedListBoxBus.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(136, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(237, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // BmsPrtSetWnd
            // 
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 239);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkedListBoxBus);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BmsPrtSetWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.BmsPrtSetWnd_Load);
            this.ResumeLayout(false);
        }
    }
}
