/*
 * A fixed dialog, built in code, that edits the export type, whether auxiliary channels are
 * exported and whether they are merged with the main channel. The caller sets the properties
 * before showing it and reads them after OK. The properties read and write the controls directly,
 * and CustomReport is only stored. The merge box is enabled only while auxiliary export is checked
 * and editing is allowed.
 */
using System;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The Excel settings of a backup task: the export type, whether the auxiliary channels are
    /// exported and whether they are merged into the main channel's sheets. The custom report
    /// settings are carried through unchanged. With EnableEdit off the values are shown only.
    /// </summary>
    public class ExportSet : Form
    {
        private readonly ComboBox cmbExportType = new ComboBox();
        private readonly CheckBox chkExportAux = new CheckBox();
        private readonly CheckBox chkMainAuxMerge = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private bool _enableEdit = true;

        public ExportSet()
        {
            Text = "Export set";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 150);

            Label lblType = new Label { Text = "Export type", Left = 12, Top = 15, Width = 90 };
            cmbExportType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbExportType.SetBounds(105, 12, 180, 21);
            // Every ExportType value is listed in enum order.
            foreach (SystemDA.ExportType t in Enum.GetValues(typeof(SystemDA.ExportType)))
            {
                cmbExportType.Items.Add(t);
            }
            chkExportAux.Text = "Export aux";
            chkExportAux.SetBounds(12, 45, 270, 20);
            chkMainAuxMerge.Text = "Merge main and aux";
            chkMainAuxMerge.SetBounds(12, 70, 270, 20);
            // Disabling the merge box leaves its checked state as it is, so ExportMainAuxMerge can
            // still return true when auxiliary export is off.
            chkExportAux.CheckedChanged += (s, e) => chkMainAuxMerge.Enabled = _enableEdit && chkExportAux.Checked;

            btnOK.Text = Common.Resource.Resource.ok;
            btnOK.SetBounds(120, 110, 75, 25);
            // OK and Cancel close the dialog through their DialogResult, without any validation.
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnCancel.SetBounds(210, 110, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            Controls.AddRange(new Control[] { lblType, cmbExportType, chkExportAux, chkMainAuxMerge, btnOK, btnCancel });
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                cmbExportType.Enabled = value;
                chkExportAux.Enabled = value;
                // The auxiliary-export rule is applied again here, because the checkbox handler
                // runs only when the check state changes.
                chkMainAuxMerge.Enabled = value && chkExportAux.Checked;
                btnOK.Enabled = value;
            }
        }

        public SystemDA.ExportType ExportTypee
        {
            // With no item selected, the getter returns NONE. The items are boxed enum values, so
            // the setter finds an item by its value.
            get { return cmbExportType.SelectedItem is SystemDA.ExportType t ? t : SystemDA.ExportType.NONE; }
            set { cmbExportType.SelectedItem = value; }
        }

        public bool ExportAux
        {
            get { return chkExportAux.Checked; }
            set { chkExportAux.Checked = value; }
        }

        public bool ExportMainAuxMerge
        {
            get { return chkMainAuxMerge.Checked; }
            set { chkMainAuxMerge.Checked = value; }
        }

        /// <summary>
        /// The dialog only stores this value; no control shows or changes it.
        /// </summary>
        public CustomReportParam CustomReport { get; set; }
    }
}
