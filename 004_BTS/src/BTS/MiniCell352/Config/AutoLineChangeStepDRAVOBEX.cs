/*
 * Edits a table of change-step rules, where each row pairs a step type picked from a combo box
 * with a numeric step value. SetConfig fills the type choices from
 * ChangeStepType_DRAVOBEX.DefaultType and loads rows from _sysConfig.changeStepConfig while
 * _loading is set. GetConfig reads the rows back into a new dictionary keyed by type and assigns
 * it to _sysConfig.changeStepConfig. OnApply reports rows that need a value. Grid handlers hide
 * types already used in other rows, accept only numbers in the value column, and offer a
 * right-click menu that deletes the selected rows or all rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.BTSJudgOKNG;
using Common.Resource;

namespace BTS.MiniCell352.Config
{	
	public class AutoLineChangeStepDRAVOBEX : AutoLineConfigForm
	{

		public AutoLineChangeStepDRAVOBEX()
		{
			// 调用该方法。初始化窗口构件
			InitializeComponent();
			// Runs after InitializeComponent so that the resource strings replace the header texts
			// the designer set.
			RefreshLanguage();
			
		}
		private void RefreshLanguage()
		{
			ColParam.HeaderText = Resource.param;
			ColValue1.HeaderText = Resource.ChangeStep;
		}
		
		/// <summary>
		/// Checks only rows that have a type. It returns false after an error box at the first
		/// Manual, Timing, TimingEnd or TimingPause row whose value is null or blank, and true
		/// otherwise.
		/// </summary>
		public override bool OnApply()
		{
			int count = 0;
			Dictionary<ChangeStepType_DRAVOBEX.type, int> changeStepConfigLocal = new Dictionary<ChangeStepType_DRAVOBEX.type, int>();
			
			foreach (DataGridViewRow row in dataGridViewChangeStep.Rows)
			{				
				if (row.Cells[ColParam.Name].Value!=null)
				{
					ChangeStepType_DRAVOBEX.type paramType = ChangeStepType_DRAVOBEX.TextToType(row.Cells[ColParam.Name].Value.ToString());

					if (paramType == ChangeStepType_DRAVOBEX.type.Manual || paramType == ChangeStepType_DRAVOBEX.type.Timing ||
					    paramType == ChangeStepType_DRAVOBEX.type.TimingEnd || paramType == ChangeStepType_DRAVOBEX.type.TimingPause)
					{
						//step
						if(row.Cells[ColValue1.Name].Value == null || String.IsNullOrWhiteSpace(row.Cells[ColValue1.Name].Value.ToString()))
						{
							MessageBox.Show(Resource.ChangeStepValueNotNull, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						
						}
					}

					if (paramType != ChangeStepType_DRAVOBEX.type.NoNeed)
					{
						count++;
						// The first row of a type stores 0 and each repeat adds one, so the stored
						// number is how many extra rows share that type.
						if (!changeStepConfigLocal.ContainsKey(paramType))
						{
							changeStepConfigLocal.Add(paramType, 0);
						}
						else
						{
							changeStepConfigLocal[paramType]++;
						}
						
					}
					
					// This check sits inside the loop, so it runs once per typed row while no type
					// other than NoNeed has been seen yet. For rows NoNeed, NoNeed, Timing with a
					// value, two warnings appear and the method still returns true.
					if (count <= 0)
					{
						MessageBox.Show(Resource.ChangeStepDefaultParameters , Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}				
			}
			return true;
		}
		
		/// <summary>
		/// A null value cell is stored as an empty string. If two rows share a type, Dictionary.Add
		/// throws and the catch logs it. The assignment to _sysConfig.changeStepConfig is then
		/// skipped, so the previous config stays in place.
		/// </summary>
		public override void GetConfig()
		{
			try
			{
				Dictionary<ChangeStepType_DRAVOBEX.type, string> changeStepConfigLocal = new Dictionary<ChangeStepType_DRAVOBEX.type, string>();
				
				foreach (DataGridViewRow row in dataGridViewChangeStep.Rows)
				{					
					if (row.Cells[ColParam.Name].Value != null)
					{
						ChangeStepType_DRAVOBEX.type paramType = ChangeStepType_DRAVOBEX.TextToType(row.Cells[ColParam.Name].Value.ToString());	
						string value = string.Empty;
						if (row.Cells[ColValue1.Name].Value == null)
						{
							value = "";
						}
						else
						{
							value = row.Cells[ColValue1.Name].Value.ToString();
						}
						changeStepConfigLocal.Add(paramType, value);
					}	
				}

				_sysConfig.changeStepConfig = changeStepConfigLocal;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		
		/// <summary>
		/// _loading stays true for the whole fill and is reset after the try/catch, so it is
		/// cleared even when loading throws.
		/// </summary>
		public override void SetConfig()
		{
			_loading = true;
			try
			{	
				this.dataGridViewChangeStep.Visible = true;
				// ColValue1 is read-only from the designer, so edit mode has to unlock that column
				// as well as the grid.
				if(_enableEdit)
				{
					this.dataGridViewChangeStep.ReadOnly = false;
					this.ColValue1.ReadOnly = false;
					this.dataGridViewChangeStep.DefaultCellStyle.BackColor = Color.White;
				}
				else
				{
					this.dataGridViewChangeStep.ReadOnly = true;
					this.dataGridViewChangeStep.DefaultCellStyle.BackColor = Color.Silver;
				}
				// The combo choices must be added before the rows below, because each loaded type
				// text is assigned to a combo cell.
				foreach (ChangeStepType_DRAVOBEX.type stepType in ChangeStepType_DRAVOBEX.DefaultType )
				{					
					ColParam.Items.Add(ChangeStepType_DRAVOBEX.Text(stepType));				
				}

				// Rows appear in the dictionary's enumeration order, one row per stored type.
				foreach (KeyValuePair<ChangeStepType_DRAVOBEX.type, string> keyValue in _sysConfig.changeStepConfig)
				{
					int intNewRow = dataGridViewChangeStep.Rows.Add();
					dataGridViewChangeStep.Rows[intNewRow].Cells[ColParam.Name].Value = ChangeStepType_DRAVOBEX.Text(keyValue.Key);
					
					dataGridViewChangeStep.Rows[intNewRow].Cells[ColValue1.Name].Value = keyValue.Value;
				}	
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
			_loading = false;
		}
		/// <summary>
		/// EditedFormattedValue is the text still being typed. Header cells and rows with no type
		/// pass unchecked. A non-number in the value column shows an error and sets e.Cancel, which
		/// keeps the cell in edit until it is corrected.
		/// </summary>
		void DataGridViewChangeStepCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 )
			{
				return;
			}
			
			if (dataGridViewChangeStep.Rows[e.RowIndex].Cells[ColParam.Index].EditedFormattedValue.ToString() == string.Empty)
			{
				return;
			}
			
			string strNewValue = dataGridViewChangeStep.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
			if (e.ColumnIndex == ColValue1.Index )
			{
				if (!ValueValidate.IsNumber(strNewValue))
				{
					MessageBox.Show(Resource.inputFormatErr);
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// When the current cell moves to a row that has a type, that row's value cell becomes
		/// editable and the type cell gets a tooltip.
		/// </summary>
		void DataGridViewChangeStepCurrentCellChanged(object sender, EventArgs e)
		{
			if (dataGridViewChangeStep.CurrentCell == null)
			{
				return;
			}
			
			int rowIndex     = dataGridViewChangeStep.CurrentCell.RowIndex;
			int columnIndex  = dataGridViewChangeStep.CurrentCell.ColumnIndex;
			
			if (rowIndex < 0 || columnIndex < 0)
			{
				return;
			}

            string strParam = string.Empty;

			if(dataGridViewChangeStep.Rows[rowIndex].Cells[ColParam.Index].Value != null)
			{
                strParam = dataGridViewChangeStep.Rows[rowIndex].Cells[ColParam.Index].Value.ToString();
			}

			if (!String.IsNullOrWhiteSpace(strParam))
			{
                dataGridViewChangeStep.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
				dataGridViewChangeStep.Rows[rowIndex].Cells[ColParam.Index].ToolTipText = Resource.JudgShow2;
			}
		}
		
		/// <summary>
		/// Acts only when a type-column combo opens. It removes every type used in another row from
		/// the drop-down so that the same type cannot be picked twice.
		/// </summary>
		void DataGridViewChangeStepEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			try
			{
				if (!(dataGridViewChangeStep.CurrentCell is DataGridViewComboBoxCell))
				{
					return;
				}
				
				if (ColParam.Index != dataGridViewChangeStep.CurrentCell.ColumnIndex )
				{
					return;
				}
				
				ComboBox judgCombobox = (ComboBox)e.Control;

				foreach (DataGridViewRow row in dataGridViewChangeStep.Rows)
				{
					if (row.Cells[ColParam.Name].Value != null && row.Index != dataGridViewChangeStep.CurrentCell.RowIndex)
					{
						string tmp = row.Cells[ColParam.Name].Value.ToString();
						if (!string.IsNullOrWhiteSpace(tmp))
						{
							judgCombobox.Items.Remove(tmp);
						}
					}
				}

				// Removing the handler before adding it keeps a reused editing control from firing
				// JudgComboBoxSelectedIndexChanged more than once per change.
				judgCombobox.SelectedIndexChanged -= new EventHandler(JudgComboBoxSelectedIndexChanged);
				judgCombobox.SelectedIndexChanged += new EventHandler(JudgComboBoxSelectedIndexChanged);
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		
		/// <summary>
		/// When a different type is picked in the grid's last row, that row's value cell is
		/// cleared. Rows above it keep their values.
		/// </summary>
		void JudgComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox judgComboBox = (ComboBox)sender;
			int     columnIndex = dataGridViewChangeStep.CurrentCell.ColumnIndex;
			int     rowIndex	= dataGridViewChangeStep.CurrentCell.RowIndex;
			
			if (ColParam.Index == dataGridViewChangeStep.Columns[columnIndex].Index)
			{
				string strNewText = judgComboBox.Text;
				string strOldText = string.Empty;
				
				if (dataGridViewChangeStep.CurrentCell.Value != null)
				{
					strOldText = dataGridViewChangeStep.CurrentCell.Value.ToString();
				}
				
				if (strNewText != strOldText)
				{
					if (dataGridViewChangeStep.Rows.Count - 1 == rowIndex)
					{
						dataGridViewChangeStep.Rows[rowIndex].Cells[ColValue1.Index].Value = string.Empty;
					}
				}
			}
		}
		
		/// <summary>
		/// Because a handler is attached, the grid does not show its default error dialog, for
		/// example when a loaded type text is missing from the combo list.
		/// </summary>
		void DataGridViewChangeStepDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			
		}

		void ChangeStepCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only a right click on a data cell opens the menu. Clicks on a header have a negative
			// index and are ignored.
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0 &&  e.Button == MouseButtons.Right)
			{          
				this.contextMenuChangeStep.Show(Control.MousePosition.X, Control.MousePosition.Y);
			}
		}
		
		void ToolStripMenuDeleteItemsClick(object sender, EventArgs e)
		{
			try
			{
				List<int> RowIndexs = new List<int>();
				
				// With cell selection, two cells in one row give the same row index, so each index
				// is kept once and the list is sorted.
				for (int i = 0; i < dataGridViewChangeStep.SelectedCells.Count; i++)
				{
					if (!RowIndexs.Contains(this.dataGridViewChangeStep.SelectedCells[i].RowIndex))
					{
						RowIndexs.Add(this.dataGridViewChangeStep.SelectedCells[i].RowIndex);
					}
				}
				RowIndexs.Sort();

				// Rows are removed from the highest index down, so each removal leaves the lower
				// indices still in the list valid. The new-row placeholder is skipped because it
				// cannot be removed.
				for (int i = RowIndexs.Count - 1; i >= 0; i--)
				{
					var rowIdx = RowIndexs[i];
					if (!dataGridViewChangeStep.Rows[rowIdx].IsNewRow )
					{
						dataGridViewChangeStep.Rows.RemoveAt(dataGridViewChangeStep.Rows[rowIdx].Index );
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		
		void ToolStripMenuDeleteAllItemsClick(object sender, EventArgs e)
		{
			try
			{	
				// Counts down for the same reason. The new-row placeholder stays, so the grid
				// still offers an empty row for input.
				for (int i = this.dataGridViewChangeStep.Rows.Count - 1; i >= 0; i--)
				{
					if (!dataGridViewChangeStep.Rows[i].IsNewRow )
					{
						dataGridViewChangeStep.Rows.RemoveAt(dataGridViewChangeStep.Rows[i].Index);
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataGridViewChangeStep = new CommonCtrl.DataGridViewNF();
			this.ColParam = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ColValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuChangeStep = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuDeleteItems = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuDeleteAllItems = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewChangeStep)).BeginInit();
			this.contextMenuChangeStep.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridViewChangeStep
			// 
			this.dataGridViewChangeStep.AllowUserToResizeRows = false;
			this.dataGridViewChangeStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewChangeStep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewChangeStep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.ColParam,
									this.ColValue1});
			this.dataGridViewChangeStep.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewChangeStep.Location = new System.Drawing.Point(10, 12);
			this.dataGridViewChangeStep.Name = "dataGridViewChangeStep";
			this.dataGridViewChangeStep.RowHeadersVisible = false;
			this.dataGridViewChangeStep.RowTemplate.Height = 23;
			this.dataGridViewChangeStep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewChangeStep.Size = new System.Drawing.Size(396, 497);
			this.dataGridViewChangeStep.TabIndex = 19;
			this.dataGridViewChangeStep.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridViewChangeStepCellValidating);
			this.dataGridViewChangeStep.CurrentCellChanged += new System.EventHandler(this.DataGridViewChangeStepCurrentCellChanged);
			this.dataGridViewChangeStep.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridViewChangeStepDataError);
			this.dataGridViewChangeStep.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridViewChangeStepEditingControlShowing);
			this.dataGridViewChangeStep.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ChangeStepCellMouseClick);
			// 
			// ColParam
			// 
			this.ColParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.ColParam.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.ColParam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ColParam.HeaderText = "可选参数";
			this.ColParam.MaxDropDownItems = 12;
			this.ColParam.Name = "ColParam";
			this.ColParam.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// ColValue1
			// 
			this.ColValue1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColValue1.HeaderText = "可选工步";
			this.ColValue1.MaxInputLength = 9;
			this.ColValue1.Name = "ColValue1";
			this.ColValue1.ReadOnly = true;
			this.ColValue1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// contextMenuChangeStep
			// 
			this.contextMenuChangeStep.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.contextMenuChangeStep.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.ToolStripMenuDeleteItems,
									this.ToolStripMenuDeleteAllItems});
			this.contextMenuChangeStep.Name = "contextMenuStrip1";
			this.contextMenuChangeStep.Size = new System.Drawing.Size(125, 48);
			// 
			// ToolStripMenuDeleteItems
			// 
			this.ToolStripMenuDeleteItems.Name = "ToolStripMenuDeleteItems";
			this.ToolStripMenuDeleteItems.Size = new System.Drawing.Size(124, 22);
			this.ToolStripMenuDeleteItems.Text = "删除行";
			this.ToolStripMenuDeleteItems.Click += new System.EventHandler(this.ToolStripMenuDeleteItemsClick);
			// 
			// ToolStripMenuDeleteAllItems
			// 
			this.ToolStripMenuDeleteAllItems.Name = "ToolStripMenuDeleteAllItems";
			this.ToolStripMenuDeleteAllItems.Size = new System.Drawing.Size(124, 22);
			this.ToolStripMenuDeleteAllItems.Text = "删除全部";
			this.ToolStripMenuDeleteAllItems.Click += new System.EventHandler(this.ToolStripMenuDeleteAllItemsClick);
			// 
			// AutoLineChangeStepDRAVOBEX
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(417, 521);
			this.Controls.Add(this.dataGridViewChangeStep);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "AutoLineChangeStepDRAVOBEX";
			this.Text = "AutoLineConfigChangeStep";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewChangeStep)).EndInit();
			this.contextMenuChangeStep.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private IContainer components;
		private CommonCtrl.DataGridViewNF dataGridViewChangeStep;
		private DataGridViewComboBoxColumn ColParam;
		private DataGridViewTextBoxColumn ColValue1;
		private ContextMenuStrip contextMenuChangeStep;
		private ToolStripMenuItem ToolStripMenuDeleteItems;
		private ToolStripMenuItem ToolStripMenuDeleteAllItems;
		#endregion
	}
}
