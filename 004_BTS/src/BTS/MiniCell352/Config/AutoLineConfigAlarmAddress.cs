/*
 * A Windows Forms configuration page for editing a table that maps each press-bed number to a
 * device number and an address. SetConfig fills the grid from _sysConfig.DictAlarmAddress, whose
 * values are stored as "device_address" strings keyed by bed number. GetConfig parses the grid
 * rows back into a new dictionary and replaces the stored one. A context menu can regenerate 23
 * rows from the first row, or delete rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;
namespace BTS.MiniCell352.Config
{
	public class AutoLineConfigAlarmAddress : AutoLineConfigForm
	{
		private IContainer components = null;
		private DataGridViewNF dataGridViewAlarmAddress;
		private DataGridViewTextBoxColumn colPressBed;
		private DataGridViewTextBoxColumn colDev;
		private DataGridViewTextBoxColumn colAddress;
		private ContextMenuStrip contextMenuAddAlarmAddress;
		private ToolStripMenuItem MenuItemAutoAdd;
		private ToolStripMenuItem MenuItemdelete;
		public AutoLineConfigAlarmAddress()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Always reports success; no validation happens here.
		/// </summary>
		public override bool OnApply()
		{
			return true;
		}
		public override void GetConfig()
		{
			try
			{
				Dictionary<int, string> alarmAddresses = new Dictionary<int, string>();
				string devText = string.Empty;
				string bedText = string.Empty;
				string addressText = string.Empty;
				// Count - 1 leaves out the grid's trailing placeholder row for new entries.
				for (int i = 0; i < this.dataGridViewAlarmAddress.Rows.Count - 1; i++)
				{
					bedText = Convert.ToString(this.dataGridViewAlarmAddress.Rows[i].Cells[0].Value);
					devText = Convert.ToString(this.dataGridViewAlarmAddress.Rows[i].Cells[1].Value);
					addressText = Convert.ToString(this.dataGridViewAlarmAddress.Rows[i].Cells[2].Value);
					// Any failure stops the whole loop, so DictAlarmAddress keeps its previous
					// value and the error is only logged. Failures include int.Parse on empty or
					// non-numeric text, the explicit throw for a bed or device number ≤ 0 or an
					// address < 0, and Add on a repeated bed number.
					int bedNo = int.Parse(bedText);
					int devNo = int.Parse(devText);
					int address = int.Parse(addressText);
					if (bedNo <= 0 || devNo <= 0 || address < 0)
					{
						throw new Exception();
					}
					if (!string.IsNullOrWhiteSpace(bedText) && !string.IsNullOrWhiteSpace(devText) && !string.IsNullOrWhiteSpace(addressText))
					{
						// For device 4 and address 10 this stores "4_10", which SetConfig splits
						// back on the underscore.
						alarmAddresses.Add(bedNo, string.Concat(devText + "_", addressText));
					}
				}
				this._sysConfig.DictAlarmAddress = alarmAddresses;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		public override void SetConfig()
		{
			// The flag is reset after the try block, so it is cleared even when loading throws.
			this._loading = true;
			try
			{
				this.RefreshLanguage();
				if (this._sysConfig.DictAlarmAddress == null)
				{
					this._sysConfig.DictAlarmAddress = new Dictionary<int, string>();
				}
				this.dataGridViewAlarmAddress.Rows.Clear();
				foreach (int bedNo in this._sysConfig.DictAlarmAddress.Keys)
				{
					string[] devAddressParts = this._sysConfig.DictAlarmAddress[bedNo].Split(new char[]
					{
						char.Parse("_")
					});
					// Values without an underscore are skipped, and any parts after the second are
					// ignored.
					if (devAddressParts.Length >= 2)
					{
						string devText = devAddressParts[0];
						string addressText = devAddressParts[1];
						this.dataGridViewAlarmAddress.Rows.Add(new object[]
						{
							bedNo,
							devText,
							addressText
						});
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
			this._loading = false;
		}
		private void MenuItemdelete_Click(object sender, EventArgs e)
		{
			this.DeleteDataGridViewRow(sender, e);
		}
		private void MenuItemAutoAdd_Click(object sender, EventArgs e)
		{
			DataGridView menuDataGridView = this.GetMenuDataGridView(sender);
			if (menuDataGridView == null)
			{
				return;
			}
			try
			{
				DataGridViewRow currentRow = menuDataGridView.CurrentRow;
				if (currentRow == null)
				{
					return;
				}
				string bedText = currentRow.Cells[0].EditedFormattedValue.ToString();
				string devText = currentRow.Cells[1].EditedFormattedValue.ToString();
				string addressText = currentRow.Cells[2].EditedFormattedValue.ToString();
				// Acts only when the current row is the first row and all three cells are filled.
				// EditedFormattedValue includes edits that are not yet committed.
				if (!string.IsNullOrWhiteSpace(bedText) && !string.IsNullOrWhiteSpace(devText) && !string.IsNullOrWhiteSpace(addressText) && currentRow.Index == 0)
				{
					menuDataGridView.Rows.Clear();
					int devNo = int.Parse(devText);
					int address = int.Parse(addressText);
					// For a first row with device 1 and address 100, this creates beds 1 to 23,
					// devices 1, 4, 7 … 67 and addresses 100 to 122.
					for (int i = 0; i < 23; i++)
					{
						menuDataGridView.Rows.Add(new object[]
						{
							i + 1,
							devNo,
							address
						});
						devNo += 3;
						address++;
					}
				}
			}
			catch (Exception ex)
			{
				// Parse failures are only logged, and the grid has already been cleared by then.
				LogFile.LogErr(string.Format(Resource1.FixGenProName, ex.Message));
			}
		}
		/// <summary>
		/// Replaces the fixed designer header and menu texts with resource strings, and is called
		/// on every SetConfig.
		/// </summary>
		private void RefreshLanguage()
		{
			this.colPressBed.HeaderText = Resource.PressNum;
			this.colDev.HeaderText = Resource.devID;
			this.colAddress.HeaderText = Resource.Address;
			this.MenuItemAutoAdd.Text = Resource.AutoAdd;
			this.MenuItemdelete.Text = Resource.delete;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new Container();
			this.dataGridViewAlarmAddress = new DataGridViewNF();
			this.colPressBed = new DataGridViewTextBoxColumn();
			this.colDev = new DataGridViewTextBoxColumn();
			this.colAddress = new DataGridViewTextBoxColumn();
			this.contextMenuAddAlarmAddress = new ContextMenuStrip(this.components);
			this.MenuItemAutoAdd = new ToolStripMenuItem();
			this.MenuItemdelete = new ToolStripMenuItem();
			((ISupportInitialize)this.dataGridViewAlarmAddress).BeginInit();
			this.contextMenuAddAlarmAddress.SuspendLayout();
			base.SuspendLayout();
			this.dataGridViewAlarmAddress.AllowUserToResizeRows = false;
			this.dataGridViewAlarmAddress.BackgroundColor = SystemColors.Control;
			this.dataGridViewAlarmAddress.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewAlarmAddress.Columns.AddRange(new DataGridViewColumn[]
			{
				this.colPressBed,
				this.colDev,
				this.colAddress
			});
			this.dataGridViewAlarmAddress.ContextMenuStrip = this.contextMenuAddAlarmAddress;
			this.dataGridViewAlarmAddress.Location = new Point(17, 18);
			this.dataGridViewAlarmAddress.Name = "dataGridViewAlarmAddress";
			this.dataGridViewAlarmAddress.RowHeadersVisible = false;
			this.dataGridViewAlarmAddress.RowTemplate.Height = 23;
			this.dataGridViewAlarmAddress.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewAlarmAddress.Size = new Size(400, 224);
			this.dataGridViewAlarmAddress.TabIndex = 2;
			this.colPressBed.HeaderText = "压床号";
			this.colPressBed.Name = "colPressBed";
			this.colPressBed.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colDev.HeaderText = "设备号";
			this.colDev.Name = "colDev";
			this.colDev.Resizable = DataGridViewTriState.True;
			this.colDev.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colAddress.HeaderText = "地址";
			this.colAddress.Name = "colAddress";
			this.colAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.contextMenuAddAlarmAddress.Items.AddRange(new ToolStripItem[]
			{
				this.MenuItemAutoAdd,
				this.MenuItemdelete
			});
			this.contextMenuAddAlarmAddress.Name = "contextMenuStrip2";
			this.contextMenuAddAlarmAddress.Size = new Size(125, 48);
			this.MenuItemAutoAdd.Name = "MenuItemAutoAdd";
			this.MenuItemAutoAdd.Size = new Size(124, 22);
			this.MenuItemAutoAdd.Text = "自动添加";
			this.MenuItemAutoAdd.ToolTipText = "针对首行有效";
			this.MenuItemAutoAdd.Click += new EventHandler(this.MenuItemAutoAdd_Click);
			this.MenuItemdelete.Name = "MenuItemdelete";
			this.MenuItemdelete.Size = new Size(124, 22);
			this.MenuItemdelete.Text = "删除";
			this.MenuItemdelete.Click += new EventHandler(this.MenuItemdelete_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(433, 560);
			base.Controls.Add(this.dataGridViewAlarmAddress);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "AutoLineConfigAlarmAddress";
			this.Text = "AutoLineConfigAlarmAddress";
			((ISupportInitialize)this.dataGridViewAlarmAddress).EndInit();
			this.contextMenuAddAlarmAddress.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
