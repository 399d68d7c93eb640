/*
 * Lets the user edit a list of custom export definitions in a grid, one row per definition with
 * type name, file type, directory name, file name and export template. The caller sets
 * listCustomExportData and boneZwjManyFix, then calls InitLoad to fill the combo columns and copy
 * each entry into a row. Double-clicking a directory or file name cell opens EditFileName, and
 * double-clicking a template cell opens CustomReportSetWnd. Changing a combo clears the cells that
 * depend on it. SavelistCustomExportData checks every row and rebuilds the same list object from
 * the grid.
 */
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ExportData;
using Common.OperaDataGridView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Interface.CustomReport
{
    public partial class CustomExportWnd : Form
    {
        /// <summary>
        /// Passed unchanged as the second constructor argument of EditFileName when a directory or
        /// file name cell is edited.
        /// </summary>
        private bool _boneZwjManyFix = false;
        public bool boneZwjManyFix
        {
            set { _boneZwjManyFix = value; }
            get { return _boneZwjManyFix; }
        }

        /// <summary>
        /// InitLoad reads this list and SavelistCustomExportData clears and refills it in place, so
        /// a caller holding the reference sees the saved rows.
        /// </summary>
        private List<CustomExportData> _listCustomExportData = new List<CustomExportData>();
        public List<CustomExportData> listCustomExportData
        {
            set { _listCustomExportData = value; }
            get { return _listCustomExportData; }
        }

        public CustomExportWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }

        /// <summary>
        /// Call after listCustomExportData is set. The combo items are filled first so that each
        /// row's type and file type text is already among the column's items.
        /// </summary>
        public void InitLoad()
        {
            InitLoadcmb();
            dataGridViewCustomExport.Rows.Clear();
            foreach (var item in _listCustomExportData)
            {
                // Values follow the column order. The template column holds the CtReportConfig
                // object itself as the cell value, not text.
                dataGridViewCustomExport.Rows.Add(new object[]
                {
                    CustomReportEnum.ReportTypeNameText(item.TypeName),
                    CustomReportEnum.ReportFileTypeText(item.FileType),
                    item.strDirName,
                    item.strFileName,
                    item.ctReportConfig
                });
            }
        }

        /// <summary>
        /// The items are the display text of every enum value, so combo cells store text, and that
        /// text is turned back into enums through the ...ToText converters.
        /// </summary>
        private void InitLoadcmb()
        {
            //类型名
            colTypeName.Items.Clear();
            var allNames = Enum.GetValues(typeof(CustomReportEnum.ReportTypeName));
            foreach (CustomReportEnum.ReportTypeName item in allNames)
            {
                colTypeName.Items.Add(CustomReportEnum.ReportTypeNameText(item));
            }

            //文件类型
            colfileType.Items.Clear();
            var fileTypes = Enum.GetValues(typeof(CustomReportEnum.ReportFileType));
            foreach (CustomReportEnum.ReportFileType item in fileTypes)
            {
                colfileType.Items.Add(CustomReportEnum.ReportFileTypeText(item));
            }
        }

        /// <summary>
        /// Reads the row's type name and file type first and stops if either is blank, so
        /// directory, file name and template can only be edited once both combos are chosen.
        /// </summary>
        private void dataGridViewCustomExport_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var cell = dataGridViewCustomExport.CurrentCell;
            if (cell == null)
            {
                return;
            }
            //类型名
            string strTypeName = dataGridViewCustomExport.Rows[cell.RowIndex].Cells[colTypeName.Index].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(strTypeName))
            {
                return;
            }
            var typeName = CustomReportEnum.ReportTypeNameToText(strTypeName);

            //是否区分阴阳性
            bool isPp = true;
            if (typeName == CustomReportEnum.ReportTypeName.GZC)
            {
                isPp = false;
            }

            //文件类型
            string strFileType = dataGridViewCustomExport.Rows[cell.RowIndex].Cells[colfileType.Index].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(strFileType))
            {
                return;
            }
            var fileType = CustomReportEnum.ReportFileTypeToText(strFileType);

            if (cell.ColumnIndex == colDirectoryName.Index || cell.ColumnIndex == colfilename.Index)
            {
                bool isFileName = false;
                if (cell.ColumnIndex == colfilename.Index)
                {
                    isFileName = true;
                }
                // isFileName tells the dialog whether the file name column or the directory column
                // is being edited. The last argument is always true from this form.
                EditFileName editFileName = new EditFileName(isFileName, _boneZwjManyFix, isPp, true);
                editFileName.editValue = cell.EditedFormattedValue.ToString();
                if (editFileName.ShowDialog() == DialogResult.OK)
                {
                    cell.Value = editFileName.editValue;
                }
            }
            else if (cell.ColumnIndex == colExportTemplate.Index)
            {
                // An empty template cell first gets a new CtReportConfig set to the row's file
                // type. The cell keeps that object even if the dialog is then cancelled.
                if (cell.Value == null)
                {
                    CtReportConfig ctCfg = new CtReportConfig();
                    ctCfg.reportFileType = fileType;
                    cell.Value = ctCfg;
                }
                CustomReportSetWnd customReport = new CustomReportSetWnd();
                customReport.ctReportConfig = cell.Value as CtReportConfig;

                if (customReport.ShowDialog() == DialogResult.OK)
                {
                    cell.Value = customReport.ctReportConfig;
                }
            }
        }

        /// <summary>
        /// Attached to the combo editing control in EditingControlShowing. It compares the chosen
        /// text with the cell's committed Value. Example: if the type name changes from one type to
        /// another, the directory, file name and template cells become null; a file type change
        /// clears only the template.
        /// </summary>
        private void GetResCustomizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbx = (ComboBox)sender;
            var colIndex = dataGridViewCustomExport.CurrentCell.ColumnIndex;
            var rowIndex = dataGridViewCustomExport.CurrentCell.RowIndex;

            if (colTypeName.Index != colIndex && colfileType.Index != colIndex)
            {
                return;
            }
            var newText = cbx.Text;
            string oldText = string.Empty;
            // A cell with no value counts as empty text, so any first selection counts as a
            // change.
            if (dataGridViewCustomExport.CurrentCell.Value != null)
            {
                oldText = dataGridViewCustomExport.CurrentCell.Value.ToString();
            }
            if (newText != oldText)
            {
                if (colTypeName.Index == colIndex)
                {
                    dataGridViewCustomExport.Rows[rowIndex].Cells[colDirectoryName.Index].Value = null;
                    dataGridViewCustomExport.Rows[rowIndex].Cells[colfilename.Index].Value = null;
                }
                dataGridViewCustomExport.Rows[rowIndex].Cells[colExportTemplate.Index].Value = null;
            }
        }

        private void dataGridViewCustomExport_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewCell cell = dataGridViewCustomExport.CurrentCell;
            if (cell == null)
            {
                return;
            }
            if (colTypeName.Index != cell.ColumnIndex && colfileType.Index != cell.ColumnIndex)
            {
                return;
            }
            // Guards the cast below, which needs e.Control to be a ComboBox.
            if (!(cell is DataGridViewComboBoxCell))
            {
                return;
            }
            ComboBox cbx = (ComboBox)e.Control;
            // The grid reuses its editing control, so the handler is removed before it is added;
            // otherwise each showing would add one more subscription and the handler would run
            // several times.
            cbx.SelectedIndexChanged -= new System.EventHandler(GetResCustomizeComboBox_SelectedIndexChanged);
            cbx.SelectedIndexChanged += new System.EventHandler(GetResCustomizeComboBox_SelectedIndexChanged);
        }

        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            // Row removal is handed to OperaDataGridView with the menu item as sender. Any
            // exception is logged and shown to the user, and the grid is left as it was at that
            // point.
            try
            {
                OperaDataGridView.DeleteDataGridViewRow(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("dataGridViewCustomExport ToolStripDelete_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Returns false at the first invalid row and shows its 1-based row number. By then the
        /// list has already been cleared and holds only the rows before that one.
        /// </summary>
        public bool SavelistCustomExportData()
        {
            _listCustomExportData.Clear();
            // Count - 1 skips the trailing new-row placeholder. Example: 3 filled rows give Count
            // 4, so i runs 0 to 2.
            for (int i = 0; i < (dataGridViewCustomExport.Rows.Count - 1); i++)
            {
                var row = dataGridViewCustomExport.Rows[i];
                string strTypeName = row.Cells[colTypeName.Index].EditedFormattedValue.ToString();
                string strfileType = row.Cells[colfileType.Index].EditedFormattedValue.ToString();
                string strDirName = row.Cells[colDirectoryName.Index].EditedFormattedValue.ToString();
                string strfileName = row.Cells[colfilename.Index].EditedFormattedValue.ToString();
                // The template is read from Value as an object, because its formatted value is
                // only text.
                CtReportConfig ctReport = row.Cells[colExportTemplate.Index].Value as CtReportConfig;

                if (string.IsNullOrWhiteSpace(strTypeName))
                {
                    MessageBox.Show(string.Format("第{0}行,类型名,没有输入值", i + 1));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(strfileType))
                {
                    MessageBox.Show(string.Format("第{0}行,文件类型,没有输入值", i + 1));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(strDirName))
                {
                    MessageBox.Show(string.Format("第{0}行,目录名,没有输入值", i + 1));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(strfileName))
                {
                    MessageBox.Show(string.Format("第{0}行,文件名,没有输入值", i + 1));
                    return false;
                }
                if (ctReport == null)
                {
                    MessageBox.Show(string.Format("第{0}行,导出模板,没有输入值", i + 1));
                    return false;
                }
                CustomExportData cData = new CustomExportData();
                // Turns the display text back into enum values, the reverse of what InitLoad does.
                cData.TypeName = CustomReportEnum.ReportTypeNameToText(strTypeName);
                cData.FileType = CustomReportEnum.ReportFileTypeToText(strfileType);
                cData.strDirName = strDirName;
                cData.strFileName = strfileName;
                cData.ctReportConfig = ctReport;//模板对象
                _listCustomExportData.Add(cData);
            }
            return true;
        }
    }
}
