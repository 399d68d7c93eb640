/*
 * Shows a step list and lets the user pick a step number to jump to, and can open nested copies of
 * itself for sub-step lists. A caller sets DeviceType, SysConfig, CurrRange and the current-step
 * data, then calls SetStep before showing the form. Load pushes these settings into the
 * StepListPanel and builds the sub-step label. Clicking a row copies its step ID into the numeric
 * box, and OK accepts that ID only if it does not exceed the step count. OnSubStep opens a child
 * StepJump modally, passes it the rest of the current-step and sub-step paths, and on OK stores
 * the child's chosen path in ListSubStepID.
 */
using Common;
using Common.Resource;
using Steps;
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace BTS
{

	public class StepJump : Form, IStepDownloadStepGuidFile, ISubStep
	{
		private Common.DevType.type _devType;

		private List<StepItem> _stepList = new List<StepItem>();

		private SysConfigParam _sysConfig = new SysConfigParam();

		private float _currRange = 1000f;

		private int _currStepID;

		/// <summary>
		/// Path of current step IDs. Index 0 is this level's step and later entries belong to
		/// deeper sub-step levels, so {5,2} means step 5, sub-step 2.
		/// </summary>
		private List<int> _listCurrStepID = new List<int>();

		/// <summary>
		/// Path chosen in nested dialogs. Entry 0 is the step picked in the first child dialog, and
		/// later entries come from deeper levels.
		/// </summary>
		private List<int> _listSubStepID = new List<int>();

		private System.ComponentModel.IContainer components = null;

		private StepListPanel stepListPanel;

		private NumericUpDown numericUpDownStepID;

		private Label lblJumpStepID;

		private Button btnOK;

		private Button btnCancel;

		private Label lblSubStepID;

		public SysConfigParam SysConfig { set { _sysConfig = value; } }

		public float CurrRange { get => _currRange; set => _currRange = value; }

		public int CurrStepID { get => _currStepID; set => _currStepID = value; }

		public List<int> ListCurrStepID { get => _listCurrStepID; set => _listCurrStepID = value; }

		/// <summary>
		/// Reads and writes the numeric box directly, so setting a value outside its
		/// Minimum..Maximum range (1..255 by default) makes NumericUpDown throw.
		/// </summary>
		public int StepID { get => (int)numericUpDownStepID.Value; set => numericUpDownStepID.Value = value; }

		public List<int> ListSubStepID { get => _listSubStepID; set => _listSubStepID = value; }

		public Common.DevType.type DeviceType
		{
			get
			{
				return _devType;
			}
			set
			{
				_devType = value;
				// Device types at or after this enum value remove the 255 cap on step numbers,
				// which depends on the enum's declared order.
				if (_devType >= Common.DevType.type.CT_4008_6U24_8U06)
				{
					numericUpDownStepID.Maximum = int.MaxValue;
				}
			}
		}

		public StepJump()
		{
			InitializeComponent();
			this.Icon = ProgramImage.Icon;
			stepListPanel.IsJumpWnd = true;
			RefreshLanguage();
		}

		void RefreshLanguage()
		{
			Text = Common.Resource.Resource.jumpStep;
			lblJumpStepID.Text = Common.Resource.Resource.jumpStepID;
			btnOK.Text = Common.Resource.Resource.ok;
			btnCancel.Text = Common.Resource.Resource.cancel;
		}

		private void StepJump_Load(object sender, System.EventArgs e)
		{
			stepListPanel.SysConfig(_sysConfig);
			stepListPanel.ParentWnd(this);
			stepListPanel.CurrRange = _currRange;
			stepListPanel.DeviceType = _devType;
			stepListPanel.StepList = _stepList;

			// Only index 0 of the path highlights a step at this level; the rest is shown as label
			// text.
			if (ListCurrStepID.Count > 0)
			{
				stepListPanel.CurrStepID = ListCurrStepID[0];
			}
			// A chosen sub-step path takes precedence over the current-step tail for the label, so
			// {3,1} shows "subStepID:3-1".
			if (ListSubStepID.Count > 0)
			{
				string subText = Common.Resource.Resource.subStepID + ":";
				for (int i = 0; i < ListSubStepID.Count; i++)
				{
					if (i != 0)
					{
						subText += "-";
					}
					subText += ListSubStepID[i].ToString();
				}
				lblSubStepID.Visible = true;
				lblSubStepID.Text = subText;
			}
			else if (ListCurrStepID.Count > 0)
			{
				if (ListCurrStepID.Count > 1)
				{
					string subText = Common.Resource.Resource.subStepID + ":";
					// Starts at 1 because index 0 is this level's step, so {5,2,4} shows
					// "...:2-4".
					for (int i = 1; i < ListCurrStepID.Count; i++)
					{
						if (i != 1)
						{
							subText += "-";
						}
						subText += ListCurrStepID[i].ToString();
					}
					lblSubStepID.Visible = true;
					lblSubStepID.Text = subText;
				}
			}
			else
			{
				// Single-level case: with no path, the scalar CurrStepID is used.
				stepListPanel.CurrStepID = CurrStepID;
			}
			stepListPanel.InitListHead();
			stepListPanel.ClearSelect();
			stepListPanel.CurrentRowChanged += new EventCurrentRowChangedHandle(stepListPanel_CurrentRowChanged);
			stepListPanel.SetUnEnable();
		}

		private void StepJump_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// When the window is maximized or minimized, Size is not the normal size, so a 900x450
			// default is stored instead.
			Common.BTSAuto.Write("StepJumpWndState", ((int)WindowState).ToString());
			if (WindowState == FormWindowState.Normal)
			{
				Common.BTSAuto.WriteSize("StepJumpWndSize", Size);
			}
			else
			{
				Common.BTSAuto.WriteSize("StepJumpWndSize", new System.Drawing.Size(900, 450));
			}
		}

		private void stepListPanel_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
		{
			// Ignores IDs outside 1..step count, so the box never receives a step that OK would
			// reject.
			if (e.StepID > 0 && e.StepID <= _stepList.Count)
			{
				numericUpDownStepID.Value = e.StepID;
			}
		}

		public void SetStep(Common.Step step)
		{
			// An empty list returns early and leaves the previous list and panel settings
			// unchanged.
			if (step.ListStep.Count == 0)
			{
				return;
			}
			_stepList = step.ListStep;
			stepListPanel.RateMode = step.RateMode;

			stepListPanel.CurrRange = _currRange;
			stepListPanel.DeviceType = _devType;
			stepListPanel.SysConfig(_sysConfig);
			stepListPanel.ParentWnd(this);
			stepListPanel.MultCap = step.MultCap;
			stepListPanel.SpecificCap = step.SpecificCap;
			stepListPanel.BatteryMass = step.BatteryMass;
			stepListPanel.StepList = step.ListStep;
			stepListPanel.SetListDbc(step.ListDbc);
			stepListPanel.SetCustomVarGroup(step.CusVarGroup);
			stepListPanel.SetSmbus(step.Smbus);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The box enforces the minimum of 1, but its maximum can be int.MaxValue, so the upper
			// bound is checked against the real step count here.
			if (StepID > _stepList.Count)
			{
				MessageBox.Show(string.Format(Common.Resource.Resource.inputStepIDErr));
			}
			else
			{
				Close();
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Can be called from any thread. It marshals to the UI thread with a blocking Invoke,
		/// skips the update if the form is disposed or has no handle, and ignores arguments that
		/// are not a Step.
		/// </summary>
		public void RefreshDisplayStep(object step)
		{
			if (step is Common.Step)
			{
				try
				{
					if (!this.IsDisposed && this.IsHandleCreated)
					{
						DelegateRefreshDisplayStep posting = OnRefreshDisplayStep;
						this.Invoke(posting, new object[] { step });
					}
				}
				catch (Exception ex)
				{
					LogFile.LogErr(ex.ToString());
				}

			}
		}

		private delegate void DelegateRefreshDisplayStep(Common.Step step);
		private void OnRefreshDisplayStep(Common.Step step)
		{
			SetStep(step);
			stepListPanel.InitListHead();
		}

		/// <summary>
		/// Opens the child dialog modally. In normal state it is placed 30 px lower and made 30 px
		/// shorter, so it stacks over this one.
		/// </summary>
		public DialogResult OnSubStep(ref Common.Step subStep, int nCurrStepID)
		{
			StepJump frm = new StepJump();
			frm.StartPosition = FormStartPosition.Manual;
			frm.WindowState = WindowState;
			if (WindowState == FormWindowState.Normal)
			{
				frm.Top = Top + 30;
				frm.Left = Left;
				frm.Size = new System.Drawing.Size(Width, Height - 30);
			}
			frm.DeviceType = DeviceType;
			frm.SysConfig = _sysConfig;
			frm.CurrRange = CurrRange;
			if (ListCurrStepID.Count > 0)
			{
				// Passes down the rest of the path only when the step being opened is this level's
				// current step.
				if (nCurrStepID == ListCurrStepID[0])
				{
					for (int i = 1; i < ListCurrStepID.Count; i++)
					{
						frm.ListCurrStepID.Add(ListCurrStepID[i]);
					}
				}
			}
			else
			{
				frm.CurrStepID = CurrStepID;
			}
			frm.SetStep(subStep);


			if (_listSubStepID.Count > 0)
			{
				frm.StepID = _listSubStepID[0];
			}
			// Earlier deeper choices are passed down only when the opened step is the one selected
			// in this dialog.
			if (_listSubStepID.Count > 1 && nCurrStepID == StepID)
			{
				for (int i = 1; i < _listSubStepID.Count; i++)
				{
					frm.ListSubStepID.Add(_listSubStepID[i]);
				}
			}

			DialogResult dr = frm.ShowDialog();
			if (dr == DialogResult.OK)
			{
				// Rebuilds the path as the child's step followed by its deeper choices; if the
				// child picks 2 with {4}, the path becomes {2,4} and the label shows
				// "subStepID:2-4".
				_listSubStepID.Clear();
				_listSubStepID.Add(frm.StepID);
				_listSubStepID.AddRange(frm.ListSubStepID);
				if (_listSubStepID.Count > 0)
				{
					lblSubStepID.Visible = true;
					string subText = Common.Resource.Resource.subStepID + ":";
					for (int i = 0; i < _listSubStepID.Count; i++)
					{
						if (i != 0)
						{
							subText += "-";
						}
						subText += _listSubStepID[i].ToString();
					}
					lblSubStepID.Text = subText;
				}
				else
				{
					lblSubStepID.Visible = false;
				}
			}

			return dr;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepJump));
			this.stepListPanel = new Steps.StepListPanel();
			this.numericUpDownStepID = new System.Windows.Forms.NumericUpDown();
			this.lblJumpStepID = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblSubStepID = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepID)).BeginInit();
			this.SuspendLayout();
			// 
			// stepListPanel
			// 
			this.stepListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.stepListPanel.AuxTempRange = 0;
			this.stepListPanel.AuxVoltRange = 0;
			this.stepListPanel.BackColor = System.Drawing.Color.White;
			this.stepListPanel.BatteryMass = "";
			this.stepListPanel.CurrRange = 1000F;
			this.stepListPanel.CurrStepID = 0;
			this.stepListPanel.DeviceType = default(Common.DevType.type);
			this.stepListPanel.EnableEdit = true;
			this.stepListPanel.HaveAux = true;
			this.stepListPanel.IsJumpWnd = false;
			this.stepListPanel.IsStepChanged = false;
			this.stepListPanel.Location = new System.Drawing.Point(12, 12);
			this.stepListPanel.MultCap = "";
			this.stepListPanel.Name = "stepListPanel";
			this.stepListPanel.RateMode = false;
			this.stepListPanel.Size = new System.Drawing.Size(860, 323);
			this.stepListPanel.SpecificCap = "";
			this.stepListPanel.SubStepLevel = 0;
			this.stepListPanel.TabIndex = 1;
			this.stepListPanel.VoltRange = 1000;
			// 
			// numericUpDownStepID
			// 
			this.numericUpDownStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numericUpDownStepID.Location = new System.Drawing.Point(123, 351);
			this.numericUpDownStepID.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numericUpDownStepID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownStepID.Name = "numericUpDownStepID";
			this.numericUpDownStepID.Size = new System.Drawing.Size(55, 21);
			this.numericUpDownStepID.TabIndex = 6;
			this.numericUpDownStepID.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblJumpStepID
			// 
			this.lblJumpStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblJumpStepID.AutoSize = true;
			this.lblJumpStepID.Location = new System.Drawing.Point(27, 356);
			this.lblJumpStepID.Name = "lblJumpStepID";
			this.lblJumpStepID.Size = new System.Drawing.Size(77, 12);
			this.lblJumpStepID.TabIndex = 7;
			this.lblJumpStepID.Text = "跳转工步号：";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnOK.Location = new System.Drawing.Point(336, 377);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.Location = new System.Drawing.Point(475, 377);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblSubStepID
			// 
			this.lblSubStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSubStepID.AutoSize = true;
			this.lblSubStepID.Location = new System.Drawing.Point(200, 356);
			this.lblSubStepID.Name = "lblSubStepID";
			this.lblSubStepID.Size = new System.Drawing.Size(53, 12);
			this.lblSubStepID.TabIndex = 10;
			this.lblSubStepID.Text = "子工步号";
			this.lblSubStepID.Visible = false;
			// 
			// StepJump
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(884, 412);
			this.Controls.Add(this.lblSubStepID);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblJumpStepID);
			this.Controls.Add(this.numericUpDownStepID);
			this.Controls.Add(this.stepListPanel);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(800, 438);
			this.Name = "StepJump";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "工步跳转";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StepJump_FormClosing);
			this.Load += new System.EventHandler(this.StepJump_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepID)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
