/*
 * Lets an operator look up a stored record by its numeric serial number and edit it. The query
 * button parses the serial, calls _autoLine.ResendProcessReadIni with FixID, fills the three
 * fields, and makes them editable only when a formation name comes back. The OK button validates
 * the fields through JudgeInfoWrite, logs old and new values through ShowLog, then calls
 * ResendProcessWriteIni. The caller must assign autoLine before either button is used, because
 * both handlers dereference _autoLine without a null check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common.Resource;

namespace BTS.MiniCell352
{
    public partial class ModifyPLC : Form
    {
        /// <summary>
        /// The AutoLine that every read, write and validation in this form goes through. It stays
        /// null until a caller assigns autoLine.
        /// </summary>
        private AutoLine.AutoLine _autoLine;
        public AutoLine.AutoLine autoLine
        {
            get
            {
                return _autoLine;
            }
            set
            {
                _autoLine = value;
            }

        }
        /// <summary>
        /// Passed as the last argument to every ResendProcessReadIni call; ResendProcessWriteIni is
        /// not given it.
        /// </summary>
        public int FixID { get; set; }
        /// <summary>
        /// 修改PLC
        /// </summary>
        public ModifyPLC()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            // Replaces the designer's built-in captions with Resource strings, so it must run
            // after InitializeComponent has created the controls.
            RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            Text = Resource.ModifyPLC;
            groupPanelSerialNumQuery.Text = Resource.QueryBarSource;
            labeltextSerialNum.Text = Resource.SerialNum;
            labeltextFormname.Text = Resource.OutputStatText1;
            labeltextUseCount.Text = Resource.UseCount;
            labeltextFixtureID.Text = Resource.FixtureID;
            OKbutton.Text = Resource.ok;
            // The query button uses the same QueryBarSource text as the group panel title.
            Inquirebutton.Text = Resource.QueryBarSource;
            Cancelbutton.Text = Resource.cancel;
        }

        /// <summary>
        /// 序列号查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInquire_Click(object sender, EventArgs e)
        {
            string FormationName = string.Empty;
            string Barcode_Index = string.Empty;
            int FixtureInt = 0;
            int UseCountInt = 0;
            Barcode_Index = textSerialNumBox.Text;
            if (string.IsNullOrWhiteSpace(Barcode_Index))
            {
                MessageBox.Show(Resource.SerialNum + Resource.cannotBeEmpty);
                return;
            }

            int iBarcode;
            // Rejects text such as "12a", and any number outside the int range, before it reaches
            // AutoLine.
            if (!int.TryParse(Barcode_Index, out iBarcode))
            {
                MessageBox.Show(Resource.SerialNum + Resource.Illegal);
                return;
            }
            _autoLine.ResendProcessReadIni(ref FormationName, ref FixtureInt, ref UseCountInt, iBarcode, FixID);

            // An empty or whitespace formation name keeps the three fields read-only. Otherwise
            // they are unlocked for editing. In both cases the fields are then overwritten with
            // whatever the read returned.
            if (string.IsNullOrWhiteSpace(FormationName))
            {
                textFormNameBox.ReadOnly = true;
                textUseCountBox.ReadOnly = true;
                textFixtureBox.ReadOnly = true;
            }
            else
            {

                textFormNameBox.ReadOnly = false;
                textUseCountBox.ReadOnly = false;
                textFixtureBox.ReadOnly = false;
            }
            textFormNameBox.Text = FormationName;
            textUseCountBox.Text = UseCountInt.ToString();
            textFixtureBox.Text = FixtureInt.ToString();
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancelbutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKbutton1_Click(object sender, EventArgs e)
        {
            string FormationName = this.textFormNameBox.Text;
            string FixtureID = textFixtureBox.Text;
            string UseCount = textUseCountBox.Text;
            string Barcode_Index = textSerialNumBox.Text;
            int Barcode = 0;
            // JudgeInfoWrite shows its own message for the first check that fails, so this handler
            // only has to return.
            if (!JudgeInfoWrite(FixtureID, FormationName, UseCount, Barcode_Index))
            {
                return;
            }
            // This parse cannot throw, because JudgeInfoWrite has already required int.TryParse to
            // succeed on the same text.
            Barcode = int.Parse(textSerialNumBox.Text);
            // ShowLog runs before the write, so its fresh read returns the values still stored.
            // Those become the "before" half of each log line.
            ShowLog();
            _autoLine.ResendProcessWriteIni(FormationName, FixtureID, UseCount, Barcode);
            MessageBox.Show(Resource.save + Resource.success);
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. The serial must be present
        /// and numeric, then the name, use count and fixture must be non-blank, the fixture must be
        /// in range, and the name must pass AutoLine's check. Use count is never parsed, so any
        /// non-blank text passes.
        /// </summary>
        public bool JudgeInfoWrite(string strFixID, string strFormationName, string strUseCount, string strBarcodeIndex)
        {

            if (string.IsNullOrWhiteSpace(strBarcodeIndex))
            {
                MessageBox.Show(Resource.SerialNum + Resource.cannotBeEmpty);
                return false;
            }
            int iBarcodeIndex;
            if (!int.TryParse(strBarcodeIndex, out iBarcodeIndex))
            {
                MessageBox.Show(Resource.SerialNum + Resource.Illegal);
                return false;
            }
            if (string.IsNullOrWhiteSpace(strFormationName))
            {
                MessageBox.Show(Resource.OutputStatText1 + Resource.cannotBeEmpty);
                return false;
            }

            if (string.IsNullOrWhiteSpace(strUseCount))
            {
                MessageBox.Show(Resource.UseCount + Resource.cannotBeEmpty);
                return false;
            }
            if (string.IsNullOrWhiteSpace(strFixID))
            {
                MessageBox.Show(Resource.FixtureID + Resource.cannotBeEmpty);
                return false;
            }

            int iFixIndexNum;
            // Fixture IDs from 1 up to Config.TotalFixCount inclusive pass; zero, negative and
            // non-numeric IDs are rejected. With 8 fixtures, 8 passes and 9 fails.
            if (!int.TryParse(strFixID, out iFixIndexNum) || iFixIndexNum <= 0 || iFixIndexNum > _autoLine.Config.TotalFixCount)
            {
                MessageBox.Show(Resource.FixIDNotInRange);
                return false;
            }
            
            // The legality rule for formation names lives in AutoLine, not in this form.
            if (!_autoLine.JudgeFormationNameLegal(strFormationName))
            {
                MessageBox.Show(Resource.FormNameErr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 显示日志
        /// </summary>
        public void ShowLog()
        {
            string FormationName = string.Empty;
            string Barcode_Index = string.Empty;
            int FixtureInt = 0;
            int UserCountInt = 0;
            // The serial-number log line prints both the parsed number and the raw box text. For
            // the input "007", it logs 7 and 007.
            int Ibarcode = int.Parse(textSerialNumBox.Text);
            _autoLine.ResendProcessReadIni(ref FormationName, ref FixtureInt, ref UserCountInt, Ibarcode, FixID);
            Common.LogFile.LogHit("写入配置成功");
            Common.LogFile.LogHit(string.Format("序列号由{0}变为{1}", Ibarcode, textSerialNumBox.Text));
            Common.LogFile.LogHit(string.Format("夹具号由{0}变为{1}", FixtureInt, textFixtureBox.Text));
            Common.LogFile.LogHit(string.Format("化成名由{0}变为{1}", FormationName, textFormNameBox.Text));
            Common.LogFile.LogHit(string.Format("循环次数由{0}变为{1}", UserCountInt, textUseCountBox.Text));

        }

    }
}
