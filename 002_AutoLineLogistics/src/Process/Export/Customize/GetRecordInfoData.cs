/*
 * Builds per-record export rows from a channel's NDC data file. GetAllChlListRecordInfoData walks
 * the fixture's configured channels, finds each started channel and its test ID, and stores the
 * rows from GetChlListRecordInfoData under that channel's config. GetChlListRecordInfoData steps
 * through every record of the file. For device types 21 and above, it keeps only the records
 * listed by GetSaveNumList and reads the main-channel values. It also keeps running capacity and
 * energy totals and appends temperatures and pressures from aux and custom channels at the same
 * record. The totals carry over from one loop pass to the next, so records are processed in file
 * order.
 */
namespace AutoLineLogistics.Process.Export.Customize
{
    using Common;
    using System.Collections.Generic;
    using AutoLineLogistics.Process.CheckBarcodeFinish;
    using AutoLineLogistics.Static;
    using AutoLineLogistics.Offer.GetDevFixID;
    using Common.AutoLinePlusConfig;
    using Common.Resource;
    using Common.Log;
    using System;
    using Common.Ndc;
    using AutoLineLogistics.Offer.OfferSql;
    using static Common.DataFlag;
    using UnitIndex = Common.Unit.UnitIndex;

    public class GetRecordInfoData
    {
        /// <summary>
        /// The result is keyed by channel config, with one list per channel. A missing channel, or
        /// test ID 0, ends the call with null and discards the earlier channels. A channel whose
        /// own read returns null is simply left out of the dictionary.
        /// </summary>
        public Dictionary<FixtureConfig, List<RecordInfoData>> GetAllChlListRecordInfoData(FixStatusPlus fix)
        {
             Dictionary<FixtureConfig, List<RecordInfoData>> listRidn = new Dictionary<FixtureConfig, List<RecordInfoData>>();
             // GetChlConfig is indexed from zero while fixture IDs start at one.
             List<FixtureConfig> listConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
             foreach (FixtureConfig item in listConfig)
             {
                 if (CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                 {
                     Channel chl = GetChannel.LookForChl(fix, item, false);
                     if (chl == null)
                     {
                         ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SQLCOM, string.Format(Resource1.Export1Send6, item.Remark));
                         return null;
                     }

                     uint nTestID = GetTestIDClass.GetTestID(fix, item);
                     if (nTestID == 0)
                     {
                         ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SQLCOM, string.Format(Resource1.Export1Send7, item.Remark));
                         return null;
                     }

                     List<RecordInfoData> listRd = GetChlListRecordInfoData(fix, chl, nTestID, item);
                     if (listRd != null)
                     {
                         listRidn[item] = listRd;
                     }
                 }
             }

             return listRidn;
        }

