/*
 * Implements a fixed-size dialog where the user picks a form-or-cap type and a material type for
 * one fixture, restoring both choices from an INI file and saving them back. The constructor joins
 * the form entries and then the cap entries into one list, and records how many form entries come
 * first. On Load, both combo boxes are filled and the saved values are preselected. On OK, the
 * selected index is compared with that count to give type 1 or 2, and the material index sets the
 * retest and experiment flags. Both choices are then written to the INI and the dialog closes, so
 * callers read the public properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;

namespace BTS.MiniCell352
{
    public class NewTestName : Form
    {
        /// <summary>
        /// Number of leading FormAndCap entries that came from the form list; any combo index below
        /// it is a form entry.
        /// </summary>
        private int _iFormTypeCount = 0;
        private string _ConfigFileName = "MiniCell";
        public string ConfigFileName
        {
            get { return _ConfigFileName; }
            set { _ConfigFileName = value; }
        }

        /// <summary>
        /// Set on OK to 1 for a form entry or 2 for a cap entry; stays 0 if the dialog is closed
        /// another way.
        /// </summary>
        private int _FormOrCapType;
        public int FormOrCapType
        {
            get
            {
                return _FormOrCapType;
            }

            set
            {
                _FormOrCapType = value;
            }
        }

        public int FormTypeCount
        {
            get { return _iFormTypeCount; }
            set { _iFormTypeCount = value; }
        }

        public enum Material
        {
            //正常类型
            NormalMaterial,
            //复测类型
            RetestMaterial,
            //实验类型
            ExperimentMaterial,
            //复测实验类型
            RetestExperimentMaterial
        }

        private bool _IsRetest = false;

        /// <summary>
        /// 复测标志
        /// </summary>
        public bool IsRetest
        {
            get { return _IsRetest; }
            set { _IsRetest = value; }
        }

        private bool _IsExperiment = false;
        public bool IsExperiment
        {
            get { return _IsExperiment; }
            set { _IsExperiment = value; }
        }

        private int _MaterialType;
        /// <summary>
        /// 材料类型
        /// </summary>
        public int MaterialType
        {
            get { return _MaterialType; }
            set { _MaterialType = value; }
        }

        /// <summary>
        /// The order here fixes the material combo indices, which SetRetestAndExperiment and the
        /// saved MaterialType value both depend on: 0 normal, 1 retest, 2 experiment, 3 both.
        /// </summary>
        private static Material[] _Mini256Material = {
            Material.NormalMaterial,
            Material.RetestMaterial,
            Material.ExperimentMaterial,
            Material.RetestExperimentMaterial
        };

        /// <summary>
        /// Returns the localized resource text for a material; a value outside the four cases
        /// yields an empty string.
        /// </summary>
        public static string SetMaterialText(Material Type)
        {
            string Text = string.Empty;
            switch (Type)
            {
                case Material.NormalMaterial:
                    Text = Common.Resource.Resource.NorMater;
                    break;
                case Material.RetestMaterial:
                    Text = Common.Resource.Resource.RepTestmater;
                    break;
                case Material.ExperimentMaterial:
                    Text = Common.Resource.Resource.Expermater;
                    break;
                case Material.RetestExperimentMaterial:
                    Text = Common.Resource.Resource.ExperRepTestmater;
                    break;
                default:
                    break;
            }
            return Text;
        }

        List<Material> ShowMaterial = new List<Material>();
        private string _FormOrCapTypeName = "IC";
        public string FormOrCapTypeName
        {
            get { return _FormOrCapTypeName; }
            set { _FormOrCapTypeName = value; }
        }

        /// <summary>
        /// Form entries followed by cap entries; this order is what lets an index be classified
        /// against FormTypeCount.
        /// </summary>
        List<string> FormAndCap = new List<string>();
        int _FixtID = 0;
        public int FixtID
        {
            get
            {
                return _FixtID;
            }

            set
            {
                _FixtID = value;
            }
        }
        /// <summary>
        /// 测试名称初始化参数界面
        /// </summary>
        private void InitTestNameParameter()
        {
            // Items are added in array order so each combo index equals the enum ordinal.
            ShowMaterial.AddRange(_Mini256Material);
            foreach (Material material in ShowMaterial)
            {
                comboBoxMaterialType.Items.Add(SetMaterialText(material));
            }

            // The saved value is the material combo index as text, so it must parse as an integer
            // from 0 to 3, or int.Parse or the SelectedIndex setter throws.
            string s = ReadIniStr("MaterialType", "");
            if (!string.IsNullOrWhiteSpace(s))
            {
                comboBoxMaterialType.SelectedIndex = int.Parse(s);
            }
            else
            {
                comboBoxMaterialType.SelectedIndex = 0;
            }
            foreach (string item in FormAndCap)
            {
                comboBoxFormType.Items.Add(item);
            }
            // The form-or-cap choice is saved and restored by its display text rather than by
            // index.
            s = ReadIniStr("FormOrCapType", "");
            if (!string.IsNullOrWhiteSpace(s))
            {
                comboBoxFormType.Text = s;
            }
            else
            {
                // Index 0 requires that the form and cap lists together hold at least one entry.
                comboBoxFormType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// FormTypeCount is taken between the two AddRange calls so it counts only ListForm. For
        /// example, with 3 form and 2 cap entries the count is 3. InitializeComponent must run
        /// before the title and icon are set.
        /// </summary>
        public NewTestName(int iFixtId,List<string> ListForm ,List<string> ListCap,string sFileName)
        {
            FormAndCap.Clear();
            IsRetest = false;
            IsExperiment = false;
            FixtID = iFixtId;
            ConfigFileName = sFileName;
            FormAndCap.AddRange(ListForm);
            FormTypeCount = FormAndCap.Count;
            FormAndCap.AddRange(ListCap);           
            InitializeComponent();
            Text = string.Format(Common.Resource.Resource1.FixGenProName, iFixtId);
            Icon = ProgramImage.Icon;
        }

        private void NewTestName_Load(object sender, EventArgs e)
        {
            this.InitTestNameParameter();
        }

        /// <summary>
        /// 测试设置OK按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetOK_Click(object sender, EventArgs e)
        {
            // With 3 form and 2 cap entries, indices 0–2 give 1 and indices 3–4 give 2; an index
            // of -1 (no selection) also gives 1.
            FormOrCapType = comboBoxFormType.SelectedIndex < FormTypeCount ? 1 : 2;
            FormOrCapTypeName = comboBoxFormType.Text;
            SetRetestAndExperiment(comboBoxMaterialType.SelectedIndex);
            // The text written here is what InitTestNameParameter assigns back to the combo on the
            // next Load.
            WriteIni("FormOrCapType", FormOrCapTypeName);
            WriteIni("MaterialType", comboBoxMaterialType.SelectedIndex.ToString());
            this.Close();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Turns a material combo index into the two flags; any index other than 1, 2 or 3 counts
        /// as normal and clears both.
        /// </summary>
        public void SetRetestAndExperiment(int index)
        {
            switch (index)
            {
                //复测
                case 1:
                    IsRetest = true;
                    IsExperiment = false;
                    break;
                //实验
                case 2:
                    IsRetest = false;
                    IsExperiment = true;
                    break;
                //复测并且实验
                case 3:
                    IsRetest = true;
                    IsExperiment = true;
                    break;
                default:
                    //正常
                    IsRetest = false;
                    IsExperiment = false;
                    break;
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        private void WriteIni(string strKey, string strValue)
        {
            // Reads and writes both target the "BTS" section of <ConfigDir>\<ConfigFileName>.ini,
            // so the constructor's sFileName decides which file is used, replacing the default
            // "MiniCell".
            IniFile.Write(Common.BTS.ConfigDir() + "\\" + ConfigFileName + ".ini", "BTS",
                strKey, strValue);
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        private string ReadIniStr(string strKey, string strDefault)
        {
            return IniFile.Read(
                Common.BTS.ConfigDir() + "\\" + ConfigFileName + ".ini",
                "BTS",
                strKey,
                strDefault,
                1024);
        }


        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base Form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 组件
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFormOrCapTypeText = new System.Windows.Forms.Label();
            this.lb_NewCreateTesNameTips = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.comboBoxFormType = new System.Windows.Forms.ComboBox();
            this.comboBoxMaterialType = new System.Windows.Forms.ComboBox();
            this.labelMaterialTypeText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFormOrCapTypeText
            // 
            this.lblFormOrCapTypeText.AutoSize = true;
            this.lblFormOrCapTypeText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblFormOrCapTypeText.Location = new System.Drawing.Point(67, 16);
            this.lblFormOrCapTypeText.Name = "lblFormOrCapTypeText";
            this.lblFormOrCapTypeText.Size = new System.Drawing.Size(65, 12);
            this.lblFormOrCapTypeText.TabIndex = 1;
            this.lblFormOrCapTypeText.Text = "化成/容量:";
            // 
            // lb_NewCreateTesNameTips
            // 
            this.lb_NewCreateTesNameTips.AutoSize = true;
            this.lb_NewCreateTesNameTips.ForeColor = System.Drawing.Color.Red;
            this.lb_NewCreateTesNameTips.Location = new System.Drawing.Point(84, 100);
            this.lb_NewCreateTesNameTips.Name = "lb_NewCreateTesNameTips";
            this.lb_NewCreateTesNameTips.Size = new System.Drawing.Size(293, 12);
            this.lb_NewCreateTesNameTips.TabIndex = 6;
            this.lb_NewCreateTesNameTips.Text = "温馨提示：请选择相应的化成/容量类型,以及电芯类型";
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnSet.Location = new System.Drawing.Point(205, 61);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "确定";
            this.btnSet.Click += new System.EventHandler(this.btnSetOK_Click);
            // 
            // comboBoxFormType
            // 
            this.comboBoxFormType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormType.FormattingEnabled = true;
            this.comboBoxFormType.ItemHeight = 12;
            this.comboBoxFormType.Location = new System.Drawing.Point(142, 13);
            this.comboBoxFormType.Name = "comboBoxFormType";
            this.comboBoxFormType.Size = new System.Drawing.Size(55, 20);
            this.comboBoxFormType.TabIndex = 0;
            // 
            // comboBoxMaterialType
            // 
            this.comboBoxMaterialType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaterialType.FormattingEnabled = true;
            this.comboBoxMaterialType.ItemHeight = 12;
            this.comboBoxMaterialType.Location = new System.Drawing.Point(321, 13);
            this.comboBoxMaterialType.Name = "comboBoxMaterialType";
            this.comboBoxMaterialType.Size = new System.Drawing.Size(94, 20);
            this.comboBoxMaterialType.TabIndex = 8;
            // 
            // labelMaterialTypeText
            // 
            this.labelMaterialTypeText.AutoSize = true;
            this.labelMaterialTypeText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelMaterialTypeText.Location = new System.Drawing.Point(280, 16);
            this.labelMaterialTypeText.Name = "labelMaterialTypeText";
            this.labelMaterialTypeText.Size = new System.Drawing.Size(35, 12);
            this.labelMaterialTypeText.TabIndex = 9;
            this.labelMaterialTypeText.Text = "类型:";
            // 
            // NewTestName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(481, 120);
            this.Controls.Add(this.comboBoxMaterialType);
            this.Controls.Add(this.labelMaterialTypeText);
            this.Controls.Add(this.comboBoxFormType);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lb_NewCreateTesNameTips);
            this.Controls.Add(this.lblFormOrCapTypeText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewTestName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成流程名";
            this.Load += new System.EventHandler(this.NewTestName_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 化成/容量标签
        /// </summary>
        private System.Windows.Forms.Label lblFormOrCapTypeText;
        /// <summary>
        /// 流程名提示标签
        /// </summary>
        private System.Windows.Forms.Label lb_NewCreateTesNameTips;
        /// <summary>
        /// 测试名称设置按钮
        /// </summary>
        private System.Windows.Forms.Button btnSet;
        /// <summary>
        /// 化成或容量类型选择框
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxFormType;
        /// <summary>
        /// Holds the localized material texts, where each item index equals its Material ordinal.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxMaterialType;
        private System.Windows.Forms.Label labelMaterialTypeText;
    }
}
