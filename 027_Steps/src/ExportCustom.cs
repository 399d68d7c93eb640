/*
 * Holds the settings form for a custom report export: which sheets to write and what to name them,
 * a text export layer choice, and per-layer tabs with cycle and step range filters, step type
 * filters and column grids. A constructor stores the report parameters, builds the controls and
 * then applies localized captions from Resource. Setting CycleCount or StepCount pushes the count
 * into the Max of the matching range boxes on both the cycle or step tab and the record tab.
 * Closing only hides the form unless EnableDispose is set, so one instance and its control state
 * can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Common.Nda;
using DevComponents.DotNetBar.Controls;
using System.Linq;
using CommonCtrl;
using NPOI.SS.Formula.Functions;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;

namespace Steps
{
    public partial class ExportCustom : FormEx
    {
        /// <summary>
        /// Screen point passed to the first constructor; the second constructor leaves it at (0,
        /// 0).
        /// </summary>
        private Point _parentRightPoint = new Point(0, 0);
        /// <summary>
        /// Backing flag for EnableEdit; only the property reads or writes it here.
        /// </summary>
        private bool _enableEidt = true;
        /// <summary>
        /// Decides in ExportCustom_FormClosing whether a close goes ahead or is turned into a hide;
        /// false by default, so the form hides unless a caller opts in.
        /// </summary>
        private bool _enableDispose = false;
        /// <summary>
        /// Report parameter object shared with the caller by reference through CustomReport; the
        /// constructors store it before any control exists.
        /// </summary>
        private CustomReportParam _customReport = null;
        /// <summary>
        /// Last value given to CycleCount; zero until set, which leaves the cycle range boxes' Max
        /// as InitializeComponent set it.
        /// </summary>
        private int _cycleCount;
        /// <summary>
        /// Last value given to StepCount, kept the same way as _cycleCount.
        /// </summary>
        private int _stepCount;
        private bool _isSetting = false;
        /// <summary>
        /// File handle from the first constructor; stays null when the form is built with the
        /// one-argument constructor.
        /// </summary>
        private IBTSFile _file = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageChlInfo;
        private System.Windows.Forms.TabPage tabPageCycle;
        private System.Windows.Forms.TabPage tabPageStep;
        private System.Windows.Forms.TabPage tabPageRecord;
        private System.Windows.Forms.TabPage tabPageCurve;
        private System.Windows.Forms.TabPage tabPageAux;
        private System.Windows.Forms.GroupBox groupBoxExcelSet;
        private System.Windows.Forms.CheckBox checkBoxWithUnit;
        private System.Windows.Forms.CheckBox checkBoxAux;
        private System.Windows.Forms.CheckBox checkBoxCurve;
        private System.Windows.Forms.CheckBox checkBoxRecord;
        private System.Windows.Forms.CheckBox checkBoxStep;
        private System.Windows.Forms.CheckBox checkBoxCycle;
        private System.Windows.Forms.CheckBox checkBoxChlInfo;
        private System.Windows.Forms.Label lblSheetNameAux;
        private System.Windows.Forms.Label lblSheetNameCurve;
        private System.Windows.Forms.Label lblSheetNameRecord;
        private System.Windows.Forms.Label lblSheetNameStep;
        private System.Windows.Forms.Label lblSheetNameCycle;
        private System.Windows.Forms.Label lblSheetNameChlInfo;
        private CommonCtrl.LimitTextBox txtSheetNameAux;
        private CommonCtrl.LimitTextBox txtSheetNameCurve;
        private CommonCtrl.LimitTextBox txtSheetNameRecord;
        private CommonCtrl.LimitTextBox txtSheetNameStep;
        private CommonCtrl.LimitTextBox txtSheetNameCycle;
        private CommonCtrl.LimitTextBox txtSheetNameChlInfo;
        private CommonCtrl.DataGridViewNF dataGridViewStepInfo;
        private System.Windows.Forms.GroupBox groupBoxCycleRange;
        private CommonCtrl.LimitTextBox txtCycleRangeTo;
        private System.Windows.Forms.Label lblCycleRangeTo;
        private CommonCtrl.LimitTextBox txtCycleRangeFrom;
        private System.Windows.Forms.RadioButton rbCycleRangeFrom;
        private System.Windows.Forms.RadioButton rbCycleRangeAll;
        private System.Windows.Forms.Panel panelCycleParam;
        private System.Windows.Forms.Panel panelStepParam;
        private System.Windows.Forms.Panel panelDetailParam;
        private System.Windows.Forms.GroupBox groupBoxStepType;
        private System.Windows.Forms.CheckBox cbDChgStep;
        private System.Windows.Forms.CheckBox cbChgStep;
        private System.Windows.Forms.RadioButton rbSomeStepType;
        private System.Windows.Forms.RadioButton rbAllStepType;
        private System.Windows.Forms.GroupBox groupBoxStepRange;
        private CommonCtrl.LimitTextBox txtStepTo;
        private System.Windows.Forms.Label lblStepTo;
        private CommonCtrl.LimitTextBox txtStepFrom;
        private System.Windows.Forms.RadioButton rbStepFrom;
        private System.Windows.Forms.RadioButton rbAllStep;
        private System.Windows.Forms.GroupBox groupBoxCycleRangeDetail;
        private CommonCtrl.LimitTextBox txtCycleToDetail;
        private System.Windows.Forms.Label lblCycleToDetail;
        private CommonCtrl.LimitTextBox txtCycleFromDetail;
        private System.Windows.Forms.RadioButton rbCycleFromDetail;
        private System.Windows.Forms.RadioButton rbAllCycleDetail;
        private System.Windows.Forms.GroupBox groupBoxStepTypeDetail;
        private System.Windows.Forms.CheckBox cbDChgStepDetail;
        private System.Windows.Forms.CheckBox cbChgStepDetail;
        private System.Windows.Forms.RadioButton rbSomeStepTypeDetail;
        private System.Windows.Forms.RadioButton rbAllStepTypeDetail;
        private System.Windows.Forms.GroupBox groupBoxStepRangeDetail;
        private CommonCtrl.LimitTextBox txtStepToDetail;
        private System.Windows.Forms.Label lblStepToDetail;
        private CommonCtrl.LimitTextBox txtStepFromDetail;
        private System.Windows.Forms.RadioButton rbStepFromDetail;
        private System.Windows.Forms.RadioButton rbAllStepDetail;
        private System.Windows.Forms.Button btnAddCurve;
        private CommonCtrl.DataGridViewNF dataGridViewAux;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChlInfoCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlInfoValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelectAux;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuxParam;
        private System.Windows.Forms.Panel panelCurve;
        private DevComponents.AdvTree.AdvTree advTreeCurve;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCurve;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelCurve;
        private CommonCtrl.DataGridViewNF dataGridViewCycle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCycleTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycleTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycleTitleCustom;
        private CommonCtrl.DataGridViewNF dataGridViewStep;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTitleCustom;
        private CommonCtrl.DataGridViewNF dataGridViewRecord;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRecordTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordTitleCustom;
        private System.Windows.Forms.TabPage tabPageUnit;
        private System.Windows.Forms.CheckBox checkBoxUnitFunction;
        private System.Windows.Forms.Label lblSheetNameUnit;
        private CommonCtrl.LimitTextBox txtSheetNameUnit;
        private System.Windows.Forms.CheckBox checkBoxUnit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBoxTxtSet;
        private System.Windows.Forms.RadioButton radioButtonDetail;
        private System.Windows.Forms.RadioButton radioButtonStep;
        private System.Windows.Forms.RadioButton radioButtonCycle;
        private System.Windows.Forms.Label lblSheetNameLog;
        private CommonCtrl.LimitTextBox txtSheetNameLog;
        private System.Windows.Forms.CheckBox checkBoxLog;
        private System.Windows.Forms.Button btnDownCycle;
        private System.Windows.Forms.Button btnUpCycle;
        private System.Windows.Forms.Button btnDownStep;
        private System.Windows.Forms.Button btnUpStep;
        private System.Windows.Forms.Button btnDownDetail;
        private System.Windows.Forms.Button btnUpDetail;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.RadioButton rbUnitNextRow;
        private System.Windows.Forms.RadioButton rbUnitAppendTitle;
        private System.Windows.Forms.Panel panelUnitAppend;
        private System.Windows.Forms.Label lblCycleDataStartRow;
        private CommonCtrl.LimitTextBox txtCycleDataStartRow;
        private System.Windows.Forms.Label lblStepDataStartRow;
        private CommonCtrl.LimitTextBox txtStepDataStartRow;
        private System.Windows.Forms.Label lblDetailDataStartRow;
        private CommonCtrl.LimitTextBox txtDetailDataStartRow;
        private System.Windows.Forms.Label lblAuxDataStartRow;
        private CommonCtrl.LimitTextBox txtAuxDataStartRow;
        private System.Windows.Forms.Label lblSheetNameFree;
        private CommonCtrl.LimitTextBox txtSheetNameFree;
        private System.Windows.Forms.CheckBox checkBoxFree;

        /// <summary>
        /// Builds the form for a given report and file, stores the position, parameters and file
        /// first, then creates the controls, sets icon and image, and localizes captions.
        /// </summary>
        public ExportCustom(Point parentRightPoint, CustomReportParam customReport, IBTSFile file)
        {
            _customReport = customReport;
            _parentRightPoint = parentRightPoint;
            _file = file;
            // InitializeComponent has to run before RefreshLanguage, because RefreshLanguage
            // writes Text and HeaderText on the controls and columns held in the fields above.
            InitializeComponent();
            Icon = ProgramImage.Icon;
            Image = ProgramImage.Image;
            RefreshLanguage();
        }

        /// <summary>
        /// Builds the form with only report parameters; _file stays null and _parentRightPoint
        /// stays (0, 0), so code that needs them should use the other constructor.
        /// </summary>
        public ExportCustom(CustomReportParam customReport)
        {
            _customReport = customReport;
            InitializeComponent();
            Icon = ProgramImage.Icon;
            Image = ProgramImage.Image;
            RefreshLanguage();
            // Only this constructor makes the OK and Cancel buttons visible; the other leaves them
            // as InitializeComponent set them.
            btnOK.Visible = true;
            btnCancel.Visible = true;
        }

        /// <summary>
        /// Exposes the _enableEidt flag; setting it only stores the value and changes no control
        /// here.
        /// </summary>
        public bool EnableEdit
        {
            get
            {
                return _enableEidt;
            }
            set
            {
                _enableEidt = value;
            }
        }

        /// <summary>
        /// Set this to true before closing when the form should really close; while it is false,
        /// FormClosing cancels the close and hides the window.
        /// </summary>
        public bool EnableDispose
        {
            get
            {
                return _enableDispose;
            }
            set
            {
                _enableDispose = value;
            }
        }

        /// <summary>
        /// Getter and setter pass the same object through, so changes made through it are seen by
        /// whoever holds the reference.
        /// </summary>
        public CustomReportParam CustomReport
        {
            get
            {
                return _customReport;
            }
            set
            {
                _customReport = value;
            }
        }

        /// <summary>
        /// Stores the cycle count and uses it as the Max of the two cycle range boxes on the cycle
        /// tab and the two on the record tab, so all four share one cap.
        /// </summary>
        public int CycleCount
        {
            get
            {
                return _cycleCount;
            }
            set
            {
                _cycleCount = value;
                // A positive count becomes the Max: for CycleCount = 120 all four boxes get Max
                // 120. Zero or negative counts fall to the else branch.
                if (value > 0)
                {
                    txtCycleRangeFrom.Max = value;
                    txtCycleRangeTo.Max = value;
                    txtCycleFromDetail.Max = value;
                    txtCycleToDetail.Max = value;
                }
                else
                {
                    // With no positive count known, Max is reset to Double.MaxValue so no finite
                    // cap from an earlier count stays; CycleCount = 0 after 120 lifts the 120 cap
                    // from all four boxes.
                    txtCycleRangeFrom.Max = Double.MaxValue;
                    txtCycleRangeTo.Max = Double.MaxValue;
                    txtCycleFromDetail.Max = Double.MaxValue;
                    txtCycleToDetail.Max = Double.MaxValue;
                }
            }
        }

        /// <summary>
        /// Works like CycleCount but for steps: the count becomes the Max of the step range boxes
        /// on the step tab and on the record tab.
        /// </summary>
        public int StepCount
        {
            get
            {
                return _stepCount;
            }
            set
            {
                _stepCount = value;
                // For StepCount = 8 the four step boxes get Max 8; zero or a negative value takes
                // the else branch.
                if (value > 0)
                {
                    txtStepFrom.Max = value;
                    txtStepTo.Max = value;
                    txtStepFromDetail.Max = value;
                    txtStepToDetail.Max = value;
                }
                else
                {
                    // Resets all four step boxes to Double.MaxValue so a cap from an earlier
                    // positive StepCount does not linger.
                    txtStepFrom.Max = Double.MaxValue;
                    txtStepTo.Max = Double.MaxValue;
                    txtStepFromDetail.Max = Double.MaxValue;
                    txtStepToDetail.Max = Double.MaxValue;
                }
            }
        }

        /// <summary>
        /// Copies localized strings from Resource into the caption, checkboxes, labels, radio
        /// buttons, tab pages, grid column headers, menu items and buttons; it must run after the
        /// controls exist and can be called again to reapply text.
        /// </summary>
        private void RefreshLanguage()
        {
            // The window caption is set first, then the Excel group with one checkbox per sheet
            // kind.
            Text = Resource.customReportSet;
            groupBoxExcelSet.Text = Resource.excelSett;
            checkBoxUnit.Text = Resource.unit;
            checkBoxChlInfo.Text = Resource.ChlInfo;
            checkBoxCycle.Text = Resource.cycleLayer;
            checkBoxStep.Text = Resource.stepLayer;
            checkBoxRecord.Text = Resource.recordLayer;
            checkBoxCurve.Text = Resource.curve;
            checkBoxAux.Text = Resource.auxChl;
            checkBoxLog.Text = Resource.log;
            checkBoxFree.Text = Resource.freeData;
            // Every sheet name label takes the same Resource.SheetName text; which sheet each one
            // belongs to comes from the checkbox beside it.
            lblSheetNameUnit.Text = Resource.SheetName;
            lblSheetNameChlInfo.Text = Resource.SheetName;
            lblSheetNameCycle.Text = Resource.SheetName;
            lblSheetNameStep.Text = Resource.SheetName;
            lblSheetNameRecord.Text = Resource.SheetName;
            lblSheetNameCurve.Text = Resource.SheetName;
            lblSheetNameAux.Text = Resource.SheetName;
            lblSheetNameLog.Text = Resource.SheetName;
            lblSheetNameFree.Text = Resource.SheetName;
            //txt
            groupBoxTxtSet.Text = Resource.txtSet;
            // The three text export radio buttons reuse the cycle, step and record layer strings
            // used by the sheet checkboxes and tab pages.
            radioButtonCycle.Text = Resource.cycleLayer;
            radioButtonStep.Text = Resource.stepLayer;
            radioButtonDetail.Text = Resource.recordLayer;

            //tab label
            tabPageUnit.Text = Resource.unit;
            // Unit tab captions: the unit list option, units in the table, and the two placements
            // of the unit, appended to the title or on the next row.
            checkBoxUnitFunction.Text = Resource.unitList;
            checkBoxWithUnit.Text = Resource.unitInTable;
            rbUnitAppendTitle.Text = Resource.unitAppendTitle;
            rbUnitNextRow.Text = Resource.unitAppendNextRow;

            // Channel info, cycle and step tabs follow, each with its range group, its From and To
            // captions, a start row label and the select, parameter and custom title column
            // headers.
            tabPageChlInfo.Text = Resource.ChlInfo;
            colChlInfoValue.HeaderText = Resource.param;
            colChlInfoCheck.HeaderText = Resource.select;
            tabPageCycle.Text = Resource.cycleLayer;
            groupBoxCycleRange.Text = Resource.cycleRange;
            rbCycleRangeAll.Text = Resource.allCycle;
            rbCycleRangeFrom.Text = Resource.from;
            lblCycleRangeTo.Text = Resource.to;
            lblCycleDataStartRow.Text = Resource.startRowID;
            colCycleTitleCheck.HeaderText = Resource.select;
            colCycleTitleParam.HeaderText = Resource.param;
            colCycleTitleCustom.HeaderText = Resource.customTitle;
            tabPageStep.Text = Resource.stepLayer;
            groupBoxStepRange.Text = Resource.stepRange;
            rbAllStep.Text = Resource.allStep;
            rbStepFrom.Text = Resource.from;
            lblStepTo.Text = Resource.to;
            groupBoxStepType.Text = Resource.stepType;
            rbAllStepType.Text = Resource.allStepType;
            rbSomeStepType.Text = Resource.someStepType;
            cbChgStep.Text = Resource.chg;
            cbDChgStep.Text = Resource.dchg;
            lblStepDataStartRow.Text = Resource.startRowID;
            colStepTitleCheck.HeaderText = Resource.select;
            colStepTitleParam.HeaderText = Resource.param;
            colStepTitleCustom.HeaderText = Resource.customTitle;

            // The record tab has its own cycle range, step range and step type groups, localized
            // with the same strings as the cycle and step tabs.
            tabPageRecord.Text = Resource.recordLayer;
            groupBoxCycleRangeDetail.Text = Resource.cycleRange;
            rbAllCycleDetail.Text = Resource.allCycle;
            rbCycleFromDetail.Text = Resource.from;
            lblCycleToDetail.Text = Resource.to;
            groupBoxStepRangeDetail.Text = Resource.stepRange;
            rbAllStepDetail.Text = Resource.allStep;
            rbStepFromDetail.Text = Resource.from;
            lblStepToDetail.Text = Resource.to;
            groupBoxStepTypeDetail.Text = Resource.stepType;
            rbAllStepTypeDetail.Text = Resource.allStepType;
            rbSomeStepTypeDetail.Text = Resource.someStepType;
            cbChgStepDetail.Text = Resource.chg;
            cbDChgStepDetail.Text = Resource.dchg;
            lblDetailDataStartRow.Text = Resource.startRowID;
            colRecordTitleCheck.HeaderText = Resource.select;
            colRecordTitleParam.HeaderText = Resource.param;
            colRecordTitleCustom.HeaderText = Resource.customTitle;

            tabPageCurve.Text = Resource.curve;
            btnAddCurve.Text = Resource.addCurve;

            tabPageAux.Text = Resource.auxChl;
            lblAuxDataStartRow.Text = Resource.startRowID;
            colAuxParam.HeaderText = Resource.param;
            colSelectAux.HeaderText = Resource.select;
            // The select and cancel entries of contextMenuStripSelect reuse Resource.select and
            // Resource.cancel, which the OK and Cancel buttons also use.
            MenuItemSelect.Text = Resource.select;
            MenuItemCancel.Text = Resource.cancel;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// When called for FormClosing, turns a close into a hide while _enableDispose is false,
        /// keeping the instance and all control values for the next show.
        /// </summary>
        private void ExportCustom_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // With EnableDispose true nothing is changed and the close proceeds.
            if (!_enableDispose)
            {
                // Hide comes before setting e.Cancel, and both are needed: without Cancel the form
                // would close anyway, and without Hide the window would stay on screen.
                Hide();
                e.Cancel = true;
            }
        }
    }
}
