/*
 * Flattens an SMBUS object tree into SmbusItem records grouped into numbered frames, the reverse
 * of SmbusDecode. Encode walks each chip and register and fills an item builder with chip and
 * register fields through the To* helpers. It hands finished items to EncodePackData, which stamps
 * the signal type and interface ID and appends each one to the list for its pack index. A shared
 * counter limits each frame to SinglePackCount entries, counting one per bit of a read register
 * and one per write register, so a read register with many bits is split into several items that
 * repeat the same chip and register fields. Failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using BTSCS;
using CommonMySql;

namespace DBC.Net
{
    /// <summary>
    /// @class SmbusEncode
    /// @brief Smbus编码类
    /// </summary>
    public class SmbusEncode
    {
        /// <summary>
        /// Entries per frame; iDataIndex in Encode counts bits of read registers and whole write
        /// registers against this limit.
        /// </summary>
        private const int SinglePackCount = 15;//单帧的Smbus条数

        /// <summary>
        /// @fn	public static bool Encode(SMBUS smbus, Dictionary<int, List<SmbusItem>> dicPackData, ref uint nTotal)
        ///
        /// @brief	对SMBUS对象进行编码
        ///
        /// @param	smbus			SMBUS对象.
        /// @param	dicPackData		各帧的Smbus数据.
        /// @param [in,out]	nTotal			帧总数.
        ///
        /// @return	true if it succeeds, false if it fails.
        ///
        /// </summary>
        public static bool Encode(SMBUS smbus,Dictionary<int,List<SmbusItem>> dicPackData, ref uint nTotal)
        {
            try
            {
                // Running entry count across all chips and registers; a new frame starts each time
                // it reaches a nonzero multiple of 15.
                int iDataIndex = 0;
                // Sequence number for write registers only, starting at 0 and written to
                // SendIndex, so writes are numbered in walk order across all chips.
                uint nRsp = 0;
                int iPackIndex = 0;
                // The interface ID is the SMBUS ID offset by 16, so ID 3 gives 19; DecodeSmbus
                // subtracts 16 again.
                uint nId = smbus.ID + 16;
                // nTotal is never reset here; each emitted item adds one to the caller's value, so
                // it counts items rather than frames.
                foreach(Chip chipItem in smbus.listChip)
                {
                    foreach(Register regItem in chipItem.listReg)
                    {
                        // One builder per register; for a read register it collects bits until a
                        // frame boundary or the last bit is reached.
                        SmbusItem.Builder buildSmbus = new SmbusItem.Builder();
                        #region 设置Chip

                        ChipToSmbusItem(ref buildSmbus, chipItem);

                        #endregion

                        #region 设置Register
                        RegisterToSmbusItem(ref buildSmbus, regItem);
 
                        #endregion
                        #region 设置BitRegister



                        // A read register with no bits never reaches the emit calls below, so it
                        // produces no item.
                        if (regItem.readWrite == SMBUS.RwType.eRead)
                        {
                            int iBitRgCount = regItem.listBit.Count;
                            for (int index = 0; index < iBitRgCount; ++index)
                            {
                                BitRegister bitRgItem = regItem.listBit[index];
                                BitItem.Builder bitItem = new BitItem.Builder();
                                // The frame boundary is reached before this bit: the bits gathered
                                // so far go out as one item in the current frame, and this bit
                                // starts a new batch for the next frame.
                                if (iDataIndex > 0 && iDataIndex % SinglePackCount == 0)
                                {
                                    // A fresh builder receives the chip and register fields again
                                    // and takes the gathered bits, so buildSmbus can be cleared
                                    // and reused for the remaining bits.
                                    SmbusItem.Builder smbusTempItem = new SmbusItem.Builder();
                                    ChipToSmbusItem(ref smbusTempItem, chipItem);

                                    RegisterToSmbusItem(ref smbusTempItem, regItem);

                                    smbusTempItem.AddRangeBitData(buildSmbus.BitDataList);
                                    //添加SmbusItem对象信息到对应帧
                                    EncodePackData(dicPackData, iPackIndex, smbusTempItem, (uint)SMBUS.RwType.eRead, nId);
                                    buildSmbus.ClearBitData();
                                    BitRegisterToSmbusItem(ref bitItem, bitRgItem);
                                    buildSmbus.AddBitData(bitItem.Build());
                                    // Example: a 20-bit read register starting at iDataIndex 0
                                    // adds bits 0 to 14 and flushes those 15 into pack 0 when
                                    // index 15 arrives. It later emits bits 15 to 19 into pack 1,
                                    // adding 2 to nTotal.
                                    iPackIndex++;
                                    nTotal++;
                                    // If the boundary bit is also the register's last, its one-bit
                                    // batch is emitted at once into the new frame.
                                    if (index == iBitRgCount - 1)
                                    {
                                        EncodePackData(dicPackData, iPackIndex, buildSmbus, (uint)SMBUS.RwType.eRead, nId);
                                        nTotal++;
                                    }
                                }
                                else
                                {
                                    BitRegisterToSmbusItem(ref bitItem, bitRgItem);
                                    buildSmbus.AddBitData(bitItem.Build());
                                    // The register's item is emitted only after its last bit, so
                                    // the bits of one register stay together unless a boundary
                                    // splits them.
                                    if (index == iBitRgCount - 1)
                                    {
                                        EncodePackData(dicPackData, iPackIndex, buildSmbus, (uint)SMBUS.RwType.eRead, nId);
                                        nTotal++;
                                    }
                                }
                                iDataIndex++;
                            }
                        }
                        else if (regItem.readWrite == SMBUS.RwType.eWrite)
                        {
                            // Write items carry no bits, and each counts as a single entry.
                            buildSmbus.SendIndex = nRsp;
                            // AdjacentInterval is written only on write items, which is why
                            // DecodeSmbus searches for the first item that has it.
                            buildSmbus.AdjacentInterval = smbus.AdjacentInterval;
                            // At a boundary the pack index advances before emitting, so this write
                            // item opens the new frame.
                            if (iDataIndex > 0 && iDataIndex % SinglePackCount == 0)
                            {
                                iPackIndex++;
                            }
                            // The signal type here is the literal 2, while read items pass the
                            // eRead value.
                            EncodePackData(dicPackData, iPackIndex, buildSmbus, 2, nId);
                            nRsp++;
                            iDataIndex++;
                            nTotal++;
                        }
                        #endregion
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // On failure false is returned, but items already added to dicPackData and
                // increments already made to nTotal remain.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// @fn	public static void EncodePackData(Dictionary<int, List<SmbusItem>> dicPackData, int iPackIndex, SmbusItem.Builder buildSmbus, uint SigType, uint nId)
        ///
        /// @brief	将SMBUS对象添加到对应帧.
        ///
        /// @param [in,out]	dicPackData	集合信息.
        /// @param	iPackIndex		  	The pack index.
        /// @param [in,out]	buildSmbus	SmbusItem对象.
        /// @param	SigType			  	Type of the sig.
        /// @param	nId				  	The identifier.
        ///
        /// </summary>
        public static void EncodePackData(Dictionary<int,List<SmbusItem>> dicPackData,int iPackIndex,SmbusItem.Builder buildSmbus,uint SigType,uint nId)
        {
            try
            {
                // The signal type and interface ID are set at emit time rather than in the To*
                // helpers, so every item from one Encode call shares the same interface ID.
                buildSmbus.SignalType = SigType;
                buildSmbus.InterfaceID = nId;

                // Frame lists are created on first use; a dictionary passed in with existing lists
                // has new items appended after its current entries.
                if (!dicPackData.ContainsKey(iPackIndex))
                {
                    dicPackData[iPackIndex] = new List<SmbusItem>();
                }
                dicPackData[iPackIndex].Add(buildSmbus.Build());
            }
            catch (System.Exception ex)
            {
                // A failure here drops the item but does not stop Encode, which still increments
                // nTotal afterwards.
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 各类信息与smbus之间的转换

        /// <summary>
        /// @fn	public static void ChipToSmbusItem(ref SmbusItem.Builder buildSmbus, Chip chipItem)
        ///
        /// @brief	Chip对象转为SmbusItem.Builder对象
        /// </summary>
        /// <param name="buildSmbus"></param>
        /// <param name="chipItem"></param>
        public static void ChipToSmbusItem(ref SmbusItem.Builder buildSmbus, Chip chipItem)
        {
            try
            {
                // Optional strings are written only when they contain non-whitespace text. A blank
                // value leaves the field unset, so the decoder's Has checks keep the Chip's own
                // value; required fields are always written.
                buildSmbus.CommFrequency = chipItem.CommFrequency;
                buildSmbus.ChipName = chipItem.ChipName;
                if (!string.IsNullOrWhiteSpace(chipItem.ChipType)) //ChipType非必须
                {
                    buildSmbus.ChipType = chipItem.ChipType;
                }
                buildSmbus.ChipAddress = chipItem.ChipAddress;
                // AddressLength is widened to uint here and narrowed back to byte by the decoder.
                buildSmbus.ChipAddressLen = (uint)chipItem.AddressLength;
                if (!string.IsNullOrWhiteSpace(chipItem.Producer)) //非必须
                {
                    buildSmbus.Producer = chipItem.Producer;
                }
                if (!string.IsNullOrWhiteSpace(chipItem.ChipComment)) //非必须
                {
                    buildSmbus.ChipComment = chipItem.ChipComment;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// @fn	public static void RegisterToSmbusItem(ref SmbusItem.Builder buildSmbus, Register regItem)
        ///
        /// @brief	Register对象转为SmbusItem.Builder对象
        /// </summary>
        /// <param name="buildSmbus"></param>
        /// <param name="regItem"></param>
        public static void RegisterToSmbusItem(ref SmbusItem.Builder buildSmbus, Register regItem)
        {
            try
            {
                buildSmbus.RegisterName = regItem.Name;
                buildSmbus.RegisterAddress = regItem.Address;
                buildSmbus.RegisterLength = (uint)regItem.AddressLength;
                // The RwType enum is sent as its number, and the decoder casts it back.
                buildSmbus.ReadWrite = (uint)regItem.readWrite;
                if (!string.IsNullOrWhiteSpace(regItem.Comment))  //非必须
                {
                    buildSmbus.RegisterComment = regItem.Comment;
                }
                if (regItem.readWrite == SMBUS.RwType.eRead)
                {
                    ReadData rd = regItem.RData;
                    // ProcessMode ByNumberValue becomes 0 and ByTimeValue becomes 1; any other
                    // mode leaves ReadMode unset.
                    if (rd.ProcessMode == DataProcess.Mode.ByNumberValue)
                    {
                        buildSmbus.ReadMode = 0;
                    }
                    else if (rd.ProcessMode == DataProcess.Mode.ByTimeValue)
                    {
                        buildSmbus.ReadMode = 1;
                    }
                    buildSmbus.ReadNum = rd.Number;
                    buildSmbus.ReadLen = rd.Len;
                    buildSmbus.ReadInterval = rd.Interval;

                }
                else if (regItem.readWrite == SMBUS.RwType.eWrite)
                {
                    WriteData wd = regItem.WData;
                    // The same mapping is applied to the write process mode.
                    if (wd.ProcessMode == DataProcess.Mode.ByNumberValue)
                    {
                        buildSmbus.WriteMode = 0;
                    }
                    else if (wd.ProcessMode == DataProcess.Mode.ByTimeValue)
                    {
                        buildSmbus.WriteMode = 1;
                    }
                    buildSmbus.WriteNum = wd.Number;
                    buildSmbus.WriteInterval = wd.Interval;
                    // The bytes from the write list are placed in a ByteString, and the decoder
                    // turns them back into a list.
                    buildSmbus.WriteData = Google.ProtocolBuffers.ByteString.CopyFrom(wd.ListData.ToArray());   //WriteData
                }
            }
            catch (System.Exception ex)
            {
                // A failure leaves the builder partly filled, and Encode continues with it.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// @fn	public static void BitRegisterToSmbusItem(ref BitItem.Builder bitItem, BitRegister bit)
        ///
        /// @brief	BitRegister对象转为BitItem.Builder对象
        /// </summary>
        /// <param name="bitItem"></param>
        /// <param name="bit"></param>
        public static void BitRegisterToSmbusItem(ref BitItem.Builder bitItem, BitRegister bit)
        {
            try
            {
                // Field-for-field inverse of SmbusDecode.SmbusItemToBitRegister, renaming dFactor
                // to Scale, StartBit to StartPos, Order to ByteOrder and so on.
                bitItem.Name = bit.Name;
                bitItem.Scale = bit.dFactor;
                bitItem.Offset = bit.dOffset;
                bitItem.StartPos = bit.StartBit;
                bitItem.Len = bit.Length;
                bitItem.MaxValue = bit.dMax;
                bitItem.MinValue = bit.dMin;
                bitItem.IsSigned = bit.IsSigned;
                bitItem.ByteOrder = bit.Order;
                bitItem.Format = bit.nFormat;
                bitItem.Unit = bit.Unit;
                bitItem.Comment = bit.Comment;
                bitItem.GlobalVariable = bit.GlobalVariable;
                bitItem.AuxID = bit.AuxID;
                bitItem.DataPos = bit.DataPos;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
    }
}
