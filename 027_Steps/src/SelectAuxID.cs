using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// 选择辅助通道对话框
    /// </summary>
    public class SelectAuxID : Form
    {
        private IContainer components = null;
        private Label lblAuxID;
        private ComboBox cbAuxID;
        private Button btnOK;
        private Button btnCancel;
        private Channel _chl = new Channel();
        private string _currChlID = string.Empty;


        #region 属性
        public Channel Chl
        {
            get { return _chl; }
            set { _chl = value; }
        }

        public string CurrChlID
        {
            get { return _currChlID; }
            set { _currChlID = value; }
        }
        #endregion

        public SelectAuxID()
        {
            InitializeComponent();
            RefreshLanguage();
            this.Icon = ProgramImage.Icon;
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.Resource.selectAuxID;
            lblAuxID.Text = Resource.Resource.auxChlID;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        /// <summary>
        /// Fills the list from Chl's auxiliary channels and then selects CurrChlID, so set both
        /// properties before the form is shown.
        /// </summary>
        private void SelectAuxID_Load(object sender, EventArgs e)
        {
            try
            {
                List<string> auxList = new List<string>();
                // The leading empty item lets the operator choose no auxiliary channel; OK then
                // returns an empty CurrChlID.
                this.cbAuxID.Items.Add("");

                // With Chl null, only the empty item is offered.
                if (Chl != null)
                {
                    foreach (AuxChl chlAux in Chl.ListAuxChl)
                    {
                        this.cbAuxID.Items.Add(chlAux.AuxID.ToString());
                        // auxList mirrors the combo items without the blank, so CurrChlID is
                        // preselected only when it matches an existing AuxID.
                        auxList.Add(chlAux.AuxID.ToString());
                    }
                }

                //如果列表中有数据则显示当前辅助通道号
                if (auxList.Contains(CurrChlID))
                    this.cbAuxID.Text = CurrChlID;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }



        private void btnOK_Click(object sender, EventArgs e)
        {
            // The combo is a DropDownList, so Text is always one of the listed AuxIDs or empty.
            CurrChlID = cbAuxID.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CurrChlID keeps the value that was passed in.
            this.Close();
        }



        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// <summary>
        private void InitializeComponent()
        {
            this.lblAuxID = new System.Windows.Forms.Label();
            this.cbAuxID = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAuxID
            // 
            this.lblAuxID.AutoSize = true;
            this.lblAuxID.Location = new System.Drawing.Point(57, 65);
            this.lblAuxID.Name = "lblAuxID";
            this.lblAuxID.Size = new System.Drawing.Size(65, 12);
            this.lblAuxID.TabIndex = 0;
            this.lblAuxID.Text = "辅助通道号";
            // 
            // cbAuxID
            // 
            this.cbAuxID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuxID.FormattingEnabled = true;
            this.cbAuxID.Location = new System.Drawing.Point(174, 60);
            this.cbAuxID.Name = "cbAuxID";
            this.cbAuxID.Size = new System.Drawing.Size(121, 20);
            this.cbAuxID.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(68, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(207, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SelectAuxID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 211);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbAuxID);
            this.Controls.Add(this.lblAuxID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectAuxID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择辅助通道号";
            this.Load += new System.EventHandler(this.SelectAuxID_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
