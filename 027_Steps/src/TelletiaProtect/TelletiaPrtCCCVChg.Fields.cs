/*
 * Declares the fields behind the CCCV charge protection page and the constructor that fills them.
 * Single values are typed into CommonCtrl.LimitTextBox fields, most declared beside a LabelX
 * caption and a LabelX unit. Tables of values use CommonCtrl.DataGridViewNF grids whose editable
 * columns are DataGridViewLimitTextBoxColumn. No field has an initializer, so each one is null
 * until InitializeComponent assigns it, and any code that reads them must run after the
 * constructor.
 */
namespace Steps.TelletiaProtect
{
    /// <summary>
    /// The constructor and the controls of the CCCV charge page that its designer
    /// (TelletiaPrtCCCVChg.Designer.cs) creates and lays out but no file declared.
    /// </summary>
    partial class TelletiaPrtCCCVChg
    {
        /// <summary>
        /// InitializeComponent is the constructor's only step, so the controls exist once
        /// construction ends; a field initializer that read a control would see null.
        /// </summary>
        public TelletiaPrtCCCVChg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Declared without a value, like every control field here, so it is null until
        /// InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelCCCV;
        private DevComponents.DotNetBar.LabelX labCycleIR;
        /// <summary>
        /// The cycle IR section is a GroupPanel with its LabelX heading declared just before it.
        /// Its three LimitTextBox entries (aux difference voltage, main-aux difference voltage and
        /// cycle IR) are each declared between a unit label and a caption label.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCycleIR;
        private DevComponents.DotNetBar.LabelX labAuxDiffVoltUnit;
        private CommonCtrl.LimitTextBox txtAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblMainAuxDiffVoltUnit;
        private CommonCtrl.LimitTextBox txtMainAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblMainAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX labCycleIRUnit;
        private CommonCtrl.LimitTextBox txtCycleIR;
        private DevComponents.DotNetBar.LabelX lblCycleIRValue;
        private DevComponents.DotNetBar.LabelX lblDelayProtection;
        /// <summary>
        /// The delay protection section holds two LimitTextBox delays, txtdelayMainAux and
        /// txtdelayStep, and one CheckBoxX, checkBoxFirstStepEnable, which is the section's only
        /// on/off control.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel grpDelayProtection;
        private DevComponents.DotNetBar.LabelX lbldelayMainAuxL;
        private CommonCtrl.LimitTextBox txtdelayMainAux;
        private DevComponents.DotNetBar.LabelX lbldelayMainAux;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxFirstStepEnable;
        private DevComponents.DotNetBar.LabelX lbldelayStepL;
        private CommonCtrl.LimitTextBox txtdelayStep;
        private DevComponents.DotNetBar.LabelX lbldelayStep;
        private DevComponents.DotNetBar.LabelX lblCurrSave;
        /// <summary>
        /// The current-save section holds only a CheckBoxX and no text box, so it carries a yes/no
        /// setting rather than a number.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCurrSafe;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCurrSave;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.LabelX lblCCChgCurr;
        private DevComponents.DotNetBar.LabelX lblCVChgVoltPrt;
        /// <summary>
        /// CV voltage protection has two LimitTextBox entries, a percent one and an absolute one,
        /// each with its own unit label.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupCVChgVoltPrt;
        private DevComponents.DotNetBar.LabelX lblCVChgVoltPercent;
        private DevComponents.DotNetBar.LabelX lblCVChgUnitVoltPercent;
        private DevComponents.DotNetBar.LabelX lblCVChgVoltPrtAbs;
        private CommonCtrl.LimitTextBox txtCVChgVoltPercent;
        private DevComponents.DotNetBar.LabelX lblCVChgUnitVoltAbs;
        private CommonCtrl.LimitTextBox txtCVChgVoltAbs;
        private DevComponents.DotNetBar.LabelX lblCCChgVolt;
        private DevComponents.DotNetBar.LabelX lblCVChgCurrWave;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCVChgCurrWave;
        /// <summary>
        /// Each CV current wave row has an index text column, then five limit columns (CapL, CapH,
        /// Time, Abs, ErrCount), then a plain Fill text column.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewCVChgCurrWave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCVChgCurrWaveIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCVChgCurrWaveCapL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCVChgCurrWaveCapH;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCVChgCurrWaveTime;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCVChgCurrWaveAbs;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCVChgCurrWaveErrCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCVChgCurrWaveFill;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltPrtFloor;
        private DevComponents.DotNetBar.LabelX lblCVChgCurrPrt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCVChgCurrPrt;
        private DevComponents.DotNetBar.LabelX lblCVChgCurrAbs;
        private DevComponents.DotNetBar.LabelX lblCVChgUnitCurrAbs;
        private CommonCtrl.LimitTextBox txtCVChgCurrAbs;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltPrt;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltWave;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltRise;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVoltPrtFloor;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltAbsFloor;
        /// <summary>
        /// checkBoxCCChgOpenBed is declared in the CC voltage floor section, next to that section's
        /// single LimitTextBox, txtCCChgVoltPrtFloor.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCCChgOpenBed;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitVoltFLoor;
        private CommonCtrl.LimitTextBox txtCCChgVoltPrtFloor;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVoltPrt;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltPrtAbs;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitVolt;
        private CommonCtrl.LimitTextBox txtCCChgVoltPrt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVoltWave;
        /// <summary>
        /// The CC voltage wave grid has the same column pattern as the CV current wave grid, with L
        /// and H in place of CapL and CapH.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewCCChgVoltWave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCChgVoltWaveIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveH;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveTime;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveAbs;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveErrCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCChgVoltWaveFill;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVoltRise;
        /// <summary>
        /// The CC voltage rise grid has no Abs or ErrCount column. Its colCCChgVoltRiseOperator is
        /// a DataGridViewComboBoxExColumn, so the operator is picked from a list, while L, H, Time
        /// and DV are typed into limit columns.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewCCChgVoltRise;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCChgVoltRiseIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltRiseL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltRiseH;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltRiseTime;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colCCChgVoltRiseOperator;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltRiseDV;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCChgVoltRiseFill;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgCurr;
        private DevComponents.DotNetBar.LabelX lblCCChgCurrPercent;
        private DevComponents.DotNetBar.LabelX lblCCChgCurrAbs;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitCurrPercent;
        /// <summary>
        /// CC current takes either a percent or an absolute value, each a LimitTextBox with its own
        /// unit label, the same layout as the CV voltage section.
        /// </summary>
        private CommonCtrl.LimitTextBox txtCCChgCurrPercent;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitCurrAbs;
        private CommonCtrl.LimitTextBox txtCCChgCurrAbs;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVolt;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltL;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltH;
        private DevComponents.DotNetBar.LabelX lblCCChgTime;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitVoltL;
        /// <summary>
        /// The CC voltage section has low and high limits, each with a unit label. Its time is
        /// split across two LimitTextBox fields, txtCCChgMin and txtCCChgSec.
        /// </summary>
        private CommonCtrl.LimitTextBox txtCCChgVoltL;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitVoltH;
        private CommonCtrl.LimitTextBox txtCCChgVoltH;
        private CommonCtrl.LimitTextBox txtCCChgSec;
        private CommonCtrl.LimitTextBox txtCCChgMin;
        private DevComponents.DotNetBar.LabelX lblCCChgSec;
        private DevComponents.DotNetBar.LabelX lblCCChgMin;
        private DevComponents.DotNetBar.LabelX lblTempWorkRise;
        private DevComponents.DotNetBar.LabelX lblPressWorkRise;
        /// <summary>
        /// The pressure rise and temperature rise sections each hold one LimitTextBox with a
        /// caption label and a unit label.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPressWorkRise;
        private DevComponents.DotNetBar.LabelX lblPressRise;
        private DevComponents.DotNetBar.LabelX lblPressRiseUnit;
        private CommonCtrl.LimitTextBox txtPressRise;
        private DevComponents.DotNetBar.Controls.GroupPanel groupTempWorkRise;
        private DevComponents.DotNetBar.LabelX lblTempRise;
        private DevComponents.DotNetBar.LabelX lblTempRiseUnit;
        private CommonCtrl.LimitTextBox txtTempRise;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
    }
}
