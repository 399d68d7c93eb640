/*
 * Hosts an editor form for one protection record's conditions and the expressions built from them.
 * The condition grid holds one row per chosen condition type, and each row's value cell carries a
 * parameter object edited in a type-specific dialog. The expression grid keeps up to 20 named
 * expressions, each built in the text boxes and stored as a ConditionStep. The caller runs the
 * constructor, then Init with the edit flag and start mode, then SetValue to load a
 * TelletiaPrtSafe, and finally GetValue to write the grids back. The fields _startMode and
 * _enableEdit select one of three layouts and the read-only state, and every handler below reads
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Common;
using Resource = Common.Resource;

namespace Steps.TelletiaProtect.N2Group
{
    public partial class N2Group : Form
    {
        /// <summary>
        /// Decides which set of condition types the form offers. Init, SetValue and
        /// InitConditionCombBox each branch on it in the same three-way order: read-only Step
        /// first, then IsCPief, then the rest. The three must stay in step, or the rows and combo
        /// items will not match.
        /// </summary>
        private SystemSet.StartMode _startMode;
        /// <summary>
        /// Starts true so the form is editable until Init says otherwise. The edit dialogs receive
        /// it, and it gates the context menu, inserting condition text into the expression, and
        /// accepting the Goto dialog.
        /// </summary>
        private bool _enableEdit = true;

        public N2Group()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to controls that method creates,
            // replacing their designer captions with localized resource strings.
            RefreshLanguage();
        }

        /// <summary>
        /// Sets grid headers, labels, the Goto hint and the Add button from the resource tables.
        /// lblGoto keeps its designer text.
        /// </summary>
        private void RefreshLanguage()
        {
            colCndType.HeaderText = Resource.Resource.type;
            colDescrib.HeaderText = Resource.Resource.describe;
            colValue.HeaderText = Resource.Resource.value;

            lblExpName.Text = Resource.Resource.groupName;
            lblExp.Text = Resource.Resource.expressionGroup;
            txtGoto.HintText = Resource.Resource.doubleClickCheckGoto;
            btnAdd.Text = Resource.Resource.add;

            colExpIndex.HeaderText = Resource.Resource.index;
            colExpName.HeaderText = Resource.Resource.groupName;
        }

        /// <summary>
        /// Must run before SetValue. It fixes the row counts that SetValue and GetValue index into,
        /// and fills the type combo. Exceptions are logged rather than thrown, so a failure leaves
        /// the grids with whatever rows they already had.
        /// </summary>
        public void Init(bool bEnableEdit, SystemSet.StartMode startMode)
        {
            try
            {
                // Both fields are stored before InitConditionCombBox, because that method reads
                // them to choose which type texts to list.
                _startMode = startMode;
                _enableEdit = bEnableEdit;
                InitConditionCombBox();

                // The condition grid gets one row per default type of the active mode, or of both
                // modes for the read-only Step layout. Since each type can be used in only one
                // row, that is enough rows for every type.
                if (_startMode == SystemSet.StartMode.Step && !_enableEdit)
                    dataGridViewCondition.RowCount = ExpressionN2Group.Default10PPMGroupType
                        .Union(ExpressionN2Group.DefaultN2GroupType).Count();
                else if (SystemSet.IsCPief(_startMode))
                    dataGridViewCondition.RowCount = ExpressionN2Group.Default10PPMGroupType.Count();
                else
                    dataGridViewCondition.RowCount = ExpressionN2Group.DefaultN2GroupType.Count();

                // Caps the form at 20 expressions. AddExpression only fills existing empty rows
                // and reports failure when none is left, and deleting rows adds blank ones back,
                // so the count stays at 20.
                dataGridViewExpression.RowCount = 20;

                // A read-only form still lets the user open the type dialogs and the Goto dialog
                // to view values. Each dialog gets EnableEdit false, and the context menu is
                // cancelled on opening.
                if (!_enableEdit)
                {
                    dataGridViewCondition.ReadOnly = true;
                    txtExpName.ReadOnly = true;
                    txtExp.ReadOnly = true;
                    btnAdd.Enabled = false;
                    txtGoto.ReadOnly = true;
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Loads a record into both grids, choosing the fill order by the same mode test that Init
        /// used for the row count. Any exception, including a row index past the row count, is
        /// caught and logged, which leaves the rows filled so far in place.
        /// </summary>
        public void SetValue(TelletiaPrtSafe safe, int nCurrRange)
        {
            try
            {
                if (_startMode == SystemSet.StartMode.Step && !_enableEdit)
                {
                    SetAllValue(safe, nCurrRange);
                }
                else if (SystemSet.IsCPief(_startMode))
                {
                    Set10PPMValue(safe, nCurrRange);
                }
                else
                {
                    SetN2Value(safe, nCurrRange);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Fills rows for the mode where IsCPief is true: V types first, then FT, FP and S. The
        /// shared index keeps each group on the rows right after the previous one.
        /// </summary>
        private void Set10PPMValue(TelletiaPrtSafe safe, int nCurrRange)
        {
            int index = 0;
            SetV(safe, ref index);
            SetFT(safe, ref index);
            SetFP(safe, ref index);
            SetS(safe, ref index);
            SetExpression(safe);
        }

        /// <summary>
        /// Fills rows for the remaining modes in the order V, T, P, S, then loads the expression
        /// list.
        /// </summary>
        private void SetN2Value(TelletiaPrtSafe safe, int nCurrRange)
        {
            int index = 0;
            SetV(safe, ref index);
            SetT(safe, ref index);
            SetP(safe, ref index);
            SetS(safe, ref index);
            SetExpression(safe);
        }

        /// <summary>
        /// Used for the read-only Step layout, whose combo lists both type sets. It fills rows for
        /// V, FT, FP, T, P and S in that order.
        /// </summary>
        private void SetAllValue(TelletiaPrtSafe safe, int nCurrRange)
        {
            int index = 0;
            SetV(safe, ref index);
            SetFT(safe, ref index);
            SetFP(safe, ref index);
            SetT(safe, ref index);
            SetP(safe, ref index);
            SetS(safe, ref index);
            SetExpression(safe);
        }

        /// <summary>
        /// Writes one row per present V parameter, starting at index and advancing it once per row
        /// written. For example, with index 0, V1 and V5 present and the rest null, rows 0 and 1
        /// are filled and index ends at 2.
        /// </summary>
        private void SetV(TelletiaPrtSafe safe, ref int index)
        {
            if (null != safe.V1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.V1, ExpressionN2Group.type.V1);
            }
            if (null != safe.V2)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.V2, ExpressionN2Group.type.V2);
            }
            // V3_1, V4, T4 and P2 need more than a non-null object: a Time of 0 also counts as
            // absent, so no row is written for it.
            if (null != safe.V3_1 && safe.V3_1.Time != 0)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.V3_1, ExpressionN2Group.type.V3);
            }
            if (null != safe.V4 && safe.V4.Time != 0)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.V4, ExpressionN2Group.type.V4);
            }
            if (null != safe.V5)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.V5, ExpressionN2Group.type.V5);
            }
            if (null != safe.V6)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.V6, ExpressionN2Group.type.V6);
            }
            if (null != safe.V7)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.V7, ExpressionN2Group.type.V7);
            }
        }

        /// <summary>
        /// Continues from the caller's index with T1 to T4. T4 is skipped when its Time is 0, like
        /// V3 above.
        /// </summary>
        private void SetT(TelletiaPrtSafe safe, ref int index)
        {
            if (null != safe.T1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.T1, ExpressionN2Group.type.T1);
            }
            if (null != safe.T2)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.T2, ExpressionN2Group.type.T2);
            }
            if (null != safe.T3)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.T3, ExpressionN2Group.type.T3);
            }
            if (null != safe.T4 && safe.T4.Time != 0)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.T4, ExpressionN2Group.type.T4);
            }
        }

        /// <summary>
        /// Walks the four FT families (L, R, U, D), five members each, in a fixed order. Row order
        /// in the grid follows this order, not the order the user first picked them.
        /// </summary>
        private void SetFT(TelletiaPrtSafe safe, ref int index)
        {
            if (null != safe.FTL1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTL1,
                    ExpressionN2Group.type.FTL1);
            }
            if (null != safe.FTL2)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTL2,
                    ExpressionN2Group.type.FTL2);
            }
            if (null != safe.FTL3)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTL3,
                    ExpressionN2Group.type.FTL3);
            }
            if (null != safe.FTL4)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTL4,
                    ExpressionN2Group.type.FTL4);
            }
            if (null != safe.FTL5)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTL5,
                    ExpressionN2Group.type.FTL5);
            }


            if (null != safe.FTR1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTR1,
                    ExpressionN2Group.type.FTR1);
            }
            if (null != safe.FTR2)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTR2,
                    ExpressionN2Group.type.FTR2);
            }
            if (null != safe.FTR3)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTR3,
                    ExpressionN2Group.type.FTR3);
            }
            if (null != safe.FTR4)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTR4,
                    ExpressionN2Group.type.FTR4);
            }
            if (null != safe.FTR5)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTR5,
                    ExpressionN2Group.type.FTR5);
            }


            if (null != safe.FTU1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTU1,
                    ExpressionN2Group.type.FTU1);
            }
            if (null != safe.FTU2)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTU2,
                    ExpressionN2Group.type.FTU2);
            }
            if (null != safe.FTU3)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTU3,
                    ExpressionN2Group.type.FTU3);
            }
            if (null != safe.FTU4)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTU4,
                    ExpressionN2Group.type.FTU4);
            }
            if (null != safe.FTU5)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTU5,
                    ExpressionN2Group.type.FTU5);
            }


            if (null != safe.FTD1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTD1,
                    ExpressionN2Group.type.FTD1);
            }
            if (null != safe.FTD2)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTD2,
                    ExpressionN2Group.type.FTD2);
            }
            if (null != safe.FTD3)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTD3,
                    ExpressionN2Group.type.FTD3);
            }
            if (null != safe.FTD4)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTD4,
                    ExpressionN2Group.type.FTD4);
            }
            if (null != safe.FTD5)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FTD5,
                    ExpressionN2Group.type.FTD5);
            }
        }

        /// <summary>
        /// Adds FP1 to FP5 at the running index. Entries that are null take no row.
        /// </summary>
        private void SetFP(TelletiaPrtSafe safe, ref int index)
        {
            if (null != safe.FP1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FP1,
                    ExpressionN2Group.type.FP1);
            }
            if (null != safe.FP2)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FP2,
                    ExpressionN2Group.type.FP2);
            }
            if (null != safe.FP3)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FP3,
                    ExpressionN2Group.type.FP3);
            }
            if (null != safe.FP4)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FP4,
                    ExpressionN2Group.type.FP4);
            }
            if (null != safe.FP5)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.FP5,
                    ExpressionN2Group.type.FP5);
            }
        }

        /// <summary>
        /// P1 is written when present. P2 also needs a non-zero Time.
        /// </summary>
        private void SetP(TelletiaPrtSafe safe, ref int index)
        {
            if (null != safe.P1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.P1, ExpressionN2Group.type.P1);
            }
            if (null != safe.P2 && safe.P2.Time != 0)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.P2, ExpressionN2Group.type.P2);
            }
        }

        /// <summary>
        /// S1 comes last in every fill order, so it lands on the row after all the other types.
        /// </summary>
        private void SetS(TelletiaPrtSafe safe, ref int index)
        {
            if (null != safe.S1)
            {
                SetValue(dataGridViewCondition.Rows[index++], safe.S1, ExpressionN2Group.type.S1);
            }
        }

        /// <summary>
        /// Fills one condition row from a type and its parameter object. The type text goes into
        /// the combo column, so it must match an item InitConditionCombBox added for the current
        /// mode. GetValue later turns that text back into the type with TextToType.
        /// </summary>
        private void SetValue(DataGridViewRow row, SecondGroupBase s, ExpressionN2Group.type t)
        {
            row.Cells[colCndType.Name].Value = ExpressionN2Group.Text(t);
            row.Cells[colDescrib.Name].Value = ExpressionN2Group.Tip(t);
            // The cell holds the parameter object itself rather than a string. GetValue and the
            // OnEdit methods read it back with an as-cast to the expected class.
            row.Cells[colValue.Name].Value = s;
            row.Cells[colValue.Name].ToolTipText = s.ToolTip();
        }

        /// <summary>
        /// Copies the record's expression list into the expression grid by position, writing a
        /// one-based number and the ConditionStep object into each row.
        /// </summary>
        private void SetExpression(TelletiaPrtSafe safe)
        {
            // The Math.Min bound keeps a long list from running past the grid. For example, 25
            // expressions against 20 rows fills rows 0 to 19 and ignores the last five.
            for (int i = 0; i < Math.Min(safe.ListN2Group.Count, dataGridViewExpression.RowCount);
                i++)
            {
                DataGridViewRow row = dataGridViewExpression.Rows[i];
                row.Cells[colExpIndex.Index].Value = row.Index + 1;
                row.Cells[colExpName.Index].Value = safe.ListN2Group[i];
                row.Cells[colExpName.Index].ToolTipText = safe.ListN2Group[i].ToolTip();
            }
        }

        /// <summary>
        /// Writes the grids back into the record. Only types that have a row are assigned. A type
        /// with no row in the grid leaves its property on the record at whatever value it already
        /// had.
        /// </summary>
        public void GetValue(TelletiaPrtSafe safe)
        {
            foreach (DataGridViewRow row in dataGridViewCondition.Rows)
            {
                // Rows with no type chosen carry no parameter, so they are skipped. Blank rows
                // left over after a delete are among them.
                if (null == row.Cells[colCndType.Name].Value)
                    continue;

                // Turns the displayed type text back into the enum. A text it cannot map reaches
                // the default branch and changes nothing.
                ExpressionN2Group.type cndType = ExpressionN2Group.TextToType(
                    row.Cells[colCndType.Name].Value.ToString());
                DataGridViewCell cell = row.Cells[colValue.Name];

                switch (cndType)
                {
                    case ExpressionN2Group.type.V1:
                        // The as-cast gives null when the cell is empty or holds another class, so
                        // a row whose type was chosen but never edited clears that property on the
                        // record.
                        safe.V1 = cell.Value as SecondGroupV1;
                        break;
                    case ExpressionN2Group.type.V2:
                        safe.V2 = cell.Value as SecondGroupV2;
                        break;
                    case ExpressionN2Group.type.V3:
                        safe.V3_1 = cell.Value as SecondGroupV3;
                        break;
                    case ExpressionN2Group.type.V4:
                        safe.V4 = cell.Value as SecondGroupV4;
                        break;
                    case ExpressionN2Group.type.V5:
                        safe.V5 = cell.Value as SecondGroupV5;
                        break;
                    case ExpressionN2Group.type.V6:
                        safe.V6 = cell.Value as SecondGroupV6;
                        break;
                    case ExpressionN2Group.type.V7:
                        safe.V7 = cell.Value as SecondGroupV7;
                        break;
                    case ExpressionN2Group.type.T1:
                        safe.T1 = cell.Value as SecondGroupT1;
                        break;
                    case ExpressionN2Group.type.T2:
                        safe.T2 = cell.Value as SecondGroupT2;
                        break;
                    case ExpressionN2Group.type.T3:
                        safe.T3 = cell.Value as SecondGroupT3;
                        break;
                    case ExpressionN2Group.type.T4:
                        safe.T4 = cell.Value as SecondGroupT4;
                        break;
                    case ExpressionN2Group.type.P1:
                        safe.P1 = cell.Value as SecondGroupP1;
                        break;
                    case ExpressionN2Group.type.P2:
                        safe.P2 = cell.Value as SecondGroupP2;
                        break;
                    case ExpressionN2Group.type.S1:
                        safe.S1 = cell.Value as SecondGroupS1;
                        break;
                    case ExpressionN2Group.type.FTL1:
                        // FTx1 and FTx2 share SecondGroupFT1, FTx3 uses SecondGroupFT3, and FTx4
                        // and FTx5 share SecondGroupFT4. These pairings match the dialogs opened
                        // in dataGridViewCondition_CellDoubleClick. The FP types below follow the
                        // same pattern.
                        safe.FTL1 = cell.Value as SecondGroupFT1;
                        break;
                    case ExpressionN2Group.type.FTL2:
                        safe.FTL2 = cell.Value as SecondGroupFT1;
                        break;
                    case ExpressionN2Group.type.FTL3:
                        safe.FTL3 = cell.Value as SecondGroupFT3;
                        break;
                    case ExpressionN2Group.type.FTL4:
                        safe.FTL4 = cell.Value as SecondGroupFT4;
                        break;
                    case ExpressionN2Group.type.FTL5:
                        safe.FTL5 = cell.Value as SecondGroupFT4;
                        break;

                    case ExpressionN2Group.type.FTR1:
                        safe.FTR1 = cell.Value as SecondGroupFT1;
                        break;
                    case ExpressionN2Group.type.FTR2:
                        safe.FTR2 = cell.Value as SecondGroupFT1;
                        break;
                    case ExpressionN2Group.type.FTR3:
                        safe.FTR3 = cell.Value as SecondGroupFT3;
                        break;
                    case ExpressionN2Group.type.FTR4:
                        safe.FTR4 = cell.Value as SecondGroupFT4;
                        break;
                    case ExpressionN2Group.type.FTR5:
                        safe.FTR5 = cell.Value as SecondGroupFT4;
                        break;

                    case ExpressionN2Group.type.FTU1:
                        safe.FTU1 = cell.Value as SecondGroupFT1;
                        break;
                    case ExpressionN2Group.type.FTU2:
                        safe.FTU2 = cell.Value as SecondGroupFT1;
                        break;
                    case ExpressionN2Group.type.FTU3:
                        safe.FTU3 = cell.Value as SecondGroupFT3;
                        break;
                    case ExpressionN2Group.type.FTU4:
                        safe.FTU4 = cell.Value as SecondGroupFT4;
                        break;
                    case ExpressionN2Group.type.FTU5:
                        safe.FTU5 = cell.Value as SecondGroupFT4;
                        break;

                    case ExpressionN2Group.type.FTD1:
                        safe.FTD1 = cell.Value as SecondGroupFT1;
                        break;
                    case ExpressionN2Group.type.FTD2:
                        safe.FTD2 = cell.Value as SecondGroupFT1;
                        break;
                    case ExpressionN2Group.type.FTD3:
                        safe.FTD3 = cell.Value as SecondGroupFT3;
                        break;
                    case ExpressionN2Group.type.FTD4:
                        safe.FTD4 = cell.Value as SecondGroupFT4;
                        break;
                    case ExpressionN2Group.type.FTD5:
                        safe.FTD5 = cell.Value as SecondGroupFT4;
                        break;


                    case ExpressionN2Group.type.FP1:
                        safe.FP1 = cell.Value as SecondGroupFP1;
                        break;
                    case ExpressionN2Group.type.FP2:
                        safe.FP2 = cell.Value as SecondGroupFP1;
                        break;
                    case ExpressionN2Group.type.FP3:
                        safe.FP3 = cell.Value as SecondGroupFP3;
                        break;
                    case ExpressionN2Group.type.FP4:
                        safe.FP4 = cell.Value as SecondGroupFP4;
                        break;
                    case ExpressionN2Group.type.FP5:
                        safe.FP5 = cell.Value as SecondGroupFP4;
                        break;
                    default:
                        break;
                }
            }

            // The list is rebuilt from scratch, so its order follows the grid rows top to bottom.
            // Empty rows add nothing.
            safe.ListN2Group.Clear();
            foreach (DataGridViewRow row in dataGridViewExpression.Rows)
            {
                // Cells that hold no ConditionStep, including blank rows, give null here and are
                // skipped. The record receives the result of Clone for each step, not the object
                // the grid holds.
                ConditionStep cnd = row.Cells[colExpName.Index].Value as ConditionStep;
                if (null != cnd)
                    safe.ListN2Group.Add(cnd.Clone());
            }
        }

        /// <summary>
        /// With this handler attached, the grid raises its DataError event here instead of showing
        /// its default error dialog, and nothing else happens.
        /// </summary>
        private void dataGridViewCondition_DataError(object sender,
            DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Clears the current cell when the user clicks the empty area below the last row.
        /// </summary>
        private void dataGridViewCondition_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.dataGridViewCondition.RowCount > 0)
                {
                    Rectangle rec = this.dataGridViewCondition.GetRowDisplayRectangle(
                        this.dataGridViewCondition.RowCount - 1, false);

                    // GetRowDisplayRectangle gives an empty rectangle when the last row is
                    // scrolled out of view. The Bottom > 0 test then stops a click anywhere from
                    // being read as below the rows.
                    if (rec.Bottom > 0 && e.Y > rec.Bottom)
                        this.dataGridViewCondition.CurrentCell = null;
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Fills the item list of the type combo column from the type sets of the current mode. Any
        /// text SetValue writes into that column has to be among these items.
        /// </summary>
        private void InitConditionCombBox()
        {
            foreach (object ob in dataGridViewCondition.Columns)
            {
                DataGridViewComboBoxColumn col = ob as DataGridViewComboBoxColumn;
                // Finds the combo column by comparing indexes with colCndType, so other combo
                // columns, if any were added, are left alone.
                if (null != col && colCndType.Index == col.Index)
                {
                    col.Items.Clear();
                    // The read-only Step layout lists the 10PPM types first, then the N2 types not
                    // already in that set, so a type shared by both appears once.
                    if (_startMode == SystemSet.StartMode.Step && !_enableEdit)
                    {
                        foreach (ExpressionN2Group.type type in ExpressionN2Group.Default10PPMGroupType)
                            col.Items.Add(ExpressionN2Group.Text(type));

                        foreach (ExpressionN2Group.type type in ExpressionN2Group.DefaultN2GroupType)
                        {
                            if (ExpressionN2Group.Default10PPMGroupType.Contains(type))
                                continue;
                            col.Items.Add(ExpressionN2Group.Text(type));
                        }
                    }
                    else if (SystemSet.IsCPief(_startMode))
                    {
                        foreach (ExpressionN2Group.type type in ExpressionN2Group.Default10PPMGroupType)
                            col.Items.Add(ExpressionN2Group.Text(type));
                    }
                    else
                    {
                        foreach (ExpressionN2Group.type type in ExpressionN2Group.DefaultN2GroupType)
                            col.Items.Add(ExpressionN2Group.Text(type));
                    }
                }
            }
        }

        /// <summary>
        /// When the type combo opens for editing, it removes the types already chosen in other rows
        /// from the list. The cell's own current type stays, so it can still be shown and kept.
        /// This keeps one row per type, which is why the row count in Init is enough.
        /// </summary>
        private void dataGridViewCondition_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (!(this.dataGridViewCondition.CurrentCell is DataGridViewComboBoxCell))
                    return;

                if (colCndType.Index != this.dataGridViewCondition.CurrentCell.ColumnIndex)
                    return;

                ComboBox comboxEdit = (ComboBox)e.Control;
                foreach (DataGridViewRow dr in this.dataGridViewCondition.Rows)
                {
                    // Empty rows and the row being edited are skipped. Only types held by other
                    // rows are removed from the list.
                    if (null == dr.Cells[colCndType.Name].Value ||
                        dr.Index == this.dataGridViewCondition.CurrentCell.RowIndex)
                        continue;

                    string strItem = dr.Cells[colCndType.Name].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(strItem))
                    {
                        comboxEdit.Items.Remove(strItem);
                    }
                }

                // The editing control can be shown again for later edits. Removing the handler
                // before adding it keeps one subscription, so the handler does not run several
                // times per change.
                comboxEdit.SelectedIndexChanged -=
                    new EventHandler(ComboBox_SelectedIndexChanged);

                comboxEdit.SelectedIndexChanged +=
                    new EventHandler(ComboBox_SelectedIndexChanged);

            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Runs when the user picks a different type in the combo, while the cell has not yet taken
        /// the new value. LastValue is the text now picked in the combo, and CurrentValue is the
        /// value the cell still holds.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox currentComboBox = (ComboBox)sender;
                int iCol = this.dataGridViewCondition.CurrentCell.ColumnIndex;
                int iRow = this.dataGridViewCondition.CurrentCell.RowIndex;
                if (colCndType.Index == this.dataGridViewCondition.Columns[iCol].Index)
                {
                    string LastValue = currentComboBox.Text;
                    string CurrentValue = String.Empty;
                    if (null != this.dataGridViewCondition.CurrentCell.Value)
                    {
                        CurrentValue = this.dataGridViewCondition.CurrentCell.Value.ToString();
                    }

                    // If the picked text differs from the cell's value, the old parameter object
                    // and tooltip are discarded, because an object for one type cannot serve
                    // another. The description is then refilled from the new type's tip.
                    if (LastValue != CurrentValue)
                    {
                        this.dataGridViewCondition.Rows[iRow].Cells[colDescrib.Index].Value = null;
                        this.dataGridViewCondition.Rows[iRow].Cells[colValue.Index].Value = null;
                        this.dataGridViewCondition.Rows[iRow].Cells[colValue.Index].ToolTipText = string.Empty;

                        // Reads the type from the new combo text, not from the cell, which still
                        // holds the old value at this point.
                        ExpressionN2Group.type t = ExpressionN2Group.TextToType(LastValue);
                        this.dataGridViewCondition.Rows[iRow].Cells[
                            colDescrib.Index].Value = ExpressionN2Group.Tip(t);
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Routes a double-click on a condition row by column. On the value column it opens the
        /// editor for the row's type. On the description column it inserts the type text into the
        /// expression box.
        /// </summary>
        private void dataGridViewCondition_CellDoubleClick(object sender,
            DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report -1 for the row or column, so they are ignored.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;

                object valueType = this.dataGridViewCondition.Rows[e.RowIndex].Cells[
                    colCndType.Index].Value;

                if (null == valueType)
                    return;

                ExpressionN2Group.type type = ExpressionN2Group.TextToType(valueType.ToString());

                // Rows whose text does not map to a known type give ERROR and open nothing.
                if (type == ExpressionN2Group.type.ERROR)
                    return;

                if (e.ColumnIndex == colValue.Index)
                {
                    switch (type)
                    {
                        case ExpressionN2Group.type.V1:
                            OnEditV1(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.V2:
                            OnEditV2(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.V3:
                            OnEditV3(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.V4:
                            OnEditV4(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.V5:
                            OnEditV5(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.V6:
                            OnEditV6(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.V7:
                            OnEditV7(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.T1:
                            OnEditT1(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.T2:
                            OnEditT2(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.T3:
                            OnEditT3(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.T4:
                            OnEditT4(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.P1:
                            OnEditP1(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.P2:
                            OnEditP2(e.RowIndex);
                            break;
                        case ExpressionN2Group.type.S1:
                            OnEditS1(e.RowIndex);
                            break;

                        case ExpressionN2Group.type.FTL1:
                            // The FT and FP dialogs are shared across several types, so the type
                            // name is passed in as the window caption to tell them apart.
                            OnEditFT1(e.RowIndex, "FTL1");
                            break;
                        case ExpressionN2Group.type.FTL2:
                            OnEditFT1(e.RowIndex, "FTL2");
                            break;
                        case ExpressionN2Group.type.FTL3:
                            OnEditFT3(e.RowIndex, "FTL3");
                            break;
                        case ExpressionN2Group.type.FTL4:
                            OnEditFT4(e.RowIndex, "FTL4");
                            break;
                        case ExpressionN2Group.type.FTL5:
                            OnEditFT4(e.RowIndex, "FTL5");
                            break;

                        case ExpressionN2Group.type.FTR1:
                            OnEditFT1(e.RowIndex, "FTR1");
                            break;
                        case ExpressionN2Group.type.FTR2:
                            OnEditFT1(e.RowIndex, "FTR2");
                            break;
                        case ExpressionN2Group.type.FTR3:
                            OnEditFT3(e.RowIndex, "FTR3");
                            break;
                        case ExpressionN2Group.type.FTR4:
                            OnEditFT4(e.RowIndex, "FTR4");
                            break;
                        case ExpressionN2Group.type.FTR5:
                            OnEditFT4(e.RowIndex, "FTR5");
                            break;

                        case ExpressionN2Group.type.FTU1:
                            OnEditFT1(e.RowIndex, "FTU1");
                            break;
                        case ExpressionN2Group.type.FTU2:
                            OnEditFT1(e.RowIndex, "FTU2");
                            break;
                        case ExpressionN2Group.type.FTU3:
                            OnEditFT3(e.RowIndex, "FTU3");
                            break;
                        case ExpressionN2Group.type.FTU4:
                            OnEditFT4(e.RowIndex, "FTU4");
                            break;
                        case ExpressionN2Group.type.FTU5:
                            OnEditFT4(e.RowIndex, "FTU5");
                            break;

                        case ExpressionN2Group.type.FTD1:
                            OnEditFT1(e.RowIndex, "FTD1");
                            break;
                        case ExpressionN2Group.type.FTD2:
                            OnEditFT1(e.RowIndex, "FTD2");
                            break;
                        case ExpressionN2Group.type.FTD3:
                            OnEditFT3(e.RowIndex, "FTD3");
                            break;
                        case ExpressionN2Group.type.FTD4:
                            OnEditFT4(e.RowIndex, "FTD4");
                            break;
                        case ExpressionN2Group.type.FTD5:
                            OnEditFT4(e.RowIndex, "FTD5");
                            break;


                        case ExpressionN2Group.type.FP1:
                            OnEditFP1(e.RowIndex, "FP1");
                            break;
                        case ExpressionN2Group.type.FP2:
                            OnEditFP1(e.RowIndex, "FP2");
                            break;
                        case ExpressionN2Group.type.FP3:
                            OnEditFP3(e.RowIndex, "FP3");
                            break;
                        case ExpressionN2Group.type.FP4:
                            OnEditFP4(e.RowIndex, "FP4");
                            break;
                        case ExpressionN2Group.type.FP5:
                            OnEditFP4(e.RowIndex, "FP5");
                            break;

                        default:
                            break;
                    }
                }
                else if (e.ColumnIndex == colDescrib.Index && type != ExpressionN2Group.type.ERROR)
                {
                    // The else-if in the line before also tests for ERROR, although the return
                    // above has already excluded it.
                    OnDoubleClickCnd(type);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Opens the V1 dialog in the form's edit state and preloads it with the row's current
        /// object when the cell holds a SecondGroupV1. On OK it stores the dialog's Value and its
        /// tooltip in the cell. On any other result the cell is left unchanged. The other OnEdit
        /// methods repeat this pattern for their own classes.
        /// </summary>
        private void OnEditV1(int nRowIndex)
        {
            N2GroupV1 v1 = new N2GroupV1();
            v1.EnableEdit = _enableEdit;
            SecondGroupV1 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupV1;
            // An empty cell, or one holding another class, gives null here, and the dialog then
            // opens with whatever value it starts with.
            if (null != value)
            {
                v1.Value = value;
            }
            if (v1.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = v1.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = v1.Value.ToolTip();
            }
        }

        private void OnEditV2(int nRowIndex)
        {
            N2GroupV2 v2 = new N2GroupV2();
            v2.EnableEdit = _enableEdit;
            SecondGroupV2 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupV2;
            if (null != value)
            {
                v2.Value = value;
            }
            if (v2.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = v2.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = v2.Value.ToolTip();
            }
        }

        private void OnEditV3(int nRowIndex)
        {
            N2GroupV3 v3 = new N2GroupV3();
            v3.EnableEdit = _enableEdit;
            SecondGroupV3 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupV3;
            if (null != value)
            {
                v3.Value = value;
            }
            if (v3.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = v3.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = v3.Value.ToolTip();
            }
        }

        private void OnEditV4(int nRowIndex)
        {
            N2GroupV4 v4 = new N2GroupV4();
            v4.EnableEdit = _enableEdit;
            SecondGroupV4 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupV4;
            if (null != value)
            {
                v4.Value = value;
            }
            if (v4.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = v4.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = v4.Value.ToolTip();
            }
        }

        private void OnEditV5(int nRowIndex)
        {
            N2GroupV5 v5 = new N2GroupV5();
            v5.EnableEdit = _enableEdit;
            SecondGroupV5 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupV5;
            if (null != value)
            {
                v5.Value = value;
            }
            if (v5.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = v5.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = v5.Value.ToolTip();
            }
        }

        private void OnEditV6(int nRowIndex)
        {
            N2GroupV6 v6 = new N2GroupV6();
            v6.EnableEdit = _enableEdit;
            SecondGroupV6 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupV6;
            if (null != value)
            {
                v6.Value = value;
            }
            if (v6.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = v6.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = v6.Value.ToolTip();
            }
        }

        private void OnEditV7(int nRowIndex)
        {
            N2GroupV7 v7 = new N2GroupV7();
            v7.EnableEdit = _enableEdit;
            SecondGroupV7 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupV7;
            if (null != value)
            {
                v7.Value = value;
            }
            if (v7.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = v7.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = v7.Value.ToolTip();
            }
        }

        private void OnEditT1(int nRowIndex)
        {
            N2GroupT1 t1 = new N2GroupT1();
            t1.EnableEdit = _enableEdit;
            SecondGroupT1 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupT1;
            if (null != value)
            {
                t1.Value = value;
            }
            if (t1.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = t1.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = t1.Value.ToolTip();
            }
        }

        private void OnEditT2(int nRowIndex)
        {
            N2GroupT2 t2 = new N2GroupT2();
            t2.EnableEdit = _enableEdit;
            SecondGroupT2 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupT2;
            if (null != value)
            {
                t2.Value = value;
            }
            if (t2.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = t2.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = t2.Value.ToolTip();
            }
        }

        private void OnEditT3(int nRowIndex)
        {
            N2GroupT3 t3 = new N2GroupT3();
            t3.EnableEdit = _enableEdit;
            SecondGroupT3 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupT3;
            if (null != value)
            {
                t3.Value = value;
            }
            if (t3.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = t3.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = t3.Value.ToolTip();
            }
        }

        private void OnEditT4(int nRowIndex)
        {
            N2GroupT4 t4 = new N2GroupT4();
            t4.EnableEdit = _enableEdit;
            SecondGroupT4 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupT4;
            if (null != value)
            {
                t4.Value = value;
            }
            if (t4.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = t4.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = t4.Value.ToolTip();
            }
        }

        private void OnEditP1(int nRowIndex)
        {
            N2GroupP1 p1 = new N2GroupP1();
            p1.EnableEdit = _enableEdit;
            SecondGroupP1 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupP1;
            if (null != value)
            {
                p1.Value = value;
            }
            if (p1.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = p1.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = p1.Value.ToolTip();
            }
        }

        private void OnEditP2(int nRowIndex)
        {
            N2GroupP2 p2 = new N2GroupP2();
            p2.EnableEdit = _enableEdit;
            SecondGroupP2 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupP2;
            if (null != value)
            {
                p2.Value = value;
            }
            if (p2.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = p2.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = p2.Value.ToolTip();
            }
        }

        private void OnEditS1(int nRowIndex)
        {
            N2GroupS1 s1 = new N2GroupS1();
            s1.EnableEdit = _enableEdit;
            SecondGroupS1 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupS1;
            if (null != value)
            {
                s1.Value = value;
            }
            if (s1.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = s1.Value;
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = s1.Value.ToolTip();
            }
        }

        /// <summary>
        /// Serves FTL1, FTL2 and the matching R, U and D types. All of them store SecondGroupFT1,
        /// and strTitle is the only thing that tells them apart in the dialog.
        /// </summary>
        private void OnEditFT1(int nRowIndex, string strTitle)
        {
            N2GroupFT1 ft1 = new N2GroupFT1();
            ft1.Text = strTitle;
            ft1.EnableEdit = _enableEdit;
            SecondGroupFT1 value = dataGridViewCondition.Rows[
                nRowIndex].Cells[colValue.Name].Value as SecondGroupFT1;
            if (null != value)
            {
                ft1.Value = value;
            }
            if (ft1.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = ft1.Value;

                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = ft1.Value.ToolTip();
            }
        }

        private void OnEditFT3(int nRowIndex, string strTitle)
        {
            N2GroupFT3 ft3 = new N2GroupFT3();
            ft3.Text = strTitle;
            ft3.EnableEdit = _enableEdit;
            SecondGroupFT3 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupFT3;
            if (null != value)
            {
                ft3.Value = value;
            }
            if (ft3.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = ft3.Value;

                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = ft3.Value.ToolTip();
            }
        }

        private void OnEditFT4(int nRowIndex, string strTitle)
        {
            N2GroupFT4 ft4 = new N2GroupFT4();
            ft4.Text = strTitle;
            ft4.EnableEdit = _enableEdit;
            SecondGroupFT4 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupFT4;
            if (null != value)
            {
                ft4.Value = value;
            }
            if (ft4.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = ft4.Value;

                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = ft4.Value.ToolTip();
            }
        }

        private void OnEditFP1(int nRowIndex, string strTitle)
        {
            N2GroupFP1 fp1 = new N2GroupFP1();
            fp1.Text = strTitle;
            fp1.EnableEdit = _enableEdit;
            SecondGroupFP1 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupFP1;
            if (null != value)
            {
                fp1.Value = value;
            }
            if (fp1.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = fp1.Value;

                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = fp1.Value.ToolTip();
            }
        }

        private void OnEditFP3(int nRowIndex, string strTitle)
        {
            N2GroupFP3 fp3 = new N2GroupFP3();
            fp3.Text = strTitle;
            fp3.EnableEdit = _enableEdit;
            SecondGroupFP3 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupFP3;
            if (null != value)
            {
                fp3.Value = value;
            }
            if (fp3.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = fp3.Value;

                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = fp3.Value.ToolTip();
            }
        }


        private void OnEditFP4(int nRowIndex, string strTitle)
        {
            N2GroupFP4 fp4 = new N2GroupFP4();
            fp4.Text = strTitle;
            fp4.EnableEdit = _enableEdit;
            SecondGroupFP4 value = dataGridViewCondition.Rows[nRowIndex].Cells[
                colValue.Name].Value as SecondGroupFP4;
            if (null != value)
            {
                fp4.Value = value;
            }
            if (fp4.ShowDialog() == DialogResult.OK)
            {
                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].Value
                    = fp4.Value;

                dataGridViewCondition.Rows[nRowIndex].Cells[colValue.Name].ToolTipText
                    = fp4.Value.ToolTip();
            }
        }

        /// <summary>
        /// Puts the type's text at the caret of the expression box, first replacing any selected
        /// text, then puts the caret right after the inserted text. It returns at once on a
        /// read-only form.
        /// </summary>
        private void OnDoubleClickCnd(ExpressionN2Group.type t)
        {
            if (!_enableEdit)
                return;

            if (t == ExpressionN2Group.type.ERROR)
                return;

            string str = ExpressionN2Group.Text(t);
            int nRecordLen = this.txtExp.SelectionLength;
            int nRecordStart = this.txtExp.SelectionStart;
            // Example: the text is "ab" with "b" selected, so start is 1 and length is 1. Removing
            // gives "a", inserting a 2-character type text at 1 gives 3 characters, and the caret
            // moves to 1 + 2 = 3.
            if (nRecordLen > 0)
            {
                this.txtExp.Text = this.txtExp.Text.Remove(nRecordStart, nRecordLen);
            }

            txtExp.Text = this.txtExp.Text.Insert(nRecordStart, str);
            txtExp.SelectionStart = nRecordStart + str.Length;
            txtExp.SelectionLength = 0;
            // Focus goes back to the expression box so the user can keep typing after the inserted
            // name.
            this.txtExp.Focus();
        }

        /// <summary>
        /// Opens the Goto dialog preloaded with the actions parsed from the current text. On OK it
        /// rebuilds the text from the dialog's list.
        /// </summary>
        private void txtGoto_DoubleClick(object sender, EventArgs e)
        {
            N2GroupGoto goto1 = new N2GroupGoto();
            goto1.StartMode = _startMode;
            goto1.EnableEdit = _enableEdit;
            goto1.ListGoto = ConditionStep.GetGotoList(txtGoto.Text);
            // A read-only form can still open the dialog to view the actions, but its result is
            // never written back.
            if (goto1.ShowDialog() == DialogResult.OK && _enableEdit)
            {
                string tmp = string.Empty;
                // Joins the chosen actions with commas, in the order the list holds them, with no
                // separator before the first. Two actions give "X,Y". CheckGoto and GetGotoList
                // read this format.
                foreach (ExpressionN2Group.GotoType gt in goto1.ListGoto)
                {
                    if (!string.IsNullOrWhiteSpace(tmp))
                    {
                        tmp += ",";
                    }
                    tmp += ExpressionN2Group.Text(gt);
                }
                txtGoto.Text = tmp;
            }
        }

        /// <summary>
        /// Accepts the Goto text only when it is non-blank and every comma-separated piece, once
        /// trimmed, maps to a known action. For "a, b" the pieces "a" and "b" are checked, and a
        /// single Error result rejects the whole text.
        /// </summary>
        private bool CheckGoto()
        {
            if (string.IsNullOrWhiteSpace(txtGoto.Text))
                return false;

            foreach (string str in txtGoto.Text.Split(new char[] { ',' }))
            {
                if (ExpressionN2Group.GotoType.Error ==
                    ExpressionN2Group.TextToGotoType(str.Trim()))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the input, compiles the expression, then either replaces the entry with the same
        /// name or adds a new one. Exceptions are shown in a message box here rather than logged.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in the order name, expression, Goto presence, then Goto validity.
                // Only the first failing check is reported.
                if (string.IsNullOrWhiteSpace(txtExpName.Text))
                {
                    MessageBox.Show(string.Format(Resource.Resource1.empty,
                        Resource.Resource.groupName));
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtExp.Text))
                {
                    MessageBox.Show(string.Format(Resource.Resource1.empty,
                        Resource.Resource.expressionGroup));
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtGoto.Text))
                {
                    MessageBox.Show(string.Format(Resource.Resource1.empty, "Goto"));
                    return;
                }

                if (!CheckGoto())
                {
                    MessageBox.Show(string.Format(Resource.Resource1.invalid, "Goto"));
                    return;
                }

                string strErr = string.Empty;
                // Complit returns null when the expression fails to compile, and fills strErr,
                // which the failure message then shows.
                if (null != ExpressionFile.Complit(txtExp.Text, ref strErr))
                {
                    ConditionStep condition = new ConditionStep();
                    // The jump line comes from IsCPief alone, so the read-only Step layout would
                    // take the N2 value. Add is disabled in that layout.
                    if (SystemSet.IsCPief(_startMode))
                        condition.JumpLine = ConditionStep.jumpType.Default10PPMGroup;
                    else
                        condition.JumpLine = ConditionStep.jumpType.DefaultN2Group;

                    condition.ConditionType = ConditionStep.type.GROUPN2;
                    condition.ExpressionName = txtExpName.Text;
                    condition.Expression = txtExp.Text;
                    // Stores the parsed action list, not the raw text, and the step keeps its own
                    // text form as N2GotoStr.
                    condition.ListN2Goto = ConditionStep.GetGotoList(txtGoto.Text);
                    //覆盖
                    foreach (DataGridViewRow row in dataGridViewExpression.Rows)
                    {
                        // The scan ends at the first empty row. Entries always fill from the top,
                        // because AddExpression takes the first free row and deletes add blank
                        // rows at the end.
                        ConditionStep cnd = (ConditionStep)row.Cells[colExpName.Name].Value;
                        if (null == cnd)
                            break;

                        // Names are compared case-sensitively, so "A" and "a" can both exist.
                        if (cnd.ExpressionName == txtExpName.Text)
                        {
                            if (DialogResult.Yes ==
                                MessageBox.Show(string.Format(
                                Resource.Resource1.expressionOverWrite, txtExpName.Text),
                                Resource.Resource.ask, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question))
                            {
                                row.Cells[colExpName.Name].Value = condition;
                                row.Cells[colExpName.Name].ToolTipText = condition.ToolTip();
                            }

                            // Returns whether or not the user agreed, so a name is never stored
                            // twice and the inputs stay filled for another try. A replaced row
                            // keeps its number.
                            return;
                        }
                    }
                    //增加
                    if (AddExpression(condition))
                    {
                        // The inputs are cleared only after a successful add. A full grid leaves
                        // them filled so nothing is lost.
                        txtExp.Text = String.Empty;
                        txtExpName.Text = String.Empty;
                        txtGoto.Text = String.Empty;
                    }
                    else
                    {
                        MessageBox.Show(Resource.Resource.groupCountToMuch);
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(Resource.Resource1.bulidFailed, strErr));
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Puts the step in the first row whose name cell is empty and numbers that row from 1.
        /// With rows 0 to 2 filled, it uses row 3 and numbers it 4. It returns false when all 20
        /// rows are taken.
        /// </summary>
        private bool AddExpression(ConditionStep cnd)
        {
            foreach (DataGridViewRow row in dataGridViewExpression.Rows)
            {
                if (null == row.Cells[colExpName.Name].Value)
                {
                    row.Cells[colExpIndex.Name].Value = row.Index + 1;
                    row.Cells[colExpName.Name].Value = cnd;
                    row.Cells[colExpName.Name].ToolTipText = cnd.ToolTip();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Serves both grids through the one shared context menu, and works out which grid from the
        /// menu's SourceControl. Rows are matched by the text in column 0, which is the type text
        /// in the condition grid and the row number in the expression grid.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

                if (null == menuItem)
                    return;

                ContextMenuStrip ctMenu = menuItem.Owner as ContextMenuStrip;
                if (null == ctMenu)
                    return;

                DataGridView dataGridView = ctMenu.SourceControl as DataGridView;
                if (null == dataGridView)
                    return;

                List<string> list = new List<string>();
                // Several selected cells in one row give its key once. Rows with an empty column 0
                // are ignored, so blank rows are never removed.
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    DataGridViewRow row = dataGridView.Rows[cell.RowIndex];
                    if (null == row.Cells[0].Value)
                        continue;

                    if (list.Contains(row.Cells[0].Value.ToString()))
                        continue;

                    list.Add(row.Cells[0].Value.ToString());
                }

                // A row is removed inside the foreach, which invalidates the loop. The inner loop
                // therefore breaks after each removal, and the outer loop starts the scan again
                // until a full pass removes nothing.
                bool bRemoved = true;
                while (bRemoved)
                {
                    bRemoved = false;
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        if (null != row.Cells[0].Value &&
                            list.Contains(row.Cells[0].Value.ToString()))
                        {
                            dataGridView.Rows.Remove(row);
                            // A blank row is added at the end for each removal, so the row count
                            // stays as Init set it. Later rows move up, keeping the filled rows
                            // packed at the top.
                            dataGridView.Rows.Add();
                            bRemoved = true;
                            break;
                        }
                    }
                }

                // Numbers in the expression grid are renumbered to match their new positions. For
                // example, deleting number 2 of 1 to 4 turns the old 3 and 4 into 2 and 3.
                if (dataGridView == dataGridViewExpression)
                {
                    foreach (DataGridViewRow row in dataGridViewExpression.Rows)
                    {
                        if (null != row.Cells[colExpName.Index].Value)
                            row.Cells[colExpIndex.Index].Value = row.Index + 1;
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Cancelling the opening keeps the Delete item out of reach on a read-only form, for both
        /// grids.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!_enableEdit)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies a stored expression back into the three inputs so it can be changed and added
        /// again. Adding it under the same name then goes through the replace prompt.
        /// </summary>
        private void dataGridViewExpression_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;

                // Only the name column holds a ConditionStep. The number column holds an int, so a
                // double-click there gives null and does nothing.
                ConditionStep cnd = dataGridViewExpression.Rows[e.RowIndex].Cells[
                    e.ColumnIndex].Value as ConditionStep;

                if (null == cnd)
                    return;

                txtExpName.Text = cnd.ExpressionName;
                txtExp.Text = cnd.Expression;
                // N2GotoStr gives the text that CheckGoto and the Goto dialog parse again.
                txtGoto.Text = cnd.N2GotoStr;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
    }
}
