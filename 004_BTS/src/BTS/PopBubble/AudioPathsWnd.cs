/*
 * Dialog for editing a table of grades mapped to audio file paths. The caller fills dicgradePath,
 * onlyRead and IsBeep before showing it. The Load handler copies the dictionary into grid rows
 * and, in read-only mode, locks the grid and disables both buttons. Save checks every row into a
 * new dictionary, swaps it in and closes with DialogResult.OK, so the caller reads the result back
 * from dicgradePath. The play button column checks the row's path and hands it to the shared alarm
 * voice for a test playback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Common;
using Common.Resource;

namespace BTS.PopBubble
{
    public class AudioPathsWnd : Form
    {
        private IContainer components = null;
        private Button btnCancel;
        private Button btnSave;
        private CommonCtrl.DataGridViewNF dataGridViewSignalField;
        private DataGridViewTextBoxColumn colgrade;
        private DataGridViewTextBoxColumn colpath;
        private DataGridViewButtonColumn colplay;

        /// <summary>
        /// Keys are grades and values are file paths. The setter stores the caller's dictionary
        /// itself, while Save replaces it with a new one.
        /// </summary>
        private Dictionary<int, string> _dicgradePath = new Dictionary<int, string>();
        public Dictionary<int, string> dicgradePath
        {
            get
            {
                return _dicgradePath;
            }
            set
            {
                this._dicgradePath = value;
            }
        }
        private bool _onlyRead = false;
        public bool onlyRead
        {
            get
            {
                return this._onlyRead;
            }
            set
            {
                this._onlyRead = value;
            }
        }

        /// <summary>
        /// Set by the caller, and test playback is refused while it is false.
        /// </summary>
        private bool _isBeep = false;
        public bool IsBeep
        {
            get
            {
                return this._isBeep;
            }
            set
            {
                _isBeep = value;
            }
        }

        public AudioPathsWnd()
        {
            this.InitializeComponent();

            Icon = ProgramImage.Icon;

            RefreshLanguage();
        }

        /// <summary>
        /// 刷新多语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.AudioPath;
            this.btnSave.Text = Resource.save;
            this.btnCancel.Text = Resource.cancel;
            this.colgrade.HeaderText = Resource.grade;
            this.colpath.HeaderText = Resource.path;
            this.colplay.HeaderText = Resource.PilotBroadcast;
        }

        private void AudioPathsWnd_Load(object sender, EventArgs e)
        {
            // One row per grade, in the dictionary's enumeration order, with grade and path in the
            // first two columns.
            foreach (KeyValuePair<int, string> item in _dicgradePath)
            {
                this.dataGridViewSignalField.Rows.Add(item.Key, item.Value);
            }

            // Read-only mode takes effect only here, so onlyRead must be set before the form
            // loads. Changing it later does not touch the grid or the buttons.
            this.dataGridViewSignalField.ReadOnly = _onlyRead;
            this.btnSave.Enabled = !_onlyRead;
            this.btnCancel.Enabled = !_onlyRead;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The rows are read into a new dictionary, so a rejected row leaves the caller's one as
            // it was.
            Dictionary<int, string> dicPath = new Dictionary<int, string>();
            for (int i = 0; i < this.dataGridViewSignalField.Rows.Count - 1; i++) //排除new行
            {
                // EditedFormattedValue includes text still being typed in a cell, so an edit not
                // yet committed is saved too.
                string strGrad = this.dataGridViewSignalField.Rows[i].Cells[colgrade.Index].EditedFormattedValue.ToString();
                string strpath = this.dataGridViewSignalField.Rows[i].Cells[colpath.Index].EditedFormattedValue.ToString();

                if (string.IsNullOrWhiteSpace(strGrad) || string.IsNullOrWhiteSpace(strpath))
                {
                    MessageBox.Show(Resource.gradPathEmpty);
                    return;
                }

                int grad = 0;
                if (!int.TryParse(strGrad, out grad))
                {
                    MessageBox.Show(Resource.gradMustNum);
                    return;
                }

                // A duplicate grade overwrites the earlier row: rows 1 with a.wav, then 1 with
                // b.wav, give a dictionary holding only 1 with b.wav.
                dicPath[grad] = strpath;
            }
            _dicgradePath = dicPath;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridViewSignalField_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == this.colplay.Index)
            {
                // With beep off only the play button tells so; other cells stay quiet.
                if (!_isBeep)
                {
                    MessageBox.Show(Resource.BeepNotOpen);
                    return;
                }
                string soundPath = "";
                if (!GetPath(e.RowIndex, out soundPath))
                {
                    return;
                }
                common.CommonAlarmVoice.Instance.SetAlarm(true, soundPath);
            }
        }

        /// <summary>
        /// Reads the row's path as currently shown and returns true only when it is non-blank and
        /// names an existing file. On false the user has already seen the reason in a message, and
        /// strpath still holds the text that was read.
        /// </summary>
        private bool GetPath(int nRowIndex, out string strpath)
        {
            strpath = this.dataGridViewSignalField.Rows[nRowIndex].Cells[colpath.Index].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(strpath))
            {
                MessageBox.Show(Resource.PathNotEmpty);
                return false;
            }

            if (!File.Exists(strpath))
            {
                MessageBox.Show(Resource.pathNotExist);
                return false;
            }
            return true;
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
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.dataGridViewSignalField = new CommonCtrl.DataGridViewNF();
            this.colgrade = new DataGridViewTextBoxColumn();
            this.colpath = new DataGridViewTextBoxColumn();
            this.colplay = new DataGridViewButtonColumn();
            ((ISupportInitialize)(this.dataGridViewSignalField)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(544, 361);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 89;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(450, 361);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 88;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // dataGridViewSignalField
            // 
            this.dataGridViewSignalField.AllowUserToResizeColumns = false;
            this.dataGridViewSignalField.AllowUserToResizeRows = false;
            this.dataGridViewSignalField.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridViewSignalField.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSignalField.Columns.AddRange(new DataGridViewColumn[] {
            this.colgrade,
            this.colpath,
            this.colplay});
            this.dataGridViewSignalField.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSignalField.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewSignalField.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewSignalField.MultiSelect = false;
            this.dataGridViewSignalField.Name = "dataGridViewSignalField";
            this.dataGridViewSignalField.ReDrawHead = false;
            this.dataGridViewSignalField.RowHeadersVisible = false;
            this.dataGridViewSignalField.RowTemplate.Height = 23;
            this.dataGridViewSignalField.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSignalField.Size = new System.Drawing.Size(607, 343);
            this.dataGridViewSignalField.TabIndex = 87;
            this.dataGridViewSignalField.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewSignalField_CellContentClick);
            // 
            // colgrade
            // 
            this.colgrade.HeaderText = "等级";
            this.colgrade.Name = "colgrade";
            this.colgrade.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colpath
            // 
            this.colpath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colpath.HeaderText = "路径";
            this.colpath.Name = "colpath";
            this.colpath.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colplay
            // 
            this.colplay.HeaderText = "试播";
            this.colplay.Name = "colplay";
            this.colplay.Resizable = DataGridViewTriState.True;
            this.colplay.Text = "试播";
            // 
            // AudioPathsWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 396);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dataGridViewSignalField);
            this.Name = "AudioPathsWnd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "音频路径";
            this.Load += new EventHandler(this.AudioPathsWnd_Load);
            ((ISupportInitialize)(this.dataGridViewSignalField)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
