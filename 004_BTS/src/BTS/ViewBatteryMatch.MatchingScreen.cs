/*
 * Screens the selected battery channels into matched groups of a size the user enters.
 * IsConditionalSatisfaction reads and checks the group size, the channel selection and two sets of
 * per-measurement criteria from the form's checkbox and text box rows, and stores them in fields.
 * QuerySortDataResult loads one SortData per stored channel, and DataGrouping runs range screening
 * and then intra-group screening. Both passes write into the shared _listQualifiedData and
 * _listLoseData lists, which DataGrouping clears first; the intra-group pass narrows candidates by
 * maximum difference and then checks the standard deviation of each candidate group.
 * InverseSequenceAssignment writes stored criteria back into the same controls, and UpdateListView
 * redraws the results and re-enables the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

using CommonCtrl;
using Newtonsoft.Json;
using Common;
using Resource = Common.Resource;

namespace BTS
{
    public partial class ViewBatteryMatch : Form
    {
        /// <summary>
        /// Finishes a run on the UI side: redraws the grouping display, hides the progress
        /// indicator, and re-enables the form last, so input is accepted again only after the
        /// display is rebuilt.
        /// </summary>
        private void UpdateListView()
        { 
            MatchingGroupingDisplay();
            HideProgress();
            Enabled = true;
        }
        /// <summary>
        /// Checks every input for a matching run and stores it in _groupNumber, _listMatchChl,
        /// _matchingDataRangeItem and _matchingDataIntraGrouJudgep, showing an error and returning
        /// false at the first problem. QuerySortDataResult and DataGrouping read these fields, so
        /// this method must return true before they run.
        /// </summary>
        private bool IsConditionalSatisfaction()
        {
            if (string.IsNullOrWhiteSpace(txtCount.Text))
            {
                MessageBox.Show(Resource.Resource.batteriesNotEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // int.TryParse writes _groupNumber even when parsing fails, so the field holds a
            // usable value only after this method returns true.
            if (!int.TryParse(txtCount.Text, out _groupNumber))
            {
                MessageBox.Show(Resource.Resource.batteriesInvalidChar, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A group size of at least 2 also keeps the modulo by _groupNumber in DataGrouping
            // from dividing by zero.
            if (_groupNumber < 2)
            {
                MessageBox.Show(Resource.Resource.batteriesNoLess2, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            _listMatchChl = GetSelectChl();
            if (_listMatchChl.Count == 0)
            {
                MessageBox.Show(Resource.Resource.NoSelectMatchChannel, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Either list may be empty when no box in that set is ticked; only null, which means a
            // ticked row failed and its message was already shown, stops the run.
            _matchingDataRangeItem = this.GetMatchingDataRange();
            _matchingDataIntraGrouJudgep = this.GetMatchingDataIntraGroupRange();
            if (null == _matchingDataRangeItem || null == _matchingDataIntraGrouJudgep)
                return false;
            return true;
        }
        /// <summary>
        /// Turns each ticked range row into a MatchingDataRangeItem in the fixed row order of
        /// listTextStyleRange. One invalid ticked row makes the whole result null. Unticked rows
        /// are never parsed, so their text may be blank or non-numeric.
        /// </summary>
        private List<MatchingDataRangeItem> GetMatchingDataRange()
        {
            var listTextMatchingJudge = listTextStyleRange();
            List<MatchingDataRangeItem> MatchingJudge = new List<MatchingDataRangeItem>();
            foreach (var item in listTextMatchingJudge)
            {
                if (item.Checked)
                {
                    // Only ticked rows reach this call, so every item returned here has IsEnable
                    // set to true.
                    MatchingDataRangeItem Range = MatchingTextJudge(item.Checked, item.StrMin, item.StrMax, item.SortType);
                    if (null == Range)
                        return null;
                    MatchingJudge.Add(Range);
                }
            }
            return MatchingJudge;
        }
        /// <summary>
        /// Ten rows, one per measurement type, each pairing a range checkbox with its min and max
        /// text boxes. The list order is the order in which MatchingRangeScreen applies the
        /// filters.
        /// </summary>
        private List<MatchingStyle> listTextStyleRange()
        {
            List<MatchingStyle> listTextMatchingJudge = new List<MatchingStyle>() {
                matchStyle(checkBoxDChgCap.Checked, txtDChgCapMin.Text, txtDChgCapMax.Text, CapSort.type.Dchgcap),
                matchStyle(checkBoxDChgTime.Checked, txtDChgTimeMin.Text, txtDChgTimeMax.Text, CapSort.type.DchTime),
                matchStyle(checkBoxPlatCap1.Checked, txtPlatCap1Min.Text, txtPlatCap1Max.Text, CapSort.type.PlatCap1),
                matchStyle(checkBoxPlatCap2.Checked, txtPlatCap2Min.Text, txtPlatCap2Max.Text, CapSort.type.PlatCap2),
                matchStyle(checkBoxPlatCap3.Checked, txtPlatCap3Min.Text, txtPlatCap3Max.Text, CapSort.type.PlatCap3),
                matchStyle(checkBoxOpenVolt.Checked, txtOpenVoltMin.Text, txtOpenVoltMax.Text, CapSort.type.OpenVolt),
                matchStyle(checkBoxMidVolt.Checked, txtMidVoltMin.Text, txtMidVoltMax.Text, CapSort.type.MidVolt),
                matchStyle(checkBoxDcrEff.Checked, txtDcrEffMin.Text, txtDcrEffMax.Text, CapSort.type.DcrEff),
                matchStyle(checkBoxWeakPerc.Checked, txtWeakPercMin.Text, txtWeakPercMax.Text, CapSort.type.WeakPerc),
                matchStyle(checkBoxEndVolt.Checked, txtEndVoltMin.Text, txtEndVoltMax.Text, CapSort.type.EndVolt),
            };
            return listTextMatchingJudge;
        }

        /// <summary>
        /// Intra-group counterpart of GetMatchingDataRange. It covers the same ten types, but each
        /// row carries a maximum-difference box and a standard-deviation box, and it has the same
        /// rule of null on the first invalid ticked row.
        /// </summary>
        private List<MatchingDataRangeItem> GetMatchingDataIntraGroupRange()
        {
            List<MatchingStyle> listTextMatchingIntraGrouJudgep = new List<MatchingStyle>() {
                matchIntraGroupStyle(checkBoxDChgCapTeam.Checked, txtDChgCapMaxDiff.Text, txtDChgCapStdDev.Text, CapSort.type.Dchgcap),
                matchIntraGroupStyle(checkBoxDChgTimeTeam.Checked, txtDChgTimeMaxDiff.Text, txtDChgTimeStdDev.Text, CapSort.type.DchTime),
                matchIntraGroupStyle(checkBoxPlatCap1Team.Checked, txtPlatCap1MaxDiff.Text, txtPlatCap1StdDev.Text, CapSort.type.PlatCap1),
                matchIntraGroupStyle(checkBoxPlatCap2Team.Checked, txtPlatCap2MaxDiff.Text, txtPlatCap2StdDev.Text, CapSort.type.PlatCap2),
                matchIntraGroupStyle(checkBoxPlatCap3Team.Checked, txtPlatCap3MaxDiff.Text, txtPlatCap3StdDev.Text, CapSort.type.PlatCap3),
                matchIntraGroupStyle(checkBoxOpenVoltTeam.Checked, txtOpenVoltMaxDiff.Text, txtOpenVoltStdDev.Text, CapSort.type.OpenVolt),
                matchIntraGroupStyle(checkBoxMidVoltTeam.Checked, txtMidVoltMaxDiff.Text, txtMidVoltStdDev.Text, CapSort.type.MidVolt),
                matchIntraGroupStyle(checkBoxDcrEffTeam.Checked, txtDcrEffMaxDiff.Text, txtDcrEffStdDev.Text, CapSort.type.DcrEff),
                matchIntraGroupStyle(checkBoxWeakPercTeam.Checked, txtWeakPercMaxDiff.Text, txtWeakPercStdDev.Text, CapSort.type.WeakPerc),
                matchIntraGroupStyle(checkBoxEndVoltTeam.Checked, txtEndVoltMaxDiff.Text, txtEndVoltStdDev.Text, CapSort.type.EndVolt),
            };
            List<MatchingDataRangeItem> MatchingIntraGrouJudgep = new List<MatchingDataRangeItem>();
            foreach (var item in listTextMatchingIntraGrouJudgep)
            {
                if (item.Checked)
                {
                    // As with range rows, only ticked rows get here, so each returned item has
                    // IsEnable true.
                    MatchingDataRangeItem Range = MatchingTextIntraGroupJudge(item.Checked, item.StrMaxDifference, item.StrStandardDeviation, item.SortType);
                    if (null == Range)
                        return null;
                    MatchingIntraGrouJudgep.Add(Range);
                }
            }
            return MatchingIntraGrouJudgep;
        }

        /// <summary>
        /// Packages one range row; the max-difference and standard-deviation fields stay unset.
        /// </summary>
        MatchingStyle matchStyle(bool chk, string strmin, string strmax, CapSort.type macthType)
        {
            MatchingStyle matchStyle = new MatchingStyle()
            {
                Checked = chk,
                StrMin = strmin,
                StrMax = strmax,
                SortType = macthType
            };
            return matchStyle;
        }

        /// <summary>
        /// Packages one intra-group row; StrMin and StrMax stay unset.
        /// </summary>
        MatchingStyle matchIntraGroupStyle(bool chk, string strMaxDifference, string strStandardDeviation, CapSort.type macthType)
        {
            MatchingStyle matchIntraGroupStyle = new MatchingStyle()
            {
                Checked = chk,
                StrMaxDifference = strMaxDifference,
                StrStandardDeviation = strStandardDeviation,
                SortType = macthType
            };
            return matchIntraGroupStyle;
        }

        /// <summary>
        /// Writes a stored criterion back into the controls of its SortType. An item whose Min and
        /// Max are both 0 is treated as an intra-group item and fills the Team checkbox and its
        /// difference and deviation boxes; any other item fills the range row. This depends on
        /// MatchingTextJudge rejecting min &gt;= max, so a checked range item never has both bounds
        /// at 0, while MatchingTextIntraGroupJudge never sets Min or Max. A SortType not listed
        /// here leaves the form as it is.
        /// </summary>
        private void InverseSequenceAssignment(MatchingDataRangeItem item)
        {
            if (item.SortType == CapSort.type.Dchgcap)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxDChgCapTeam.Checked = item.IsEnable;
                    txtDChgCapMaxDiff.Text = item.MaxDifference.ToString();
                    txtDChgCapStdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxDChgCap.Checked = item.IsEnable;
                    txtDChgCapMin.Text = item.Min.ToString();
                    txtDChgCapMax.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.DchTime)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxDChgTimeTeam.Checked = item.IsEnable;
                    txtDChgTimeMaxDiff.Text = item.MaxDifference.ToString();
                    txtDChgTimeStdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxDChgTime.Checked = item.IsEnable;
                    txtDChgTimeMin.Text = item.Min.ToString();
                    txtDChgTimeMax.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.PlatCap1)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxPlatCap1Team.Checked = item.IsEnable;
                    txtPlatCap1MaxDiff.Text = item.MaxDifference.ToString();
                    txtPlatCap1StdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxPlatCap1.Checked = item.IsEnable;
                    txtPlatCap1Min.Text = item.Min.ToString();
                    txtPlatCap1Max.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.PlatCap2)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxPlatCap2Team.Checked = item.IsEnable;
                    txtPlatCap2MaxDiff.Text = item.MaxDifference.ToString();
                    txtPlatCap2StdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxPlatCap2.Checked = item.IsEnable;
                    txtPlatCap2Min.Text = item.Min.ToString();
                    txtPlatCap2Max.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.PlatCap3)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxPlatCap3Team.Checked = item.IsEnable;
                    txtPlatCap3MaxDiff.Text = item.MaxDifference.ToString();
                    txtPlatCap3StdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxPlatCap3.Checked = item.IsEnable;
                    txtPlatCap3Min.Text = item.Min.ToString();
                    txtPlatCap3Max.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.OpenVolt)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxOpenVoltTeam.Checked = item.IsEnable;
                    txtOpenVoltMaxDiff.Text = item.MaxDifference.ToString();
                    txtOpenVoltStdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxOpenVolt.Checked = item.IsEnable;
                    txtOpenVoltMin.Text = item.Min.ToString();
                    txtOpenVoltMax.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.MidVolt)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxMidVoltTeam.Checked = item.IsEnable;
                    txtMidVoltMaxDiff.Text = item.MaxDifference.ToString();
                    txtMidVoltStdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxMidVolt.Checked = item.IsEnable;
                    txtMidVoltMin.Text = item.Min.ToString();
                    txtMidVoltMax.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.DcrEff)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxDcrEffTeam.Checked = item.IsEnable;
                    txtDcrEffMaxDiff.Text = item.MaxDifference.ToString();
                    txtDcrEffStdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxDcrEff.Checked = item.IsEnable;
                    txtDcrEffMin.Text = item.Min.ToString();
                    txtDcrEffMax.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.WeakPerc)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxWeakPercTeam.Checked = item.IsEnable;
                    txtWeakPercMaxDiff.Text = item.MaxDifference.ToString();
                    txtWeakPercStdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxWeakPerc.Checked = item.IsEnable;
                    txtWeakPercMin.Text = item.Min.ToString();
                    txtWeakPercMax.Text = item.Max.ToString();
                }
            }
            else if (item.SortType == CapSort.type.EndVolt)
            {
                if (item.Max == 0 && item.Min == 0)
                {
                    checkBoxEndVoltTeam.Checked = item.IsEnable;
                    txtEndVoltMaxDiff.Text = item.MaxDifference.ToString();
                    txtEndVoltStdDev.Text = item.StandardDeviation.ToString();
                }
                else
                {
                    checkBoxEndVolt.Checked = item.IsEnable;
                    txtEndVoltMin.Text = item.Min.ToString();
                    txtEndVoltMax.Text = item.Max.ToString();
                }
            }
        }

        /// <summary>
        /// Parses one ticked range row. Both boxes must hold non-blank numbers, parsed with the
        /// current culture's number format, and min must be strictly below max. For example, min
        /// "3.0" with max "3.0" is rejected, while "3.0" and "3.2" give Min 3.0 and Max 3.2. Each
        /// failure shows "range section--type name:reason" and returns null, which
        /// GetMatchingDataRange passes up.
        /// </summary>
        private MatchingDataRangeItem MatchingTextJudge(bool bchk, string txtMin, string txtMax, CapSort.type MatchingType)
        {
            double min = 0, max = 0;
            if (string.IsNullOrWhiteSpace(txtMin) || string.IsNullOrWhiteSpace(txtMax))
            {
                MessageBox.Show(string.Format("{0}--{1}:{2}", Resource.Resource.DistributionRange, CapSort.Text(MatchingType), Resource.Resource.InputNotEmpty),
                    Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (!double.TryParse(txtMin, out min))
            {
                MessageBox.Show(string.Format("{0}--{1}:{2}", Resource.Resource.DistributionRange, CapSort.Text(MatchingType), Resource.Resource.InvalidInputMinChar),
                    Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (!double.TryParse(txtMax, out max))
            {
                MessageBox.Show(string.Format("{0}--{1}:{2}", Resource.Resource.DistributionRange, CapSort.Text(MatchingType), Resource.Resource.InvalidInputMaxChar),
                    Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // The strict comparison gives the window a positive width and keeps Min and Max from
            // both being 0, which InverseSequenceAssignment uses to tell range items from
            // intra-group items.
            if (min >= max)
            {
                MessageBox.Show(string.Format("{0}--{1}:{2}", Resource.Resource.DistributionRange, CapSort.Text(MatchingType), Resource.Resource.minNotGreaterOrequalMax),
                    Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            MatchingDataRangeItem nRange = new MatchingDataRangeItem
            {
                IsEnable = bchk,
                SortType = MatchingType,
                Min = min,
                Max = max,
            };
            return nRange;
        }

        /// <summary>
        /// Parses one ticked intra-group row, rejecting only blank or non-numeric text; there is no
        /// sign check and no check between the two values. A value of 0 is accepted and later turns
        /// that half of the criterion off: MaxDifferenceScreen skips a MaxDifference of 0 and
        /// StandardDeviationScreen passes a StandardDeviation of 0.
        /// </summary>
        private MatchingDataRangeItem MatchingTextIntraGroupJudge(bool bchk, string strMaxDifference, string strStandardDeviation, CapSort.type MatchingType)
        {
            double dMaxDifference = 0, dStandardDeviation = 0;
            if (string.IsNullOrWhiteSpace(strMaxDifference) || string.IsNullOrWhiteSpace(strStandardDeviation))
            {
                MessageBox.Show(string.Format("{0}--{1}:{2}", Resource.Resource.withingGroupCompare, CapSort.Text(MatchingType), Resource.Resource.InputNotEmpty),
                    Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (!double.TryParse(strMaxDifference, out dMaxDifference))
            {
                MessageBox.Show(string.Format("{0}--{1}:{2}", Resource.Resource.withingGroupCompare, CapSort.Text(MatchingType), Resource.Resource.InvalidInputMaxDeviationChar),
                    Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (!double.TryParse(strStandardDeviation, out dStandardDeviation))
            {
                MessageBox.Show(string.Format("{0}--{1}:{2}", Resource.Resource.withingGroupCompare, CapSort.Text(MatchingType), Resource.Resource.InvalidInputStandardDeviationChar),
                    Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            MatchingDataRangeItem nRange = new MatchingDataRangeItem
            {
                IsEnable = bchk,
                SortType = MatchingType,
                MaxDifference = dMaxDifference,
                StandardDeviation = dStandardDeviation,
            };
            return nRange;
        }

        /// <summary>
        /// 数据库查询通道数据
        /// </summary>
        /// <returns></returns>
        private List<SortData> QuerySortDataResult()
        {
            //返回的数据列表
            List<Common.Channel> listchl = _listMatchChl;
            // Builds one SortData per channel that IsConditionalSatisfaction chose, in the same
            // order, and copies the server IP onto each one before QuerySortData is called on it.
            List<SortData> nList = new List<Common.SortData>();
            for (int i = 0; i < listchl.Count; i++)
            {
                SortData nSortData = new SortData(listchl[i]);
                nSortData.SvrIP = listchl[i].SvrIP;//记录IP
                QuerySortData(nSortData);
                nList.Add(nSortData);
            }
            return nList;
        }
        /// <summary>
        /// Runs the full screening on loaded data. Both result lists are cleared, the range pass
        /// fills _listQualifiedData, and the intra-group pass rebuilds it from accepted groups. The
        /// method needs _groupNumber &gt; 0, which IsConditionalSatisfaction ensures.
        /// </summary>
        private void DataGrouping( List<MatchingDataRangeItem> MatchingJudge,  List<MatchingDataRangeItem> matchingIntraGrouJudgep, List<SortData> listMatchData)
        {
            _listLoseData.Clear();
            _listQualifiedData.Clear();
            MatchingRangeScreen(MatchingJudge, listMatchData);
            matchingIntraGroudScreen(matchingIntraGrouJudgep);
            // Handles a qualified count that is not a multiple of the group size by also adding
            // the last count % _groupNumber entries to _listLoseData. For example, 11 qualified
            // with group size 4 leaves a remainder of 3, so i = 3, 2, 1 picks indices 8, 9 and 10.
            // These entries are not removed from _listQualifiedData, so they then appear in both
            // lists. After an intra-group pass, groups are added whole, so the remainder there is
            // 0.
            if (_listQualifiedData.Count % _groupNumber != 0)
            {
                for (int i = (_listQualifiedData.Count % _groupNumber); i > 0; i--)
                {
                    _listLoseData.Add(_listQualifiedData[_listQualifiedData.Count - i]);
                }
            }
        }

        /// <summary>
        /// 范围筛选电池
        /// </summary>
        /// <param name="MatchingJudge"></param>
        /// <param name="listMatchData"></param>
        private void MatchingRangeScreen( List<MatchingDataRangeItem> MatchingJudge,  List<SortData> listMatchData)
        {
            // With no range criteria, or a group size of 1, every loaded item qualifies unchanged.
            if (0 == MatchingJudge.Count || _groupNumber == 1)
            {
                _listQualifiedData.AddRange(listMatchData);
            }
            else
            {
                // DataGrouping cleared _listQualifiedData, so this seeds it with the full input
                // before filtering.
                _listQualifiedData.AddRange(listMatchData);
                List<SortData> listSetData = new List<SortData>();
                //范围筛选如果里面没有数据，则直接判断为合格
                for (int i = 0; i < MatchingJudge.Count; i++)
                {
                    // Each criterion filters the survivors of the ones before it: the qualified
                    // list is copied out and rebuilt from the items ApplaySortRange accepts. An
                    // item goes to _listLoseData at the first criterion it fails and is not
                    // checked again, so it is added there at most once in this pass.
                    listSetData.Clear();
                    listSetData.AddRange(_listQualifiedData);
                    _listQualifiedData.Clear();
                    foreach (var item1 in listSetData)
                    {
                        if (ApplaySortRange(item1, MatchingJudge[i]))
                        {
                            _listQualifiedData.Add(item1);
                        }
                        else
                        {
                            _listLoseData.Add(item1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 组内筛选选电池
        /// </summary>
        /// <param name="matchingIntraGrouJudgep"></param>
        private void matchingIntraGroudScreen(List<MatchingDataRangeItem> matchingIntraGrouJudgep)
        {
            // Rebuilds _listQualifiedData from whole groups only. All range survivors start in the
            // waiting list. Each round narrows the candidates by maximum difference, then
            // StandardDeviationScreen either accepts one group, moving it out of the waiting list,
            // or drops items into _listLoseData. Once fewer than _groupNumber items wait, they
            // cannot form a group and are all lost. Without intra-group criteria, the range result
            // is kept as it is.
            if (0 != matchingIntraGrouJudgep.Count && _groupNumber != 1)
            {
                List<SortData> listWaitMatchtData = new List<SortData>();
                listWaitMatchtData.AddRange(_listQualifiedData);
                _listQualifiedData.Clear();
                while (listWaitMatchtData.Count >= _groupNumber)
                {
                    List<SortData> listMiddleMatchtData = new List<SortData>();
                    MaxDifferenceScreen(matchingIntraGrouJudgep, listWaitMatchtData, out listMiddleMatchtData);
                    StandardDeviationScreen(matchingIntraGrouJudgep, listWaitMatchtData, listMiddleMatchtData);
                }
                if (0 != listWaitMatchtData.Count)
                {
                    _listLoseData.AddRange(listWaitMatchtData);
                }
            }
        }
        /// <summary>
        /// 最大差值筛选
        /// </summary>
        /// <param name="matchingIntraGrouJudgep"></param>
        /// <param name="listWaitMatchtData"></param>
        /// <param name="listMiddleMatchtData"></param>
        private void MaxDifferenceScreen( List<MatchingDataRangeItem> matchingIntraGrouJudgep,  List<SortData> listWaitMatchtData, out List<SortData> listMiddleMatchtData)
        {
            // Leaves in listMiddleMatchtData the waiting items that fit every nonzero
            // maximum-difference limit, measured against the reference value InitValue returns for
            // index 0 of the current candidates. If a criterion leaves fewer than _groupNumber
            // candidates, the head item of that criterion's list is lost, and a new round starts
            // from the smaller waiting list.
            listMiddleMatchtData = new List<SortData>();
            int nPassCount = 0;
            // nPassCount counts criteria passed or skipped and is not reset when a round restarts.
            // The loop therefore stops once the total across all rounds reaches the number of
            // criteria, or when too few items wait. For example, with criteria A and B, if round 1
            // passes A and then fails B, round 2 brings the count to 2 when A passes, and the loop
            // ends after round 2.
            while (nPassCount < matchingIntraGrouJudgep.Count && listWaitMatchtData.Count >= _groupNumber)
            {
                listMiddleMatchtData.Clear();
                listMiddleMatchtData.AddRange(listWaitMatchtData);
                List<SortData> listTemp = new List<SortData>();
                for (int i = 0; i < matchingIntraGrouJudgep.Count; i++)
                {
                    // A limit of 0 turns this criterion off, but it still counts toward
                    // nPassCount.
                    if (0 == matchingIntraGrouJudgep[i].MaxDifference)
                    {
                        nPassCount++;
                        continue;
                    }
                    listTemp.Clear();
                    listTemp.AddRange(listMiddleMatchtData);
                    listMiddleMatchtData.Clear();
                    // The criteria are chained: listTemp holds the previous criterion's survivors,
                    // and listMiddleMatchtData is refilled with those that
                    // ApplaySortMaxDifferenceRange accepts against the reference value. listTemp
                    // is passed by ref, so the list read afterwards is whatever InitValue leaves
                    // in it.
                    double cellInitVaule = InitValue(matchingIntraGrouJudgep[i], ref listTemp, 0);
                    foreach (var item3 in listTemp)
                    {
                        if (ApplaySortMaxDifferenceRange(item3, matchingIntraGrouJudgep[i], cellInitVaule))
                        {
                            listMiddleMatchtData.Add(item3);
                        }
                    }
                    // Too few items remain for a group, so the reference item listTemp[0] is
                    // removed for good. The break leaves the for loop, and the while loop rebuilds
                    // the candidates from the shortened waiting list.
                    if (listMiddleMatchtData.Count < _groupNumber)
                    {
                        listWaitMatchtData.Remove(listTemp[0]);
                        _listLoseData.Add(listTemp[0]);
                        break;
                    }
                    nPassCount++;
                }
            }
        }

        /// <summary>
        /// 标准偏差筛选
        /// </summary>
        /// <param name="matchingIntraGrouJudgep"></param>
        /// <param name="listWaitMatchtData"></param>
        /// <param name="listMiddleMatchtData"></param>
        private void StandardDeviationScreen(List<MatchingDataRangeItem> matchingIntraGrouJudgep, List<SortData> listWaitMatchtData, List<SortData> listMiddleMatchtData)
        {
            // Tries to accept one group from the candidates. Each attempt takes the first
            // _groupNumber candidates through barMatchtStdDev and checks their standard deviation
            // against each criterion. If every criterion passes, those items move to
            // _listQualifiedData. At the first failing criterion, one end item of that window is
            // removed and the attempt repeats; the loop gives up once fewer than _groupNumber
            // candidates remain.
            List<SortData> listTwo = new List<SortData>();
            List<SortData> listTemp = new List<SortData>();
            while (listMiddleMatchtData.Count >= _groupNumber)
            {
                int nCountTlist = 0;
                listTemp.Clear();
                listTemp.AddRange(listMiddleMatchtData);

                for (int i = 0; i < matchingIntraGrouJudgep.Count; i++)
                {
                    listTwo.Clear();
                    List<double> array = new List<double>();

                    // The deviation is computed for every criterion, even those with a limit of 0,
                    // because barMatchtStdDev also refills listTwo, which the acceptance step
                    // below uses as the group.
                    double nstddev = barMatchtStdDev(listTemp, ref listTwo, matchingIntraGrouJudgep[i], out array);
                    if (0 == matchingIntraGrouJudgep[i].StandardDeviation)
                    {
                        nCountTlist++;
                    }
                    else if (nstddev <= matchingIntraGrouJudgep[i].StandardDeviation)
                    {
                        nCountTlist++;
                    }
                    else
                    {
                        // Chooses which end of the window to drop by comparing the mean of all
                        // candidates, not just the window, with the first and last window values.
                        // For example, with candidates 10, 11, 12, 20 and a window of 10, 11, 12,
                        // the mean is 13.25; if InitValue yields 10 and 12, then 3.25 >= -1.25, so
                        // the first item is dropped.
                        array.Clear();
                        foreach (var item in listTemp)
                        {
                            array.Add(sortValue(item, matchingIntraGrouJudgep[i]));
                        }
                        double f_Mc = array.Average();
                        double Co = InitValue(matchingIntraGrouJudgep[i], ref listTwo, 0);
                        double fC_Ca = InitValue(matchingIntraGrouJudgep[i], ref listTwo, listTwo.Count - 1);
                        if ((f_Mc - Co) >= (fC_Ca - f_Mc))
                        {
                            //取值偏大剔除前面的
                            EliminateFirst(listWaitMatchtData, listMiddleMatchtData, listTwo);
                        }
                        else
                        {
                            EliminateTheEnd(listWaitMatchtData, listMiddleMatchtData, listTwo);
                        }
                        // Only one item is removed per attempt; the break skips the remaining
                        // criteria, and the while loop retries with one candidate fewer.
                        break;
                    }
                }
                // 标准偏差加上去
                if (nCountTlist == matchingIntraGrouJudgep.Count)
                {
                    // Every criterion passed, so listTwo, the first _groupNumber candidates,
                    // becomes a group. Removing its items from the waiting list keeps
                    // matchingIntraGroudScreen from offering them again, and the break means each
                    // call adds at most one group.
                    for (int i = 0; i < listTwo.Count; i++)
                    {
                        _listQualifiedData.Add(listTwo[i]);
                        listWaitMatchtData.Remove(listTwo[i]);
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Takes up to the first _groupNumber items of listTemp, appends them to
        /// listTemp2MatchtData (the caller clears it first) and their values for the item's type to
        /// array, and returns CalculateStdDev of those values. If fewer than _groupNumber items are
        /// present, it uses all of them. listTemp[i - 1] is the same element as item3.
        /// </summary>
        double barMatchtStdDev(List<SortData> listTemp, ref List<SortData> listTemp2MatchtData, MatchingDataRangeItem item, out List<double> array)
        {
            array = new List<double>();
            int i = 0;
            foreach (var item3 in listTemp)
            {
                i++;
                if (i <= _groupNumber)
                {//仅仅取值个数与组号的值
                    listTemp2MatchtData.Add(listTemp[i - 1]);
                    array.Add(sortValue(item3, item));
                }
                else { break; }
            }
            return CalculateStdDev(array);
        }

        /// <summary>
        /// 剔除标准偏差中的左边数值
        /// </summary>
        /// <param name="listWaitMatchtData"></param>
        /// <param name="listMiddleMatchtData"></param>
        /// <param name="listTempMatchtData"></param>
        private void EliminateFirst(List<SortData> listWaitMatchtData, List<SortData> listMiddleMatchtData, List<SortData> listTempMatchtData)
        {
            // Removing the item from both lists makes StandardDeviationScreen's candidate count
            // shrink and keeps the item out of later matchingIntraGroudScreen rounds.
            // listTempMatchtData itself is rebuilt on the next attempt. The list is never empty
            // here, since the window holds _groupNumber items.
            SortData nSortData = listTempMatchtData[0];
            _listLoseData.Add(nSortData);
            listWaitMatchtData.Remove(nSortData);
            listMiddleMatchtData.Remove(nSortData);
        }

        /// <summary>
        /// 剔除标准偏差中的右边数值
        /// </summary>
        /// <param name="listWaitMatchtData"></param>
        /// <param name="listMiddleMatchtData"></param>
        /// <param name="listTempMatchtData"></param>
        private void EliminateTheEnd(List<SortData> listWaitMatchtData, List<SortData> listMiddleMatchtData, List<SortData> listTempMatchtData)
        {
            // Mirror of EliminateFirst for the last window member. It is used when the last value
            // lies further above the mean than the first value lies below it.
            SortData nSortData = listTempMatchtData[listTempMatchtData.Count - 1];
            _listLoseData.Add(nSortData);
            listWaitMatchtData.Remove(nSortData);
            listMiddleMatchtData.Remove(nSortData);
        }
    }
}
