/*
 * Collects one barcode per channel of a fixture in a grid laid out as side-by-side pairs of
 * columns, a read-only serial column at even index 2i and an editable code column at odd index
 * 2i+1, and saves them to a CSV file named after the fixture. The config object assigned before
 * showing the form supplies the channel count, folder, fixture ID and the remembered checkbox,
 * length and zoom settings, and closing with confirmation writes those settings back into it.
 * Channels are addressed by a zero-based key, where key = channel - 1, and _ActualRowNumbel maps
 * each key to a row and a code column. Moving the zoom slider rebuilds the grid and puts the
 * entered barcodes back in channel order. Cell colours flag duplicate barcodes and barcodes of the
 * wrong length.
 */
using Common;
using Common.Resource;
using Steps;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Interface.EntryInterface
{
	public partial class ManualEntryBarcode : Form
	{
		/// <summary>
		/// True when there is nothing unsaved: set by a successful save and while the grid is first
		/// filled, cleared by any cell change after loading. Closing asks for confirmation only
		/// while it is false.
		/// </summary>
		private bool _bIsSave;

		/// <summary>
		/// Set at the end of Load. Handlers check it so that the Checked, Value and cell changes
		/// made while loading do not trigger recolouring or slider rebuilds on a grid that is not
		/// yet built.
		/// </summary>
		private bool _bInitComplete;

		/// <summary>
		/// True only while the slider handler rebuilds and refills the grid; SameNameRed does
		/// nothing while it is set.
		/// </summary>
		private bool _bsliderChanged;

		/// <summary>
		/// Number of channels, and so barcodes, in the fixture, copied from the config on Load.
		/// </summary>
		private int _totalChlCountEachFix = 1;

		/// <summary>
		/// Rows per code column in the current layout, set by initDataGridView. Every key-to-cell
		/// mapping divides by it, so it must always match the grid that is shown.
		/// </summary>
		private int _ActualRowNumbel = 1;

		private MEntrybarcode _manEntrybarcodeConfig;

		/// <summary>
		/// Must be assigned before the form loads, because InitConfigWnd reads it; if it is null,
		/// the catch there logs the error. FormClosing writes the chosen settings back into the
		/// same object.
		/// </summary>
		public MEntrybarcode manEntrybarcodConfige
		{
			get
			{
				return this._manEntrybarcodeConfig;
			}
			set
			{
				this._manEntrybarcodeConfig = value;
			}
		}

		/// <summary>
		/// RefreshLanguage sets localized captions here; InitConfigWnd later replaces the position
		/// label text with the folder and fixture.
		/// </summary>
		public ManualEntryBarcode()
		{
			this.InitializeComponent();
			base.Icon = ProgramImage.Icon;
			this.RefreshLanguage();
		}

		/// <summary>
		/// Order matters: the grid layout depends on the channel count and slider value loaded by
		/// InitConfigWnd, and the flag is set last so that earlier events are ignored.
		/// </summary>
		private void ManualEntryBarcode_Load(object sender, EventArgs e)
		{
			this.InitConfigWnd();
			this.AutoInitDataGridView();
			this._bInitComplete = true;
		}

		/// <summary>
		/// Setting the slider Value here does not rebuild the grid, because _bInitComplete is still
		/// false; Load builds it next from this value. A blank folder falls back to a default path,
		/// which is created if it does not exist.
		/// </summary>
		private void InitConfigWnd()
		{
			try
			{
				this._totalChlCountEachFix = this._manEntrybarcodeConfig.TotalChlCountEachFix;
				this.chkRetest.Checked = this._manEntrybarcodeConfig.bManualChkRetest;
				this.chkLengthJudgment.Checked = this._manEntrybarcodeConfig.bManualchkLength;
				this.txtLengthJudgment.Enabled = this._manEntrybarcodeConfig.bManualchkLength;
				this.txtLengthJudgment.Text = this._manEntrybarcodeConfig.nManualtxtLength.ToString();
				if (string.IsNullOrWhiteSpace(this._manEntrybarcodeConfig.BarcodeFolder))
				{
					this._manEntrybarcodeConfig.BarcodeFolder = "C:\\ScanBarcode";
				}
				if (!Directory.Exists(this._manEntrybarcodeConfig.BarcodeFolder))
				{
					Directory.CreateDirectory(this._manEntrybarcodeConfig.BarcodeFolder);
				}
				this.lblGeneratingPosition.Text = string.Format(Resource2.ManualEntryShow1, this._manEntrybarcodeConfig.BarcodeFolder, this._manEntrybarcodeConfig.FixID);
				this.sliderFormSize.Value = this._manEntrybarcodeConfig.nManualSliderFormSize;
				this.sliderFormSize.Text = this.sliderFormSize.Value.ToString() + "%";
			}
			catch (Exception exception)
			{
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow2, exception.Message));
			}
		}

		/// <summary>
		/// Rebuilds the grid from scratch with groupCount column pairs. Rows per group is total /
		/// groups + total % groups: with 10 channels and 4 groups that gives 2 + 2 = 4 rows, so the
		/// pairs hold channels 1-4, 5-8 and 9-10, and the fourth pair is left with empty cells.
		/// Rows are added only on the first pass, and later groups fill the same rows.
		/// </summary>
		private void initDataGridView(int HeadersHeight, int RowHeight, int FontSize, int colSerialWidth, int GroupNumber)
		{
			try
			{
				this.dataGridViewBarcodeGeneration.Rows.Clear();
				this.dataGridViewBarcodeGeneration.Columns.Clear();
				this.dataGridViewBarcodeGeneration.ColumnHeadersHeight = HeadersHeight;
				this.dataGridViewBarcodeGeneration.RowTemplate.Height = RowHeight;
				this.dataGridViewBarcodeGeneration.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", (float)FontSize, FontStyle.Bold);
				this.dataGridViewBarcodeGeneration.RowsDefaultCellStyle.Font = new Font("宋体", (float)FontSize, FontStyle.Regular);
				int width = this.dataGridViewBarcodeGeneration.Width;
				int groupCount = GroupNumber;
				int rowsPerGroup = this._totalChlCountEachFix / groupCount + this._totalChlCountEachFix % groupCount;
				for (int i = 0; i < groupCount; i++)
				{
					DataGridViewTextBoxColumn serialColumn = this.ColumnSerial(i, colSerialWidth);
					DataGridViewTextBoxColumn codeColumn = this.ColumnCode(i);
					if (i == 0)
					{
						this._ActualRowNumbel = rowsPerGroup;
						for (int j = 0; j < rowsPerGroup; j++)
						{
							this.dataGridViewBarcodeGeneration.Rows.Add();
						}
					}
					for (int k = 0; k < rowsPerGroup; k++)
					{
						// Channel numbers run down each code column before moving to the next, the
						// same order that DataDirBarcode and GetCurrentcell use.
						int chlNo = i * rowsPerGroup + k + 1;
						if (chlNo <= this._totalChlCountEachFix)
						{
							DataGridViewRow item = this.dataGridViewBarcodeGeneration.Rows[k];
							item.Cells[serialColumn.Name].Value = chlNo;
							item.Cells[codeColumn.Name].Value = "";
						}
					}
				}
				// Serial columns keep their fixed width, and the code columns share the rest of
				// the grid width equally.
				int columnCount = this.dataGridViewBarcodeGeneration.ColumnCount / 2;
				for (int l = 0; l < columnCount; l++)
				{
					this.dataGridViewBarcodeGeneration.Columns[l * 2 + 1].Width = (width - colSerialWidth * columnCount) / columnCount;
				}
			}
			catch (Exception exception)
			{
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow3, exception.Message));
			}
		}

		/// <summary>
		/// Scales every size by slider/100, and the slider range of 10 to 200 keeps the group count
		/// between 7 and 1. At 100%, this gives a 50 header, 40 rows, font 20, a serial width of
		/// 100 and 7 - 3 = 4 groups; at 50%, it gives 25, 20, 10, 50 and 6 groups.
		/// </summary>
		private void AutoInitDataGridView()
		{
			try
			{
				double value = (double)Convert.ToInt32(this.sliderFormSize.Value) / 100;
				int headersHeight = (int)(50 * value);
				int rowHeight = (int)(40 * value);
				int fontSize = (int)(20 * value);
				int colSerialWidth = (int)(100 * value);
				int groupNumber = 7 - this.sliderFormSize.Value / 30;
				this.initDataGridView(headersHeight, rowHeight, fontSize, colSerialWidth, groupNumber);
			}
			catch (Exception exception)
			{
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow4, exception.Message));
			}
		}

		/// <summary>
		/// The name suffix lets columns be looked up by group; serial cells are read-only so only
		/// code cells can be edited.
		/// </summary>
		private DataGridViewTextBoxColumn ColumnSerial(int num, int SerialWidth)
		{
			DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn()
			{
				AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
				Width = SerialWidth,
				ReadOnly = true,
				Name = "colSerial" + num.ToString(),
				HeaderText = Resource.index,
				SortMode = DataGridViewColumnSortMode.NotSortable
			};
			this.dataGridViewBarcodeGeneration.Columns.Add(dataGridViewTextBoxColumn);
			return dataGridViewTextBoxColumn;
		}

		/// <summary>
		/// The maximum input length is applied only when length checking is on at build time;
		/// SameNameRed sets it again on later changes.
		/// </summary>
		private DataGridViewTextBoxColumn ColumnCode(int num)
		{
			DataGridViewTextBoxColumn countDec = new DataGridViewTextBoxColumn()
			{
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly = false
			};
			if (this.chkLengthJudgment.Checked)
			{
				// Empty or unreadable text leaves the column's default maximum length.
				int maxLength;
				if (int.TryParse(this.txtLengthJudgment.Text, out maxLength))
				{
					countDec.MaxInputLength = maxLength;
				}
			}
			countDec.Name = "colcode" + num.ToString();
			countDec.HeaderText = Resource.barcode;
			countDec.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewBarcodeGeneration.Columns.Add(countDec);
			return countDec;
		}

		/// <summary>
		/// Reads every code cell in ceil(total / rows) groups. Key = group * rows + row, so with 10
		/// channels and 4 rows, keys run from 0 to 11, and keys 10 and 11 come from the unused
		/// cells of the last group, stored as empty strings. It returns null after logging if any
		/// cell lookup fails.
		/// </summary>
		private Dictionary<int, string> DataDirBarcode()
		{
			Dictionary<int, string> result;
			try
			{
				Dictionary<int, string> dicBarcode = new Dictionary<int, string>();
				int key = 0;
				int groupCount = 0;
				if (this._totalChlCountEachFix % this._ActualRowNumbel == 0)
				{
					groupCount = this._totalChlCountEachFix / this._ActualRowNumbel;
				}
				else
				{
					groupCount = this._totalChlCountEachFix / this._ActualRowNumbel + 1;
				}
				for (int i = 0; i < groupCount; i++)
				{
					for (int j = 0; j < this._ActualRowNumbel; j++)
					{
						object value = this.dataGridViewBarcodeGeneration.Rows[j].Cells[i * 2 + 1].Value;
						if (value == null)
						{
							dicBarcode.Add(key, "");
						}
						else
						{
							dicBarcode.Add(key, value.ToString().Trim());
						}
						key++;
					}
				}
				result = dicBarcode;
			}
			catch (Exception exception)
			{
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow5, exception.Message));
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Writes values back using the same key order as DataDirBarcode, but with the current
		/// _ActualRowNumbel. After a layout change, each barcode therefore stays with its channel
		/// even though it moves to a different row and column. Keys that are missing leave an empty
		/// cell.
		/// </summary>
		private void setBarcodeGoToform(Dictionary<int, string> dicBar)
		{
			try
			{
				int key = 0;
				int groupCount = 0;
				if (this._totalChlCountEachFix % this._ActualRowNumbel == 0)
				{
					groupCount = this._totalChlCountEachFix / this._ActualRowNumbel;
				}
				else
				{
					groupCount = this._totalChlCountEachFix / this._ActualRowNumbel + 1;
				}
				for (int i = 0; i < groupCount; i++)
				{
					for (int j = 0; j < this._ActualRowNumbel; j++)
					{
						if (dicBar.ContainsKey(key))
						{
							this.dataGridViewBarcodeGeneration.Rows[j].Cells[i * 2 + 1].Value = dicBar[key];
						}
						else
						{
							this.dataGridViewBarcodeGeneration.Rows[j].Cells[i * 2 + 1].Value = "";
						}
						key++;
					}
				}
			}
			catch (Exception exception)
			{
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow6, exception.Message));
			}
		}

		/// <summary>
		/// Reapplies the code columns' maximum length and then colours the cells by grouping all
		/// barcodes by value. In a group of duplicates, non-empty cells turn red and empty cells
		/// turn white when length checking is on. A single, unique value turns green if its length
		/// equals the length box and red otherwise. With checking off, every cell turns white. If
		/// the length text is empty or not a number, int.Parse throws, and the catch logs it and
		/// skips the colouring.
		/// </summary>
		private void SameNameRed()
		{
			try
			{
				if (!this._bsliderChanged)
				{
					int columnCount = this.dataGridViewBarcodeGeneration.ColumnCount / 2;
					for (int i = 0; i < columnCount; i++)
					{
						if (this.chkLengthJudgment.Checked)
						{
							(this.dataGridViewBarcodeGeneration.Columns["colcode" + i.ToString()] as DataGridViewTextBoxColumn).MaxInputLength = int.Parse(this.txtLengthJudgment.Text);
						}
						else
						{
							(this.dataGridViewBarcodeGeneration.Columns["colcode" + i.ToString()] as DataGridViewTextBoxColumn).MaxInputLength = 200;
						}
					}
					using (IEnumerator<IGrouping<string, KeyValuePair<int, string>>> enumerator = (
						from barcodes in this.DataDirBarcode()
						group barcodes by barcodes.Value).GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							IGrouping<string, KeyValuePair<int, string>> barcodeGroup = enumerator.Current;
							if (barcodeGroup.Count<KeyValuePair<int, string>>() != 1)
							{
								foreach (KeyValuePair<int, string> keyValuePair in barcodeGroup)
								{
									DataGridViewCell currentcell = this.GetCurrentcell(keyValuePair.Key);
									if (currentcell != null)
									{
										if (!this.chkLengthJudgment.Checked)
										{
											currentcell.Style.BackColor = Color.White;
										}
										else if (currentcell.Value == null)
										{
											currentcell.Value = "";
											currentcell.Style.BackColor = Color.White;
										}
										else if (!(currentcell.Value.ToString() == ""))
										{
											currentcell.Style.BackColor = Color.Red;
										}
										else
										{
											currentcell.Style.BackColor = Color.White;
										}
									}
								}
							}
							else
							{
								foreach (KeyValuePair<int, string> keyValuePair in barcodeGroup)
								{
									DataGridViewCell dataGridViewCell = this.GetCurrentcell(keyValuePair.Key);
									if (dataGridViewCell != null)
									{
										if (!this.chkLengthJudgment.Checked)
										{
											dataGridViewCell.Style.BackColor = Color.White;
										}
										else if (dataGridViewCell.Value.ToString().Length == int.Parse(this.txtLengthJudgment.Text))
										{
											dataGridViewCell.Style.BackColor = Color.FromArgb(36, 228, 80);
										}
										else
										{
											dataGridViewCell.Style.BackColor = Color.Red;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow7, exception.Message));
			}
		}

		/// <summary>
		/// Reverses the key mapping. With 4 rows, key 7 gives group 7 / 4 = 1 and row index 7 % 4 =
		/// 3, so the cell is row 3, column 3. Returns null after logging if the cell does not
		/// exist.
		/// </summary>
		private DataGridViewCell GetCurrentcell(int barDicKey)
		{
			DataGridViewCell cell;
			try
			{
				int key = barDicKey;
				int groupIndex = key / this._ActualRowNumbel;
				int rowNo = key % this._ActualRowNumbel + 1;
				cell = this.dataGridViewBarcodeGeneration.Rows[rowNo - 1].Cells[groupIndex * 2 + 1];
			}
			catch (Exception exception)
			{
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow8, exception.Message));
				cell = null;
			}
			return cell;
		}

		/// <summary>
		/// Allows backspace and digits only, and blocks a leading zero. KeyPress runs before the
		/// character reaches the text, so this recolour uses the previous text; the Leave handler
		/// recolours with the final value.
		/// </summary>
		private void txtLengthJudgment_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b')
			{
				if (this.txtLengthJudgment.Text.Length < 1 && e.KeyChar == '0')
				{
					e.Handled = true;
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					e.Handled = true;
				}
			}
			this.SameNameRed();
		}

		private void txtLengthJudgment_Leave(object sender, EventArgs e)
		{
			this.SameNameRed();
		}

		/// <summary>
		/// Enter in the last row of a code column that is not the rightmost one jumps to the top of
		/// the next code column, two columns to the right, and returning true consumes the key.
		/// Delete or Backspace on an editable cell clears its value and then continues with the
		/// normal key handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool handled;
			try
			{
				if (keyData == Keys.Return && this.dataGridViewBarcodeGeneration.CurrentCell != null)
				{
					int rowIndex = this.dataGridViewBarcodeGeneration.CurrentCell.RowIndex;
					int columnIndex = this.dataGridViewBarcodeGeneration.CurrentCell.ColumnIndex;
					if (rowIndex + 1 == this._ActualRowNumbel && columnIndex % 2 != 0 && columnIndex + 1 != this.dataGridViewBarcodeGeneration.ColumnCount)
					{
						this.dataGridViewBarcodeGeneration.CurrentCell = this.dataGridViewBarcodeGeneration[columnIndex + 2, 0];
						return true;
					}
				}
				if ((keyData == Keys.Delete || keyData == Keys.Back) && this.dataGridViewBarcodeGeneration.CurrentCell != null && !this.dataGridViewBarcodeGeneration.CurrentCell.ReadOnly)
				{
					this.dataGridViewBarcodeGeneration.CurrentCell.Value = "";
				}
				handled = base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception exception)
			{
				LogFile.LogErr(exception.ToString());
				handled = false;
			}
			return handled;
		}

		/// <summary>
		/// The guard matters because InitConfigWnd sets Checked during Load, before the grid
		/// exists.
		/// </summary>
		private void chkLengthJudgment_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkLengthJudgment.Checked)
			{
				this.txtLengthJudgment.Enabled = true;
			}
			else
			{
				this.txtLengthJudgment.Enabled = false;
			}
			if (this._bInitComplete)
			{
				this.SameNameRed();
			}
		}

		/// <summary>
		/// Changes made while the grid is first filled keep the form marked as saved. Recolouring
		/// runs only for code columns, which have odd indexes, and only when length checking is on.
		/// </summary>
		private void dataGridViewBarcodeGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				this._bIsSave = false;
				if (!this._bInitComplete)
				{
					this._bIsSave = true;
				}
				if (this.chkLengthJudgment.Checked)
				{
					if (e.ColumnIndex % 2 != 0)
					{
						if (this._bInitComplete)
						{
							this.SameNameRed();
						}
					}
				}
			}
			catch (Exception exception)
			{
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow9, exception.Message));
			}
		}

		private void dataGridViewBarcodeGeneration_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (e.RowIndex >= 0)
				{
					if (e.ColumnIndex >= 0)
					{
						int columnIndex = e.ColumnIndex;
						if (1 == columnIndex % 2)
						{
							DataGridViewCell item = this.dataGridViewBarcodeGeneration.Rows[e.RowIndex].Cells[e.ColumnIndex];
							if (!string.IsNullOrWhiteSpace(item.EditedFormattedValue.ToString()))
							{
								object value = item.Value;
								if (item.EditedFormattedValue.ToString().ToLower().IndexOf("www.") != -1)
								{
									this.dataGridViewBarcodeGeneration.CommitEdit(DataGridViewDataErrorContexts.Commit);
									item.Value = value;
									this.dataGridViewBarcodeGeneration.CurrentCell = null;
									this.dataGridViewBarcodeGeneration.CurrentCell = item;
									e.Cancel = true;
								}
								else if (!Regex.IsMatch(item.EditedFormattedValue.ToString().Trim(), "^[A-Za-z0-9+-+---_ ]+$"))
								{
									MessageBox.Show(Resource.invalidCharInBarcode);
									e.Cancel = true;
								}
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				LogFile.LogErr(exception.ToString());
			}
		}

		/// <summary>
		/// Captures the barcodes before the rebuild clears the grid, then rebuilds and refills it
		/// in channel order. _bsliderChanged stops each refilled cell from recolouring the whole
		/// grid, and a single recolour runs at the end.
		/// </summary>
		private void sliderFormSize_ValueChanged(object sender, EventArgs e)
		{
			if (this._bInitComplete)
			{
				this._bsliderChanged = true;
				Dictionary<int, string> dicBarcode = this.DataDirBarcode();
				this.sliderFormSize.Text = this.sliderFormSize.Value.ToString() + "%";
				this.AutoInitDataGridView();
				this.setBarcodeGoToform(dicBarcode);
				this._bsliderChanged = false;
				this.SameNameRed();
			}
		}

		/// <summary>
		/// Row 1 of the CSV holds the headers, and channel n goes in row n + 1, with its barcode
		/// from key n - 1 and a retest flag of 1 or 0. Only the first _totalChlCountEachFix keys
		/// are written, so unused cells in the last group are left out. If the file exists,
		/// answering No leaves it and the unsaved state unchanged.
		/// </summary>
		private void btnSaveBarcode_Click(object sender, EventArgs e)
		{
			try
			{
				Dictionary<int, string> dicBarcode = this.DataDirBarcode();
				if (dicBarcode == null)
				{
					MessageBox.Show(Resource.ManualEntryShow11, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				string retestFlag = "0";
				if (this.chkRetest.Checked)
				{
					retestFlag = "1";
				}
				string csvFilePath = string.Format("{0}\\Fixture{1}.csv", this._manEntrybarcodeConfig.BarcodeFolder, this._manEntrybarcodeConfig.FixID);
				DialogResult dialogResult = DialogResult.Yes;
				if (File.Exists(csvFilePath))
				{
					dialogResult = MessageBox.Show(Resource.ManualEntryShow12, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
				if (dialogResult == DialogResult.Yes)
				{
					CsvStreamWriter csvStreamWriter = new CsvStreamWriter(csvFilePath);
					csvStreamWriter[1, 1] = "Serial_Num";
					csvStreamWriter[1, 2] = "Barcode";
					csvStreamWriter[1, 3] = "Retest";
					for (int i = 0; i < this._totalChlCountEachFix; i++)
					{
						csvStreamWriter[i + 2, 1] = (i + 1).ToString();
						if (dicBarcode.ContainsKey(i))
						{
							csvStreamWriter[i + 2, 2] = dicBarcode[i];
						}
						else
						{
							csvStreamWriter[i + 2, 2] = "";
						}
						csvStreamWriter[i + 2, 3] = retestFlag;
					}
					csvStreamWriter.Save(false);
					MessageBox.Show(Resource.ManualEntryShow13, Resource.ok, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this._bIsSave = true;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(Resource.ManualEntryShow11, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogFile.LogErr(string.Format(Resource1.ManualEntryShow10, exception.Message));
			}
		}

		/// <summary>
		/// Closes without asking when saved. Otherwise, Yes stores the checkbox, length and zoom
		/// settings in the config and sets DialogResult to OK, while No cancels the close.
		/// </summary>
		private void ManualEntryBarcode_FormClosing(object sender, FormClosingEventArgs e)
		{
			DialogResult dialogResult = DialogResult.Yes;
			if (!this._bIsSave)
			{
				dialogResult = MessageBox.Show(Resource.ManualEntryShow14, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}
			if (dialogResult == DialogResult.Yes)
			{
				this._manEntrybarcodeConfig.bManualChkRetest = this.chkRetest.Checked;
				this._manEntrybarcodeConfig.bManualchkLength = this.chkLengthJudgment.Checked;
				int barcodeLength = 1;
				// TryParse sets barcodeLength to 0 when it fails, so empty text stores 0, not 1.
				int.TryParse(this.txtLengthJudgment.Text, out barcodeLength);
				this._manEntrybarcodeConfig.nManualtxtLength = barcodeLength;
				this._manEntrybarcodeConfig.nManualSliderFormSize = this.sliderFormSize.Value;
				this.DialogResult = DialogResult.OK;
				e.Cancel = false;
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The menu opens only when TestSimuIni.IsBTSClientDebug() returns true.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			if (!TestSimuIni.IsBTSClientDebug())
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// If length checking is on, the current length is passed to the generator, and text that
		/// cannot be parsed gives 0. The last four characters of the start barcode are read as a
		/// counter and the rest is kept as a prefix. For example, "ABC0012" fills cells with
		/// ABC0012, ABC0013 and so on, down each code column and then across, including any unused
		/// cells in the last group.
		/// </summary>
		private void MenuItemAutoBarcode_Click(object sender, EventArgs e)
		{
			CreateBarcode createBarcode = new CreateBarcode();
			if (this.chkLengthJudgment.Checked)
			{
				uint barcodeLength = 0;
				uint.TryParse(this.txtLengthJudgment.Text, out barcodeLength);
				createBarcode.SysConfig.sysSet.BarcodeLength = barcodeLength;
			}
			createBarcode.EndIndex = this._totalChlCountEachFix;
			createBarcode.StartIndex = 1;
			if (createBarcode.ShowDialog() == DialogResult.OK)
			{
				int counter = 0;
				string prefix = createBarcode.StartBarcode.Substring(0, createBarcode.StartBarcode.Length - 4);
				int.TryParse(createBarcode.StartBarcode.Substring(prefix.Length), out counter);
				for (int i = 0; i < this.dataGridViewBarcodeGeneration.ColumnCount / 2; i++)
				{
					for (int j = 0; j < this.dataGridViewBarcodeGeneration.RowCount; j++)
					{
						this.dataGridViewBarcodeGeneration.Rows[j].Cells[i * 2 + 1].Value = string.Format("{0}{1:D4}", prefix, counter++);
					}
				}
			}
		}

		/// <summary>
		/// Runs from the constructor, before the config is read.
		/// </summary>
		private void RefreshLanguage()
		{
			this.chkRetest.Text = Resource.InputTrayText1;
			this.chkLengthJudgment.Text = Resource.ManualEntryText1;
			this.btnSaveBarcode.Text = Resource.ManualEntryText2;
			this.lblGeneratingPosition.Text = Resource.ManualEntryText3;
			this.MenuItemAutoBarcode.Text = Resource.ManualEntryText4;
			this.Text = Resource.MiniText20;
		}
	}
}
