/*
 * Shows one variable in a dialog and, in Custom mode, checks the user's input and turns it into a
 * new custom variable item. The caller fills DicVarTypeItem with every known variable and may
 * preset the fields through the string properties. Pressing the add button runs Save_CustomerVar,
 * which checks the name and maps the chosen type and unit back to their enum values. It then
 * checks the expression with PreFixZeroToExpr, CheckVarSetValue and, for non-string types,
 * CheckExprValid. A successful save stores the result in _varItem and closes the window, so the
 * caller reads _varItem after the dialog returns. The static helpers split the expression into
 * operand tokens, check bracket nesting and check that each operator has operands, without
 * evaluating anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using BTS9;

namespace Steps
{
    public partial class VarWnd : Form
    {

        /// <summary>
        /// Selects the dialog mode: BuildIn shows a variable read-only with the add button hidden,
        /// while Custom leaves every field editable.
        /// </summary>
        public enum Type
        {
            BuildIn,
            Custom
        }

        /// <summary>
        /// Result of the dialog. Only a successful add sets it, and it is reset to null when the
        /// window loads, so null after closing means nothing was saved.
        /// </summary>
        public Common.VarItem _varItem = null;//编辑的变量对象

        /// <summary>
        /// When true, the duplicate-name check ignores the entry whose name equals _origVarName, so
        /// an edited variable may keep its own name. It must be set before the add button is
        /// pressed. RefreshLanguage reads it only during construction, when it is still false.
        /// </summary>
        public bool IsModifyCustomVar = false;//是否修改用户自定义变量
        /// <summary>
        /// Typing in the name box does not change this value, so it keeps the name the variable had
        /// before editing.
        /// </summary>
        private string _origVarName = "";//Name last assigned through VarName
        /// <summary>
        /// Mode passed to the constructor; it stays fixed for the window's lifetime.
        /// </summary>
        VarWnd.Type _t = VarWnd.Type.BuildIn;
        /// <summary>
        /// Every known variable, grouped by kind. A flattened copy serves for the duplicate-name
        /// check and as the list of names an expression may reference, and the same dictionary is
        /// handed to the variable picker. With an empty dictionary every name is unique, and only
        /// numbers and the variable's own name pass the token check.
        /// </summary>
        public Dictionary<Common.VarItem.Types, List<Common.VarItem>> DicVarTypeItem = new Dictionary<Common.VarItem.Types, List<Common.VarItem>>();

        /// <summary>
        /// 变量名称
        /// </summary>
        public string VarName
        {
            get
            {
                return this.txtName.Text;
            }
            set
            {
                this.txtName.Text = value;
                // Recording the preset name here lets Save_CustomerVar recognise the variable
                // being edited even after the user changes the text box.
                _origVarName = value;
            }
        }
        /// <summary>
        /// 默认值
        /// </summary>
        public string Default
        {
            get
            {
                // Parsed only in Save_CustomerVar, where text that is not a plain decimal becomes
                // 0.
                return this.txtDefault.Text;
            }
            set
            {
                this.txtDefault.Text = value;
            }
        }
        /// <summary>
        /// 变量类型
        /// </summary>
        public string ValueType
        {
            get
            {
                return comboBoxType.Text;
            }
            set
            {
                // Setting it selects the list item with the same display text, which
                // Save_CustomerVar later maps back to a type enum.
                comboBoxType.Text = value;
            }
        }


        public string Unit
        {
            get
            {
                return comboBoxUnit.Text;
            }
            set
            {
                // The saved variable gets a unit enum only when this text matches one of the
                // GetUnit strings for Common.VarCustom.AllUnit. Otherwise the unit stays as the
                // new VarCustom had it.
                comboBoxUnit.Text = value;
            }
        }
        public string Description
        {
            get
            {
                // Raw text with spaces included; Save_CustomerVar strips spaces from its own copy.
                return this.txtDes.Text;
            }
            set
            {
                this.txtDes.Text = value;
            }
        }
        /// <summary>
        /// _t is assigned before anything else because RefreshLanguage and the BuildIn lock-down
        /// below both read it.
        /// </summary>
        public VarWnd(VarWnd.Type t)
        {
            _t = t;
            this.InitializeComponent();

            this.Icon = Common.ProgramImage.Icon;
            // IsModifyCustomVar is still false here, so a Custom window always gets the add
            // caption. RefreshLanguage is called only from this constructor.
            this.RefreshLanguage();
            IsModifyCustomVar = false;

            // The combo items are the display texts of Common.ValueType.AllType in that order.
            // Save_CustomerVar matches the selected text against the same Text calls, so both
            // loops must use the same source.
            foreach (Common.ValueType.Type enumKey in Common.ValueType.AllType)
            {
                comboBoxType.Items.Add(Common.ValueType.Text(enumKey));
            }
            // Preselects the Invalid type's text; Save_CustomerVar maps whatever text is selected
            // back to its enum.
            comboBoxType.Text = Common.ValueType.Text(Common.ValueType.Type.Invalid);

            //添加单位信息
            foreach (Common.Unit.UnitIndex unitType in Common.VarCustom.AllUnit)
            {
                // Unit strings come from Common.Unit.GetUnit, the same call Save_CustomerVar uses
                // to turn the chosen text back into a UnitIndex.
                comboBoxUnit.Items.Add(Common.Unit.GetUnit(unitType));
            }
            // BuildIn mode only displays: the add button is hidden and every input is locked, so
            // the UI gives no way to run Save_CustomerVar.
            if (this._t == VarWnd.Type.BuildIn)
            {
                btnAdd.Visible = false;
                txtName.ReadOnly = true;
                txtDefault.ReadOnly = true;
                comboBoxType.Enabled = false;
                comboBoxUnit.Enabled = false;               
                txtDes.ReadOnly = true;
            }
        }

        private void VarWnd_Load(object sender, EventArgs e)
        {
            // Clears any result left from an earlier showing, so afterwards _varItem is non-null
            // only when btnAdd_Click succeeds during this showing.
            _varItem = null;
        }
        /// <summary>
        /// 界面文本的语言
        /// </summary>
        private void RefreshLanguage()
        {
            // In Custom mode the description box holds the variable's expression, so it gets the
            // expression-editor label. The button caption depends on IsModifyCustomVar.
            if (this._t == VarWnd.Type.Custom)
            {
                this.Text = Common.Resource.Resource.varCustom;
                lblDes.Text = Common.Resource.Resource.editExpression;
                if (!this.IsModifyCustomVar)
                {
                    btnAdd.Text = Common.Resource.Resource.add;
                }
                else
                {
                    btnAdd.Text = Common.Resource.Resource.ok;
                }
            }
            else
            {
                // BuildIn mode never shows the button, so only the title and the description label
                // differ.
                this.Text = Common.Resource.Resource.varBuildIn;
                lblDes.Text = Common.Resource.Resource.variableDescriable;
            }
            // Field labels are the same in both modes.
            lblVarName.Text = Common.Resource.Resource.VariableName;
            lblValueType.Text = Common.Resource.Resource.valueType;
            lblDefaultValue.Text = Common.Resource.Resource.defaultvalue;
            lblUnit.Text = Common.Resource.Resource.unit;
        }

        private void txtDes_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // Opens the variable picker modally over the same variable dictionary this window uses
            // for validation.
            VarListWnd formChildVarList = new VarListWnd(new System.Drawing.Point(0, 0));
            formChildVarList.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
            formChildVarList.DicVarTypeItem = DicVarTypeItem;
            formChildVarList.ShowDialog();
            // After the picker closes, its _CurrVarItem is wrapped as a VarParam, and that
            // VarParam's Name is appended at the end of the expression text, not at the caret.
            Common.VarParam content = new Common.VarParam(formChildVarList._CurrVarItem, 0);

            Common.ParamValueBase paramValue = new Common.ParamValueBase();
            paramValue.SetValue(content);
            this.txtDes.AppendText(content.Name);

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Save_CustomerVar fills a fresh VarCustom in place. On failure the window stays open
            // with the user's input, so it can be corrected.
            Common.VarCustom varCustom = new Common.VarCustom();
            if (Save_CustomerVar(ref varCustom))
            {

                // Wraps the saved definition as a CustomVarItem. Closing only after this
                // assignment is what makes _varItem the dialog's result.
                Common.VarItem varItem = new Common.VarItem(Common.VarItem.Types.CustomVarItem);
                varItem.SetVarCustom(varCustom);
                this._varItem = varItem;
                this.Close();
            }
        }

        /// <summary>
        /// Checks the form and fills varCustom. Returns false after showing a message for a bad
        /// name, a duplicate name or a bad expression; CheckExprValid shows its own message.
        /// Returns false without a message when an exception is caught and logged.
        /// </summary>
        private bool Save_CustomerVar(ref Common.VarCustom varCustom)
        {
            try
            {
                string strVarName = "";
                string strError = "";
                string strExp = "";
                string strTemp = "";
                string strDesc = "";
                uint varID = 0;


                strDesc = this.txtDes.Text;
                // Spaces are removed before any checks, so 'a + b' is checked and stored as 'a+b'.
                strDesc = strDesc.Replace(" ", "");
                strExp = strDesc;
                bool bHaveVar = false;
                strVarName = txtName.Text;
                strTemp = txtName.Text;
                if (strVarName.Length <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.ValueNameErrorPleaseInputAgain);
                    return false;
                }
                //以数字开头是不可以的
                for (int i = 0; i <= 9; i++)
                {
                    // Rejects names whose first character is any digit from 0 to 9, e.g. '2speed';
                    // later characters are not restricted here.
                    if (strVarName.StartsWith(i.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.ValueNameErrorPleaseInputAgain);
                        return false;
                    }
                }
                bool bFind = false;
                //查找名字是否重复
                {
                    // Flattens every list in DicVarTypeItem, so all variable kinds share one name
                    // space.
                    List<Common.VarItem> lstAll = new List<Common.VarItem>();
                    foreach (KeyValuePair<Common.VarItem.Types, List<Common.VarItem>> kvp in this.DicVarTypeItem)
                    {
                        if (kvp.Value.Count > 0)
                        {
                            lstAll.AddRange(kvp.Value);
                        }
                    }
                    for (int j = 0; j < lstAll.Count; j++)
                    {
                        //修改自定义变量时只对当前变量特殊判断，其他变量的判断不走下面的分支
                        if (IsModifyCustomVar && lstAll[j].Name == _origVarName)
                        {
                            continue;
                        }
                        // The comparison is case-sensitive: with 'Speed' present, 'speed' is
                        // accepted. When editing 'Speed' with IsModifyCustomVar true and
                        // _origVarName 'Speed', keeping the name passes, while renaming it to an
                        // existing 'Temp' fails.
                        if (lstAll[j].Name == strVarName)
                        {
                            System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.ValueNameRepeatPleaseInputAgain);

                            return false;
                        }

                    }
                }
                if (!bFind)
                {
                    //检查公式是否正确
                    string strValueType = "";
                    // Date is the fallback type: it applies when nothing is selected or when the
                    // selected text matches no type text.
                    Common.ValueType.Type vtRtn = Common.ValueType.Type.Date;

                    // Maps the display text back to the enum by comparing it with
                    // Common.ValueType.Text for each type; the first match wins.
                    if (comboBoxType.SelectedIndex >= 0)
                    {
                        bHaveVar = false;
                        strValueType = comboBoxType.SelectedItem.ToString();
                        foreach (Common.ValueType.Type enumKey in Common.ValueType.AllType)
                        {
                            if (Common.ValueType.Text(enumKey) == strValueType)
                            {
                                vtRtn = enumKey;
                                bHaveVar = true;
                                break;
                            }
                        }
                        if (!bHaveVar)
                        {
                            vtRtn = Common.ValueType.Type.Date;
                        }
                    }
                    // Types whose enum value is below 1 run neither branch below, so the method
                    // returns true with varCustom as the caller created it.
                    if ((int)vtRtn >= 1)
                    {
                        // The three string types are stored as literal text, so only the token,
                        // bracket and operator checks run and CheckExprValid is skipped.
                        if (vtRtn == Common.ValueType.Type.String16 || vtRtn == Common.ValueType.Type.String32 || vtRtn == Common.ValueType.Type.String64)
                        {
                            // Zero-prefixing also changes the stored text in this branch: a
                            // description of '-5' is saved as '0-5'.
                            PreFixZeroToExpr(ref strExp);
                            //公式检查时表达式是没有等号和他后面的东西的
                            if (CheckVarSetValue(strTemp, this.DicVarTypeItem, ref strExp, ref strError))
                            {
                                // Truncation keeps the first N characters, where N is 16, 32 or 64
                                // by type. For example, a 20-character expression for String16 is
                                // stored as its first 16 characters; shorter text is kept as is.
                                int iLen = strExp.Length;
                                //限制字符串长度
                                if (vtRtn == Common.ValueType.Type.String16)
                                {
                                    if (iLen >= 16)
                                    {
                                        strExp = strExp.Substring(0, 16);
                                    }
                                }
                                else if (vtRtn == Common.ValueType.Type.String32)
                                {
                                    if (iLen >= 32)
                                    {
                                        strExp = strExp.Substring(0, 32);
                                    }
                                }
                                else if (vtRtn == Common.ValueType.Type.String64)
                                {
                                    if (iLen >= 64)
                                    {
                                        strExp = strExp.Substring(0, 64);
                                    }
                                }
                                varCustom.Description = strExp;
                                double dfDefault;
                                string strUnit;
                                // The unit enum is set only when a list item is selected and its
                                // text equals a GetUnit string; otherwise varCustom.Unit keeps its
                                // initial value.
                                if (comboBoxUnit.SelectedIndex < 0)
                                {
                                    strUnit = comboBoxUnit.Text;
                                }
                                else
                                {
                                    bHaveVar = false;
                                    strUnit = comboBoxUnit.Text;
                                    foreach (Common.Unit.UnitIndex unitType in Common.VarCustom.AllUnit)
                                    {
                                        if (Common.Unit.GetUnit(unitType) == strUnit)
                                        {
                                            varCustom.Unit = unitType;
                                            bHaveVar = true;
                                            break;
                                        }
                                    }
                                    if (!bHaveVar)
                                    {
                                        strUnit = comboBoxUnit.Text;
                                    }
                                }
                                ((Common.VarBase)varCustom).VarID = varID;
                                // strVarName is reused here for the default-value text.
                                strVarName = txtDefault.Text;
                                dfDefault = 0;
                                // Only plain decimals such as '-3.5' or '12' are converted.
                                // Anything else, e.g. '1e3', '+2' or empty text, gives a default
                                // of 0 without a message.
                                if (IsMinusNumber(strVarName))
                                {
                                    dfDefault = Convert.ToDouble(strVarName);
                                }
                                varCustom.DefaultValue = dfDefault;
                                ((Common.VarBase)varCustom).DataType = vtRtn;
                                varCustom.Name = strTemp;

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.ExpressionEditError + " " + strError);
                                return false;
                            }
                        }
                        else
                        {
                            // Non-string types reread the controls and keep two copies of the
                            // expression. strTempExp is zero-prefixed only for checking, while
                            // strDesc, with spaces removed but no inserted zeros, is what gets
                            // stored.
                            strTemp = txtName.Text;
                            strDesc = txtDes.Text;
                            strDesc = strDesc.Replace(" ", "");
                            string strTempExp = "";
                            strTempExp = strDesc;
                            //检查表达式
                            PreFixZeroToExpr(ref strTempExp);
                            if (CheckVarSetValue(strTemp, this.DicVarTypeItem, ref strTempExp, ref strError))
                            {
                                strVarName = txtDefault.Text;
                                double dfDefault = 0;
                                if (IsMinusNumber(strVarName))
                                {
                                    dfDefault = Convert.ToDouble(strVarName);
                                }
                                string strvarUnit;
                                if (comboBoxUnit.SelectedIndex < 0)
                                {
                                    // strVarName now holds the unit text, and the unit is resolved
                                    // the same way as in the string branch.
                                    strVarName = comboBoxUnit.Text;
                                }
                                else
                                {
                                    bHaveVar = false;
                                    strVarName = comboBoxUnit.Text;
                                    foreach (Common.Unit.UnitIndex unitType in Common.VarCustom.AllUnit)
                                    {
                                        if (Common.Unit.GetUnit(unitType) == strVarName)
                                        {
                                            varCustom.Unit = unitType;
                                            bHaveVar = true;
                                            break;
                                        }
                                    }
                                    if (!bHaveVar)
                                    {
                                        strVarName = comboBoxUnit.Text;
                                    }
                                }
                                strvarUnit = strVarName;
                                if (strvarUnit.Length > 8) strvarUnit = strvarUnit.Substring(0, 8);
                                
                                // Name, DataType and Description must be filled before
                                // CheckExprValid, which reads all three from varCustom.
                                varCustom.DefaultValue = dfDefault;
                                ((Common.VarBase)varCustom).DataType = vtRtn;
                                varCustom.Name = strTemp;
                                varCustom.Description = strDesc;
                                // CheckExprValid shows its own message on failure, so none is
                                // shown here.
                                if (!CheckExprValid(varCustom))
                                {
                                    return false;
                                }
                                ((Common.VarBase)varCustom).VarID = varID;

                               
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.ExpressionEditError + " " + strError);
                                return false;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception is only written to the log: the user sees no message and the
                // window stays open.
                Common.LogFile.LogErr(e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 在表达式开头以及'(' '=' ','后面的正负号前补0
        /// </summary>
        /// <param name="strExp"></param>
        public static void PreFixZeroToExpr(ref string strExp)
        {
            // The loop rereads Length on each pass, so it also covers characters shifted by an
            // insert. Tracing 'a=(-b,+c)': a '0' goes before '-' at '(' and another before '+' at
            // ',', giving 'a=(0-b,0+c)'; '-5' becomes '0-5'. Callers remove spaces first, so a
            // sign right after '(' is adjacent to it.
            for (int i = 0; i < strExp.Length; i++)
            {
                char cTemp = strExp[i];

                if (i == 0)
                {
                    if (cTemp == '+' || cTemp == '-')
                    {
                        // After the insert, index 0 holds '0' and the sign sits at index 1, where
                        // it no longer counts as leading and is left alone.
                        strExp = strExp.Insert(i, "0");
                    }

                }
                // The zero turns a sign into a binary operator with a left operand, which
                // CheckOperatorParam requires. Without it, '(-b' fails the '-' check because only
                // '(' comes before the '-'.
                if (cTemp == '(' || cTemp == '=' || cTemp == ',')
                {
                    if (i + 1 < strExp.Length)
                    {
                        char cTemp1 = strExp[i + 1];
                        if ( (cTemp1 == '+' || cTemp1 == '-'))
                        {
                            strExp = strExp.Insert(i + 1, "0");
                        }
                    }
                }

            }

        }
        /// <summary>
        /// 把自定义变量的表达式转换成逆波兰表达式，以检查表达式是否有效
        /// </summary>
        /// <param name="VarCustom"></param>
        /// <returns></returns>
        public static bool CheckExprValid(Common.VarCustom VarCustom)
        {
            string strExpression = "";

            // Working objects for the ReversePolish translation, created fresh on each call.
            ExcuteCodeS excCode = new ExcuteCodeS();
            ExcuteCodeS excuterCode = new ExcuteCodeS();
            ReversePolish rp = new ReversePolish();
            FConstVarS fConstVar = new FConstVarS();
            IntConstVarS intConstVar = new IntConstVarS();
            U32ConstVarS u32ConstVar = new U32ConstVarS();
            MsgSubPackTS prevNextMsg = new MsgSubPackTS();
            VirtualDBCSwitchVarS virtualDBCVar = new VirtualDBCSwitchVarS();
            InterMediateVarS interMediateVar = new InterMediateVarS();
            string strError = "";

            strExpression = VarCustom.Name;
            strExpression = strExpression.Trim('\0');
            // A variable whose name is empty after trimming NUL characters is accepted without
            // translation.
            if (strExpression.Length == 0)
            {
                return true;
            }
            strError = "";
            strExpression = VarCustom.Description;
            strExpression = strExpression.Trim('\0');
            // An empty expression is accepted without translation as well.
            if (strExpression.Length == 0)
            {
                return true;
            }
            // The translator gets an assignment 'Name=Description', e.g. 'Temp=a+b*2', with the
            // variable's own name on its left side.
            strExpression = VarCustom.Name.Trim('\0') + "=" + strExpression;

            excuterCode.m_vcExcuteCodes.Clear();

            byte varType = 0;//先赋一个默认值;
            if (((Common.VarBase)VarCustom).DataType == Common.ValueType.Type.Date)
            {
                varType = (byte)8;//date类型

            }
            ConstomVarS condParameterCustomVar = new ConstomVarS();
            PtrVarS varPtr = new PtrVarS();
            // Success of this translation decides the result: on failure its error text is shown
            // and false is returned.
            if (!rp.ExplainPoloshUseID(varType, ref strExpression, ref condParameterCustomVar, ref varPtr, ref interMediateVar, ref fConstVar, ref intConstVar, ref u32ConstVar, ref excuterCode, ref prevNextMsg, ref strError))
            {
                System.Windows.Forms.MessageBox.Show(strError);
                return false;
            }
           
            rp.CancelExcuteStatus(excuterCode.m_vcExcuteCodes.Count, ref interMediateVar, ref excuterCode);

            for (int tmpIndex = 0; tmpIndex < excuterCode.m_vcExcuteCodes.Count; tmpIndex++)
            {
                ExcuteCode excuterExcuteCode = new ExcuteCode();
                excuterExcuteCode = excuterCode.m_vcExcuteCodes[tmpIndex];
                excCode.m_vcExcuteCodes.Add(excuterExcuteCode);
            }

            return true;
        }
        //校验变量赋值表达式是否有效
        public static bool CheckVarSetValue(string strName, Dictionary<Common.VarItem.Types, List<Common.VarItem>> dicVarTypeItem, ref string strValue, ref string strError)
        {
            // A null or empty expression fails without setting strError, so Save_CustomerVar shows
            // the expression error with nothing after it, and an empty description cannot be
            // saved.
            if (strValue == null || strValue.Length == 0)
            {
                return false;
            }

            List<string> strAllVarName = new List<string>();
            List<Common.VarItem> allVarItem = new List<Common.VarItem>();
            foreach (KeyValuePair<Common.VarItem.Types, List<Common.VarItem>> kvp in dicVarTypeItem)
            {
                if (kvp.Value.Count > 0)
                {
                    allVarItem.AddRange(kvp.Value);
                }
            }
            for (int i = 0; i < allVarItem.Count; i++)
            {
                strAllVarName.Add(allVarItem[i].Name);
            }
            // The variable's own name is allowed too, so an expression may refer to the variable
            // being defined, e.g. 'x+1' for x.
            strAllVarName.Add(strName);

            string strExprTemp = strValue;
            //去除空格符
            strValue = strExprTemp.Replace(" ", "");

            //定义所有的分割字符
            string[] arrVar = { "(", ")", "[", "]", "{", "}", "+", "-", "*", "/", ">", "<", ">=", "<=", "==", "!=", "=", "&&", "||", "&", "|", "!", "^", ",", " ", ";", "%" };

            //检查分割出的各个小项是否在变量列表里面 外加是不是一个有效的常数
            string[] arrStrVar = strValue.Split(arrVar, StringSplitOptions.RemoveEmptyEntries);
            // Splitting on every operator, bracket and separator leaves the operand tokens:
            // 'a>=(b+12.5)' gives 'a', 'b' and '12.5'. Each must be a non-negative number or a
            // known name.
            bool bFind = false;
            string strVarTemp = "";
            foreach (string strVar in arrStrVar)
            {
                bFind = false;
                strVarTemp = strVar.Trim();
                if (strVarTemp.Length == 0)
                {
                    continue;
                }
                //是一个合法的常数
                if (IsNumber(strVarTemp))
                {
                    bFind = true;
                    continue;
                }
                foreach (string strTemp in strAllVarName)
                {
                    // The names AuxVolt and AuxTemp also accept an indexed form Name_N, where N is
                    // a positive integer. 'AuxVolt_3' passes; 'AuxVolt_0' and 'AuxVolt_x' do not.
                    // This applies only when that name is in the variable list.
                    if (strTemp == "AuxVolt" || strTemp == "AuxTemp")
                    {
                        if (strVarTemp.StartsWith(strTemp))
                        {
                            string[] var = strVarTemp.Split('_');
                            if (var.Length == 2 && var[0] == strTemp)
                            {
                                uint tmpId = 0;
                                bool bSucceed = uint.TryParse(var[1], out tmpId);
                                if (bSucceed && tmpId > 0)
                                {
                                    bFind = true;
                                    break; 
                                }
                            }
                        }
                    }
                    if (strTemp == strVarTemp)
                    {
                        bFind = true;
                        break;
                    }
                }
                // The first unknown token is returned as strError, and the remaining tokens are
                // not examined.
                if (!bFind)
                {
                    //表达式变量 找 变量表不到
                    strError = strVar;
                    return false;
                }
            }

            //检查各种括号是否有效
            arrStrVar = strValue.Split(arrStrVar, StringSplitOptions.RemoveEmptyEntries);
            // Splitting the expression by its operand tokens leaves only operator and bracket
            // runs: 'a=(b+1)*c' yields '=(', '+' and ')*'. The scan keeps a stack of open
            // brackets. While iBrace is not negative it equals the stack size, so reading the top
            // after a decrement stays within the list.
            int iBrace = 0;
            List<char> vcBrace = new List<char>();

            for (int n = 0; n < arrStrVar.Length; n++)
            {
                string strMiddleTmp = arrStrVar[n];
                strMiddleTmp = strMiddleTmp.Trim();
                string strTmp = strMiddleTmp;
                for (int i = 0; i < strTmp.Length; i++)
                {
                    if (strTmp[i] == '(' || strTmp[i] == '[' || strTmp[i] == '{')
                    {
                        iBrace++;
                        vcBrace.Add(strTmp[i]);
                        continue;
                    }
                    if (strTmp[i] == ')')
                    {
                        iBrace--;
                        if (iBrace < 0)
                        {
                            strError = Common.Resource.Resource.syntaxForamtError;
                            break;
                        }
                        else
                        {
                            // A closer must match the most recent opener: '([a)]' fails at ')'
                            // because '[' is on top. Setting iBrace to -1 makes the outer loop
                            // stop as well.
                            if (vcBrace[vcBrace.Count - 1] != '(')
                            {
                                strError = Common.Resource.Resource.syntaxForamtError;
                                iBrace = -1;
                                break;
                            }
                            else
                            {
                                vcBrace.RemoveAt(vcBrace.Count - 1);
                            }
                        }
                    }
                    else if (strTmp[i] == ']')
                    {
                        iBrace--;
                        if (iBrace < 0)
                        {
                            strError = Common.Resource.Resource.syntaxForamtError;
                            break;
                        }
                        else
                        {
                            if (vcBrace[vcBrace.Count - 1] != '[')
                            {
                                strError = Common.Resource.Resource.syntaxForamtError;
                                iBrace = -1;
                                break;
                            }
                            else
                            {
                                vcBrace.RemoveAt(vcBrace.Count - 1);
                            }
                        }
                    }
                    else if (strTmp[i] == '}')
                    {
                        iBrace--;
                        if (iBrace < 0)
                        {
                            strError = Common.Resource.Resource.syntaxForamtError;
                            break;
                        }
                        else
                        {
                            if (vcBrace[vcBrace.Count - 1] != '{')
                            {
                                strError = Common.Resource.Resource.syntaxForamtError;
                                iBrace = -1;
                                break;
                            }
                            else
                            {
                                vcBrace.RemoveAt(vcBrace.Count - 1);
                            }
                        }
                    }
                }
                // A negative depth marks an error found in the inner loop, whose break leaves only
                // that loop; this stops the scan of the remaining runs.
                if (iBrace < 0)
                {
                    break;
                }
            }
            //表达式 括号不成对
            if (iBrace != 0)
            {
                // Covers both a mismatch, where the depth was forced to -1, and unclosed openers
                // such as '(a+b'.
                strError = Common.Resource.Resource.syntaxForamtError;
                return false;
            }

            // Every supported operator is checked in turn, and the message names the first one
            // whose operands are incomplete; e.g. 'a+' fails at '+'.
            List<BTS.EnumOperatorID> lstOp = new List<BTS.EnumOperatorID>();

            lstOp.Add(BTS.EnumOperatorID.OP_Plus_2);      //+
            lstOp.Add(BTS.EnumOperatorID.OP_Sub_2);       //-
            lstOp.Add(BTS.EnumOperatorID.OP_Mul_2);       //*
            lstOp.Add(BTS.EnumOperatorID.OP_Div_2);       //除
            lstOp.Add(BTS.EnumOperatorID.OP_Mod_2);       //%
            lstOp.Add(BTS.EnumOperatorID.OP_Assign_2);    //=
            lstOp.Add(BTS.EnumOperatorID.OP_MT_2);	//>，大于
            lstOp.Add(BTS.EnumOperatorID.OP_LT_2);	//<，小于
            lstOp.Add(BTS.EnumOperatorID.OP_Equal_2);	//==	相等
            lstOp.Add(BTS.EnumOperatorID.OP_MTE_2);	//>=	大于等于
            lstOp.Add(BTS.EnumOperatorID.OP_LTE_2);	//<=	小于等于
            lstOp.Add(BTS.EnumOperatorID.OP_NE_2);	//!=	不等
            lstOp.Add(BTS.EnumOperatorID.OP_And_2);	//&&	C语言中的逻辑与
            lstOp.Add(BTS.EnumOperatorID.OP_Or_2);	//||	C语言中的逻辑或
            lstOp.Add(BTS.EnumOperatorID.OP_BitAnd_2);	//&	C语言中的与
            lstOp.Add(BTS.EnumOperatorID.OP_BitOr_2);	//|	C语言中的或
            lstOp.Add(BTS.EnumOperatorID.OP_BitNot_2);	//!	C语言中的非
            lstOp.Add(BTS.EnumOperatorID.OP_Xor_2);	//^	C语言中的异或

            for (int i = 0; i < lstOp.Count; i++)
            {
                if (!CheckOperatorParam(lstOp[i], strValue))
                {
                    strError = EnumOperatorIDToStr(lstOp[i]) + Common.Resource.Resource.paramError;
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 检查本操作符运算是不是没有遗漏。
        /// 要求操作符的左右都是有效的，且操作符的运算量不应该少
        /// </summary>
        /// <param name="eOp"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool CheckOperatorParam(BTS.EnumOperatorID eOp, string strValue)
        {
            string strOp = EnumOperatorIDToStr(eOp);
            int iParamCount = EnumOperatorIDToParamCount(eOp);
            // An operator with no operand count, i.e. any outside the list in
            // EnumOperatorIDToParamCount, is rejected before any search.
            if (iParamCount <= 0)
            {
                return false;
            }
            int iStart = 0;
            int iLeftEnd = 0;
            int iRightStart = 0;

            string strExpCheck = "";
            strExpCheck = strValue;

            // Each occurrence of strOp is examined from left to right, and one failing occurrence
            // fails the operator.
            iStart = strExpCheck.IndexOf(strOp, iStart);

            while (iStart >= 0)
            {
                // Neighbouring characters decide whether the match is half of a two-character
                // operator. A preceding '>', '<' or '!' makes it the second half, and a following
                // '=', '&' or '|' makes it the first half. In 'a>=b', both the '>' and the '='
                // checks see left 'a' and right 'b'. At index 0 both bounds keep their previous
                // values, which are 0 on the first match.
                if (iStart >= 1)
                {
                    string strLeft = strExpCheck.Substring(iStart - 1, 1);
                    if (strLeft == ">" || strLeft == "<" || strLeft == "!")
                    {
                        iLeftEnd = iStart - 1;
                        iRightStart = iStart + 1;
                    }
                    else if (iStart + 1 < strExpCheck.Length)
                    {
                        string strStringRight = strExpCheck.Substring(iStart + 1, 1);
                        if (strStringRight == "=" || strStringRight == "&" || strStringRight == "|")
                        {
                            iLeftEnd = iStart;
                            iRightStart = iStart + 2;
                        }
                        else
                        {
                            iLeftEnd = iStart;
                            iRightStart = iStart + 1;
                        }
                    }
                    else
                    {
                        iLeftEnd = iStart;
                        iRightStart = iStart + 1;
                    }
                }
                bool bValid = false;
                // strLeftFix holds the text after the operator; when the match is at index 0 on
                // the first pass, it is the whole string.
                string strLeftFix = strExpCheck.Substring(iRightStart, strExpCheck.Length - iRightStart);
                //检查右边
                
                if (strOp == "!")
                {
                    // For '!' the first deciding character counts. An operator character or closer
                    // fails; an operand character returns true for the whole method; other
                    // characters, such as '!' itself, are skipped. So '!a' and 'a!=b' pass, while
                    // '!)' and '!+a' fail.
                    for (int j = 0; j < strLeftFix.Length; j++)
                    {
                        if (strLeftFix[j] == '+' || strLeftFix[j] == '-' ||
                            strLeftFix[j] == '*' || strLeftFix[j] == '/' ||
                            strLeftFix[j] == '>' || strLeftFix[j] == '<' ||
                            strLeftFix[j] == '=' || strLeftFix[j] == '&' ||
                            strLeftFix[j] == '|' || strLeftFix[j] == '^' || strLeftFix[j] == '%')
                        {
                            return false;
                        }
                        else if (strLeftFix[j] == '(' || strLeftFix[j] == '[' || strLeftFix[j] == '{' || strLeftFix[j] == ' ')
                        {
                            continue;
                        }
                        else if (strLeftFix[j] == ')' || strLeftFix[j] == ']' || strLeftFix[j] == '}')
                        {
                            return false;
                        }
                        else if ((strLeftFix[j] >= '0' && strLeftFix[j] <= '9')
                            || (strLeftFix[j] >= 'a' && strLeftFix[j] <= 'z')
                            || (strLeftFix[j] >= 'A' && strLeftFix[j] <= 'Z')
                            || strLeftFix[j] == '_' || strLeftFix[j] > 127)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // Openers and spaces may come first, then an operand character must follow: an
                    // ASCII letter, digit, underscore or any character above 127. 'a*(b' passes,
                    // 'a*)' and 'a+*b' fail, and a trailing 'a+' fails because nothing follows.
                    for (int j = 0; j < strLeftFix.Length; j++)
                    {
                        if (strLeftFix[j] == '(' || strLeftFix[j] == '[' || strLeftFix[j] == '{' || strLeftFix[j] == ' ')
                        {
                            continue;
                        }
                        if (strLeftFix[j] == ')' || strLeftFix[j] == ']' || strLeftFix[j] == '}')
                        {
                            return false;
                        }
                        else if ((strLeftFix[j] >= '0' && strLeftFix[j] <= '9')
                            || (strLeftFix[j] >= 'a' && strLeftFix[j] <= 'z')
                            || (strLeftFix[j] >= 'A' && strLeftFix[j] <= 'Z')
                            || strLeftFix[j] == '_' || strLeftFix[j] > 127)
                        {
                            //要检查右边数据是不是一个完整的-----实质是识别右边是不是一个完整的参数
                            bValid = true;
                            break;
                        }
                        return false;
                    }
                }
                if (!bValid)
                {
                    return false;
                }
                //2个及2个以上参数的运算操作符，尤其是有优先级的前面应该有东西-----实质是识别前面是不是一个完整的参数
                if (iParamCount > 1)
                {
                    string strLeftJudge = strExpCheck.Substring(0, iLeftEnd);
                    bValid = false;
                    strLeftJudge = strLeftJudge.Trim();
                    if (strLeftJudge.Length == 0)
                    {
                        return false;
                    }

                    for (int j = strLeftJudge.Length - 1; j >= 0; j--)
                    {
                        if (strLeftJudge[j] == ')' || strLeftJudge[j] == ']' || strLeftJudge[j] == '}' || strLeftJudge[j] == ' ')
                        {
                            continue;
                        }
                        else if (strLeftJudge[j] == '(' || strLeftJudge[j] == '[' || strLeftJudge[j] == '{')
                        {
                            return false;
                        }
                        else if ((strLeftJudge[j] >= '0' && strLeftJudge[j] <= '9')
                            || (strLeftJudge[j] >= 'a' && strLeftJudge[j] <= 'z')
                            || (strLeftJudge[j] >= 'A' && strLeftJudge[j] <= 'Z')
                            || strLeftJudge[j] == '_' || strLeftJudge[j] > 127)
                        {
                            bValid = true;
                            break;
                        }
                        return false;
                    }
                    if (!bValid)
                    {
                        return false;
                    }
                }
                else
                {
                    strExpCheck = strLeftFix;
                }

                //寻找下一个操作符
                // From the right operand on, so the second half of "==", "&&" or "||" is not taken as a match.
                iStart = strExpCheck.IndexOf(strOp, iRightStart);

            }
            return true;
        }
        /// <summary>
        /// 检查是不是非负数
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        public static bool IsNumber(string strNumber)
        {
            if (strNumber == null || strNumber.Length == 0)
            {
                return false;
            }
            strNumber = strNumber.Trim();
            // Digits with at most one '.', which may come last: '12', '3.' and '1.5' match, while
            // '.5', '-1' and '1e3' do not. A sign never reaches this check, because '+' and '-'
            // split the expression into tokens.
            string pattern = @"^[0-9]+[0-9]*[.]?[0-9]*$";
            return Regex.IsMatch(strNumber, pattern);
        }
        /// <summary>
        /// 检查是不是小数-是不是支持负号
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        public static bool IsMinusNumber(string strNumber)
        {
            if (strNumber == null || strNumber.Length == 0)
            {
                return false;
            }
            strNumber = strNumber.Trim();
            // An optional leading '-', then digits, then an optional '.' that must be followed by
            // digits, after trimming surrounding spaces. '-3.5' and '7' match; '3.', '+3' and '.5'
            // do not.
            string pattern = @"^\-?[0-9]+(\.[0-9]+)?$";
            return Regex.IsMatch(strNumber, pattern);
        }
        /// <summary>
        /// Source text of each operator that CheckVarSetValue checks. Any other value maps to an
        /// empty string, which CheckOperatorParam never searches for, because
        /// EnumOperatorIDToParamCount gives such a value -1.
        /// </summary>
        public static string EnumOperatorIDToStr(BTS.EnumOperatorID eOp)
        {
            string strOP = "";
            switch (eOp)
            {
                case BTS.EnumOperatorID.OP_Plus_2:      //+
                    strOP = "+";
                    break;
                case BTS.EnumOperatorID.OP_Sub_2:       //-
                    strOP = "-";
                    break;
                case BTS.EnumOperatorID.OP_Mul_2:       //*
                    strOP = "*";
                    break;
                case BTS.EnumOperatorID.OP_Div_2:       //除
                    strOP = "/";
                    break;
                case BTS.EnumOperatorID.OP_Assign_2:    //=
                    strOP = "=";
                    break;
                case BTS.EnumOperatorID.OP_MT_2:	//>，大于
                    strOP = ">";
                    break;
                case BTS.EnumOperatorID.OP_LT_2:	//<，小于
                    strOP = "<";
                    break;
                case BTS.EnumOperatorID.OP_Equal_2:	//==	相等
                    strOP = "==";
                    break;
                case BTS.EnumOperatorID.OP_MTE_2:	//>=	大于等于
                    strOP = ">=";
                    break;
                case BTS.EnumOperatorID.OP_LTE_2:	//<=	小于等于
                    strOP = "<=";
                    break;
                case BTS.EnumOperatorID.OP_NE_2:	//!=	不等
                    strOP = "!=";
                    break;
                case BTS.EnumOperatorID.OP_And_2:	//&&	C语言中的逻辑与
                    strOP = "&&";
                    break;
                case BTS.EnumOperatorID.OP_Or_2:	//||	C语言中的逻辑或
                    strOP = "||";
                    break;
                case BTS.EnumOperatorID.OP_BitAnd_2:	//&	C语言中的与
                    strOP = "&";
                    break;
                case BTS.EnumOperatorID.OP_BitOr_2:	//|	C语言中的或
                    strOP = "|";
                    break;
                case BTS.EnumOperatorID.OP_BitNot_2:	//!	C语言中的非
                    strOP = "!";
                    break;
                case BTS.EnumOperatorID.OP_Xor_2:	//^	C语言中的异或
                    strOP = "^";
                    break;
                case BTS.EnumOperatorID.OP_Mod_2:       //%
                    strOP = "%";
                    break;
                default:
                    strOP = "";
                    break;
            }
            return strOP;
        }
        /// <summary>
        /// Operand counts for the same operators: 1 for '!' and 2 for all others, with -1 for
        /// anything else, which CheckOperatorParam treats as a failure. A count of 1 skips the
        /// left-operand check.
        /// </summary>
        public static int EnumOperatorIDToParamCount(BTS.EnumOperatorID eOp)
        {
            int iOpCount = -1;
            switch (eOp)
            {
                case BTS.EnumOperatorID.OP_Plus_2:      //+
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_Sub_2:       //-
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_Mul_2:       //*
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_Div_2:       //除
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_Assign_2:    //=
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_MT_2:	//>，大于
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_LT_2:	//<，小于
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_Equal_2:	//==	相等
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_MTE_2:	//>=	大于等于
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_LTE_2:	//<=	小于等于
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_NE_2:	//!=	不等
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_And_2:	//&&	C语言中的逻辑与
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_Or_2:	//||	C语言中的逻辑或
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_BitAnd_2:	//&	C语言中的与
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_BitOr_2:	//|	C语言中的或
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_BitNot_2:	//!	C语言中的非
                    iOpCount = 1;
                    break;
                case BTS.EnumOperatorID.OP_Xor_2:	//^	C语言中的异或
                    iOpCount = 2;
                    break;
                case BTS.EnumOperatorID.OP_Mod_2:       //%
                    iOpCount = 2;
                    break;
                default:
                    iOpCount = -1;
                    break;
            }
            return iOpCount;
        }
    }
}
