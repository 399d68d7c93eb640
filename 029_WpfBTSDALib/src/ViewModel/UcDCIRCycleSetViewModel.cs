/*
 * Edits two DCIR segment conditions and two step numbers as text for a WPF view, then writes the
 * segments back. The constructor stores the two DcrCndParam objects and the step numbers, and then
 * Init loads each segment's N into the text field that matches its type T. OnApply checks that the
 * active fields are not blank, parses them back into T and N of the same objects, and then checks
 * the step texts. Current values are shown in whole units but stored in N as millionths. Any
 * exception is shown in an error dialog, and the method then returns false.
 */
using BTSDALib.DCIR;
using static Common.SysSet;
using System;
using BTSDALib;
using System.Windows;
using WpfControl.Utils;
using Newtonsoft.Json;
using PropertyChanged;

using Common;
using System.Security.Cryptography;

namespace WpfBTSDALib.ViewModel
{
    /// <summary>
    /// DCIR递变配置子界面视图模型
    /// </summary>
    /// 
    [AddINotifyPropertyChangedInterface]
    public class UcDCIRCycleSetViewModel
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public UcDCIRCycleSetViewModel(DcrCndParam dcir1, DcrCndParam dcir2, int step1, int step2)
        {
            // OnApply assigns T and N through these properties, so DcrCndParam must be a class,
            // and the caller's own objects receive the edits.
            this.Dcir1 = dcir1;
            this.Dcir2 = dcir2;
            // The steps are kept as text for editing; OnApply only rejects blank values and never
            // parses them.
            this.Step1 = step1.ToString();
            this.Step2 = step2.ToString();

            // Init reads Dcir1 and Dcir2, so it must run after they are assigned.
            Init();
        }

        /// <summary>
        /// 初始化界面显示信息
        /// </summary>
        public void Init()
        {
            // The enum is held as an int for binding; OnApply casts it back unchecked, so an int
            // outside the enum produces an unnamed T value.
            this.DcrType1 = (int)this.Dcir1.T;
            this.DcrType2 = (int)this.Dcir2.T;
            // Only the field of the active type is loaded; the other two keep their defaults, and
            // a type other than Seq, Time or Curr loads no field at all.
            switch (Dcir1.T)
            {
                case (DcrCndParam.type.Seq):
                    this.Seq1 = Dcir1.N.ToString();
                    break;

                case (DcrCndParam.type.Time):
                    this.Time1 = Dcir1.N.ToString();
                    break;

                case (DcrCndParam.type.Curr):
                    // N holds millionths, so N = 99900000 shows as "99.9"; ToString uses the
                    // current culture, as double.Parse in OnApply does.
                    this.CurrScale1 = (Dcir1.N / 1000000.0).ToString();
                    break;
            }

            switch (Dcir2.T)
            {
                case (DcrCndParam.type.Seq):
                    this.Seq2 = Dcir2.N.ToString();
                    break;

                case (DcrCndParam.type.Time):
                    this.Time2 = Dcir2.N.ToString();
                    break;

                case (DcrCndParam.type.Curr):
                    this.CurrScale2 = (Dcir2.N / 1000000.0).ToString();
                    break;
            }

        }

