/*
 * Edits how the charging DCR values are sampled on a borderless settings page derived from
 * AutoLineConfigForm. There are four groups: voltage V1, voltage V2, current I1 and, in one start
 * mode, current I2. SetConfig copies each ChgDcr entry of the inherited _sysConfig into its group
 * panel, and GetConfig reads the controls back into the same entries. OnApply reports whether the
 * required boxes are filled. GetConfig does no blank check of its own, so a blank box it parses
 * throws there. The start mode in the inherited _sysConfigParam decides whether the I2 group is
 * shown, loaded and validated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using DotNetBar = DevComponents.DotNetBar;

namespace BTS.MiniCell352.Config
{
	/// <summary>
	/// Each GroupPanel holds one selection: a step number, a cycle number, and four radio buttons
	/// for first record, last record, the Nth record, or a time in ms. WinForms groups radio
	/// buttons by their parent container, so each panel keeps its own single choice.
	/// </summary>
	public class AutoLineConfigChgDCR : AutoLineConfigForm
	{
		/// <summary>
		/// Owns toolTip1 and is disposed in Dispose.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Starts hidden; SetConfig shows it and fills it from ChgDcrI2 only in the CCIRCVCIR start
		/// mode.
		/// </summary>
		private DotNetBar.Controls.GroupPanel groupDcrI2;

		private Label lblDcrICycle2;

		/// <summary>
		/// The cycle boxes start hidden. GetConfig writes a CycleID from one only when its text is
		/// not blank; otherwise the stored CycleID is left as it was.
		/// </summary>
		private LimitTextBox TextBoxCycle2;

		private Label lblDcrICycleFrom2;

		private Label lblI2Time;

		private LimitTextBox txtI2Time;

		private RadioButton radioI2Time;

		private Label lblI2Seq;

		private LimitTextBox txtI2Seq;

		private RadioButton radioI2Seq;

		private RadioButton radioILastRecord2;

		private RadioButton radioIFirstRecord2;

		private Label lblDcrIStep2;

		private LimitTextBox TextBoxCurrent2;

		private Label lblDcrIStepFrom2;

		private DotNetBar.Controls.GroupPanel groupDcrI;

		private Label lblDcrICycle;

		private LimitTextBox TextBoxCycle1;

		private Label lblDcrICycleFrom;

		private Label lblI1Time;

		private LimitTextBox txtI1Time;

		private RadioButton radioI1Time;

		private Label lblI1Seq;

		private LimitTextBox txtI1Seq;

		private RadioButton radioI1Seq;

		private RadioButton radioILastRecord;

		private RadioButton radioIFirstRecord;

		private Label lblDcrIStep;

		private LimitTextBox TextBoxCurrent;

		private Label lblDcrIStepFrom;

		private DotNetBar.Controls.GroupPanel groupDcrV2;

		private Label lblDcrV2Cycle;

		private LimitTextBox TextBoxCycleV2;

		private Label lblDcrV2CycleFrom;

		private Label lblV2Time;

		private LimitTextBox txtV2Time;

		private RadioButton radioV2Time;

		private Label lblV2Seq;

		private LimitTextBox txtV2Seq;

		private RadioButton radioV2Seq;

		private RadioButton radioV2LastRecord;

		private RadioButton radioV2FirstRecord;

		private Label lblDcrV2Step;

		private LimitTextBox TextBoxStepV2;

		private Label lblDcrV2StepFrom;

		private DotNetBar.Controls.GroupPanel groupDcrV1;

		private Label lblDcrV1Cycle;

		private LimitTextBox TextBoxCycleV1;

		private Label lblDcrV1CycleFrom;

		private Label lblV1Time;

		private LimitTextBox txtV1Time;

		private RadioButton radioV1Time;

		private Label lblV1Seq;

		private LimitTextBox txtV1Seq;

		private RadioButton radioV1Seq;

		private RadioButton radioV1LastRecord;

		private RadioButton radioV1FirstRecord;

		private Label lblDcrV1Step;

		private LimitTextBox TextBoxStepV1;

		private Label lblDcrV1StepFrom;

		private ToolTip toolTip1;

		/// <summary>
		/// RefreshLanguage runs after InitializeComponent so the resource strings replace the
		/// captions the designer set.
		/// </summary>
		public AutoLineConfigChgDCR()
		{
			InitializeComponent();
			RefreshLanguage();
		}

		/// <summary>
		/// The checks run in a fixed order: V1 and V2 steps, then the selected V1/V2 Nth-record or
		/// time box, then the current groups. The first blank box shows its message and returns
		/// false, so at most one message appears per call. Text made only of whitespace counts as
		/// blank.
		/// </summary>
		public override bool OnApply()
		{
			if (string.IsNullOrWhiteSpace(TextBoxStepV1.Text))
			{
				MessageBox.Show(Common.Resource.Resource.DCRParV1StepNoEmpty);
				return false;
			}
			if (string.IsNullOrWhiteSpace(TextBoxStepV2.Text))
			{
				MessageBox.Show(Common.Resource.Resource.DCRParV2StepNoEmpty);
				return false;
			}
			if (radioV1Seq.Checked && string.IsNullOrWhiteSpace(txtV1Seq.Text))
			{
				MessageBox.Show(Common.Resource.Resource.DCRParV1RecordNoEmpty);
				return false;
			}
			if (radioV1Time.Checked && string.IsNullOrWhiteSpace(txtV1Time.Text))
			{
				MessageBox.Show(Common.Resource.Resource.DCRParV1TimeNoEmpty);
				return false;
			}
			if (radioV2Seq.Checked && string.IsNullOrWhiteSpace(txtV2Seq.Text))
			{
				MessageBox.Show(Common.Resource.Resource.DCRParV2RecordNoEmpty);
				return false;
			}
			if (radioV2Time.Checked && string.IsNullOrWhiteSpace(txtV2Time.Text))
			{
				MessageBox.Show(Common.Resource.Resource.DCRParV2TimeNoEmpty);
				return false;
			}
			// In CCIRCVCIR mode both current groups are required and the I1/I2 messages are used.
			// Otherwise only the first current group is checked, using the single-current
			// messages.
			if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CCIRCVCIR)
			{
				if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParI1StepNoEmpty);
					return false;
				}
				if (string.IsNullOrWhiteSpace(TextBoxCurrent2.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParI2StepNoEmpty);
					return false;
				}
				if (radioI1Seq.Checked && string.IsNullOrWhiteSpace(txtI1Seq.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParI1RecordNoEmpty);
					return false;
				}
				if (radioI1Time.Checked && string.IsNullOrWhiteSpace(txtI1Time.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParI1TimeNoEmpty);
					return false;
				}
				if (radioI2Seq.Checked && string.IsNullOrWhiteSpace(txtI2Seq.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParI2RecordNoEmpty);
					return false;
				}
				if (radioI2Time.Checked && string.IsNullOrWhiteSpace(txtI2Time.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParI2TimeNoEmpty);
					return false;
				}
			}
			else
			{
				if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParIStepNoEmpty);
					return false;
				}
				if (radioI1Seq.Checked && string.IsNullOrWhiteSpace(txtI1Seq.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParIRecordNoEmpty);
					return false;
				}
				if (radioI1Time.Checked && string.IsNullOrWhiteSpace(txtI1Time.Text))
				{
					MessageBox.Show(Common.Resource.Resource.DCRParITimeNoEmpty);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Maps each checked radio to a DcrCndParam type. For Seq or Time it also parses the
		/// matching box into N; for FirstRecord and LastRecord, N keeps its previous value. If no
		/// radio in a group is checked, T is left unchanged as well.
		/// </summary>
		public override void GetConfig()
		{
			// Any parse failure, such as blank text or a number outside the int or uint range,
			// jumps to the catch, which only logs. Entries written before the failure stay updated
			// and later ones keep their old values. For example, a blank TextBoxCurrent2 throws
			// after ChgDcrI2.T is set, so ChgDcrI2.StepID and its CycleID stay unchanged.
			try
			{
				if (radioV1FirstRecord.Checked)
				{
					_sysConfig.ChgDcrV1.T = Common.SysSet.DcrCndParam.type.FirstRecord;
				}
				else if (radioV1LastRecord.Checked)
				{
					_sysConfig.ChgDcrV1.T = Common.SysSet.DcrCndParam.type.LastRecord;
				}
				else if (radioV1Seq.Checked)
				{
					_sysConfig.ChgDcrV1.T = Common.SysSet.DcrCndParam.type.Seq;
					_sysConfig.ChgDcrV1.N = uint.Parse(txtV1Seq.Text);
				}
				else if (radioV1Time.Checked)
				{
					_sysConfig.ChgDcrV1.T = Common.SysSet.DcrCndParam.type.Time;
					_sysConfig.ChgDcrV1.N = uint.Parse(txtV1Time.Text);
				}
				_sysConfig.ChgDcrV1.StepID = int.Parse(TextBoxStepV1.Text);
				if (radioV2FirstRecord.Checked)
				{
					_sysConfig.ChgDcrV2.T = Common.SysSet.DcrCndParam.type.FirstRecord;
				}
				else if (radioV2LastRecord.Checked)
				{
					_sysConfig.ChgDcrV2.T = Common.SysSet.DcrCndParam.type.LastRecord;
				}
				else if (radioV2Seq.Checked)
				{
					_sysConfig.ChgDcrV2.T = Common.SysSet.DcrCndParam.type.Seq;
					_sysConfig.ChgDcrV2.N = uint.Parse(txtV2Seq.Text);
				}
				else if (radioV2Time.Checked)
				{
					_sysConfig.ChgDcrV2.T = Common.SysSet.DcrCndParam.type.Time;
					_sysConfig.ChgDcrV2.N = uint.Parse(txtV2Time.Text);
				}
				_sysConfig.ChgDcrV2.StepID = int.Parse(TextBoxStepV2.Text);
				// The V2 cycle box is optional; a blank one leaves ChgDcrV2.CycleID as stored.
				if (!string.IsNullOrWhiteSpace(TextBoxCycleV2.Text))
				{
					_sysConfig.ChgDcrV2.CycleID = int.Parse(TextBoxCycleV2.Text);
				}
				if (radioIFirstRecord.Checked)
				{
					_sysConfig.ChgDcrI1.T = Common.SysSet.DcrCndParam.type.FirstRecord;
				}
				else if (radioILastRecord.Checked)
				{
					_sysConfig.ChgDcrI1.T = Common.SysSet.DcrCndParam.type.LastRecord;
				}
				else if (radioI1Seq.Checked)
				{
					_sysConfig.ChgDcrI1.T = Common.SysSet.DcrCndParam.type.Seq;
					_sysConfig.ChgDcrI1.N = uint.Parse(txtI1Seq.Text);
				}
				else if (radioI1Time.Checked)
				{
					_sysConfig.ChgDcrI1.T = Common.SysSet.DcrCndParam.type.Time;
					_sysConfig.ChgDcrI1.N = uint.Parse(txtI1Time.Text);
				}
				_sysConfig.ChgDcrI1.StepID = int.Parse(TextBoxCurrent.Text);
				if (!string.IsNullOrWhiteSpace(TextBoxCycle1.Text))
				{
					_sysConfig.ChgDcrI2.CycleID = int.Parse(TextBoxCycle1.Text);
				}
				// The I2 group is read here in every start mode, including when its panel is
				// hidden.
				if (radioIFirstRecord2.Checked)
				{
					_sysConfig.ChgDcrI2.T = Common.SysSet.DcrCndParam.type.FirstRecord;
				}
				else if (radioILastRecord2.Checked)
				{
					_sysConfig.ChgDcrI2.T = Common.SysSet.DcrCndParam.type.LastRecord;
				}
				else if (radioI2Seq.Checked)
				{
					_sysConfig.ChgDcrI2.T = Common.SysSet.DcrCndParam.type.Seq;
					_sysConfig.ChgDcrI2.N = uint.Parse(txtI2Seq.Text);
				}
				else if (radioI2Time.Checked)
				{
					_sysConfig.ChgDcrI2.T = Common.SysSet.DcrCndParam.type.Time;
					_sysConfig.ChgDcrI2.N = uint.Parse(txtI2Time.Text);
				}
				_sysConfig.ChgDcrI2.StepID = int.Parse(TextBoxCurrent2.Text);
				if (!string.IsNullOrWhiteSpace(TextBoxCycle2.Text))
				{
					_sysConfig.ChgDcrI2.CycleID = int.Parse(TextBoxCycle2.Text);
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Works in the reverse direction to GetConfig: each entry's T picks the radio to check,
		/// and for Seq or Time its N is first written into the matching box. Checking a radio
		/// unchecks its siblings, and their CheckedChanged handlers make their boxes read-only
		/// while the chosen box becomes editable. Example: ChgDcrV1 with T = Seq and N = 5 puts "5"
		/// in txtV1Seq, checks radioV1Seq and unlocks txtV1Seq; GetConfig later reads it back as N
		/// = 5.
		/// </summary>
		public override void SetConfig()
		{
			// _loading is reset after the try/catch, so it is cleared even when a logged exception
			// stops loading partway.
			_loading = true;
			try
			{
				if (_sysConfig.ChgDcrV1.T == Common.SysSet.DcrCndParam.type.FirstRecord)
				{
					radioV1FirstRecord.Checked = true;
				}
				else if (_sysConfig.ChgDcrV1.T == Common.SysSet.DcrCndParam.type.LastRecord)
				{
					radioV1LastRecord.Checked = true;
				}
				else if (_sysConfig.ChgDcrV1.T == Common.SysSet.DcrCndParam.type.Seq)
				{
					txtV1Seq.Text = _sysConfig.ChgDcrV1.N.ToString();
					radioV1Seq.Checked = true;
				}
				else if (_sysConfig.ChgDcrV1.T == Common.SysSet.DcrCndParam.type.Time)
				{
					txtV1Time.Text = _sysConfig.ChgDcrV1.N.ToString();
					radioV1Time.Checked = true;
				}
				TextBoxStepV1.Text = _sysConfig.ChgDcrV1.StepID.ToString();
				if (_sysConfig.ChgDcrV2.T == Common.SysSet.DcrCndParam.type.FirstRecord)
				{
					radioV2FirstRecord.Checked = true;
				}
				else if (_sysConfig.ChgDcrV2.T == Common.SysSet.DcrCndParam.type.LastRecord)
				{
					radioV2LastRecord.Checked = true;
				}
				else if (_sysConfig.ChgDcrV2.T == Common.SysSet.DcrCndParam.type.Seq)
				{
					txtV2Seq.Text = _sysConfig.ChgDcrV2.N.ToString();
					radioV2Seq.Checked = true;
				}
				else if (_sysConfig.ChgDcrV2.T == Common.SysSet.DcrCndParam.type.Time)
				{
					txtV2Time.Text = _sysConfig.ChgDcrV2.N.ToString();
					radioV2Time.Checked = true;
				}
				TextBoxStepV2.Text = _sysConfig.ChgDcrV2.StepID.ToString();
				if (_sysConfig.ChgDcrI1.T == Common.SysSet.DcrCndParam.type.FirstRecord)
				{
					radioIFirstRecord.Checked = true;
				}
				else if (_sysConfig.ChgDcrI1.T == Common.SysSet.DcrCndParam.type.LastRecord)
				{
					radioILastRecord.Checked = true;
				}
				else if (_sysConfig.ChgDcrI1.T == Common.SysSet.DcrCndParam.type.Seq)
				{
					txtI1Seq.Text = _sysConfig.ChgDcrI1.N.ToString();
					radioI1Seq.Checked = true;
				}
				else if (_sysConfig.ChgDcrI1.T == Common.SysSet.DcrCndParam.type.Time)
				{
					txtI1Time.Text = _sysConfig.ChgDcrI1.N.ToString();
					radioI1Time.Checked = true;
				}
				TextBoxCurrent.Text = _sysConfig.ChgDcrI1.StepID.ToString();
				// In dual-current mode each panel is placed 10 px below the previous panel's
				// Bottom. With groupDcrV1 at y = 12 and height 78, V2 moves to 100, I1 to 188 and
				// I2 to 276, replacing the designer positions of 93, 175 and 257.
				if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CCIRCVCIR)
				{
					// Overrides the CurIValue caption that RefreshLanguage gave the first current
					// group, so it reads as I1 beside the I2 group.
					groupDcrI.Text = Common.Resource.Resource.CurI1Value;
					groupDcrI2.Visible = true;
					groupDcrV2.Location = new Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
					groupDcrI.Location = new Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
					groupDcrI2.Location = new Point(groupDcrI.Left, groupDcrI.Bottom + 10);
					if (_sysConfig.ChgDcrI2.T == Common.SysSet.DcrCndParam.type.FirstRecord)
					{
						radioIFirstRecord2.Checked = true;
					}
					else if (_sysConfig.ChgDcrI2.T == Common.SysSet.DcrCndParam.type.LastRecord)
					{
						radioILastRecord2.Checked = true;
					}
					else if (_sysConfig.ChgDcrI2.T == Common.SysSet.DcrCndParam.type.Seq)
					{
						txtI2Seq.Text = _sysConfig.ChgDcrI2.N.ToString();
						radioI2Seq.Checked = true;
					}
					else if (_sysConfig.ChgDcrI2.T == Common.SysSet.DcrCndParam.type.Time)
					{
						txtI2Time.Text = _sysConfig.ChgDcrI2.N.ToString();
						radioI2Time.Checked = true;
					}
					TextBoxCurrent2.Text = _sysConfig.ChgDcrI2.StepID.ToString();
					// The Nth-record and time options start hidden in the designer and become
					// visible only here. In other start modes only first or last record can be
					// picked on screen, although a stored Seq or Time value still checks its
					// hidden radio.
					radioV1Seq.Visible = true;
					txtV1Seq.Visible = true;
					lblV1Seq.Visible = true;
					radioV1Time.Visible = true;
					txtV1Time.Visible = true;
					lblV1Time.Visible = true;
					radioV2Seq.Visible = true;
					txtV2Seq.Visible = true;
					lblV2Seq.Visible = true;
					radioV2Time.Visible = true;
					txtV2Time.Visible = true;
					lblV2Time.Visible = true;
					radioI1Seq.Visible = true;
					txtI1Seq.Visible = true;
					lblI1Seq.Visible = true;
					radioI1Time.Visible = true;
					txtI1Time.Visible = true;
					lblI1Time.Visible = true;
					radioI2Seq.Visible = true;
					txtI2Seq.Visible = true;
					lblI2Seq.Visible = true;
					radioI2Time.Visible = true;
					txtI2Time.Visible = true;
					lblI2Time.Visible = true;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
			_loading = false;
		}

		/// <summary>
		/// Each of these handlers keeps the box beside its radio editable only while that radio is
		/// checked. They fire for user clicks and also for the Checked assignments in SetConfig.
		/// </summary>
		private void radioV1Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtV1Seq.ReadOnly = !radioV1Seq.Checked;
		}

		private void radioV1Time_CheckedChanged(object sender, EventArgs e)
		{
			txtV1Time.ReadOnly = !radioV1Time.Checked;
		}

		private void radioV2Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtV2Seq.ReadOnly = !radioV2Seq.Checked;
		}

		private void radioV2Time_CheckedChanged(object sender, EventArgs e)
		{
			txtV2Time.ReadOnly = !radioV2Time.Checked;
		}

		private void radioI1Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtI1Seq.ReadOnly = !radioI1Seq.Checked;
		}

		private void radioI1Time_CheckedChanged(object sender, EventArgs e)
		{
			txtI1Time.ReadOnly = !radioI1Time.Checked;
		}

		private void radioI2Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtI2Seq.ReadOnly = !radioI2Seq.Checked;
		}

		private void radioI2Time_CheckedChanged(object sender, EventArgs e)
		{
			txtI2Time.ReadOnly = !radioI2Time.Checked;
		}

		/// <summary>
		/// Replaces the designer's fixed captions with resource strings; each time label is "ms"
		/// followed by the Rec resource. SetConfig may later change groupDcrI.Text again, depending
		/// on the start mode.
		/// </summary>
		private void RefreshLanguage()
		{
			groupDcrI2.Text = Common.Resource.Resource.CurI2Value;
			lblDcrICycle2.Text = Common.Resource.Resource.Cycle;
			lblDcrICycleFrom2.Text = Common.Resource.Resource.The;
			lblI2Time.Text = "ms" + Common.Resource.Resource.Rec;
			radioI2Time.Text = Common.Resource.Resource.The;
			lblI2Seq.Text = Common.Resource.Resource.TRec;
			radioI2Seq.Text = Common.Resource.Resource.The;
			radioILastRecord2.Text = Common.Resource.Resource.LastRecord;
			radioIFirstRecord2.Text = Common.Resource.Resource.FirstRecord;
			lblDcrIStep2.Text = Common.Resource.Resource.step;
			lblDcrIStepFrom2.Text = Common.Resource.Resource.The;
			groupDcrI.Text = Common.Resource.Resource.CurIValue;
			lblDcrICycle.Text = Common.Resource.Resource.Cycle;
			lblDcrICycleFrom.Text = Common.Resource.Resource.The;
			lblI1Time.Text = "ms" + Common.Resource.Resource.Rec;
			radioI1Time.Text = Common.Resource.Resource.The;
			lblI1Seq.Text = Common.Resource.Resource.TRec;
			radioI1Seq.Text = Common.Resource.Resource.The;
			radioILastRecord.Text = Common.Resource.Resource.LastRecord;
			radioIFirstRecord.Text = Common.Resource.Resource.FirstRecord;
			lblDcrIStep.Text = Common.Resource.Resource.step;
			lblDcrIStepFrom.Text = Common.Resource.Resource.The;
			groupDcrV2.Text = Common.Resource.Resource.Volt2Value;
			lblDcrV2Cycle.Text = Common.Resource.Resource.Cycle;
			lblDcrV2CycleFrom.Text = Common.Resource.Resource.The;
			lblV2Time.Text = "ms" + Common.Resource.Resource.Rec;
			radioV2Time.Text = Common.Resource.Resource.The;
			lblV2Seq.Text = Common.Resource.Resource.TRec;
			radioV2Seq.Text = Common.Resource.Resource.The;
			radioV2LastRecord.Text = Common.Resource.Resource.LastRecord;
			radioV2FirstRecord.Text = Common.Resource.Resource.FirstRecord;
			lblDcrV2Step.Text = Common.Resource.Resource.step;
			lblDcrV2StepFrom.Text = Common.Resource.Resource.The;
			groupDcrV1.Text = Common.Resource.Resource.Volt1Value;
			lblDcrV1Cycle.Text = Common.Resource.Resource.Cycle;
			lblDcrV1CycleFrom.Text = Common.Resource.Resource.The;
			lblV1Time.Text = "ms" + Common.Resource.Resource.Rec;
			radioV1Time.Text = Common.Resource.Resource.The;
			lblV1Seq.Text = Common.Resource.Resource.TRec;
			radioV1Seq.Text = Common.Resource.Resource.The;
			radioV1LastRecord.Text = Common.Resource.Resource.LastRecord;
			radioV1FirstRecord.Text = Common.Resource.Resource.FirstRecord;
			lblDcrV1Step.Text = Common.Resource.Resource.step;
			lblDcrV1StepFrom.Text = Common.Resource.Resource.The;
		}

		private void toolTip1_Popup(object sender, PopupEventArgs e)
		{
		}

		/// <summary>
		/// Releases components, and with it toolTip1, only on explicit disposal, then lets the base
		/// form dispose its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds four 417×78 panels at y 12, 93, 175 and 257 inside a 433×560 scrolling client
		/// area. groupDcrI2, every cycle row and every Nth-record/time row start hidden. The
		/// Nth-record and time boxes start read-only until their radio is checked. The
		/// CheckedChanged handlers for those radios are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			groupDcrI2 = new DotNetBar.Controls.GroupPanel();
			lblDcrICycle2 = new Label();
			TextBoxCycle2 = new LimitTextBox();
			lblDcrICycleFrom2 = new Label();
			lblI2Time = new Label();
			txtI2Time = new LimitTextBox();
			radioI2Time = new RadioButton();
			lblI2Seq = new Label();
			txtI2Seq = new LimitTextBox();
			radioI2Seq = new RadioButton();
			radioILastRecord2 = new RadioButton();
			radioIFirstRecord2 = new RadioButton();
			lblDcrIStep2 = new Label();
			TextBoxCurrent2 = new LimitTextBox();
			lblDcrIStepFrom2 = new Label();
			groupDcrI = new DotNetBar.Controls.GroupPanel();
			lblDcrICycle = new Label();
			TextBoxCycle1 = new LimitTextBox();
			lblDcrICycleFrom = new Label();
			lblI1Time = new Label();
			txtI1Time = new LimitTextBox();
			radioI1Time = new RadioButton();
			lblI1Seq = new Label();
			txtI1Seq = new LimitTextBox();
			radioI1Seq = new RadioButton();
			radioILastRecord = new RadioButton();
			radioIFirstRecord = new RadioButton();
			lblDcrIStep = new Label();
			TextBoxCurrent = new LimitTextBox();
			lblDcrIStepFrom = new Label();
			groupDcrV2 = new DotNetBar.Controls.GroupPanel();
			lblDcrV2Cycle = new Label();
			TextBoxCycleV2 = new LimitTextBox();
			lblDcrV2CycleFrom = new Label();
			lblV2Time = new Label();
			txtV2Time = new LimitTextBox();
			radioV2Time = new RadioButton();
			lblV2Seq = new Label();
			txtV2Seq = new LimitTextBox();
			radioV2Seq = new RadioButton();
			radioV2LastRecord = new RadioButton();
			radioV2FirstRecord = new RadioButton();
			lblDcrV2Step = new Label();
			TextBoxStepV2 = new LimitTextBox();
			lblDcrV2StepFrom = new Label();
			groupDcrV1 = new DotNetBar.Controls.GroupPanel();
			lblDcrV1Cycle = new Label();
			TextBoxCycleV1 = new LimitTextBox();
			lblDcrV1CycleFrom = new Label();
			lblV1Time = new Label();
			txtV1Time = new LimitTextBox();
			radioV1Time = new RadioButton();
			lblV1Seq = new Label();
			txtV1Seq = new LimitTextBox();
			radioV1Seq = new RadioButton();
			radioV1LastRecord = new RadioButton();
			radioV1FirstRecord = new RadioButton();
			lblDcrV1Step = new Label();
			TextBoxStepV1 = new LimitTextBox();
			lblDcrV1StepFrom = new Label();
			toolTip1 = new ToolTip(components);
			groupDcrI2.SuspendLayout();
			groupDcrI.SuspendLayout();
			groupDcrV2.SuspendLayout();
			groupDcrV1.SuspendLayout();
			SuspendLayout();
			groupDcrI2.CanvasColor = SystemColors.Control;
			groupDcrI2.ColorSchemeStyle = DotNetBar.eDotNetBarStyle.Office2007;
			groupDcrI2.Controls.Add(lblDcrICycle2);
			groupDcrI2.Controls.Add(TextBoxCycle2);
			groupDcrI2.Controls.Add(lblDcrICycleFrom2);
			groupDcrI2.Controls.Add(lblI2Time);
			groupDcrI2.Controls.Add(txtI2Time);
			groupDcrI2.Controls.Add(radioI2Time);
			groupDcrI2.Controls.Add(lblI2Seq);
			groupDcrI2.Controls.Add(txtI2Seq);
			groupDcrI2.Controls.Add(radioI2Seq);
			groupDcrI2.Controls.Add(radioILastRecord2);
			groupDcrI2.Controls.Add(radioIFirstRecord2);
			groupDcrI2.Controls.Add(lblDcrIStep2);
			groupDcrI2.Controls.Add(TextBoxCurrent2);
			groupDcrI2.Controls.Add(lblDcrIStepFrom2);
			groupDcrI2.DisabledBackColor = Color.Empty;
			groupDcrI2.DrawTitleBox = false;
			groupDcrI2.Location = new Point(8, 257);
			groupDcrI2.Name = "groupDcrI2";
			groupDcrI2.Size = new Size(417, 78);
			groupDcrI2.Style.BackColor = SystemColors.Control;
			groupDcrI2.Style.BackColor2 = SystemColors.Control;
			groupDcrI2.Style.BackColorGradientAngle = 90;
			groupDcrI2.Style.BorderBottom = DotNetBar.eStyleBorderType.Solid;
			groupDcrI2.Style.BorderBottomWidth = 1;
			groupDcrI2.Style.BorderColorSchemePart = DotNetBar.eColorSchemePart.PanelBorder;
			groupDcrI2.Style.BorderLeft = DotNetBar.eStyleBorderType.Solid;
			groupDcrI2.Style.BorderLeftWidth = 1;
			groupDcrI2.Style.BorderRight = DotNetBar.eStyleBorderType.Solid;
			groupDcrI2.Style.BorderRightWidth = 1;
			groupDcrI2.Style.BorderTop = DotNetBar.eStyleBorderType.Solid;
			groupDcrI2.Style.BorderTopWidth = 1;
			groupDcrI2.Style.CornerDiameter = 4;
			groupDcrI2.Style.CornerType = DotNetBar.eCornerType.Rounded;
			groupDcrI2.Style.TextColorSchemePart = DotNetBar.eColorSchemePart.PanelText;
			groupDcrI2.Style.TextLineAlignment = DotNetBar.eStyleTextAlignment.Near;
			groupDcrI2.StyleMouseDown.CornerType = DotNetBar.eCornerType.Square;
			groupDcrI2.StyleMouseOver.CornerType = DotNetBar.eCornerType.Square;
			groupDcrI2.TabIndex = 38;
			groupDcrI2.Text = "电流I2取值";
			groupDcrI2.Visible = false;
			lblDcrICycle2.AutoSize = true;
			lblDcrICycle2.Location = new Point(85, 29);
			lblDcrICycle2.Name = "lblDcrICycle2";
			lblDcrICycle2.Size = new Size(29, 12);
			lblDcrICycle2.TabIndex = 22;
			lblDcrICycle2.Text = "循环";
			lblDcrICycle2.Visible = false;
			TextBoxCycle2.Location = new Point(35, 26);
			TextBoxCycle2.Name = "TextBoxCycle2";
			TextBoxCycle2.Size = new Size(47, 21);
			TextBoxCycle2.TabIndex = 21;
			TextBoxCycle2.TextInputType = LimitTextBox.InputType.UnsignedInteger;
			TextBoxCycle2.Visible = false;
			lblDcrICycleFrom2.AutoSize = true;
			lblDcrICycleFrom2.Location = new Point(12, 29);
			lblDcrICycleFrom2.Name = "lblDcrICycleFrom2";
			lblDcrICycleFrom2.Size = new Size(17, 12);
			lblDcrICycleFrom2.TabIndex = 20;
			lblDcrICycleFrom2.Text = "第";
			lblDcrICycleFrom2.Visible = false;
			lblI2Time.AutoSize = true;
			lblI2Time.Location = new Point(359, 32);
			lblI2Time.Name = "lblI2Time";
			lblI2Time.Size = new Size(41, 12);
			lblI2Time.TabIndex = 10;
			lblI2Time.Text = "ms记录";
			lblI2Time.Visible = false;
			txtI2Time.Location = new Point(307, 27);
			txtI2Time.Name = "txtI2Time";
			txtI2Time.ReadOnly = true;
			txtI2Time.Size = new Size(47, 21);
			txtI2Time.TabIndex = 9;
			txtI2Time.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			txtI2Time.Visible = false;
			radioI2Time.AutoSize = true;
			radioI2Time.Location = new Point(266, 31);
			radioI2Time.Name = "radioI2Time";
			radioI2Time.Size = new Size(35, 16);
			radioI2Time.TabIndex = 8;
			radioI2Time.TabStop = true;
			radioI2Time.Text = "第";
			radioI2Time.UseVisualStyleBackColor = true;
			radioI2Time.Visible = false;
			radioI2Time.CheckedChanged += radioI2Time_CheckedChanged;
			lblI2Seq.AutoSize = true;
			lblI2Seq.Location = new Point(216, 32);
			lblI2Seq.Name = "lblI2Seq";
			lblI2Seq.Size = new Size(41, 12);
			lblI2Seq.TabIndex = 7;
			lblI2Seq.Text = "条记录";
			lblI2Seq.Visible = false;
			txtI2Seq.Location = new Point(164, 27);
			txtI2Seq.Name = "txtI2Seq";
			txtI2Seq.ReadOnly = true;
			txtI2Seq.Size = new Size(47, 21);
			txtI2Seq.TabIndex = 6;
			txtI2Seq.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			txtI2Seq.Visible = false;
			radioI2Seq.AutoSize = true;
			radioI2Seq.Location = new Point(123, 31);
			radioI2Seq.Name = "radioI2Seq";
			radioI2Seq.Size = new Size(35, 16);
			radioI2Seq.TabIndex = 5;
			radioI2Seq.TabStop = true;
			radioI2Seq.Text = "第";
			radioI2Seq.UseVisualStyleBackColor = true;
			radioI2Seq.Visible = false;
			radioI2Seq.CheckedChanged += radioI2Seq_CheckedChanged;
			radioILastRecord2.AutoSize = true;
			radioILastRecord2.Location = new Point(266, 5);
			radioILastRecord2.Name = "radioILastRecord2";
			radioILastRecord2.Size = new Size(95, 16);
			radioILastRecord2.TabIndex = 4;
			radioILastRecord2.TabStop = true;
			radioILastRecord2.Text = "最后一条记录";
			radioILastRecord2.UseVisualStyleBackColor = true;
			radioIFirstRecord2.AutoSize = true;
			radioIFirstRecord2.Location = new Point(123, 5);
			radioIFirstRecord2.Name = "radioIFirstRecord2";
			radioIFirstRecord2.Size = new Size(83, 16);
			radioIFirstRecord2.TabIndex = 3;
			radioIFirstRecord2.TabStop = true;
			radioIFirstRecord2.Text = "第一条记录";
			radioIFirstRecord2.UseVisualStyleBackColor = true;
			lblDcrIStep2.AutoSize = true;
			lblDcrIStep2.Location = new Point(85, 7);
			lblDcrIStep2.Name = "lblDcrIStep2";
			lblDcrIStep2.Size = new Size(29, 12);
			lblDcrIStep2.TabIndex = 2;
			lblDcrIStep2.Text = "工步";
			TextBoxCurrent2.Location = new Point(35, 2);
			TextBoxCurrent2.Name = "TextBoxCurrent2";
			TextBoxCurrent2.Size = new Size(47, 21);
			TextBoxCurrent2.TabIndex = 1;
			TextBoxCurrent2.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			lblDcrIStepFrom2.AutoSize = true;
			lblDcrIStepFrom2.Location = new Point(12, 7);
			lblDcrIStepFrom2.Name = "lblDcrIStepFrom2";
			lblDcrIStepFrom2.Size = new Size(17, 12);
			lblDcrIStepFrom2.TabIndex = 0;
			lblDcrIStepFrom2.Text = "第";
			groupDcrI.CanvasColor = SystemColors.Control;
			groupDcrI.ColorSchemeStyle = DotNetBar.eDotNetBarStyle.Office2007;
			groupDcrI.Controls.Add(lblDcrICycle);
			groupDcrI.Controls.Add(TextBoxCycle1);
			groupDcrI.Controls.Add(lblDcrICycleFrom);
			groupDcrI.Controls.Add(lblI1Time);
			groupDcrI.Controls.Add(txtI1Time);
			groupDcrI.Controls.Add(radioI1Time);
			groupDcrI.Controls.Add(lblI1Seq);
			groupDcrI.Controls.Add(txtI1Seq);
			groupDcrI.Controls.Add(radioI1Seq);
			groupDcrI.Controls.Add(radioILastRecord);
			groupDcrI.Controls.Add(radioIFirstRecord);
			groupDcrI.Controls.Add(lblDcrIStep);
			groupDcrI.Controls.Add(TextBoxCurrent);
			groupDcrI.Controls.Add(lblDcrIStepFrom);
			groupDcrI.DisabledBackColor = Color.Empty;
			groupDcrI.DrawTitleBox = false;
			groupDcrI.Location = new Point(8, 175);
			groupDcrI.Name = "groupDcrI";
			groupDcrI.Size = new Size(417, 78);
			groupDcrI.Style.BackColor = SystemColors.Control;
			groupDcrI.Style.BackColor2 = SystemColors.Control;
			groupDcrI.Style.BackColorGradientAngle = 90;
			groupDcrI.Style.BorderBottom = DotNetBar.eStyleBorderType.Solid;
			groupDcrI.Style.BorderBottomWidth = 1;
			groupDcrI.Style.BorderColorSchemePart = DotNetBar.eColorSchemePart.PanelBorder;
			groupDcrI.Style.BorderLeft = DotNetBar.eStyleBorderType.Solid;
			groupDcrI.Style.BorderLeftWidth = 1;
			groupDcrI.Style.BorderRight = DotNetBar.eStyleBorderType.Solid;
			groupDcrI.Style.BorderRightWidth = 1;
			groupDcrI.Style.BorderTop = DotNetBar.eStyleBorderType.Solid;
			groupDcrI.Style.BorderTopWidth = 1;
			groupDcrI.Style.CornerDiameter = 4;
			groupDcrI.Style.CornerType = DotNetBar.eCornerType.Rounded;
			groupDcrI.Style.TextColorSchemePart = DotNetBar.eColorSchemePart.PanelText;
			groupDcrI.Style.TextLineAlignment = DotNetBar.eStyleTextAlignment.Near;
			groupDcrI.StyleMouseDown.CornerType = DotNetBar.eCornerType.Square;
			groupDcrI.StyleMouseOver.CornerType = DotNetBar.eCornerType.Square;
			groupDcrI.TabIndex = 36;
			groupDcrI.Text = "电流I取值";
			lblDcrICycle.AutoSize = true;
			lblDcrICycle.Location = new Point(85, 31);
			lblDcrICycle.Name = "lblDcrICycle";
			lblDcrICycle.Size = new Size(29, 12);
			lblDcrICycle.TabIndex = 19;
			lblDcrICycle.Text = "循环";
			lblDcrICycle.Visible = false;
			TextBoxCycle1.Location = new Point(35, 28);
			TextBoxCycle1.Name = "TextBoxCycle1";
			TextBoxCycle1.Size = new Size(47, 21);
			TextBoxCycle1.TabIndex = 18;
			TextBoxCycle1.TextInputType = LimitTextBox.InputType.UnsignedInteger;
			TextBoxCycle1.Visible = false;
			lblDcrICycleFrom.AutoSize = true;
			lblDcrICycleFrom.Location = new Point(12, 31);
			lblDcrICycleFrom.Name = "lblDcrICycleFrom";
			lblDcrICycleFrom.Size = new Size(17, 12);
			lblDcrICycleFrom.TabIndex = 17;
			lblDcrICycleFrom.Text = "第";
			lblDcrICycleFrom.Visible = false;
			lblI1Time.AutoSize = true;
			lblI1Time.Location = new Point(359, 33);
			lblI1Time.Name = "lblI1Time";
			lblI1Time.Size = new Size(41, 12);
			lblI1Time.TabIndex = 16;
			lblI1Time.Text = "ms记录";
			lblI1Time.Visible = false;
			txtI1Time.Location = new Point(307, 28);
			txtI1Time.Name = "txtI1Time";
			txtI1Time.ReadOnly = true;
			txtI1Time.Size = new Size(47, 21);
			txtI1Time.TabIndex = 15;
			txtI1Time.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			txtI1Time.Visible = false;
			radioI1Time.AutoSize = true;
			radioI1Time.Location = new Point(266, 32);
			radioI1Time.Name = "radioI1Time";
			radioI1Time.Size = new Size(35, 16);
			radioI1Time.TabIndex = 14;
			radioI1Time.TabStop = true;
			radioI1Time.Text = "第";
			radioI1Time.UseVisualStyleBackColor = true;
			radioI1Time.Visible = false;
			radioI1Time.CheckedChanged += radioI1Time_CheckedChanged;
			lblI1Seq.AutoSize = true;
			lblI1Seq.Location = new Point(216, 33);
			lblI1Seq.Name = "lblI1Seq";
			lblI1Seq.Size = new Size(41, 12);
			lblI1Seq.TabIndex = 13;
			lblI1Seq.Text = "条记录";
			lblI1Seq.Visible = false;
			txtI1Seq.Location = new Point(164, 28);
			txtI1Seq.Name = "txtI1Seq";
			txtI1Seq.ReadOnly = true;
			txtI1Seq.Size = new Size(47, 21);
			txtI1Seq.TabIndex = 12;
			txtI1Seq.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			txtI1Seq.Visible = false;
			radioI1Seq.AutoSize = true;
			radioI1Seq.Location = new Point(123, 32);
			radioI1Seq.Name = "radioI1Seq";
			radioI1Seq.Size = new Size(35, 16);
			radioI1Seq.TabIndex = 11;
			radioI1Seq.TabStop = true;
			radioI1Seq.Text = "第";
			radioI1Seq.UseVisualStyleBackColor = true;
			radioI1Seq.Visible = false;
			radioI1Seq.CheckedChanged += radioI1Seq_CheckedChanged;
			radioILastRecord.AutoSize = true;
			radioILastRecord.Location = new Point(266, 7);
			radioILastRecord.Name = "radioILastRecord";
			radioILastRecord.Size = new Size(95, 16);
			radioILastRecord.TabIndex = 4;
			radioILastRecord.TabStop = true;
			radioILastRecord.Text = "最后一条记录";
			radioILastRecord.UseVisualStyleBackColor = true;
			radioIFirstRecord.AutoSize = true;
			radioIFirstRecord.Location = new Point(123, 7);
			radioIFirstRecord.Name = "radioIFirstRecord";
			radioIFirstRecord.Size = new Size(83, 16);
			radioIFirstRecord.TabIndex = 3;
			radioIFirstRecord.TabStop = true;
			radioIFirstRecord.Text = "第一条记录";
			radioIFirstRecord.UseVisualStyleBackColor = true;
			lblDcrIStep.AutoSize = true;
			lblDcrIStep.Location = new Point(85, 9);
			lblDcrIStep.Name = "lblDcrIStep";
			lblDcrIStep.Size = new Size(29, 12);
			lblDcrIStep.TabIndex = 2;
			lblDcrIStep.Text = "工步";
			TextBoxCurrent.Location = new Point(35, 4);
			TextBoxCurrent.Name = "TextBoxCurrent";
			TextBoxCurrent.Size = new Size(47, 21);
			TextBoxCurrent.TabIndex = 1;
			TextBoxCurrent.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			lblDcrIStepFrom.AutoSize = true;
			lblDcrIStepFrom.Location = new Point(12, 9);
			lblDcrIStepFrom.Name = "lblDcrIStepFrom";
			lblDcrIStepFrom.Size = new Size(17, 12);
			lblDcrIStepFrom.TabIndex = 0;
			lblDcrIStepFrom.Text = "第";
			groupDcrV2.CanvasColor = SystemColors.Control;
			groupDcrV2.ColorSchemeStyle = DotNetBar.eDotNetBarStyle.Office2007;
			groupDcrV2.Controls.Add(lblDcrV2Cycle);
			groupDcrV2.Controls.Add(TextBoxCycleV2);
			groupDcrV2.Controls.Add(lblDcrV2CycleFrom);
			groupDcrV2.Controls.Add(lblV2Time);
			groupDcrV2.Controls.Add(txtV2Time);
			groupDcrV2.Controls.Add(radioV2Time);
			groupDcrV2.Controls.Add(lblV2Seq);
			groupDcrV2.Controls.Add(txtV2Seq);
			groupDcrV2.Controls.Add(radioV2Seq);
			groupDcrV2.Controls.Add(radioV2LastRecord);
			groupDcrV2.Controls.Add(radioV2FirstRecord);
			groupDcrV2.Controls.Add(lblDcrV2Step);
			groupDcrV2.Controls.Add(TextBoxStepV2);
			groupDcrV2.Controls.Add(lblDcrV2StepFrom);
			groupDcrV2.DisabledBackColor = Color.Empty;
			groupDcrV2.DrawTitleBox = false;
			groupDcrV2.Location = new Point(8, 93);
			groupDcrV2.Name = "groupDcrV2";
			groupDcrV2.Size = new Size(417, 78);
			groupDcrV2.Style.BackColor = SystemColors.Control;
			groupDcrV2.Style.BackColor2 = SystemColors.Control;
			groupDcrV2.Style.BackColorGradientAngle = 90;
			groupDcrV2.Style.BorderBottom = DotNetBar.eStyleBorderType.Solid;
			groupDcrV2.Style.BorderBottomWidth = 1;
			groupDcrV2.Style.BorderColorSchemePart = DotNetBar.eColorSchemePart.PanelBorder;
			groupDcrV2.Style.BorderLeft = DotNetBar.eStyleBorderType.Solid;
			groupDcrV2.Style.BorderLeftWidth = 1;
			groupDcrV2.Style.BorderRight = DotNetBar.eStyleBorderType.Solid;
			groupDcrV2.Style.BorderRightWidth = 1;
			groupDcrV2.Style.BorderTop = DotNetBar.eStyleBorderType.Solid;
			groupDcrV2.Style.BorderTopWidth = 1;
			groupDcrV2.Style.CornerDiameter = 4;
			groupDcrV2.Style.CornerType = DotNetBar.eCornerType.Rounded;
			groupDcrV2.Style.TextColorSchemePart = DotNetBar.eColorSchemePart.PanelText;
			groupDcrV2.Style.TextLineAlignment = DotNetBar.eStyleTextAlignment.Near;
			groupDcrV2.StyleMouseDown.CornerType = DotNetBar.eCornerType.Square;
			groupDcrV2.StyleMouseOver.CornerType = DotNetBar.eCornerType.Square;
			groupDcrV2.TabIndex = 35;
			groupDcrV2.Text = "电压V2取值";
			lblDcrV2Cycle.AutoSize = true;
			lblDcrV2Cycle.Location = new Point(85, 32);
			lblDcrV2Cycle.Name = "lblDcrV2Cycle";
			lblDcrV2Cycle.Size = new Size(29, 12);
			lblDcrV2Cycle.TabIndex = 19;
			lblDcrV2Cycle.Text = "循环";
			lblDcrV2Cycle.Visible = false;
			TextBoxCycleV2.Location = new Point(35, 29);
			TextBoxCycleV2.Name = "TextBoxCycleV2";
			TextBoxCycleV2.Size = new Size(47, 21);
			TextBoxCycleV2.TabIndex = 18;
			TextBoxCycleV2.TextInputType = LimitTextBox.InputType.UnsignedInteger;
			TextBoxCycleV2.Visible = false;
			lblDcrV2CycleFrom.AutoSize = true;
			lblDcrV2CycleFrom.Location = new Point(12, 32);
			lblDcrV2CycleFrom.Name = "lblDcrV2CycleFrom";
			lblDcrV2CycleFrom.Size = new Size(17, 12);
			lblDcrV2CycleFrom.TabIndex = 17;
			lblDcrV2CycleFrom.Text = "第";
			lblDcrV2CycleFrom.Visible = false;
			lblV2Time.AutoSize = true;
			lblV2Time.Location = new Point(359, 33);
			lblV2Time.Name = "lblV2Time";
			lblV2Time.Size = new Size(41, 12);
			lblV2Time.TabIndex = 16;
			lblV2Time.Text = "ms记录";
			lblV2Time.Visible = false;
			txtV2Time.Location = new Point(307, 28);
			txtV2Time.Name = "txtV2Time";
			txtV2Time.ReadOnly = true;
			txtV2Time.Size = new Size(47, 21);
			txtV2Time.TabIndex = 15;
			txtV2Time.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			txtV2Time.Visible = false;
			radioV2Time.AutoSize = true;
			radioV2Time.Location = new Point(266, 32);
			radioV2Time.Name = "radioV2Time";
			radioV2Time.Size = new Size(35, 16);
			radioV2Time.TabIndex = 14;
			radioV2Time.TabStop = true;
			radioV2Time.Text = "第";
			radioV2Time.UseVisualStyleBackColor = true;
			radioV2Time.Visible = false;
			radioV2Time.CheckedChanged += radioV2Time_CheckedChanged;
			lblV2Seq.AutoSize = true;
			lblV2Seq.Location = new Point(216, 33);
			lblV2Seq.Name = "lblV2Seq";
			lblV2Seq.Size = new Size(41, 12);
			lblV2Seq.TabIndex = 13;
			lblV2Seq.Text = "条记录";
			lblV2Seq.Visible = false;
			txtV2Seq.Location = new Point(164, 28);
			txtV2Seq.Name = "txtV2Seq";
			txtV2Seq.ReadOnly = true;
			txtV2Seq.Size = new Size(47, 21);
			txtV2Seq.TabIndex = 12;
			txtV2Seq.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			txtV2Seq.Visible = false;
			radioV2Seq.AutoSize = true;
			radioV2Seq.Location = new Point(123, 32);
			radioV2Seq.Name = "radioV2Seq";
			radioV2Seq.Size = new Size(35, 16);
			radioV2Seq.TabIndex = 11;
			radioV2Seq.TabStop = true;
			radioV2Seq.Text = "第";
			radioV2Seq.UseVisualStyleBackColor = true;
			radioV2Seq.Visible = false;
			radioV2Seq.CheckedChanged += radioV2Seq_CheckedChanged;
			radioV2LastRecord.AutoSize = true;
			radioV2LastRecord.Location = new Point(266, 8);
			radioV2LastRecord.Name = "radioV2LastRecord";
			radioV2LastRecord.Size = new Size(95, 16);
			radioV2LastRecord.TabIndex = 4;
			radioV2LastRecord.TabStop = true;
			radioV2LastRecord.Text = "最后一条记录";
			radioV2LastRecord.UseVisualStyleBackColor = true;
			radioV2FirstRecord.AutoSize = true;
			radioV2FirstRecord.Location = new Point(123, 9);
			radioV2FirstRecord.Name = "radioV2FirstRecord";
			radioV2FirstRecord.Size = new Size(83, 16);
			radioV2FirstRecord.TabIndex = 3;
			radioV2FirstRecord.TabStop = true;
			radioV2FirstRecord.Text = "第一条记录";
			radioV2FirstRecord.UseVisualStyleBackColor = true;
			lblDcrV2Step.AutoSize = true;
			lblDcrV2Step.Location = new Point(85, 10);
			lblDcrV2Step.Name = "lblDcrV2Step";
			lblDcrV2Step.Size = new Size(29, 12);
			lblDcrV2Step.TabIndex = 2;
			lblDcrV2Step.Text = "工步";
			TextBoxStepV2.Location = new Point(35, 5);
			TextBoxStepV2.Name = "TextBoxStepV2";
			TextBoxStepV2.Size = new Size(47, 21);
			TextBoxStepV2.TabIndex = 1;
			TextBoxStepV2.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			lblDcrV2StepFrom.AutoSize = true;
			lblDcrV2StepFrom.Location = new Point(12, 9);
			lblDcrV2StepFrom.Name = "lblDcrV2StepFrom";
			lblDcrV2StepFrom.Size = new Size(17, 12);
			lblDcrV2StepFrom.TabIndex = 0;
			lblDcrV2StepFrom.Text = "第";
			groupDcrV1.CanvasColor = SystemColors.Control;
			groupDcrV1.ColorSchemeStyle = DotNetBar.eDotNetBarStyle.Office2007;
			groupDcrV1.Controls.Add(lblDcrV1Cycle);
			groupDcrV1.Controls.Add(TextBoxCycleV1);
			groupDcrV1.Controls.Add(lblDcrV1CycleFrom);
			groupDcrV1.Controls.Add(lblV1Time);
			groupDcrV1.Controls.Add(txtV1Time);
			groupDcrV1.Controls.Add(radioV1Time);
			groupDcrV1.Controls.Add(lblV1Seq);
			groupDcrV1.Controls.Add(txtV1Seq);
			groupDcrV1.Controls.Add(radioV1Seq);
			groupDcrV1.Controls.Add(radioV1LastRecord);
			groupDcrV1.Controls.Add(radioV1FirstRecord);
			groupDcrV1.Controls.Add(lblDcrV1Step);
			groupDcrV1.Controls.Add(TextBoxStepV1);
			groupDcrV1.Controls.Add(lblDcrV1StepFrom);
			groupDcrV1.DisabledBackColor = Color.Empty;
			groupDcrV1.DrawTitleBox = false;
			groupDcrV1.Location = new Point(8, 12);
			groupDcrV1.Name = "groupDcrV1";
			groupDcrV1.Size = new Size(417, 78);
			groupDcrV1.Style.BackColor = SystemColors.Control;
			groupDcrV1.Style.BackColor2 = SystemColors.Control;
			groupDcrV1.Style.BackColorGradientAngle = 90;
			groupDcrV1.Style.BorderBottom = DotNetBar.eStyleBorderType.Solid;
			groupDcrV1.Style.BorderBottomWidth = 1;
			groupDcrV1.Style.BorderColorSchemePart = DotNetBar.eColorSchemePart.PanelBorder;
			groupDcrV1.Style.BorderLeft = DotNetBar.eStyleBorderType.Solid;
			groupDcrV1.Style.BorderLeftWidth = 1;
			groupDcrV1.Style.BorderRight = DotNetBar.eStyleBorderType.Solid;
			groupDcrV1.Style.BorderRightWidth = 1;
			groupDcrV1.Style.BorderTop = DotNetBar.eStyleBorderType.Solid;
			groupDcrV1.Style.BorderTopWidth = 1;
			groupDcrV1.Style.CornerDiameter = 4;
			groupDcrV1.Style.CornerType = DotNetBar.eCornerType.Rounded;
			groupDcrV1.Style.TextColorSchemePart = DotNetBar.eColorSchemePart.PanelText;
			groupDcrV1.Style.TextLineAlignment = DotNetBar.eStyleTextAlignment.Near;
			groupDcrV1.StyleMouseDown.CornerType = DotNetBar.eCornerType.Square;
			groupDcrV1.StyleMouseOver.CornerType = DotNetBar.eCornerType.Square;
			groupDcrV1.TabIndex = 34;
			groupDcrV1.Text = "电压V1取值";
			lblDcrV1Cycle.AutoSize = true;
			lblDcrV1Cycle.Location = new Point(85, 32);
			lblDcrV1Cycle.Name = "lblDcrV1Cycle";
			lblDcrV1Cycle.Size = new Size(29, 12);
			lblDcrV1Cycle.TabIndex = 19;
			lblDcrV1Cycle.Text = "循环";
			lblDcrV1Cycle.Visible = false;
			TextBoxCycleV1.Location = new Point(35, 29);
			TextBoxCycleV1.Name = "TextBoxCycleV1";
			TextBoxCycleV1.Size = new Size(47, 21);
			TextBoxCycleV1.TabIndex = 18;
			TextBoxCycleV1.TextInputType = LimitTextBox.InputType.UnsignedInteger;
			TextBoxCycleV1.Visible = false;
			lblDcrV1CycleFrom.AutoSize = true;
			lblDcrV1CycleFrom.Location = new Point(12, 32);
			lblDcrV1CycleFrom.Name = "lblDcrV1CycleFrom";
			lblDcrV1CycleFrom.Size = new Size(17, 12);
			lblDcrV1CycleFrom.TabIndex = 17;
			lblDcrV1CycleFrom.Text = "第";
			lblDcrV1CycleFrom.Visible = false;
			lblV1Time.AutoSize = true;
			lblV1Time.Location = new Point(359, 32);
			lblV1Time.Name = "lblV1Time";
			lblV1Time.Size = new Size(41, 12);
			lblV1Time.TabIndex = 16;
			lblV1Time.Text = "ms记录";
			lblV1Time.Visible = false;
			txtV1Time.Location = new Point(307, 27);
			txtV1Time.Name = "txtV1Time";
			txtV1Time.ReadOnly = true;
			txtV1Time.Size = new Size(47, 21);
			txtV1Time.TabIndex = 15;
			txtV1Time.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			txtV1Time.Visible = false;
			radioV1Time.AutoSize = true;
			radioV1Time.Location = new Point(266, 31);
			radioV1Time.Name = "radioV1Time";
			radioV1Time.Size = new Size(35, 16);
			radioV1Time.TabIndex = 14;
			radioV1Time.TabStop = true;
			radioV1Time.Text = "第";
			radioV1Time.UseVisualStyleBackColor = true;
			radioV1Time.Visible = false;
			radioV1Time.CheckedChanged += radioV1Time_CheckedChanged;
			lblV1Seq.AutoSize = true;
			lblV1Seq.Location = new Point(216, 32);
			lblV1Seq.Name = "lblV1Seq";
			lblV1Seq.Size = new Size(41, 12);
			lblV1Seq.TabIndex = 13;
			lblV1Seq.Text = "条记录";
			lblV1Seq.Visible = false;
			txtV1Seq.Location = new Point(164, 27);
			txtV1Seq.Name = "txtV1Seq";
			txtV1Seq.ReadOnly = true;
			txtV1Seq.Size = new Size(47, 21);
			txtV1Seq.TabIndex = 12;
			txtV1Seq.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			txtV1Seq.Visible = false;
			radioV1Seq.AutoSize = true;
			radioV1Seq.Location = new Point(123, 31);
			radioV1Seq.Name = "radioV1Seq";
			radioV1Seq.Size = new Size(35, 16);
			radioV1Seq.TabIndex = 11;
			radioV1Seq.TabStop = true;
			radioV1Seq.Text = "第";
			radioV1Seq.UseVisualStyleBackColor = true;
			radioV1Seq.Visible = false;
			radioV1Seq.CheckedChanged += radioV1Seq_CheckedChanged;
			radioV1LastRecord.AutoSize = true;
			radioV1LastRecord.Location = new Point(266, 7);
			radioV1LastRecord.Name = "radioV1LastRecord";
			radioV1LastRecord.Size = new Size(95, 16);
			radioV1LastRecord.TabIndex = 4;
			radioV1LastRecord.TabStop = true;
			radioV1LastRecord.Text = "最后一条记录";
			radioV1LastRecord.UseVisualStyleBackColor = true;
			radioV1FirstRecord.AutoSize = true;
			radioV1FirstRecord.Location = new Point(123, 7);
			radioV1FirstRecord.Name = "radioV1FirstRecord";
			radioV1FirstRecord.Size = new Size(83, 16);
			radioV1FirstRecord.TabIndex = 3;
			radioV1FirstRecord.TabStop = true;
			radioV1FirstRecord.Text = "第一条记录";
			radioV1FirstRecord.UseVisualStyleBackColor = true;
			lblDcrV1Step.AutoSize = true;
			lblDcrV1Step.Location = new Point(85, 8);
			lblDcrV1Step.Name = "lblDcrV1Step";
			lblDcrV1Step.Size = new Size(29, 12);
			lblDcrV1Step.TabIndex = 2;
			lblDcrV1Step.Text = "工步";
			TextBoxStepV1.Location = new Point(35, 5);
			TextBoxStepV1.Name = "TextBoxStepV1";
			TextBoxStepV1.Size = new Size(47, 21);
			TextBoxStepV1.TabIndex = 1;
			TextBoxStepV1.TextInputType = LimitTextBox.InputType.UnsignedInt3;
			lblDcrV1StepFrom.AutoSize = true;
			lblDcrV1StepFrom.Location = new Point(12, 9);
			lblDcrV1StepFrom.Name = "lblDcrV1StepFrom";
			lblDcrV1StepFrom.Size = new Size(17, 12);
			lblDcrV1StepFrom.TabIndex = 0;
			lblDcrV1StepFrom.Text = "第";
			toolTip1.Popup += toolTip1_Popup;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			AutoScroll = true;
			BackColor = SystemColors.Control;
			base.ClientSize = new Size(433, 560);
			base.Controls.Add(groupDcrI2);
			base.Controls.Add(groupDcrI);
			base.Controls.Add(groupDcrV2);
			base.Controls.Add(groupDcrV1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "AutoLineConfigChgDCR";
			Text = "AutoLineConfigDCR";
			groupDcrI2.ResumeLayout(false);
			groupDcrI2.PerformLayout();
			groupDcrI.ResumeLayout(false);
			groupDcrI.PerformLayout();
			groupDcrV2.ResumeLayout(false);
			groupDcrV2.PerformLayout();
			groupDcrV1.ResumeLayout(false);
			groupDcrV1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
