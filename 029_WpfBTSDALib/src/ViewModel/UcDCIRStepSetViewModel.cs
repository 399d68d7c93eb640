/*
 * Edits a DcirConfig in place for a WPF view: the two segment conditions, the near-step flag, and
 * a list of custom previous/next step pairs. The constructor stores the config and calls Init.
 * Init copies each segment's N into the text field for its type, fills two pick lists from
 * StepType.DcirSteps, and wraps each stored tuple in a StepTeam row. OnApply validates the fields,
 * requires at least one pair when the near-step flag is off, and then writes everything back into
 * the same config object. Current values are shown in whole units but stored as millionths.
 */
using BTSDALib.DCIR;
using Common;
using static Common.SysSet;
using System;
using System.Collections.Generic;
using System.Linq;
using BTSDALib;
using System.Windows;
using WpfControl.Utils;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using NPOI.SS.Formula.Functions;
using PropertyChanged;
using Microsoft.Win32;

namespace WpfBTSDALib.ViewModel
{
    /// <summary>
    /// DCIR工步配置子界面
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class UcDCIRStepSetViewModel
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="dcirConfig"></param>
        public UcDCIRStepSetViewModel(DcirConfig dcirConfig)
        {
            // The config is kept by reference: OnApply writes straight into it and Config returns
            // this same instance, so the edits reach whoever supplied it.
            this._dcirConfig = dcirConfig;

            // Init runs only here; running it again would append duplicate entries to both pick
            // lists and to the pair list.
            Init();
        }

        /// <summary>
        /// 初始化界面显示信息
        /// </summary>
        private void Init()
        {
            this.DcrType1 = (int)this._dcirConfig.Dcr1.T;
            this.DcrType2 = (int)this._dcirConfig.Dcr2.T;
            // Only the text field of the active type is loaded; a type other than Seq, Time or
            // Curr loads none, so every field keeps its default.
            switch (_dcirConfig.Dcr1.T)
            {
                case (DcrCndParam.type.Seq):
                    this.Seq1 = _dcirConfig.Dcr1.N.ToString();
                    break;

                case (DcrCndParam.type.Time):
                    this.Time1 = _dcirConfig.Dcr1.N.ToString();
                    break;

                case (DcrCndParam.type.Curr):
                    // Current is stored in millionths: N = 99900000 shows as "99.9", formatted in
                    // the current culture to match double.Parse in OnApply.
                    this.CurrScale1 = (_dcirConfig.Dcr1.N / 1000000.0).ToString();
                    break;
            }

            switch (_dcirConfig.Dcr2.T)
            {
                case (DcrCndParam.type.Seq):
                    this.Seq2 = _dcirConfig.Dcr2.N.ToString();
                    break;

                case (DcrCndParam.type.Time):
                    this.Time2 = _dcirConfig.Dcr2.N.ToString();
                    break;

                case (DcrCndParam.type.Curr):
                    this.CurrScale2 = (_dcirConfig.Dcr2.N / 1000000.0).ToString();
                    break;
            }
            this.IsNearStepDcir = _dcirConfig.IsNearStepDcir;

            // Both pick lists receive the same display texts, in the order given by DcirSteps.
            foreach (StepType.type stepType in StepType.DcirSteps)
            {
                FontStepList.Add(StepType.Text(stepType));
                NextStepList.Add(StepType.Text(stepType));
            }
            // FirstOrDefault returns null when DcirSteps is empty, which leaves no selection.
            this.SelectFontStep = this.FontStepList.FirstOrDefault<String>();
            this.SelectNextStep =  this.NextStepList.FirstOrDefault<String>();

            // Each stored tuple (previous, next) becomes an editable StepTeam row; OnApply maps
            // PreviousStep and NextStep back into tuples in the same order.
            foreach(Tuple<StepType.type, StepType.type> tuple in _dcirConfig.ListCustomDcrStepTeam)
            {
                ListCustomDcrStepTeam.Add(new StepTeam(tuple.Item1, tuple.Item2));
            }
        }