        /// <summary>
        /// Returns null when the NDC path can't be found or the file won't open. Otherwise it
        /// returns one entry per record that passes the save-number filter (every record for lower
        /// device types).
        /// </summary>
        public List<RecordInfoData> GetChlListRecordInfoData(FixStatusPlus fix, Channel chl, uint nTestID, FixtureConfig item)
        {
            List<RecordInfoData> listRd = new List<RecordInfoData>();
            StandardTemplatecs.GetfixListStepInfo(fix, chl, nTestID, false);

            using (NdcFile file = new NdcFile())
            {
                string strNdcPath;
                if (!MysqlBts.GetNDCFilePath(chl, nTestID, out strNdcPath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SQLCOM, string.Format("获取单通道的记录数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return null;
                }

                file.FilePathMain = strNdcPath;
                if (!file.OpenFile(true))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SQLCOM, string.Format("获取单通道的记录数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return null;
                }

                // Running-total state. chaType is the direction of the current accumulation. dSum*
                // hold the totals of finished steps in that direction, dLast* hold the latest
                // values of the current step, and nLastStepID detects step changes.
                StandardTemplatecs.ChargeType chaType = StandardTemplatecs.ChargeType.eUndef;
                double dLastCapacity = 0, dSumCapacity = 0;
                double dLastEnergy = 0, dSumEnergy = 0;
                UInt32 nLastStepID = 0;
                // Indexes of records saved as data points; they are compared against the
                // zero-based loop index i.
                List<UInt32> listSaveNum = StandardTemplatecs.GetSaveNumList(file);
                // i is zero-based while Seek addresses records from 1, hence i + 1 in each Seek
                // below. DataCount is re-read on every pass.
                for (UInt32 i = 0; i < file.DataCount(0, 0, 0, 0); i++)
                {
                    RecordInfoData rec = new RecordInfoData();

                    #region 全数据
                    // Only device types 21 and above fill rows. For lower types nothing is read,
                    // and the loop appends one RecordInfoData with default values per record.
                    if ((int)ConfigVariable.Instance.devType >= 21)   //01.是数据采集板。默认的Export结果是只导入有记录数据的循环点(记录数据含有容量能量温度压力)
                    {
                        if (!listSaveNum.Contains(i))  //记录数据不导入报表
                        {
                            continue;
                        }

                        // Seeks the main channel (index 0) and reads all main values before the
                        // aux seeks below, since each Seek repositions the same file. The next
                        // pass seeks channel 0 again.
                        file.Seek(0, i + 1, 0, 0);
                        if (file.IsOK())
                        {
                            Common.StepType.type sType = (Common.StepType.type)file.StepType();
                            rec.testID = nTestID;
                            rec.devID = chl.DevID;
                            rec.UnitID = chl.UnitID;
                            rec.chlID = chl.ChlID;
                            rec.SeqID = file.SeqID(true);
                            rec.chlIndexID = item.Index + 1;
                            rec.STATUS = Common.StepType.Text(sType);
                            // Cycle IDs are zero-based in the file and exported one-based.
                            rec.CYCLICTIME = file.CycleID() + 1;
                            rec.STEP = StandardTemplatecs.GetStepID(fix, (int)file.StepID());
                            rec.CURRENT = file.Curr(UnitIndex.U_mA);
                            rec.VOLTAGE = file.Volt(UnitIndex.U_V);
                            rec.CAPACITY = file.Cap(UnitIndex.U_mAh);
                            rec.ENERGY = file.Eng(UnitIndex.U_mWh);
                            rec.STIME = file.ATimeStr();
                            rec.DTIME = Convert.ToDouble(file.TestTime().ToString()) / 1000;

                            // When the step ID changes, the finished step's last capacity and
                            // energy are added to the running sum. Example: charge step 1 ends at
                            // 100 mAh, then comes rest step 2, then charge step 3 reads 50 mAh, so
                            // step 3 shows a total of 150. A following discharge step 4 at 30 mAh
                            // resets the sum and shows 30.
                            if (nLastStepID != file.StepID())
                            {
                                dSumCapacity += dLastCapacity;
                                dSumEnergy += dLastEnergy;
                            }
                            nLastStepID = file.StepID();

                            // Switching between charge and discharge restarts the totals.
                            // Consecutive steps in the same direction keep accumulating, even with
                            // rest steps in between, because rest leaves chaType unchanged.
                            if (Common.StepType.IsCharge(sType))
                            {
                                if (StandardTemplatecs.ChargeType.eCharge != chaType)
                                {
                                    dSumCapacity = 0;
                                    dSumEnergy = 0;
                                }
                                chaType = StandardTemplatecs.ChargeType.eCharge;
                                dLastCapacity = file.Cap(UnitIndex.U_mAh);
                                dLastEnergy = file.Eng(UnitIndex.U_mWh);
                                rec.GrandTotalCAPACITY = dSumCapacity + file.Cap(UnitIndex.U_mAh);
                                rec.GrandTotalENERGY = dSumEnergy + file.Eng(UnitIndex.U_mWh);
                            }
                            else if (Common.StepType.IsDisCharge(sType))
                            {
                                if (StandardTemplatecs.ChargeType.eDisCharge != chaType)
                                {
                                    dSumCapacity = 0;
                                    dSumEnergy = 0;
                                }
                                chaType = StandardTemplatecs.ChargeType.eDisCharge;
                                dLastCapacity = file.Cap(UnitIndex.U_mAh);
                                dLastEnergy = file.Eng(UnitIndex.U_mWh);
                                rec.GrandTotalCAPACITY = dSumCapacity + file.Cap(UnitIndex.U_mAh);
                                rec.GrandTotalENERGY = dSumEnergy + file.Eng(UnitIndex.U_mWh);
                            }
                            else
                            {
                                // Steps that are neither charge nor discharge add nothing, so
                                // their rows repeat the accumulated totals. dLast is zeroed so the
                                // next step change adds nothing for this step.
                                dLastCapacity = 0;
                                dLastEnergy = 0;
                                rec.GrandTotalCAPACITY = dSumCapacity;
                                rec.GrandTotalENERGY = dSumEnergy;
                            }
                        }

                        //辅助的温度，压力数据
                        foreach (AuxTypeItem item1 in file.GetAllAuxTypeItem())
                        {
                            // Aux channels are read at the same record index as the main row;
                            // T_AUXVTI items are skipped entirely.
                            if (item1.T == type.T_AUXVTI)
                            {
                                continue;
                            }

                            // T_CAPII channels give two temperatures (from CCap and DCap) and one
                            // pressure (from CEng, converted to kPa).
                            if (item1.T == type.T_CAPII)
                            {
                                file.Seek(item1.AuxID, i + 1, 0, 0);
                                if (file.IsOK())
                                {
                                    rec.listAuxTemp.Add(SystemUnit.ToDisplayValue(file.CCap(), UnitIndex.U_T));
                                    rec.listAuxTemp.Add(SystemUnit.ToDisplayValue(file.DCap(), UnitIndex.U_T));
                                    rec.listAuxPress.Add(SystemUnit.ToDisplayValue((int)file.CEng(), UnitIndex.U_kPa));
                                }
                                continue;
                            }

                            // For T_AUX, the temperature is the low 16 bits of Temp(); for
                            // example, 0x000100FA yields 0xFA (250) before unit conversion. The
                            // pressure is CCap integer-divided by 10000, so 1234567 gives 123.
                            if (item1.T == type.T_AUX)  //辅助采集通道，0.1V
                            {
                                file.Seek(item1.AuxID, i + 1, 0, 0);
                                if (file.IsOK())
                                {
                                    rec.listAuxTemp.Add(SystemUnit.ToDisplayValue(file.Temp() & 0xFFFF, UnitIndex.U_T));
                                    rec.listAuxPress.Add((int)long.Parse(file.CCap().ToString()) / 10000);
                                }
                            }
                        }

                        // Custom channels are read after the aux ones, so list positions run aux
                        // first, then custom, then CustomD pressures.
                        List<CustomItem> listCustomItem = file.GetAllCustom();
                        List<CustomDItem> allCustomD = file.GetAllCustomD();
                        foreach (var itemCustom in listCustomItem)
                        {
                            // Types that map to Undef are skipped; mapped types other than
                            // temperature and pressure are read but not stored.
                            AuxDataType.DataType aDT = DataFlag.ToDataType(itemCustom.T);
                            if (aDT == AuxDataType.DataType.Undef)
                            {
                                continue;
                            }

                            file.Seek(itemCustom.AuxID, i + 1, 0, 0);
                            if (file.IsOK())
                            {
                                double dValue = file.GetCustomValue(itemCustom.TypeID, aDT);
                                if (aDT == AuxDataType.DataType.Temperature)
                                {
                                    rec.listAuxTemp.Add(SystemUnit.ToDisplayValue(dValue, UnitIndex.U_T));
                                }
                                else if (aDT == AuxDataType.DataType.Presure)
                                {
                                    rec.listAuxPress.Add(SystemUnit.ToDisplayValue(dValue, UnitIndex.U_P));
                                }
                            }
                        }

                        foreach (CustomDItem iem in allCustomD)
                        {
                            // Only pressure-type CustomD channels are read, converted to kPa.
                            if (iem.T == CustomDUnit.Pressure)
                            {
                                file.Seek(iem.AuxID, i + 1, 0, 0);
                                if (file.IsOK())
                                {
                                    double dd = SystemUnit.ToDisplayValue(file.GetCustomD(iem.TypeID), UnitIndex.U_kPa);
                                    rec.listAuxPress.Add(dd);
                                }
                            }
                        }
                    }
                    #endregion END //全数据

                    // The row is added even when the main-channel seek fails; its main fields then
                    // keep their defaults while the aux lists may still be filled.
                    listRd.Add(rec);
                }
            }

            return listRd;
        }
    }



    /// <summary>
    /// One exported data record of a channel, filled by GetChlListRecordInfoData.
    /// </summary>
    public class RecordInfoData
    {
        public uint testID { get; set; }
        public double chlIndexID { get; set; }
        public int devID { get; set; }
        public int UnitID { get; set; }
        public int chlID { get; set; }
        /// <summary>
        /// Composite channel key; for example devID 1, UnitID 2 and chlID 5 give "1_2_5".
        /// </summary>
        public string dev_unit_chl { get { return string.Format("{0}_{1}_{2}", devID, UnitID, chlID);} }
        public UInt32 SeqID { get; set; }
        public string STATUS { get; set; }
        public double CYCLICTIME { get; set; }
        public double STEP { get; set; }
        public double CURRENT { get; set; }
        public double VOLTAGE { get; set; }
        public double CAPACITY { get; set; }
        /// <summary>
        /// Running total across consecutive steps of one charge or discharge direction;
        /// GrandTotalENERGY is computed the same way.
        /// </summary>
        public double GrandTotalCAPACITY { get; set; }
        public double ENERGY { get; set; }
        public double GrandTotalENERGY { get; set; }
        public string STIME { get; set; }
        public double DTIME { get; set; }
        /// <summary>
        /// Filled in aux-then-custom order; both lists stay empty unless the device type is 21 or
        /// above.
        /// </summary>
        public List<double> listAuxTemp { get; set; } = new List<double>();
        public List<double> listAuxPress { get; set; } = new List<double>();
    }

}