        /// <summary>
        /// 应用修改
        /// </summary>
        public Boolean OnApply()
        {
            // A parse below that fails (non-numeric, negative, or too large for uint) throws, is
            // reported through ShowError, and makes the method return false.
            try
            {
                #region 判断合法性
                // Only the field for the selected type is checked; any other type skips the check
                // and later leaves N unchanged.
                if (DcrType1 == (int)DcrCndParam.type.Seq)
                {
                    if (String.IsNullOrWhiteSpace(Seq1))
                    {
                        MessageBoxEx.Show(Common.Resource.Resource.DCRParV1I1RecordNoEmpty, Common.Resource.Resource.tip);
                        return false;
                    }
                }
                else if (DcrType1 == (int)DcrCndParam.type.Time)
                {
                    if (String.IsNullOrWhiteSpace(Time1))
                    {
                        MessageBoxEx.Show(Common.Resource.Resource.DCRParV1I1TimeNoEmpty, Common.Resource.Resource.tip);
                        return false;
                    }
                }
                else if (DcrType1 == (int)DcrCndParam.type.Curr)
                {
                    if (String.IsNullOrWhiteSpace(CurrScale1))
                    {
                        MessageBoxEx.Show(Common.Resource.Resource.DCRParV1I1CurrNoEmpty, Common.Resource.Resource.tip);
                        return false;
                    }
                }

                if (DcrType2 == (int)DcrCndParam.type.Seq)
                {
                    if (String.IsNullOrWhiteSpace(Seq2))
                    {
                        MessageBoxEx.Show(Common.Resource.Resource.DCRParV2I2RecordNoEmpty, Common.Resource.Resource.tip);
                        return false;
                    }
                }
                else if (DcrType2 == (int)DcrCndParam.type.Time)
                {
                    if (String.IsNullOrWhiteSpace(Time2))
                    {
                        MessageBoxEx.Show(Common.Resource.Resource.DCRParV2I2TimeNoEmpty, Common.Resource.Resource.tip);
                        return false;
                    }
                }
                else if (DcrType2 == (int)DcrCndParam.type.Curr)
                {
                    if (String.IsNullOrWhiteSpace(CurrScale2))
                    {
                        MessageBoxEx.Show(Common.Resource.Resource.DCRParV2I2CurrNoEmpty, Common.Resource.Resource.tip);
                        return false;
                    }
                }
                #endregion

                #region 设置DcirConfig
                // The segments are written one after the other, so if parsing for Dcir2 throws,
                // Dcir1 already holds its new T and N.
                Dcir1.T = (DcrCndParam.type)DcrType1;
                switch (Dcir1.T)
                {
                    case (DcrCndParam.type.Seq):
                        Dcir1.N = uint.Parse(Seq1);
                        break;

                    case (DcrCndParam.type.Time):
                        Dcir1.N = uint.Parse(Time1);
                        break;

                    case (DcrCndParam.type.Curr):
                        // The text is scaled to millionths and truncated toward zero: "99.9" gives
                        // 99900000 and "0.0000019" gives 1.
                        Dcir1.N = (uint)(double.Parse(CurrScale1) * 1000000);
                        break;
                }

                Dcir2.T = (DcrCndParam.type)DcrType2;
                switch (Dcir2.T)
                {
                    case (DcrCndParam.type.Seq):
                        Dcir2.N = uint.Parse(Seq2);
                        break;

                    case (DcrCndParam.type.Time):
                        Dcir2.N = uint.Parse(Time2);
                        break;

                    case (DcrCndParam.type.Curr):
                        Dcir2.N = (uint)(double.Parse(CurrScale2) * 1000000);
                        break;
                }
                #endregion

                #region 设置下一步
                //下一步
                if (String.IsNullOrWhiteSpace(Step1))
                {
                    // This point is reached only after both segments are written, so a false
                    // return here leaves the new segment values in place.
                    MessageBoxEx.Show(String.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.step + "1"), Common.Resource.Resource.tip);
                    return false;
                }

                if (String.IsNullOrWhiteSpace(Step2))
                {
                    MessageBoxEx.Show(String.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.step + "2"), Common.Resource.Resource.tip);
                    return false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(ex.ToString());
                return false;
            }

            return true;
        }

        #region 成员
        /// <summary>
        /// 第一段类型
        /// </summary>
        public DcrCndParam Dcir1
        {
            get;set;
        } = new DcrCndParam()
        {
            T = DcrCndParam.type.Step
        };

        /// <summary>
        /// 第二段类型
        /// </summary>
        public DcrCndParam Dcir2
        {
            // default(DcrCndParam.type) is the enum's zero value; the constructor replaces both
            // defaults in any case.
            get;set;
        } = new DcrCndParam()
        {
            T = default(DcrCndParam.type)
        };

        /// <summary>
        /// 要调转到的步骤
        /// </summary>
        public String Step1
        {
            // The defaults "1" and "2" are replaced by the constructor arguments.
            get;set;
        } = "1";
        public String Step2
        {
            get;set;
        } = "2";


        /// <summary>
        /// 第一段类型
        /// </summary>
        public int DcrType1
        {
            get;set;
        }
        /// <summary>
        /// 第二段类型
        /// </summary>
        public int DcrType2
        {
            get;set;
        }
        #endregion

        #region Seq, 工步，时间，电流
        /// <summary>
        /// 第一段-记录号
        /// </summary>
        public String Seq1
        {
            // This and the following defaults stay visible for any segment whose loaded type does
            // not use this field.
            get;set;
        } = "2";

        /// <summary>
        /// 第二段-记录号
        /// </summary>
        public String Seq2
        {
            get; set;
        } = "2";

        /// <summary>
        /// 第一段-时间
        /// </summary>
        public String Time1
        {
            get;set;
        } = "200";

        /// <summary>
        /// 第二段-时间
        /// </summary>
        public String Time2
        {
            get; set;
        } = "200";

        /// <summary>
        /// 第一段-电流
        /// </summary>
        public String CurrScale1
        {
            get;set;
        } = "99.9";

        /// <summary>
        /// 第二段-电流
        /// </summary>
        public String CurrScale2
        {
            get; set;
        } = "99.9";
        #endregion
    }
}