        /// <summary>
        /// 应用修改
        /// </summary>
        public Boolean OnApply()
        {
            // A failed parse (non-numeric, negative, or out of uint range) throws, is shown
            // through ShowError, and makes the method return false.
            try
            {
                #region 判断合法性
                // Only the field for the selected type is checked for blank; any other type is not
                // checked and later leaves N unchanged.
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

                // Custom pairs are required only when near-step mode is off, and an empty list
                // stops the apply before anything is written. The count includes null rows.
                if(!this.IsNearStepDcir)
                {
                    if(this.ListCustomDcrStepTeam.Count <= 0)
                    {
                        MessageBoxEx.Show(Common.Resource.Resource.StepTempEmpty, Common.Resource.Resource.tip);
                        return false;
                    }
                }
                #endregion

                #region 设置DcirConfig
                // Fields are written in sequence, so if a parse for Dcr2 throws, Dcr1 already
                // holds its new T and N.
                _dcirConfig.Dcr1.T = (DcrCndParam.type)DcrType1;
                switch (_dcirConfig.Dcr1.T)
                {
                    case (DcrCndParam.type.Seq):
                        _dcirConfig.Dcr1.N = uint.Parse(Seq1);
                        break;

                    case (DcrCndParam.type.Time):
                        _dcirConfig.Dcr1.N = uint.Parse(Time1);
                        break;

                    case (DcrCndParam.type.Curr):
                        // The text is scaled to millionths and truncated toward zero: "99.9" gives
                        // 99900000 and "0.0000019" gives 1.
                        _dcirConfig.Dcr1.N = (uint)(double.Parse(CurrScale1) * 1000000);
                        break;
                }

                _dcirConfig.Dcr2.T = (DcrCndParam.type)DcrType2;
                switch (_dcirConfig.Dcr2.T)
                {
                    case (DcrCndParam.type.Seq):
                        _dcirConfig.Dcr2.N = uint.Parse(Seq2);
                        break;

                    case (DcrCndParam.type.Time):
                        _dcirConfig.Dcr2.N = uint.Parse(Time2);
                        break;

                    case (DcrCndParam.type.Curr):
                        _dcirConfig.Dcr2.N = (uint)(double.Parse(CurrScale2) * 1000000);
                        break;
                }
                this._dcirConfig.IsNearStepDcir = this.IsNearStepDcir;

                // In near-step mode the stored pairs in the config are left exactly as they were,
                // without being cleared or replaced.
                if (!this.IsNearStepDcir)
                {
                    // The list is rebuilt rather than merged, so rows removed in the view are
                    // dropped from the config; null rows are skipped, so the saved count can be
                    // lower than the count checked above.
                    this._dcirConfig.ListCustomDcrStepTeam.Clear();
                    foreach (StepTeam st in this.ListCustomDcrStepTeam)
                    {
                        if (st != null)
                        {
                            this._dcirConfig.ListCustomDcrStepTeam.Add
                                (
                                    new Tuple<StepType.type, StepType.type>
                                    (
                                        st.PreviousStep,
                                        st.NextStep
                                    )
                                );
                        }
                    }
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
        /// This is the same object given to the constructor and returned by Config; this class
        /// never replaces it.
        /// </summary>
        private DcirConfig _dcirConfig;

        /// <summary>
        /// DCIR配置
        /// </summary>
        public DcirConfig Config
        {
            get { return _dcirConfig; }
        }

        /// <summary>
        /// 第一段类型
        /// </summary>
        public int DcrType1
        {
            get; set;
        }
        /// <summary>
        /// 第二段类型
        /// </summary>
        public int DcrType2
        {
            get; set;
        }
        #endregion

        #region Seq, 工步，时间，电流
        /// <summary>
        /// 第一段-记录号
        /// </summary>
        public String Seq1
        {
            get;set;
        } = "2";

        /// <summary>
        /// 第二段-记录号
        /// </summary>
        public String Seq2
        {
            get;set;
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
            get;set;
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
            get;set;
        } = "99.9";
        #endregion

        #region 下一步
        /// <summary>
        /// 是否选中附近步骤
        /// </summary>
        public Boolean IsNearStepDcir
        {
            // Init overwrites this default with the value taken from the config.
            get;set;
        } = false;

        /// <summary>
        /// 前一步列表
        /// </summary>
        public List<String> FontStepList
        {
            // This is a plain List filled once in Init, so later Add calls are not reported to the
            // view; only assigning a new list raises a change notification.
            get;set;
        } = new List<String>();

        /// <summary>
        /// 后一步列表
        /// </summary>
        public List<String> NextStepList
        {
            get;set;
        } = new List<String>();

        /// <summary>
        /// 选择前一步
        /// </summary>
        public String SelectFontStep
        {
            get;set;
        }

        /// <summary>
        /// 选择后一步
        /// </summary>
        public String SelectNextStep
        {
            // OnApply reads neither selection; only ListCustomDcrStepTeam reaches the config.
            get;set;
        }

        /// <summary>
        /// 自定义跳转步骤的信息
        /// </summary>
        public ObservableCollection<StepTeam> ListCustomDcrStepTeam
        {
            // The collection is observable, so the view sees rows as they are added or removed; on
            // apply, each non-null row becomes one tuple in the config.
            get;set;
        } = new ObservableCollection<StepTeam>();
        #endregion
    }
}
