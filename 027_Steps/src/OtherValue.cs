/*
 * Collects the value, protection, jump-condition, DBC and SMBUS entries of a step setting, plus
 * one Telletia protection item, and renders them as display text. Entries arrive through
 * AddStepValue and AddPrt, which update an entry of the same Type or add one, through AddIf,
 * AddDBC, AddSmbus and AddCondition, which append, through SetPrtValue, which rebuilds the
 * protection list from a StepPrtItem and a StepLimitItem, or through the list properties. ToString
 * returns either a comma-joined count summary or, when ShowAllValue is set, the first 30 detail
 * lines from Text(). Those lines come from GetAllParamStr, which ends with GetTelletiaPrtText. All
 * unit conversion goes through the SysConfigParam and current range given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Steps.TelletiaProtect;
using TelletiaPrtCCChg = Common.TelletiaPrtCCChg;
using TelletiaPrtCVChg = Common.TelletiaPrtCVChg;
using TelletiaPrtCCDChg = Common.TelletiaPrtCCDChg;
using TelletiaPrtLead = Common.TelletiaPrtLead;
using TelletiaPrtCCCVChg = Common.TelletiaPrtCCCVChg;
using TelletiaPrtWhole = Common.TelletiaPrtWhole;

namespace Steps
{
    public partial class OtherValue
    {
        /// <summary>
        /// Holds at most one entry per Type as long as it is filled only through AddStepValue,
        /// which updates a match in place. The setter swaps in the caller's list, so later Add
        /// calls write into that list.
        /// </summary>
        private List<StepValueParam> _listStepValue = new List<StepValueParam>();
        public List<StepValueParam> ListStepValue
        {
            get { return this._listStepValue; }
            set { this._listStepValue = value; }
        }

        /// <summary>
        /// Protection and record entries keyed by SysStepLimit type. SetPrtValue replaces this list
        /// with a fresh one on every call. ToString counts the entries by type span, and
        /// GetAllParamStr formats each one.
        /// </summary>
        private List<StepPrtParam> _listStepPrt = new List<StepPrtParam>();
        public List<StepPrtParam> ListStepPrt
        {
            get { return this._listStepPrt; }
            set { this._listStepPrt = value; }
        }

        /// <summary>
        /// Jump and set-value conditions, kept in insertion order. The order matters because
        /// GetAllParamStr picks the If prefix of a line from the JumpLine of the entry before it.
        /// </summary>
        private List<ConditionStep> _listIf = new List<ConditionStep>();
        public List<ConditionStep> ListIf
        {
            get { return this._listIf; }
            set { this._listIf = value; }
        }

        /// <summary>
        /// DBC conditions in insertion order. The same chaining rule as _listIf applies, so the
        /// order decides which lines are shown as continuations.
        /// </summary>
        private List<Common.DBCcndStep> _listDBC = new List<DBCcndStep>();
        public List<DBCcndStep> ListDBC
        {
            get { return this._listDBC; }
            set { this._listDBC = value; }
        }

        /// <summary>
        /// SMBUS conditions in insertion order, chained like the DBC list but with a wider
        /// continuation indent.
        /// </summary>
        private List<SmbusCnd> _listSmbusCnd = new List<SmbusCnd>();
        public List<SmbusCnd> ListSmbusCnd
        {
            get { return this._listSmbusCnd; }
            set { this._listSmbusCnd = value; }
        }

        /// <summary>
        /// Source of every line built by GetTelletiaPrtText and of the count from
        /// GetTelletiaPrtCount. Its sections CCChg, CVChg, CCCVChg, CCDChg, Rest, Whole, Record,
        /// Safe and Lead are read without null checks, so an item set through the property needs
        /// all of them.
        /// </summary>
        private StepTelletiaPrtItem _telletiaPrt = new StepTelletiaPrtItem();
        public StepTelletiaPrtItem TelletiaPrt
        {
            get { return this._telletiaPrt; }
            set { this._telletiaPrt = value; }
        }

        /// <summary>
        /// Supplies SysUnit, the converter behind every ToDisplay and SetValue call, and
        /// sysSet.ListSysStepLimit, the set of types to leave out. The constructor replaces this
        /// default instance.
        /// </summary>
        private Common.SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Current range passed to ToDisplayValueStr whenever Telletia values are shown. The 1000
        /// lasts only until the constructor overwrites it, and with no setter the value is fixed
        /// for the object's life. SetPrtValue ignores it and takes its own range argument.
        /// </summary>
        private float _currRange = 1000;
        public float CurrRange
        {
            get { return this._currRange; }
        }
        //是否分裂CCCV
        private bool _isSplitCCCV = false;
        /// <summary>
        /// When true, GetAllParamStr adds the SplitCCCV label just before the Telletia protection
        /// lines.
        /// </summary>
        public bool IsSplitCCCV { get { return this._isSplitCCCV; } set { _isSplitCCCV = value; } }

        //是否显示所有值
        private bool _showAllValue = false;
        /// <summary>
        /// Chooses the ToString form. False gives the short comma-joined count summary. True gives
        /// the detail lines from Text().
        /// </summary>
        public bool ShowAllValue { get { return this._showAllValue; } set { _showAllValue = value; } }

        /// <summary>
        /// Both arguments are stored as given. sysConfig is dereferenced later for SysUnit and
        /// sysSet by ToString, SetPrtValue and every formatter, so those calls need it to be
        /// non-null.
        /// </summary>
        public OtherValue(SysConfigParam sysConfig, float fCurrRange)
        {
            _sysConfig = sysConfig;
            _currRange = fCurrRange;
        }

        /// <summary>
        /// Updates an entry of the same Type or adds one. The first entry with a matching Type gets
        /// Value and Value2 overwritten and the loop stops. If none matches, a new StepValueParam
        /// is built from the three fields and appended, so the caller's instance is never stored.
        /// For example, adding Type A with Value 1 and then Type A with Value 2 leaves a single A
        /// entry holding 2.
        /// </summary>
        public void AddStepValue(StepValueParam newItem)
        {
            bool add = false;
            foreach (StepValueParam item in _listStepValue)
            {
                if (item.Type == newItem.Type)
                {
                    item.Value = newItem.Value;
                    item.Value2 = newItem.Value2;
                    add = true;
                    break;
                }
            }

            // add is true only when an existing entry was updated. In that case no second entry is
            // made for the same Type.
            if (!add)
            {
                StepValueParam info = new StepValueParam();
                info.Type = newItem.Type;
                info.Value = newItem.Value;
                info.Value2 = newItem.Value2;
                _listStepValue.Add(info);
            }
        }

        /// <summary>
        /// Same update-or-add rule as AddStepValue, for protection entries, copying Value1, Value2
        /// and Value3. An updated entry keeps its position in the list, and with it its place in
        /// the GetAllParamStr output.
        /// </summary>
        public void AddPrt(StepPrtParam newItem)
        {
            bool add = false;
            foreach (StepPrtParam item in _listStepPrt)
            {
                if (item.Type == newItem.Type)
                {
                    item.Value1 = newItem.Value1;
                    item.Value2 = newItem.Value2;
                    item.Value3 = newItem.Value3;
                    add = true;
                    break;
                }
            }

            if (!add)
            {
                StepPrtParam info = new StepPrtParam();
                info.Type = newItem.Type;
                info.Value1 = newItem.Value1;
                info.Value2 = newItem.Value2;
                info.Value3 = newItem.Value3;
                _listStepPrt.Add(info);
            }
        }

        /// <summary>
        /// Appends without a duplicate check. The same condition added twice shows twice in the
        /// detail text and counts twice in the ToString summary.
        /// </summary>
        public void AddIf(ConditionStep ifItem)
        {
            _listIf.Add(ifItem);
        }


        /// <summary>
        /// Appends as given. AddCondition calls this once for each DBC item of a menu event.
        /// </summary>
        public void AddDBC(DBCcndStep dbcItem)
        {
            _listDBC.Add(dbcItem);
        }

        /// <summary>
        /// Appends as given. AddCondition calls this once for each SMBUS item of a menu event.
        /// </summary>
        public void AddSmbus(SmbusCnd smbusItem)
        {
            _listSmbusCnd.Add(smbusItem);
        }

        /// <summary>
        /// The short form joins counts with commas in a fixed order: step values, record, prt, plat
        /// and range entries, jump conditions, Telletia protections, DBC, then SMBUS. Each part
        /// appears only when its count is above zero, so an object with nothing set returns an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            if (!_showAllValue)
            {
                string ret = string.Empty;
                if (_listStepValue.Count > 0)
                {
                    // The step-value part is always first when present, so no comma comes before
                    // it.
                    ret += string.Format(Resource1.stepValueCount, _listStepValue.Count);
                }

                int recordCount = 0;
                int prtCount = 0;
                int platCount = 0;
                int rangeCount = 0;

                // Each protection entry falls into at most one bucket, decided by where its Type
                // sits in the SysStepLimit enum. A type outside every span is not counted. The
                // spans depend on the enum's declared order, so reordering that enum changes these
                // counts.
                foreach (StepPrtParam item in _listStepPrt)
                {
                    // Types hidden by the system setting are skipped, as in SetPrtValue without
                    // bAllParam. An entry added with bAllParam true is still left out of this
                    // count.
                    if (_sysConfig.sysSet.ListSysStepLimit.Contains(item.Type))
                    {
                        continue;
                    }

                    // Each span includes its upper bound and starts just above the bound of the
                    // span before it. For example, record3Cnd counts as record, Remark counts as
                    // prt, and platVolt3 counts as plat.
                    if (item.Type > Common.SysStepLimit.type.BMSCommTime && item.Type <= Common.SysStepLimit.type.record3Cnd)
                    {
                        recordCount++;
                    }
                    else if (item.Type > Common.SysStepLimit.type.record3Cnd && item.Type <= Common.SysStepLimit.type.Remark)
                    {
                        prtCount++;
                    }
                    else if (item.Type > Common.SysStepLimit.type.Remark && item.Type <= Common.SysStepLimit.type.platVolt3)
                    {
                        platCount++;
                    }
                    else if (item.Type == Common.SysStepLimit.type.rangeCur)
                    {
                        rangeCount++;
                    }
                }

                // Counts the Telletia protection items that are actually set. It is shown after the
                // jump conditions in the summary.
                int nHighValueCount = GetTelletiaPrtCount();

                // Each later part gets a comma in front only when text was already written, so the
                // result never starts with a comma. With 2 step values and 1 record entry, the
                // result is the stepValueCount text, a comma, and then the recordCount text.
                if (recordCount > 0)
                {
                    if (!string.IsNullOrWhiteSpace(ret)) ret += ",";
                    ret += string.Format(Resource1.recordCount, recordCount);
                }

                if (prtCount > 0)
                {
                    if (!string.IsNullOrWhiteSpace(ret)) ret += ",";
                    ret += string.Format(Resource1.prtCount, prtCount);
                }

                if (platCount > 0)
                {
                    if (!string.IsNullOrWhiteSpace(ret)) ret += ",";
                    ret += string.Format(Resource1.platCount, platCount);
                }

                if (rangeCount > 0)
                {
                    if (!string.IsNullOrWhiteSpace(ret)) ret += ",";
                    ret += string.Format(Resource1.rangeCount, rangeCount);
                }

                // This counts the whole _listIf, so set-value entries are counted together with
                // jump conditions.
                if (_listIf.Count > 0)
                {
                    if (!string.IsNullOrWhiteSpace(ret)) ret += ",";
                    ret += string.Format(Resource1.ifCount, _listIf.Count);
                }

                if (nHighValueCount > 0)
                {
                    if (!string.IsNullOrWhiteSpace(ret)) ret += ",";
                    ret += string.Format(Resource1.highPrtCount, nHighValueCount);
                }

                // The DBC and SMBUS parts use inline format strings instead of Resource1 entries,
                // so their wording does not follow the resource file.
                if (_listDBC.Count > 0)
                {
                    if (!string.IsNullOrWhiteSpace(ret)) ret += ",";
                    ret += string.Format("{0}个DBC条件", _listDBC.Count);
                }

                if (_listSmbusCnd.Count > 0)
                {
                    if (!string.IsNullOrWhiteSpace(ret)) ret += ",";
                    ret += string.Format("{0}个SMBUS条件", _listSmbusCnd.Count);
                }

                return ret;
            }

            // Text() ends every line it keeps with a newline, and TrimEnd removes the last one.
            // When there are more than 30 lines, the result ends in "..." instead.
            return Text().TrimEnd();
        }

        /// <summary>
        /// Number of valid Telletia protection items, as counted by the item itself. A result of 0
        /// keeps the high-protection part out of the summary.
        /// </summary>
        internal int GetTelletiaPrtCount()
        {
            return this._telletiaPrt.GetValidItemCount();
        }

        /// <summary>
        /// Converts a stored raw string with SysUnit.ToDisplayValueStr, using this object's
        /// _currRange, then appends the unit label for unitType. The label is appended even when
        /// the conversion returns an empty string, so callers check for blank input first.
        /// </summary>
        private string ToDisplay(string strValue, Common.Unit.type unitType)
        {
            return _sysConfig.SysUnit.ToDisplayValueStr(strValue, unitType, _currRange) + _sysConfig.SysUnit.GetUnitStr(unitType);
        }

        /// <summary>
        /// Percentages go through TelletiaPrtData.ToDisplayPercent instead of SysUnit. The "%" sign
        /// is added only when that call returns non-blank text, so a value that converts to nothing
        /// gives an empty string rather than a lone "%".
        /// </summary>
        private string ToPercent(string strValue)
        {
            string ret = TelletiaPrtData.ToDisplayPercent(strValue);
            if (!string.IsNullOrWhiteSpace(ret))
            {
                ret += "%";
            }

            return ret;
        }

        /// <summary>
        /// Renders one voltage section as lower, upper and interval labels, then a comparison sign,
        /// then the threshold. Volt and time units come through ToDisplay. CompareType.LessAndEq
        /// writes " &gt;= " and every other compare writes " &lt;= " before the value.
        /// </summary>
        private string ToDisplay(TelletiaVoltSectionPrt prt)
        {
            string ret = string.Empty;
            ret += Common.Resource.Resource.lower + ToDisplay(prt.Low.ToString(), Common.Unit.type.Volt);
            ret += " " + Common.Resource.Resource.upper + ToDisplay(prt.Upper.ToString(), Common.Unit.type.Volt);
            ret += " " + Common.Resource.Resource.timeInterval + ToDisplay(prt.Interval.ToString(), Common.Unit.type.Time);
            if (prt.Compare == TelletiaVoltSectionPrt.CompareType.LessAndEq)
            {
                ret += " >= ";
            }
            else
            {
                ret += " <= ";
            }
            ret += ToDisplay(prt.Value.ToString(), Common.Unit.type.Volt);
            return ret;
        }

        /// <summary>
        /// Current-section version of the voltage overload above. The layout and the compare
        /// mapping are the same, but Low, Upper and Value use current units.
        /// </summary>
        private string ToDisplay(TelletiaCurrSectionPrt prt)
        {
            string ret = string.Empty;
            ret += Common.Resource.Resource.lower + ToDisplay(prt.Low.ToString(), Common.Unit.type.Current);
            ret += " " + Common.Resource.Resource.upper + ToDisplay(prt.Upper.ToString(), Common.Unit.type.Current);
            ret += " " + Common.Resource.Resource.timeInterval + ToDisplay(prt.Interval.ToString(), Common.Unit.type.Time);
            if (prt.Compare == TelletiaCurrSectionPrt.CompareType.LessAndEq)
            {
                ret += " >= ";
            }
            else
            {
                ret += " <= ";
            }
            ret += ToDisplay(prt.Value.ToString(), Common.Unit.type.Current);
            return ret;
        }

        /// <summary>
        /// Builds a wave-section line in this order: lower bound, time interval (only when
        /// TimeInterval is non-blank), upper bound, then Value after the abs label. Low and Upper
        /// always use Capacity units, whatever unitType is. Only Value uses the caller's unit.
        /// </summary>
        private string ToDisplay(TelletiaWaveSectionPrt prt, Common.Unit.type unitType, ErrorCount err, int index)
        {
            string ret = string.Empty;
            ret += Common.Resource.Resource.lower + ToDisplay(prt.Low.ToString(), Common.Unit.type.Capacity);
            if (!string.IsNullOrWhiteSpace(prt.TimeInterval))
            {
                ret += " " + Common.Resource.Resource.timeInterval + ToDisplay(prt.TimeInterval, Common.Unit.type.Time);
            }
            ret += " " + Common.Resource.Resource.upper + ToDisplay(prt.Upper.ToString(), Common.Unit.type.Capacity);
            ret += " " + Common.Resource.Resource.abs + ToDisplay(prt.Value.ToString(), unitType);

            // The error count comes from err.Count[index] when an ErrorCount is given and has an
            // entry at that index. Otherwise the section's own ErrCount is used if it is 0 or
            // more, and a negative ErrCount leaves the count off. For example, an err holding 2
            // counts with index 2 falls through to prt.ErrCount.
            if (err != null && index < err.Count.Count())
            {
                ret += " " + Common.Resource.Resource.errCount + err.Count[index].ToString();
            }
            //旧版兼容
            else if (prt.ErrCount >= 0)
            {
                ret += " " + Common.Resource.Resource.errCount + prt.ErrCount.ToString();
            }
            return ret;
        }

      
        /// <summary>
        /// Appends one line per Telletia protection value that is set, grouped under a title for
        /// each step kind. Blank strings and null sections are skipped, so the output holds only
        /// configured items. The order of the blocks below is the display order.
        /// </summary>
        private void GetTelletiaPrtText(List<string> listPrtText)
        {
            // Each block caches its section object and sets strTitle, which prefixes every line of
            // that block. The blocks run in a fixed order: CC charge, CV charge, CC-CV charge, CC
            // discharge, rest, whole, pressure, record, safe, then lead temperatures.
            TelletiaPrtCCChg CCChg = _telletiaPrt.CCChg;
            string strTitle = Resource.CCChg;
            if (!string.IsNullOrWhiteSpace(CCChg.chg_time))
            {
                listPrtText.Add(strTitle + " " + Resource.chgTime + ":" + ToDisplay(CCChg.chg_time, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(CCChg.prtTelletiaVoltH))
            {
                listPrtText.Add(strTitle + " " + Resource.VoltH + ":" + ToDisplay(CCChg.prtTelletiaVoltH, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(CCChg.prtTelletiaVoltL))
            {
                listPrtText.Add(strTitle + " " + Resource.VoltL + ":" + ToDisplay(CCChg.prtTelletiaVoltL, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(CCChg.prtCurrAbs))
            {
                listPrtText.Add(strTitle + " " + Resource.currBiasPrtAbs + ":" + ToDisplay(CCChg.prtCurrAbs, Common.Unit.type.Current));
            }

            if (!string.IsNullOrWhiteSpace(CCChg.prtCurrPercent))
            {
                listPrtText.Add(strTitle + " " + Resource.currBiasPrtPercent + ":" + ToPercent(CCChg.prtCurrPercent));
            }

            if (!string.IsNullOrWhiteSpace(CCChg.prtVoltDrop))
            {
                listPrtText.Add(strTitle + " " + Resource.voltageDrop + ":" + ToDisplay(CCChg.prtVoltDrop, Common.Unit.type.Volt));
            }

            // The three rise-speed slots are voltage sections, so they use the
            // TelletiaVoltSectionPrt overload. The digit after the label is the slot number, 1 to
            // 3.
            if (CCChg.chgVoltRiseSpeed1 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.chgVoltRiseRate + "1:" + ToDisplay(CCChg.chgVoltRiseSpeed1));
            }

            if (CCChg.chgVoltRiseSpeed2 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.chgVoltRiseRate + "2:" + ToDisplay(CCChg.chgVoltRiseSpeed2));
            }

            if (CCChg.chgVoltRiseSpeed3 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.chgVoltRiseRate + "3:" + ToDisplay(CCChg.chgVoltRiseSpeed3));
            }

            // Wave slots 1 to 3 read their error counts from VoltDropErrCount at indices 0 to 2,
            // so slot N uses index N-1. The same mapping holds for every wave block below.
            if (CCChg.voltWaveBias1 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltDrop + "(V3)1:" + ToDisplay(CCChg.voltWaveBias1, Common.Unit.type.Volt, CCChg.VoltDropErrCount, 0));
            }

            if (CCChg.voltWaveBias2 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltDrop + "(V3)2:" + ToDisplay(CCChg.voltWaveBias2, Common.Unit.type.Volt, CCChg.VoltDropErrCount, 1));
            }

            if (CCChg.voltWaveBias3 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltDrop + "(V3)3:" + ToDisplay(CCChg.voltWaveBias3, Common.Unit.type.Volt, CCChg.VoltDropErrCount, 2));
            }

            // Adjacent voltage-drop entries are numbered from 1 in list order and pass a null
            // ErrorCount. Only each section's own ErrCount can appear on these lines.
            for (int i = 0; i < CCChg.ListAdjacentVoltDrop.Count; i++)
            {
                listPrtText.Add(strTitle + " " + Resource.AdjVoltDrop + (i + 1).ToString() + ":" + ToDisplay(CCChg.ListAdjacentVoltDrop[i], Common.Unit.type.Volt, null, i));
            }

            // The open-bed suffix is added only to the VoltChange line, and only when
            // OpenNeedleBedWhenVoltChange is non-zero. When VoltChange is blank, the flag is not
            // shown at all.
            if (!string.IsNullOrWhiteSpace(CCChg.VoltChange))
            {
                string v = (strTitle + " " + Resource.VoltBiasPrtWholeFloor + ":" + ToDisplay(CCChg.VoltChange, Common.Unit.type.Volt));
                if (CCChg.OpenNeedleBedWhenVoltChange != 0)
                {
                    v += " " + Resource.openBed;
                }
                listPrtText.Add(v);
            }

            if (!string.IsNullOrWhiteSpace(CCChg.T4Temp))
            {
                listPrtText.Add(strTitle + " " + Resource.tempWorkRise + ":" + ToDisplay(CCChg.T4Temp, Common.Unit.type.Temp));
            }
            if (!string.IsNullOrWhiteSpace(CCChg.P2Press))
            {
                listPrtText.Add(strTitle + " " + Resource.pressWorkRise + ":" + ToDisplay(CCChg.P2Press, Common.Unit.type.WorkPress));
            }

            // PrtCurrSafe is a text flag compared with the exact string "1". Any other text, such
            // as "true" or " 1", adds nothing. This line has no section title in front of it.
            if (CCChg.PrtCurrSafe == "1")
            {
                listPrtText.Add(Resource.currSafePrtWhenNegative);
            }

            // strTitle is reassigned at the start of each block. A block moved without its
            // assignment would label its lines with the previous section's title.
            TelletiaPrtCVChg CVChg = _telletiaPrt.CVChg;
            strTitle = Resource.CVChg;
            if (!string.IsNullOrWhiteSpace(CVChg.prtVoltAbs))
            {
                listPrtText.Add(strTitle + " " + Resource.voltBiasPrtAbs + ":" + ToDisplay(CVChg.prtVoltAbs, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(CVChg.prtVoltPercent))
            {
                listPrtText.Add(strTitle + " " + Resource.voltBiasPrtPercent + ":" + ToPercent(CVChg.prtVoltPercent));
            }

            if (!string.IsNullOrWhiteSpace(CVChg.prtCurrRise))
            {
                listPrtText.Add(strTitle + " " + Resource.currJump + ":" + ToDisplay(CVChg.prtCurrRise, Common.Unit.type.Current));
            }

            if (!string.IsNullOrWhiteSpace(CVChg.prtCurrRisePer))
            {
                // The current-jump percentage uses the CurrPecent unit through ToDisplay. The
                // other percent fields in these blocks go through ToPercent instead.
                listPrtText.Add(strTitle + " " + Resource.currJumpPer + ":" + ToDisplay(CVChg.prtCurrRisePer, Common.Unit.type.CurrPecent));
            }

            if (CVChg.currWaveBias1 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.currRise + "1:" + ToDisplay(CVChg.currWaveBias1, Common.Unit.type.Current, CVChg.CurrRiseErrCount, 0));
            }

            if (CVChg.currWaveBias2 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.currRise + "2:" + ToDisplay(CVChg.currWaveBias2, Common.Unit.type.Current, CVChg.CurrRiseErrCount, 1));
            }

            if (CVChg.currWaveBias3 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.currRise + "3:" + ToDisplay(CVChg.currWaveBias3, Common.Unit.type.Current, CVChg.CurrRiseErrCount, 2));
            }

            // Current rise-speed sections form an open-ended list, numbered from 1 in list order,
            // and use the TelletiaCurrSectionPrt overload.
            for (int i = 0; i < CVChg.ListCurrRiseSpeed.Count; i++)
            {
                TelletiaCurrSectionPrt item = CVChg.ListCurrRiseSpeed[i];
                string v = strTitle + " " + Resource.currRiseSpeed + (i + 1).ToString() + ":" + ToDisplay(item);
                listPrtText.Add(v);
            }


            if (!string.IsNullOrWhiteSpace(CVChg.T4Temp))
            {
                listPrtText.Add(strTitle + " " + Resource.tempWorkRise + ":" + ToDisplay(CVChg.T4Temp, Common.Unit.type.Temp));
            }
            if (!string.IsNullOrWhiteSpace(CVChg.P2Press))
            {
                listPrtText.Add(strTitle + " " + Resource.pressWorkRise + ":" + ToDisplay(CVChg.P2Press, Common.Unit.type.WorkPress));
            }

            if (CVChg.PrtCurrSafe == "1")
            {
                listPrtText.Add(Resource.currSafePrtWhenNegative);
            }

            // The CC-CV block shows the CV fields first, then the CC fields. Unlike the CC and CV
            // blocks, it has no adjacent voltage-drop list, no current rise-speed list and no
            // current-jump percentage.
            TelletiaPrtCCCVChg CCCVChg = _telletiaPrt.CCCVChg;
            strTitle = Resource.CCCVChg;
            if (!string.IsNullOrWhiteSpace(CCCVChg.prtVoltAbs))
            {
                listPrtText.Add(strTitle + " " + Resource.voltBiasPrtAbs + ":" + ToDisplay(CCCVChg.prtVoltAbs, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.prtVoltPercent))
            {
                listPrtText.Add(strTitle + " " + Resource.voltBiasPrtPercent + ":" + ToPercent(CCCVChg.prtVoltPercent));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.prtCurrRise))
            {
                listPrtText.Add(strTitle + " " + Resource.currJump + ":" + ToDisplay(CCCVChg.prtCurrRise, Common.Unit.type.Current));
            }

            if (CCCVChg.currWaveBias1 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.currRise + "1:" + ToDisplay(CCCVChg.currWaveBias1, Common.Unit.type.Current, CCCVChg.CurrRiseErrCount, 0));
            }

            if (CCCVChg.currWaveBias2 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.currRise + "2:" + ToDisplay(CCCVChg.currWaveBias2, Common.Unit.type.Current, CCCVChg.CurrRiseErrCount, 1));
            }

            if (CCCVChg.currWaveBias3 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.currRise + "3:" + ToDisplay(CCCVChg.currWaveBias3, Common.Unit.type.Current, CCCVChg.CurrRiseErrCount, 2));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.T4Temp))
            {
                listPrtText.Add(strTitle + " " + Resource.tempWorkRise + ":" + ToDisplay(CCCVChg.T4Temp, Common.Unit.type.Temp));
            }
            if (!string.IsNullOrWhiteSpace(CCCVChg.P2Press))
            {
                listPrtText.Add(strTitle + " " + Resource.pressWorkRise + ":" + ToDisplay(CCCVChg.P2Press, Common.Unit.type.WorkPress));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.chg_time))
            {
                listPrtText.Add(strTitle + " " + Resource.chgTime + ":" + ToDisplay(CCCVChg.chg_time, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.prtTelletiaVoltH))
            {
                listPrtText.Add(strTitle + " " + Resource.VoltH + ":" + ToDisplay(CCCVChg.prtTelletiaVoltH, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.prtTelletiaVoltL))
            {
                listPrtText.Add(strTitle + " " + Resource.VoltL + ":" + ToDisplay(CCCVChg.prtTelletiaVoltL, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.prtCurrAbs))
            {
                listPrtText.Add(strTitle + " " + Resource.currBiasPrtAbs + ":" + ToDisplay(CCCVChg.prtCurrAbs, Common.Unit.type.Current));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.prtCurrPercent))
            {
                listPrtText.Add(strTitle + " " + Resource.currBiasPrtPercent + ":" + ToPercent(CCCVChg.prtCurrPercent));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.prtVoltDrop))
            {
                listPrtText.Add(strTitle + " " + Resource.voltageDrop + ":" + ToDisplay(CCCVChg.prtVoltDrop, Common.Unit.type.Volt));
            }

            if (CCCVChg.chgVoltRiseSpeed1 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.chgVoltRiseRate + "1:" + ToDisplay(CCCVChg.chgVoltRiseSpeed1));
            }

            if (CCCVChg.chgVoltRiseSpeed2 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.chgVoltRiseRate + "2:" + ToDisplay(CCCVChg.chgVoltRiseSpeed2));
            }

            if (CCCVChg.chgVoltRiseSpeed3 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.chgVoltRiseRate + "3:" + ToDisplay(CCCVChg.chgVoltRiseSpeed3));
            }

            if (CCCVChg.voltWaveBias1 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltDrop + "(V3)1:" + ToDisplay(CCCVChg.voltWaveBias1, Common.Unit.type.Volt, CCCVChg.VoltDropErrCount, 0));
            }

            if (CCCVChg.voltWaveBias2 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltDrop + "(V3)2:" + ToDisplay(CCCVChg.voltWaveBias2, Common.Unit.type.Volt, CCCVChg.VoltDropErrCount, 1));
            }

            if (CCCVChg.voltWaveBias3 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltDrop + "(V3)3:" + ToDisplay(CCCVChg.voltWaveBias3, Common.Unit.type.Volt, CCCVChg.VoltDropErrCount, 2));
            }

            if (!string.IsNullOrWhiteSpace(CCCVChg.VoltChange))
            {
                string v = (strTitle + " " + Resource.VoltBiasPrtWholeFloor + ":" + ToDisplay(CCCVChg.VoltChange, Common.Unit.type.Volt));
                if (CCCVChg.OpenNeedleBedWhenVoltChange != 0)
                {
                    v += " " + Resource.openBed;
                }
                listPrtText.Add(v);
            }

            if (CCCVChg.PrtCurrSafe == "1")
            {
                listPrtText.Add(Resource.currSafePrtWhenNegative);
            }

            // The discharge block differs from the charge blocks in three ways. Its wave slots
            // take counts from VoltRiseErrCount, its descend slots use the voltage-section
            // overload, and its current-safe flag adds the Positive message where the charge
            // blocks add the Negative one.
            TelletiaPrtCCDChg CCDChg = _telletiaPrt.CCDChg;
            strTitle = Resource.CCDChg;
            if (!string.IsNullOrWhiteSpace(CCDChg.prtCurrAbs))
            {
                listPrtText.Add(strTitle + " " + Resource.currBiasPrtAbs + ":" + ToDisplay(CCDChg.prtCurrAbs, Common.Unit.type.Current));
            }

            if (!string.IsNullOrWhiteSpace(CCDChg.prtCurrPercent))
            {
                listPrtText.Add(strTitle + " " + Resource.currBiasPrtPercent + ":" + ToPercent(CCDChg.prtCurrPercent));
            }

            if (!string.IsNullOrWhiteSpace(CCDChg.prtVoltRise))
            {
                listPrtText.Add(strTitle + " " + Resource.voltBiasAbs + ":" + ToDisplay(CCDChg.prtVoltRise, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(CCDChg.prtVoltL))
            {
                listPrtText.Add(strTitle + " " + Resource.overDChgPrt + ":" + ToDisplay(CCDChg.prtVoltL, Common.Unit.type.Volt));
            }

            if (CCDChg.voltWaveBias1 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltRise + "1:" + ToDisplay(CCDChg.voltWaveBias1, Common.Unit.type.Volt, CCDChg.VoltRiseErrCount, 0));
            }

            if (CCDChg.voltWaveBias2 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltRise + "2:" + ToDisplay(CCDChg.voltWaveBias2, Common.Unit.type.Volt, CCDChg.VoltRiseErrCount, 1));
            }

            if (CCDChg.voltWaveBias3 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.voltRise + "3:" + ToDisplay(CCDChg.voltWaveBias3, Common.Unit.type.Volt, CCDChg.VoltRiseErrCount, 2));
            }

            if (CCDChg.dchgVoltDescend1 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.dchgVoltDropRate + "1:" + ToDisplay(CCDChg.dchgVoltDescend1));
            }

            if (CCDChg.dchgVoltDescend2 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.dchgVoltDropRate + "2:" + ToDisplay(CCDChg.dchgVoltDescend2));
            }

            if (CCDChg.dchgVoltDescend3 != null)
            {
                listPrtText.Add(strTitle + " " + Resource.dchgVoltDropRate + "3:" + ToDisplay(CCDChg.dchgVoltDescend3));
            }

            if (!string.IsNullOrWhiteSpace(CCDChg.T4Temp))
            {
                listPrtText.Add(strTitle + " " + Resource.tempWorkRise + ":" + ToDisplay(CCDChg.T4Temp, Common.Unit.type.Temp));
            }
            if (!string.IsNullOrWhiteSpace(CCDChg.P2Press))
            {
                listPrtText.Add(strTitle + " " + Resource.pressWorkRise + ":" + ToDisplay(CCDChg.P2Press, Common.Unit.type.WorkPress));
            }

            if (CCDChg.PrtCurrSafe == "1")
            {
                listPrtText.Add(Resource.currSafePrtWhenPositive);
            }

            // Every rest-step field is a plain string shown in volt, current, time, temperature or
            // work-pressure units. This block has no section objects and no error counts.
            TelletiaPrtRest Rest = _telletiaPrt.Rest;
            strTitle = Resource.Rest;
            if (!string.IsNullOrWhiteSpace(Rest.voltInspect))
            {
                listPrtText.Add(strTitle + " " + Resource.voltInspect + ":" + ToDisplay(Rest.voltInspect, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Rest.voltInspectCnd))
            {
                listPrtText.Add(strTitle + " " + Resource.voltInspectCnd + ":" + ToDisplay(Rest.voltInspectCnd, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Rest.voltJumpValue))
            {
                listPrtText.Add(strTitle + " " + Resource.voltDropValue + ":" + ToDisplay(Rest.voltJumpValue, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Rest.restCurrH))
            {
                listPrtText.Add(strTitle + " " + Resource.currH + ":" + ToDisplay(Rest.restCurrH, Common.Unit.type.Current));
            }

            if (!string.IsNullOrWhiteSpace(Rest.restCurrL))
            {
                listPrtText.Add(strTitle + " " + Resource.currL + ":" + ToDisplay(Rest.restCurrL, Common.Unit.type.Current));
            }
            if (!string.IsNullOrWhiteSpace(Rest.firstRestVoltH))
            {
                listPrtText.Add(strTitle + " " + Resource.firstRestVoltH + ":" + ToDisplay(Rest.firstRestVoltH, Common.Unit.type.Volt));
            }
            if (!string.IsNullOrWhiteSpace(Rest.firstRestVoltL))
            {
                listPrtText.Add(strTitle + " " + Resource.firstRestVoltL + ":" + ToDisplay(Rest.firstRestVoltL, Common.Unit.type.Volt));
            }
            if (!string.IsNullOrWhiteSpace(Rest.firstRestVoltHRetest))
            {
                listPrtText.Add(strTitle + " " + Resource.firstRetestRestVoltH + ":" + ToDisplay(Rest.firstRestVoltHRetest, Common.Unit.type.Volt));
            }
            if (!string.IsNullOrWhiteSpace(Rest.firstRestVoltLRetest))
            {
                listPrtText.Add(strTitle + " " + Resource.firstRetestRestVoltL + ":" + ToDisplay(Rest.firstRestVoltLRetest, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Rest.prtVoltDrop))
            {
                listPrtText.Add(strTitle + " " + Resource.voltageDrop + ":" + ToDisplay(Rest.prtVoltDrop, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Rest.RestVoltRise))
            {
                listPrtText.Add(strTitle + " " + Resource.voltageRise + ":" + ToDisplay(Rest.RestVoltRise, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Rest.RestVoltDrop))
            {
                listPrtText.Add(strTitle + " " + Resource.voltageDrop + ":" + ToDisplay(Rest.RestVoltDrop, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Rest.RestVoltRiseDropTime))
            {
                listPrtText.Add(strTitle + " " + Resource.volJumpDelayPrt + ":" + ToDisplay(Rest.RestVoltRiseDropTime, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Rest.T4Temp))
            {
                listPrtText.Add(strTitle + " " + Resource.tempWorkRise + ":" + ToDisplay(Rest.T4Temp, Common.Unit.type.Temp));
            }
            if (!string.IsNullOrWhiteSpace(Rest.P2Press))
            {
                listPrtText.Add(strTitle + " " + Resource.pressWorkRise + ":" + ToDisplay(Rest.P2Press, Common.Unit.type.WorkPress));
            }
            if (!string.IsNullOrWhiteSpace(Rest.delayStep))
            {
                listPrtText.Add(strTitle + " " + Resource.delayStep + ":" + ToDisplay(Rest.delayStep, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Rest.delayMainAux))
            {
                listPrtText.Add(strTitle + " " + Resource.delayMainAux + ":" + ToDisplay(Rest.delayMainAux, Common.Unit.type.Time));
            }

            // In the whole-step block, UsingTempRange is a bool that only adds a label. The other
            // fields are strings that are skipped when blank.
            TelletiaPrtWhole Whole = _telletiaPrt.Whole;
            strTitle = Resource.wholePrt;

            if (Whole.UsingTempRange)
            {
                listPrtText.Add(strTitle + " " + Resource.useTempRange);
            }

            if (!string.IsNullOrWhiteSpace(Whole.delayTime))
            {
                listPrtText.Add(strTitle + " " + Resource.prtDelayTime + ":" + ToDisplay(Whole.delayTime, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.delayStep))
            {
                listPrtText.Add(strTitle + " " + Resource.prtDelayStep + ":" + ToDisplay(Whole.delayStep, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.prtVoltH))
            {
                listPrtText.Add(strTitle + " " + Resource.VoltH + ":" + ToDisplay(Whole.prtVoltH, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Whole.prtVoltL))
            {
                listPrtText.Add(strTitle + " " + Resource.VoltL + ":" + ToDisplay(Whole.prtVoltL, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Whole.voltInspect))
            {
                listPrtText.Add(strTitle + " " + Resource.voltInspectBias + ":" + ToDisplay(Whole.voltInspect, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Whole.prtCurrH))
            {
                listPrtText.Add(strTitle + " " + Resource.currH + ":" + ToDisplay(Whole.prtCurrH, Common.Unit.type.Current));
            }

            if (!string.IsNullOrWhiteSpace(Whole.prtCurrL))
            {
                listPrtText.Add(strTitle + " " + Resource.currL + ":" + ToDisplay(Whole.prtCurrL, Common.Unit.type.Current));
            }

            // Capacity multipliers are printed as stored with a literal "C" suffix. They bypass
            // the unit converter, so no range scaling applies.
            if (!string.IsNullOrWhiteSpace(Whole.capMult))
            {
                listPrtText.Add(strTitle + " " + Resource.capMult + ":" + Whole.capMult + "C");
            }

            if (!string.IsNullOrWhiteSpace(Whole.poVoltH))
            {
                listPrtText.Add(strTitle + " " + Resource.powerVoltH + ":" + ToDisplay(Whole.poVoltH ,Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Whole.poVoltL))
            {
                listPrtText.Add(strTitle + " " + Resource.powerVoltL + ":" + ToDisplay(Whole.poVoltL, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Whole.capMultH))
            {
                listPrtText.Add(strTitle + " " + Resource.endFormationCapH + ":" + Whole.capMultH + "C");
            }

            if (!string.IsNullOrWhiteSpace(Whole.capMultL))
            {
                listPrtText.Add(strTitle + " " + Resource.endFormationCapL + ":" + Whole.capMultL + "C");
            }

            if (!string.IsNullOrWhiteSpace(Whole.auxPrtVoltH))
            {
                listPrtText.Add(strTitle + " " + Resource.prtAuxVoltH + ":" + ToDisplay(Whole.auxPrtVoltH, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Whole.auxPrtVoltL))
            {
                listPrtText.Add(strTitle + " " + Resource.prtAuxVoltL + ":" + ToDisplay(Whole.auxPrtVoltL, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Whole.auxPrtTempH))
            {
                listPrtText.Add(strTitle + " " + Resource.prtAuxTempH + ":" + ToDisplay(Whole.auxPrtTempH, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Whole.auxPrtTempL))
            {
                listPrtText.Add(strTitle + " " + Resource.prtAuxTempL + ":" + ToDisplay(Whole.auxPrtTempL, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Whole.auxTempRise))
            {
                listPrtText.Add(strTitle + " " + Resource.auxTempRisePrt + ":" + ToDisplay(Whole.auxTempRise, Common.Unit.type.Temp));
            }

            // Both the count and the timeout must be non-blank; either one alone prints nothing.
            // The timeout goes through the static SystemUnit.ToDisplayValueStr with UnitIndex.Time
            // and a fixed 1000f range, and "min" is appended as a literal instead of the
            // configured time label.
            if (!string.IsNullOrWhiteSpace(Whole.TailBatteryCount) && !string.IsNullOrWhiteSpace(Whole.TailBatteryTimeOut))
            {
                listPrtText.Add(strTitle + " " + Resource.TailBattery + ":" + Resource.finishChlCount + ">=" + Whole.TailBatteryCount + " " + Resource.waitTimeOutt + ">=" + SystemUnit.ToDisplayValueStr(Whole.TailBatteryTimeOut, Common.Unit.UnitIndex.Time, 1000f) + "min");
            }

            // Same rule for the retest pair: both fields are required, and the timeout uses the
            // same fixed conversion and the literal "min".
            if (!string.IsNullOrWhiteSpace(Whole.TailBatteryCountRetest) && !string.IsNullOrWhiteSpace(Whole.TailBatteryTimeOutRetest))
            {
                listPrtText.Add(strTitle + " " + Resource.TailBatteryRetest + ":" + Resource.finishChlCount + ">=" + Whole.TailBatteryCountRetest + " " + Resource.waitTimeOutt + ">=" + SystemUnit.ToDisplayValueStr(Whole.TailBatteryTimeOutRetest, Common.Unit.UnitIndex.Time, 1000f) + "min");
            }

            if (!string.IsNullOrWhiteSpace(Whole.recordWhenStop))
            {
                listPrtText.Add(strTitle + " " + Resource.recordWhenStop + ":" + ToDisplay(Whole.recordWhenStop, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.RecordIntervalWhenStop))
            {
                listPrtText.Add(strTitle + " " + Resource.recordIntervalWhenStop + ":" + ToDisplay(Whole.RecordIntervalWhenStop, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.recordWhenPrt))
            {
                listPrtText.Add(strTitle + " " + Resource.recordWhenPrt + ":" + ToDisplay(Whole.recordWhenPrt, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.RecordIntervalWhenPrt))
            {
                listPrtText.Add(strTitle + " " + Resource.recordIntervalWhenPrt + ":" + ToDisplay(Whole.RecordIntervalWhenPrt, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.recordWhenPause))
            {
                listPrtText.Add(strTitle + " " + Resource.recordWhenPause + ":" + ToDisplay(Whole.recordWhenPause, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.RecordIntervalWhenPause))
            {
                listPrtText.Add(strTitle + " " + Resource.recordIntervalWhenPause + ":" + ToDisplay(Whole.RecordIntervalWhenPause, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.recordWhenFinish))
            {
                listPrtText.Add(strTitle + " " + Resource.recordWhenFinish + ":" + ToDisplay(Whole.recordWhenFinish, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Whole.RecordIntervalWhenFinish))
            {
                listPrtText.Add(strTitle + " " + Resource.recordIntervalWhenFinish + ":" + ToDisplay(Whole.RecordIntervalWhenFinish, Common.Unit.type.Time));
            }

            // WholeStopAndPrt is a text flag matched only against "1".
            if (Whole.WholeStopAndPrt=="1")
            {
                listPrtText.Add(strTitle + " " + Resource.wholeStopAndPrt);
            }

            // These three begin-step fields add only a fixed label and never show their value, so
            // any non-blank value gives the same line.
            if (!string.IsNullOrWhiteSpace(Whole.prtVoltUpperBeginStep))
            {
                listPrtText.Add(strTitle + " " + Resource.voltHBeforeStepRun);
            }

            if (!string.IsNullOrWhiteSpace(Whole.prtVoltLowerBeginStep))
            {
                listPrtText.Add(strTitle + " " + Resource.voltLBeforeStepRun);
            }

            if (!string.IsNullOrWhiteSpace(Whole.cutoffVoltBeginStep))
            {
                listPrtText.Add(strTitle + " " + Resource.voltCutoffBeforeStepRun);
            }

            // This block still reads from Whole but switches the title to PressProtection, so its
            // lines are grouped apart from the whole-step lines above.
            strTitle = Resource.PressProtection;
            if (!string.IsNullOrWhiteSpace(Whole.delayPressure))
            {
                listPrtText.Add(strTitle + " " + Resource.pressDelay + ":" + ToDisplay(Whole.delayPressure, Common.Unit.type.Time));
            }
            if (!string.IsNullOrWhiteSpace(Whole.pressureContimueTime))
            {
                listPrtText.Add(strTitle + " " + Resource.pressContinueDelay + ":" + ToDisplay(Whole.pressureContimueTime, Common.Unit.type.Time));
            }
            // The leakage rate goes through TelletiaPrtData.TextValue with 0.0001 as its second
            // argument, plus a literal "KPa/min" suffix, instead of ToDisplay. The configured
            // pressure unit does not apply to this line.
            if (!string.IsNullOrWhiteSpace(Whole.pressureLeakageRate))
            {
                listPrtText.Add(strTitle + " " + Resource.pressLeakageRate + ":" + TelletiaPrtData.TextValue(Whole.pressureLeakageRate, 0.0001) + "KPa/min");
            }
            if (!string.IsNullOrWhiteSpace(Whole.pressureLeakageRateTime))
            {
                listPrtText.Add(strTitle + " " + Resource.pressLeakageRateTime + ":" + ToDisplay(Whole.pressureLeakageRateTime, Common.Unit.type.Time));
            }
            if (!string.IsNullOrWhiteSpace(Whole.vacuumValue))
            {
                listPrtText.Add(strTitle + " " + Resource.vacuumValuee + ":" + ToDisplay(Whole.vacuumValue, Common.Unit.type.WorkPress));
            }
            if (!string.IsNullOrWhiteSpace(Whole.vacuumTime))
            {
                listPrtText.Add(strTitle + " " + Resource.vacuumTime + ":" + ToDisplay(Whole.vacuumTime, Common.Unit.type.Time));
            }
            if (!string.IsNullOrWhiteSpace(Whole.releaseValue))
            {
                listPrtText.Add(strTitle + " " + Resource.releaseValue + ":" + ToDisplay(Whole.releaseValue, Common.Unit.type.WorkPress));
            }
            if (!string.IsNullOrWhiteSpace(Whole.beginHoldAfterATime))
            {
                listPrtText.Add(strTitle + " " + Resource.keepPStartDelayTime + ":" + ToDisplay(Whole.beginHoldAfterATime, Common.Unit.type.Time));
            }
            if (!string.IsNullOrWhiteSpace(Whole.prtPressureH))
            {
                listPrtText.Add(strTitle + " " + Resource.vacuumH + ":" + ToDisplay(Whole.prtPressureH, Common.Unit.type.WorkPress));
            }
            if (!string.IsNullOrWhiteSpace(Whole.prtPressureL))
            {
                listPrtText.Add(strTitle + " " + Resource.vacuumL + ":" + ToDisplay(Whole.prtPressureL, Common.Unit.type.WorkPress));
            }

            // Each non-blank record field becomes one line under the record title, shown in time,
            // volt, current or temperature units.
            TelletiaPrtWholeRecord Record = _telletiaPrt.Record;
            strTitle = Resource.record;
            if (!string.IsNullOrWhiteSpace(Record.recordTime))
            {
                listPrtText.Add(strTitle + " " + Resource.time + ":" + ToDisplay(Record.recordTime, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Record.recordVolt))
            {
                listPrtText.Add(strTitle + " " + Resource.volt + ":" + ToDisplay(Record.recordVolt, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Record.recordCurr))
            {
                listPrtText.Add(strTitle + " " + Resource.curr + ":" + ToDisplay(Record.recordCurr, Common.Unit.type.Current));
            }

            if (!string.IsNullOrWhiteSpace(Record.auxRecordTime))
            {
                listPrtText.Add(strTitle + " " + Resource.auxTime + ":" + ToDisplay(Record.auxRecordTime, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Record.auxRecordVolt))
            {
                listPrtText.Add(strTitle + " " + Resource.auxVolt + ":" + ToDisplay(Record.auxRecordVolt, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Record.auxRecordTemp))
            {
                listPrtText.Add(strTitle + " " + Resource.auxTemp + ":" + ToDisplay(Record.auxRecordTemp, Common.Unit.type.Temp));
            }

            // Within the safe block, the plain limit strings come first, then the condition
            // objects from V1 to S1, then the fire temperatures.
            strTitle = Resource.safePrt;
            TelletiaPrtSafe Safe = _telletiaPrt.Safe;
            if (!string.IsNullOrWhiteSpace(Safe.prtVoltUpperFree))
            {
                listPrtText.Add(strTitle + " " + Resource.primChlVoltH + ":" + ToDisplay(Safe.prtVoltUpperFree, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Safe.prtVoltLowerFree))
            {
                listPrtText.Add(strTitle + " " + Resource.primChlVoltL + ":" + ToDisplay(Safe.prtVoltLowerFree, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Safe.auxPrtVoltUpperFree))
            {
                listPrtText.Add(strTitle + " " + Resource.prtAuxVoltH + ":" + ToDisplay(Safe.auxPrtVoltUpperFree, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Safe.auxPrtVoltLowerFree))
            {
                listPrtText.Add(strTitle + " " + Resource.prtAuxVoltL + ":" + ToDisplay(Safe.auxPrtVoltLowerFree, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Safe.auxPrtTempUpperFree))
            {
                listPrtText.Add(strTitle + " " + Resource.prtAuxTempH + ":" + ToDisplay(Safe.auxPrtTempUpperFree, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Safe.auxPrtTempLowerFree))
            {
                listPrtText.Add(strTitle + " " + Resource.prtAuxTempL + ":" + ToDisplay(Safe.auxPrtTempLowerFree, Common.Unit.type.Temp));
            }

            // The voltage-drop line needs both the drop value and the judgment time. When either
            // is blank, the line is left out.
            if (!string.IsNullOrWhiteSpace(Safe.prtVoltDropValue) && !string.IsNullOrWhiteSpace(Safe.PrtVoltDropTime))
            {
                listPrtText.Add(strTitle + " " + Resource.voltDropValuee + " " + Resource.abs + ":" + ToDisplay(Safe.prtVoltDropValue, Common.Unit.type.Volt) + " " + Resource.judgmentTime + ":" + ToDisplay(Safe.PrtVoltDropTime, Common.Unit.type.Time));
            }

            if (!string.IsNullOrWhiteSpace(Safe.FreeVoltRise))
            {
                listPrtText.Add(strTitle + " " + Resource.auxVoltH + ":" + ToDisplay(Safe.FreeVoltRise, Common.Unit.type.Volt));
            }

            if (!string.IsNullOrWhiteSpace(Safe.FreeVoltDrop))
            {
                listPrtText.Add(strTitle + " " + Resource.auxVoltL + ":" + ToDisplay(Safe.FreeVoltDrop, Common.Unit.type.Volt));
            }
            
            if (!string.IsNullOrWhiteSpace(Safe.FreeTempRise))
            {
                listPrtText.Add(strTitle + " " + Resource.auxTempH + ":" + ToDisplay(Safe.FreeTempRise, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Safe.FreeTempDrop))
            {
                listPrtText.Add(strTitle + " " + Resource.auxTempL + ":" + ToDisplay(Safe.FreeTempDrop, Common.Unit.type.Temp));
            }

            // Only TempChangeTime decides whether this line appears. TempChangeChlCount is
            // appended with ToString and no unit.
            if (!string.IsNullOrWhiteSpace(Safe.TempChangeTime))
            {
                listPrtText.Add(strTitle + " " + Resource.timeInterval + ":" + ToDisplay(Safe.TempChangeTime, Common.Unit.type.Time) + " " + Resource.errChlCount + " " + Safe.TempChangeChlCount.ToString());
            }

            // Only the interval decides whether this line appears. prtCCDCDVValue is then
            // formatted with volt units whatever it holds.
            if (!string.IsNullOrWhiteSpace(Safe.prtCCDCDVInterval))
            {
                string tip = strTitle + " " + Resource.ccdcdvprt + " " + Resource.timeInterval + ":" + ToDisplay(Safe.prtCCDCDVInterval, Common.Unit.type.Time) + " " + Resource.voltOffset + ":" + ToDisplay(Safe.prtCCDCDVValue, Common.Unit.type.Volt);
                listPrtText.Add(tip);
            }

            
            // Each non-null condition object supplies its own text through ToolTip(), behind a
            // literal tag rather than a resource string. V3_1 is tagged "V3".
            if (Safe.V1 != null)
            {
                string cndText = strTitle + " " + "V1" + ":" + Safe.V1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.V2 != null)
            {
                string cndText = strTitle + " " + "V2" + ":" + Safe.V2.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.V3_1 != null)
            {
                string cndText = strTitle + " " + "V3" + ":" + Safe.V3_1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.V4 != null)
            {
                string cndText = strTitle + " " + "V4" + ":" + Safe.V4.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.V5 != null)
            {
                string cndText = strTitle + " " + "V5" + ":" + Safe.V5.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.V6 != null)
            {
                string cndText = strTitle + " " + "V6" + ":" + Safe.V6.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.V7 != null)
            {
                string cndText = strTitle + " " + "V7" + ":" + Safe.V7.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.T1 != null)
            {
                string cndText = strTitle + " " + "T1" + ":" + Safe.T1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.T2 != null)
            {
                string cndText = strTitle + " " + "T2" + ":" + Safe.T2.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.T3 != null)
            {
                string cndText = strTitle + " " + "T3" + ":" + Safe.T3.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.T4 != null)
            {
                string cndText = strTitle + " " + "T4" + ":" + Safe.T4.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.P1 != null)
            {
                string cndText = strTitle + " " + "P1" + ":" + Safe.P1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.P2 != null)
            {
                string cndText = strTitle + " " + "P2" + ":" + Safe.P2.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTL1 != null)
            {
                string cndText = strTitle + " " + "FTL1" + ":" + Safe.FTL1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTL2 != null)
            {
                string cndText = strTitle + " " + "FTL2" + ":" + Safe.FTL2.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTL3 != null)
            {
                string cndText = strTitle + " " + "FTL3" + ":" + Safe.FTL3.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTL4 != null)
            {
                string cndText = strTitle + " " + "FTL4" + ":" + Safe.FTL4.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTL5 != null)
            {
                string cndText = strTitle + " " + "FTL5" + ":" + Safe.FTL5.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTR1 != null)
            {
                string cndText = strTitle + " " + "FTR1" + ":" + Safe.FTR1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTR2 != null)
            {
                string cndText = strTitle + " " + "FTR2" + ":" + Safe.FTR2.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTR3 != null)
            {
                string cndText = strTitle + " " + "FTR3" + ":" + Safe.FTR3.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTR4 != null)
            {
                string cndText = strTitle + " " + "FTR4" + ":" + Safe.FTR4.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTR5 != null)
            {
                string cndText = strTitle + " " + "FTR5" + ":" + Safe.FTR5.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTU1 != null)
            {
                string cndText = strTitle + " " + "FTU1" + ":" + Safe.FTU1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTU2 != null)
            {
                string cndText = strTitle + " " + "FTU2" + ":" + Safe.FTU2.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTU3 != null)
            {
                string cndText = strTitle + " " + "FTU3" + ":" + Safe.FTU3.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTU4 != null)
            {
                string cndText = strTitle + " " + "FTU4" + ":" + Safe.FTU4.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTU5 != null)
            {
                string cndText = strTitle + " " + "FTU5" + ":" + Safe.FTU5.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTD1 != null)
            {
                string cndText = strTitle + " " + "FTD1" + ":" + Safe.FTD1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTD2 != null)
            {
                string cndText = strTitle + " " + "FTD2" + ":" + Safe.FTD2.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTD3 != null)
            {
                string cndText = strTitle + " " + "FTD3" + ":" + Safe.FTD3.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTD4 != null)
            {
                string cndText = strTitle + " " + "FTD4" + ":" + Safe.FTD4.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FTD5 != null)
            {
                string cndText = strTitle + " " + "FTD5" + ":" + Safe.FTD5.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FP1 != null)
            {
                string cndText = strTitle + " " + "FP1" + ":" + Safe.FP1.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FP2 != null)
            {
                string cndText = strTitle + " " + "FP2" + ":" + Safe.FP2.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FP3 != null)
            {
                string cndText = strTitle + " " + "FP3" + ":" + Safe.FP3.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FP4 != null)
            {
                string cndText = strTitle + " " + "FP4" + ":" + Safe.FP4.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.FP5 != null)
            {
                string cndText = strTitle + " " + "FP5" + ":" + Safe.FP5.ToolTip();
                listPrtText.Add(cndText);
            }

            if (Safe.S1 != null)
            {
                string cndText = strTitle + " " + "S1" + ":" + Safe.S1.ToolTip();
                listPrtText.Add(cndText);
            }

            // The TP1 and TP2 tags are literals. The high and low limit of each pair are checked
            // separately, so either one can appear without the other.
            if (!string.IsNullOrWhiteSpace(Safe.fireTempH))
            {
                listPrtText.Add(strTitle + " " + Resource.tempH + "(TP1):" + ToDisplay(Safe.fireTempH, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Safe.fireTempL))
            {
                listPrtText.Add(strTitle + " " + Resource.tempL + "(TP1):" + ToDisplay(Safe.fireTempL, Common.Unit.type.Temp));
            }
            if (!string.IsNullOrWhiteSpace(Safe.fireTempH2))
            {
                listPrtText.Add(strTitle + " " + Resource.tempH + "(TP2):" + ToDisplay(Safe.fireTempH2, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Safe.fireTempL2))
            {
                listPrtText.Add(strTitle + " " + Resource.tempL + "(TP2):" + ToDisplay(Safe.fireTempL2, Common.Unit.type.Temp));
            }

            // Lead temperatures come as three numbered high/low pairs. Each limit is printed only
            // when it is non-blank.
            TelletiaPrtLead Lead = _telletiaPrt.Lead;
            strTitle = Resource.lugTemp;
            if (!string.IsNullOrWhiteSpace(Lead.prtLeadTempH1))
            {
                listPrtText.Add(strTitle + " " + Resource.tempH + "1:" + ToDisplay(Lead.prtLeadTempH1, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Lead.prtLeadTempL1))
            {
                listPrtText.Add(strTitle + " " + Resource.tempL + "1:" + ToDisplay(Lead.prtLeadTempL1, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Lead.prtLeadTempH2))
            {
                listPrtText.Add(strTitle + " " + Resource.tempH + "2:" + ToDisplay(Lead.prtLeadTempH2, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Lead.prtLeadTempL2))
            {
                listPrtText.Add(strTitle + " " + Resource.tempL + "2:" + ToDisplay(Lead.prtLeadTempL2, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Lead.prtLeadTempH3))
            {
                listPrtText.Add(strTitle + " " + Resource.tempH + "3:" + ToDisplay(Lead.prtLeadTempH3, Common.Unit.type.Temp));
            }

            if (!string.IsNullOrWhiteSpace(Lead.prtLeadTempL3))
            {
                listPrtText.Add(strTitle + " " + Resource.tempL + "3:" + ToDisplay(Lead.prtLeadTempL3, Common.Unit.type.Temp));
            }
        }

        /// <summary>
        /// Rebuilds the full list through GetAllParamStr on every call, then joins up to 30 lines
        /// with a newline after each. For example, 35 lines give 30 newline-ended lines followed by
        /// "...", while exactly 30 lines give no "...".
        /// </summary>
        public string Text()
        {
            List<string> allText = GetAllParamStr();
            string text = string.Empty;
            for (int i = 0; i < allText.Count; i++)
            {
                // The check runs before a line is added, so index 30 (the 31st line) is the first
                // one dropped, and "..." takes its place.
                if (i >= 30)
                {
                    text += "...";
                    break;
                }
                text += allText[i] + "\n";
            }

            return text;
        }

        /// <summary>
        /// Builds every detail line in a fixed order: step values, protection params, jump
        /// conditions, DBC conditions, SMBUS conditions, the CCCV split flag, and then the Telletia
        /// protections. Text() keeps only the first 30, so this order decides what gets cut off.
        /// </summary>
        public List<string> GetAllParamStr()
        {
            // Step values, protection entries and conditions share this SysUnit, the same
            // converter ToDisplay uses.
            SystemUnit sysUnit = _sysConfig.SysUnit;
            List<String> allText = new List<string>();
            // Most step-value types print their text, Value and the unit of the type. A few types
            // print fixed suffixes or show Value2 instead.
            foreach (StepValueParam item in _listStepValue)
            {
                // vlot1 prints a literal "Kg" and DCRsoc a literal "%" instead of a unit looked up
                // through SysStepLimit.UnitType.
                if (item.Type == Common.SysStepLimit.type.vlot1)
                {
                    allText.Add(string.Format("{0}:\t{1}Kg",SysStepLimit.Text(item.Type),item.Value));
                }
                else if (item.Type == Common.SysStepLimit.type.DCRsoc)
                {
                    allText.Add(string.Format("{0}:\t{1}%", SysStepLimit.Text(item.Type), item.Value));
                }
                else if (item.Type == Common.SysStepLimit.type.sysEndString || item.Type == Common.SysStepLimit.type.jumpEndString)
                {
                    allText.Add(string.Format("{0}:\t{1}", SysStepLimit.Text(item.Type), item.Value2.ToString()));
                }
                else if (item.Type == Common.SysStepLimit.type.waterCooler)
                {
                    // Value2 is expected to be a WaterCoolerParam here, because Text() is called
                    // on the result of the as-cast.
                    allText.Add(string.Format("{0}:\t{1}", SysStepLimit.Text(item.Type), (item.Value2 as Common.WaterCoolerParam).Text()));
                }
                else if (item.Type == Common.SysStepLimit.type.BMSLimit)
                {
                    // For the BMS types the cast result goes straight into string.Format, so its
                    // own ToString supplies the text. A null result prints nothing after the tab.
                    allText.Add(string.Format("{0}:\t{1}", SysStepLimit.Text(item.Type), (item.Value2 as BmsLimitParam)));
                }
                else if (item.Type == Common.SysStepLimit.type.BMSPrtSetValue)
                {
                    allText.Add(string.Format("{0}:\t{1}", SysStepLimit.Text(item.Type), (item.Value2 as BmsPrtSetValue)));
                }
                else if (item.Type == Common.SysStepLimit.type.BMSCommTime)
                {
                    allText.Add(string.Format("{0}:\t{1}", SysStepLimit.Text(item.Type), (item.Value2 as BmsCommTimeParam)));
                }
                else
                {
                    allText.Add(string.Format("{0}:\t{1}{2}", SysStepLimit.Text(item.Type), item.Value, sysUnit.GetUnitStr(SysStepLimit.UnitType(item.Type))));
                }
            }
            // When the list came from SetPrtValue, Value1 and Value2 already hold converted
            // display strings. This loop converts nothing further and only appends unit labels.
            foreach (StepPrtParam item in _listStepPrt)
            {
                // bfgsVolt shows the test time from Value1 and the voltage from Value2, each with
                // its own fixed unit label.
                if (item.Type == Common.SysStepLimit.type.bfgsVolt)
                {
                    allText.Add(string.Format("{0}:\t{1}{2}{3} {4}{5}{6}", SysStepLimit.Text(item.Type), Common.Resource.Resource.testTime, item.Value1, sysUnit.GetUnitStr(Common.Unit.type.Time), Common.Resource.Resource.voltValue, item.Value2, sysUnit.GetUnitStr(Common.Unit.type.Volt)));
                }
                else if (item.Type >= Common.SysStepLimit.type.record1Cnd && item.Type <= Common.SysStepLimit.type.record3Cnd)
                {
                    // Record conditions print Value3 as a RecordStep. An entry whose Value3 is not
                    // a RecordStep adds no line at all, unlike the generic branch.
                    Common.RecordStep recordValue = item.Value3 as Common.RecordStep;
                    if (recordValue != null)
                    {
                        allText.Add(string.Format("{0}:\t{1}", SysStepLimit.Text(item.Type), recordValue.ToString()));
                    }
                }
                else if(item.Type == Common.SysStepLimit.type.VoltIntervalDiff)
                {
                    // VoltIntervalDiff likewise prints only when Value3 holds a
                    // VoltIntervalDiffParam, using that object's Text().
                    Common.VoltIntervalDiffParam diffValue = item.Value3 as Common.VoltIntervalDiffParam;
                    if (diffValue != null)
                    {
                        allText.Add(string.Format("{0}:\t{1}", SysStepLimit.Text(item.Type), diffValue.Text()));
                    }
                }
                else if (item.Type == Common.SysStepLimit.type.AuxChlDiffVoltCND)
                {
                    // Up to three clauses are joined with " & ", and each is added only when its
                    // value is present. For example, with only Value1 and Value3 set, the line
                    // holds the Value1 clause, " & ", the Value3 clause, then " goto " and the
                    // protect label.
                    string strText = string.Empty;
                    if (!string.IsNullOrWhiteSpace(item.Value1))
                    {
                        strText += string.Format("({0}<{1}{2})", Common.Resource.Resource.auxDiffVolt, item.Value1, sysUnit.GetUnitStr(Common.Unit.type.Volt));
                    }
                    if (!string.IsNullOrWhiteSpace(item.Value2))
                    {
                        if (!string.IsNullOrWhiteSpace(strText))
                        {
                            strText += " & ";
                        }
                        strText += string.Format("({0}>{1}{2})", Common.Resource.Resource.mainAuxDiffVolt, item.Value2, sysUnit.GetUnitStr(Common.Unit.type.Volt));
                    }
                    // SetValue returns null for a blank input, so a missing IR value leaves Value3
                    // null and this clause out.
                    if (item.Value3 != null)
                    {
                        if (!string.IsNullOrWhiteSpace(strText))
                        {
                            strText += " & ";
                        }
                        strText += string.Format("({0}>{1}{2})", Common.Resource.Resource.cycleIRValue, item.Value3, sysUnit.GetUnitStr(Common.Unit.type.Resistance));
                    }

                    if (!string.IsNullOrWhiteSpace(strText))
                    {
                        allText.Add(string.Format("{0}:\t {1} goto {2}", SysStepLimit.Text(item.Type), strText, Resource.protect));
                    }
                }
                else if (item.Type == Common.SysStepLimit.type.TelletiaTempDiffAndInterval)
                {
                    // The temperature difference and its interval come from Value1 and Value2,
                    // with fixed temperature and time labels.
                    allText.Add(string.Format("{0}:\t{1}{2}{3} {4}{5}{6}", SysStepLimit.Text(item.Type), Common.Resource.Resource.diffTemp, item.Value1, sysUnit.GetUnitStr(Common.Unit.type.Temp), Common.Resource.Resource.timeInterval, item.Value2, sysUnit.GetUnitStr(Common.Unit.type.Time)));
                }
                else if (item.Type == Common.SysStepLimit.type.SwitchAuxElectrode)
                {
                    // Only the fixed label is added. The stored Value1 text is not shown.
                    allText.Add(Common.Resource.Resource.SwitchAuxElectrode);
                }
                else if (item.Type == Common.SysStepLimit.type.ChgDchgStartVoltRate)
                {
                    // The volt part is appended after a space only when Value2 is non-blank.
                    string strText = string.Format("{0}:\t{1}{2}", SysStepLimit.Text(item.Type), item.Value1, sysUnit.GetUnitStr(SysStepLimit.UnitType(item.Type)));
                    if (!string.IsNullOrWhiteSpace(item.Value2))
                    {
                        strText += " " + item.Value2 + sysUnit.GetUnitStr(Common.Unit.type.Volt);
                    }
                    allText.Add(strText);
                }
                else if (item.Type == Common.SysStepLimit.type.CycleCapEnable || item.Type == Common.SysStepLimit.type.CapCountEnable)
                {
                    // SetPrtValue adds these types only when the source field is non-null, so
                    // entries built by it always have Value3 set for this ToString call.
                    string strText = string.Format("{0}:\t{1}", Common.SysStepLimit.Text(item.Type), item.Value3.ToString());
                    allText.Add(strText);
                }
                else if (item.Type == Common.SysStepLimit.type.Remark)
                {
                    // The remark prints Value1 as stored, with no unit.
                    allText.Add(string.Format("{0}:\t{1}", SysStepLimit.Text(item.Type), item.Value1));
                }
                else
                {
                    allText.Add(string.Format("{0}:\t{1}{2}", SysStepLimit.Text(item.Type), item.Value1, sysUnit.GetUnitStr(SysStepLimit.UnitType(item.Type))));
                }
            }

            // A SetValue entry builds an assignment line. Every other condition type builds an If
            // comparison line ending with its jump target.
            for (int i = 0; i < _listIf.Count; i++)
            {
                string strText = string.Empty;
                ConditionStep item = _listIf[i];
                if (item.ConditionType == ConditionStep.type.SetValue)
                {
                    //设置临时变量值
                    strText += Common.Resource.Resource.set;

                    // In Variable mode the right side is the key of ISGlobleVarID. Otherwise it is
                    // ExpressionName followed by the expression in parentheses. Either side is
                    // wrapped as Function(...) unless Function is FunctionID.无.
                    if (item.GlobleType == ConditionStep.SetType.Variable)
                    {
                        string strISVar = Expression.Key(item.ISGlobleVarID);
                        if (item.Function == ConditionStep.FunctionID.无)
                        {
                            strText += Expression.Key(item.GlobleVarUserID) + ": " + strISVar;
                        }
                        else
                        {
                            strText += Expression.Key(item.GlobleVarUserID) + ": " + string.Format("{0}({1})", ConditionStep.Text(item.Function), strISVar);
                        }
                    }
                    else
                    {
                        string strExpress = item.ExpressionName + "(" + item.Expression + ")";
                        if (item.Function == ConditionStep.FunctionID.无)
                        {
                            strText += Expression.Key(item.GlobleVarUserID) + ": " + strExpress;
                        }
                        else
                        {
                            strText += Expression.Key(item.GlobleVarUserID) + ": " + string.Format("{0}({1})", ConditionStep.Text(item.Function), strExpress);
                        }
                    }
                }
                else
                {

                    // The condition type gives the unit, which drives both the value conversion
                    // and the label on this line.
                    Common.Unit.type unitType = Common.ConditionStep.UnitType(item.ConditionType);

                    string jump = "goto ";
                    // A condition whose JumpLine is jumpType.其_步 drops the "goto " word, and the
                    // next condition starts with spaces instead of the If label, so it reads as a
                    // continuation. For example, condition A set to 其_步 followed by B gives an A
                    // line starting with If and no goto, and a B line starting with six spaces.
                    if (item.JumpLine == Common.ConditionStep.jumpType.其_步) jump = "";

                    if (i == 0 || _listIf[i - 1].JumpLine != Common.ConditionStep.jumpType.其_步)
                    {
                        strText += Resource.If;
                    }
                    else
                    {
                        strText += "      ";
                    }
                    string name = Common.ConditionStep.Text(item.ConditionType);
                    // Thread conditions append AuxID to the name so numbered channels can be told
                    // apart. Expression conditions replace the name with ExpressionName, wrapped
                    // in the function when one is set.
                    if (item.ConditionType == Common.ConditionStep.type.ThreadCnd || item.ConditionType == Common.ConditionStep.type.ThreadCheck)
                    {
                        name += item.AuxID.ToString();
                    }

                    if (item.ConditionType == Common.ConditionStep.type.Expression)
                    {
                        name = item.ExpressionName;
                        if (item.Function != ConditionStep.FunctionID.无)
                        {
                            name = string.Format("{0}({1})", ConditionStep.Text(item.Function), name);
                        }
                    }

                    // The jump text from StepOtherView.GetJumpType goes after the "goto " word, or
                    // right after the value when that word is dropped.
                    string jumpType = Steps.StepOtherView.GetJumpType(item.JumpLine, item.JumpLineName);
                    // Break conditions divide Value by 1000.0 before ToDisplayValue, while every
                    // other type passes Value directly. A Break value of 5000 is therefore shown
                    // the same way a stored 5 would be for another type.
                    if (item.ConditionType == ConditionStep.type.Break)
                    {
                        strText += string.Format(" {0}{1}{2}{3} {4}{5}", name, Common.CompareBase.Text(item.CompareType), sysUnit.ToDisplayValue(item.Value / 1000.0, unitType), sysUnit.GetUnitStr(unitType), jump, jumpType);
                    }
                    else
                    {
                        strText += string.Format(" {0}{1}{2}{3} {4}{5}", name, Common.CompareBase.Text(item.CompareType), sysUnit.ToDisplayValue(item.Value, unitType), sysUnit.GetUnitStr(unitType), jump, jumpType);
                    }
                }

               
                allText.Add(strText);
            }

            // DBC lines follow the same chaining rule as the conditions: the "DBC" prefix turns
            // into six spaces after an entry whose JumpLine is 其_步.
            for (int i = 0; i < _listDBC.Count; i++)
            {
                string strText = string.Empty;
                DBCcndStep item = _listDBC[i];
                string jump = "goto ";
                if (item.JumpLine == Common.ConditionStep.jumpType.其_步) jump = "";

                if (i == 0 || _listDBC[i - 1].JumpLine != Common.ConditionStep.jumpType.其_步)
                {
                    strText += "DBC";
                }
                else
                {
                    strText += "      ";
                }
                // A non-blank Comment is appended to the signal name in parentheses.
                string name = item.DBCsignal;
                if (!string.IsNullOrWhiteSpace(item.Comment))
                {
                    name += string.Format("({0})", item.Comment);
                }

                string jumpType = Steps.StepOtherView.GetJumpType(item.JumpLine, item.JumpLineName);
                // Value and Unit are printed as stored, with no SysUnit conversion.
                strText += string.Format(" {0}{1}{2}{3} {4}{5}", name, Common.CompareBase.Text(item.CompareType), item.Value, item.Unit, jump, jumpType);

                allText.Add(strText);
            }

            // SMBUS lines chain like the DBC lines, with the same as-stored Value and Unit and the
            // same comment suffix.
            for (int i = 0; i < _listSmbusCnd.Count; i++)
            {
                string strText = string.Empty;
                SmbusCnd item = _listSmbusCnd[i];
                string jump = "goto ";
                string strCaption = "SMBUS";
                if (item.JumpLine == Common.ConditionStep.jumpType.其_步) jump = "";

                if (i == 0 || _listSmbusCnd[i - 1].JumpLine != Common.ConditionStep.jumpType.其_步)
                {
                    strText += strCaption;
                }
                else
                {
                    // The continuation indent is computed from the caption: "SMBUS" has 5
                    // characters, so PadLeft gives 5*2+1 = 11 spaces.
                    strText += string.Empty.PadLeft(strCaption.Length * 2 + 1);
                }
                string name = item.Name;
                if (!string.IsNullOrWhiteSpace(item.Comment))
                {
                    name += string.Format("({0})", item.Comment);
                }

                string jumpType = Steps.StepOtherView.GetJumpType(item.JumpLine, item.JumpLineName);
                strText += string.Format(" {0}{1}{2}{3} {4}{5}", name, Common.CompareBase.Text(item.CompareType), item.Value, item.Unit, jump, jumpType);

                allText.Add(strText);
            }

            // The split flag line sits between the condition lines and the Telletia lines.
            if (_isSplitCCCV)
            {
                allText.Add(Resource.SplitCCCV);
            }
            // GetTelletiaPrtText appends to this same list in place rather than returning a new
            // one.
            GetTelletiaPrtText(allText);
            return allText;
        }


        /// <summary>
        /// Handles only the DBC and Smbus types; any other CndType leaves every list unchanged. It
        /// clears whichever list ListDBC or ListSmbusCnd currently holds, including one set from
        /// outside. An exception is logged through LogFile.LogErr and not rethrown.
        /// </summary>
        public void ClearCondition(Common.ConditionStep.CndType cndType)
        {
            try
            {
                switch (cndType)
                {
                    case Common.ConditionStep.CndType.DBC:
                        this.ListDBC.Clear();
                        break;
                    case Common.ConditionStep.CndType.Smbus:
                        this.ListSmbusCnd.Clear();
                        break;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Appends the event's DBC or SMBUS items to the existing lists without clearing them. To
        /// replace a set rather than extend it, call ClearCondition first. If enumeration throws,
        /// for example on a null list, the error is logged and any items added before it stay.
        /// </summary>
        public void AddCondition(MenuEvent e)
        {
            try
            {
                if (e.cndType == Common.ConditionStep.CndType.DBC)
                {
                    foreach (Common.DBCcndStep item in e.ListDBC)
                    {
                        AddDBC(item);
                    }
                }
                else if (e.cndType == Common.ConditionStep.CndType.Smbus)
                {
                    foreach (Common.SmbusCnd item in e.ListSmbusCnd)
                    {
                        AddSmbus(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Rebuilds ListStepPrt from scratch. It walks SysStepLimit.AllPrtType in order, maps each
        /// type to the matching Prt or Limit field, and keeps an entry only when it gets a
        /// non-blank first value or a non-null object. With bAllParam false, types in
        /// ListSysStepLimit are left out. The result follows AllPrtType order, which then sets the
        /// GetAllParamStr order.
        /// </summary>
        public void SetPrtValue(Common.StepPrtItem Prt, Common.StepLimitItem Limit, float fRange, bool bAllParam = false)
        {
            // A new list replaces the old one rather than clearing it, so a list handed out
            // earlier through ListStepPrt keeps its old content.
            ListStepPrt = new List<StepPrtParam>();

            foreach (Common.SysStepLimit.type item in Common.SysStepLimit.AllPrtType)
            {
                // bAllParam true ignores the system filter, but ToString still leaves the filtered
                // types out of its counts.
                if (!bAllParam && _sysConfig.sysSet.ListSysStepLimit.Contains(item))
                {
                    continue;
                }

                string strValue = string.Empty;
                string strValue2 = string.Empty;
                Object objValue = null;
                // tempType is the unit the type is shown in. The cases that store two values of
                // different kinds use fixed Volt, Time, Temp or Resistance units instead.
                Common.Unit.type tempType = Common.SysStepLimit.UnitType(item);

                switch (item)
                {
                    case Common.SysStepLimit.type.record1:
                        strValue = SetValue(Prt.recordTime, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.record2:
                        strValue = SetValue(Prt.recordVolt, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.record3:
                        strValue = SetValue(Prt.recordCurr, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.recordCli1:
                        strValue = SetValue(Prt.auxRecordTime, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.recordCli2:
                        strValue = SetValue(Prt.auxRecordVolt, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.recordCli3:
                        strValue = SetValue(Prt.auxRecordTemp, tempType, fRange);
                        break;
                    // Record conditions store the Limit object itself in objValue without
                    // conversion. A null record means no entry for that type.
                    case SysStepLimit.type.record1Cnd:
                        objValue = Limit.record1;
                        break;
                    case SysStepLimit.type.record2Cnd:
                        objValue = Limit.record2;
                        break;
                    case SysStepLimit.type.record3Cnd:
                        objValue = Limit.record3;
                        break;
                    case Common.SysStepLimit.type.prtVoltL:
                        strValue = SetValue(Prt.prtVoltL, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtVoltLongtime:
                        strValue = SetValue(Prt.prtVoltLContinueDelayTime, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtVoltH:
                        strValue = SetValue(Prt.prtVoltH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.endPrtVoltL:
                        strValue = SetValue(Prt.prtEndVoltL, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.endPrtVoltH:
                        strValue = SetValue(Prt.prtEndVoltH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.deltaIBeginDelayTime:
                        strValue = SetValue(Prt.prtCVDeltaIDelay, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtCurrL:
                        strValue = SetValue(Prt.prtCurrL, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtCurrH:
                        strValue = SetValue(Prt.prtCurrH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtCapH:
                        strValue = SetValue(Prt.prtCapH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.divCapL:
                        strValue = SetValue(Prt.prtCapL, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtDelay:
                        strValue = SetValue(Prt.delayTime, tempType, fRange);
                        break;

                    case Common.SysStepLimit.type.auxPrtVoltL:
                        strValue = SetValue(Prt.auxPrtVoltL, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.auxPrtVoltH:
                        strValue = SetValue(Prt.auxPrtVoltH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.auxPrtTempL:
                        strValue = SetValue(Prt.auxPrtTempL, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.auxPrtTempH:
                        strValue = SetValue(Prt.auxPrtTempH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.auxPrtDiffVolt:
                        strValue = SetValue(Prt.auxPrtDiffVolt, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtDelayStep:
                        strValue = SetValue(Prt.delayStep, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtDelayContinue:
                        strValue = SetValue(Prt.delayContinue, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtDelayMainAux:
                        strValue = SetValue(Prt.delayMainAux, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.continueAuxTempH:
                        strValue = SetValue(Prt.auxTempContinueH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.continueAuxTempL:
                        strValue = SetValue(Prt.auxTempContinueL, tempType, fRange);
                        break;
                    // bfgsVolt stores time in Value1 and voltage in Value2. A blank time drops the
                    // entry even when a voltage is set, because only strValue and objValue decide.
                    case Common.SysStepLimit.type.bfgsVolt:
                        strValue = SetValue(Prt.prtBfgsTime, Common.Unit.type.Time, fRange);
                        strValue2 = SetValue(Prt.prtBfgsVolt, Common.Unit.type.Volt, fRange);
                        break;
                    // The electrode switch is stored as raw text. Any non-blank text keeps the
                    // entry, although GetAllParamStr shows only a fixed label for it.
                    case Common.SysStepLimit.type.SwitchAuxElectrode:
                        strValue = Prt.SwitchAuxElectrode;
                        break;
                    case Common.SysStepLimit.type.prtTemperHeatH:
                        strValue = SetValue(Prt.TempBoxTempH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtTemperHeatL:
                        strValue = SetValue(Prt.TempBoxTempL, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtTemperPressH:
                        strValue = SetValue(Prt.TempBoxPressH, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.prtTemperPressL:
                        strValue = SetValue(Prt.TempBoxPressL, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.voltJumpValue:
                        strValue = SetValue(Prt.voltJumpValue, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.voltInspect:
                        strValue = SetValue(Prt.voltInspect, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.voltInspectCnd:
                        strValue = SetValue(Prt.voltInspectCnd, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.deltaVUpper:
                        strValue = SetValue(Prt.DeltaVUpper, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.deltaVLower:
                        strValue = SetValue(Prt.DeltaVLower, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.deltaIUpper:
                        strValue = SetValue(Prt.DeltaIUpper, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.deltaILower:
                        strValue = SetValue(Prt.DeltaILower, tempType, fRange);
                        break;
                    // All three values are converted with fixed units, and the IR value goes into
                    // objValue. The entry is therefore kept whenever either the first voltage or
                    // the IR value is set, but not when only the main-aux voltage is set.
                    case Common.SysStepLimit.type.AuxChlDiffVoltCND:
                        strValue = SetValue(Prt.CycleIRDiffVolt, Common.Unit.type.Volt, fRange);
                        strValue2 = SetValue(Prt.CycleIRMainAuxDiffVolt, Common.Unit.type.Volt, fRange);
                        objValue = SetValue(Prt.CycleIR, Common.Unit.type.Resistance, fRange);
                        break;
                    case Common.SysStepLimit.type.TelletiaTempDiffAndInterval:
                        strValue = SetValue(Prt.DTemp, Common.Unit.type.Temp, fRange);
                        strValue2 = SetValue(Prt.DTime, Common.Unit.type.Time, fRange);
                        break;
                    // The VoltIntervalDiff object is stored as is. A null object means no entry.
                    case Common.SysStepLimit.type.VoltIntervalDiff:
                        objValue = Prt.VoltIntervalDiff;
                        break;
                    case Common.SysStepLimit.type.EndVoltageSetTimePause:
                        strValue = SetValue(Prt.PresetReserveTimePause, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.platVolt1:
                        strValue = SetValue(Prt.platVolt1, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.platVolt2:
                        strValue = SetValue(Prt.platVolt2, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.platVolt3:
                        strValue = SetValue(Prt.platVolt3, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.StepStartVoltDelay:
                        strValue = SetValue(Prt.StepStartVoltDelay, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.StepStartCurrDelay:
                        strValue = SetValue(Prt.StepStartCurrDelay, tempType, fRange);
                        break;
                    
                    case Common.SysStepLimit.type.ChgDchgTimePrt:
                        strValue = SetValue(Prt.ChgDchgTimePrt, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.ChgDchgStartVoltRate:
                        strValue = SetValue(Prt.ChgDchgStartVoltRate, tempType, fRange);
                        strValue2 = SetValue(Prt.ChgDchgStartVoltRateVolt, Common.Unit.type.Volt, fRange);
                        break;
                    case Common.SysStepLimit.type.CycleCCapChange:
                        strValue = SetValue(Prt.CycleCCapChange, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.CycleDCapChange:
                        strValue = SetValue(Prt.CycleDCapChange, tempType, fRange);
                        break;
                    case Common.SysStepLimit.type.CycleEndCCap:
                        strValue = SetValue(Prt.CycleEndCCap, tempType, fRange);
                        break;
                    // CurrRange is parsed as a number, cast to int (truncating, so "2.9" becomes
                    // 2) and passed to Unit.GetCurrRange. The resulting range is shown in current
                    // units with -1 passed as the range argument.
                    case Common.SysStepLimit.type.rangeCur:
                        if (!string.IsNullOrWhiteSpace(Prt.CurrRange))
                        {
                            // Text that is not a number makes double.Parse throw, and SetPrtValue
                            // does not catch it.
                            double range = double.Parse(Prt.CurrRange);
                            range = Common.Unit.GetCurrRange((int)range);
                            strValue = _sysConfig.SysUnit.ToDisplayValueStr(range, Common.Unit.type.Current, -1);
                        }
                        else
                        {
                            strValue = string.Empty;
                        }
                        break;
                    // The enable flags are stored as raw objects, and GetAllParamStr prints them
                    // through ToString.
                    case Common.SysStepLimit.type.CycleCapEnable:
                        objValue = Prt.CycleCapEnable;
                        break;
                    case Common.SysStepLimit.type.CapCountEnable:
                        objValue = Prt.CapCountEnable;
                        break;
                    case Common.SysStepLimit.type.Remark:
                        strValue = Prt.Remark;
                        break;
                }

                // strValue2 alone never keeps an entry. A type that falls through every case
                // leaves both tests false, so it is never added.
                if (!string.IsNullOrWhiteSpace(strValue) || objValue != null)
                {
                    StepPrtParam stepPrt = new StepPrtParam();
                    stepPrt.Type = item;
                    stepPrt.Value1 = strValue;
                    stepPrt.Value2 = strValue2;
                    stepPrt.Value3 = objValue;
                    ListStepPrt.Add(stepPrt);
                }
            }
        }

        /// <summary>
        /// Returns null rather than an empty string for blank input, and the keep-or-drop test in
        /// SetPrtValue relies on that. Any other input is converted with the fCurrRange argument,
        /// not with _currRange.
        /// </summary>
        private string SetValue(string strValue, Common.Unit.type t,float fCurrRange)
        {
            if (string.IsNullOrWhiteSpace(strValue))
            {
                return null;
            }

            return _sysConfig.SysUnit.ToDisplayValueStr(strValue, t, fCurrRange);
        }
    }
}
