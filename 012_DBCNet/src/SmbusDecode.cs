/*
 * Rebuilds an SMBUS object tree from flat SmbusItem records, the reverse of what SmbusEncode
 * produces. DecodeSmbus takes the interface ID and adjacent interval from the item list. It then
 * walks each item, finds or creates the Chip by name and the Register by name inside it, and
 * appends the item's bits through DecodeBitRegister. Bits are appended rather than replaced, so
 * several items that name the same chip and register merge back into one register; the encoder
 * produces such items when it splits a register across frames. The SmbusItemTo* helpers copy
 * fields one to one and log failures instead of throwing them.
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
    /// @class SmbusDecode
    /// @brief Smbus解码类
    /// </summary>
    public class SmbusDecode
    {

        /// <summary>
        /// @fn	public static SMBUS GetSmbusFromSql(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        ///
        /// @brief	获取SMBUS列表
        ///
        /// @param	nChlID	通道ID.
        ///
        /// @return	The SMBUS list.
        ///
        /// </summary>
        public static SMBUS GetSmbusFromSql(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            SMBUS smbus = new SMBUS();
            try
            {

                return smbus;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return smbus;
            }
        }

        /// <summary>
        /// @fn	public static bool DecodeSmbus(List<SmbusItem> listSmbusData, SMBUS smbus)
        ///
        /// @brief	解码SMBUS对象
        ///
        /// @param	listSmbusData   	Smbus数据.
        /// @param	smbus	  	SMBUS对象.
        ///
        /// @return	true if it succeeds, false if it fails.
        ///
        /// </summary>
        public static bool DecodeSmbus(List<SmbusItem> listSmbusData, SMBUS smbus)
        {
            try
            {
                // An empty list returns false and leaves smbus untouched, since there is no first
                // item to read the interface ID from.
                if (listSmbusData.Count == 0)
                {
                    return false;
                }
                // Only the first item's InterfaceID is read. The encoder stores the SMBUS ID plus
                // 16 in every item, so subtracting 16 recovers it; for example, InterfaceID 19
                // gives ID 3. Without the flag, smbus.ID keeps its prior value.
                if (listSmbusData.First().HasInterfaceID)
                {
                    smbus.ID = (byte)(listSmbusData.First().InterfaceID - 16);
                }
                // The encoder sets AdjacentInterval only on write-register items, so this searches
                // for the first item that carries it instead of assuming it is on the first item.
                // If no item carries it, the existing value stays.
                int iIndex = listSmbusData.FindIndex(p => p.HasAdjacentInterval);
                if (iIndex != -1)
                {
                    smbus.AdjacentInterval = listSmbusData[iIndex].AdjacentInterval;
                }
                foreach (SmbusItem smbusItem in listSmbusData)
                {
                    // A fresh Chip and Register are created for each item, but they are only used
                    // if the name lookups below fail; otherwise GetChip and GetRegister hand back
                    // the stored ones through ref.
                    Chip chip = new Chip();
                    Register reg = new Register();
                    // Chips are matched by ChipName alone, so the other chip fields of later items
                    // with the same name are ignored.
                    if (smbus.GetChip(smbusItem.ChipName, ref chip))
                    {
                        if (chip.GetRegister(smbusItem.RegisterName, ref reg))
                        {
                            // For an existing register only its bit list grows, which is how a
                            // register split into several items over frames is put back together.
                            DecodeBitRegister(reg, smbusItem.BitDataList.ToList());
                        }
                        else
                        {
                            // For a new register in a known chip, the register is filled from the
                            // item and its bits are decoded before it is attached to the chip
                            // returned by GetChip.
                            SmbusItemToRegister(reg, smbusItem);
                            DecodeBitRegister(reg, smbusItem.BitDataList.ToList());
                            chip.listReg.Add(reg);
                        }
                    }
                    else
                    {
                        // For an unknown chip, both chip and register are built from this same
                        // item and then added; later items naming this chip take the branch above.
                        SmbusItemToChip(chip, smbusItem);
                        SmbusItemToRegister(reg, smbusItem);
                        DecodeBitRegister(reg, smbusItem.BitDataList.ToList());
                        chip.listReg.Add(reg);
                        smbus.listChip.Add(chip);
                    }

                }
                return true;
            }
            catch (System.Exception ex)
            {
                // An exception mid-loop returns false, but chips and registers already added stay
                // in smbus.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// @fn	public static bool DecodeBitRegister(Register reg, List<BitItem> listBitData)
        ///
        /// @brief	解码BitRegister
        ///
        /// @param	reg 			 	寄存器.
        /// @param	listBitData	标志位数据列表.
        ///
        /// @return	true if it succeeds, false if it fails.
        ///
        /// </summary>
        public static bool DecodeBitRegister(Register reg, List<BitItem> listBitData)
        {
            try
            {
                // Bits are kept only for read registers; for a write register the list is ignored
                // and true is still returned.
                if (reg.readWrite == SMBUS.RwType.eRead)
                {
                    foreach (BitItem bitItem in listBitData)
                    {
                        BitRegister bit = new BitRegister();
                        SmbusItemToBitRegister(bit, bitItem);
                        // Bits are appended without clearing, so repeated calls for the same
                        // register accumulate bits in arrival order.
                        reg.listBit.Add(bit);
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // Bits added before an exception remain in reg.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// @fn	public static void SmbusItemToChip(Chip chipItem, SmbusItem buildSmbus)
        ///
        /// @brief	SmbusItem转为Chip
        ///
        /// @param	chipItem 	芯片信息.
        /// @param	buildSmbus				  	SmbusItem.
        ///
        /// </summary>
        public static void SmbusItemToChip(Chip chipItem, SmbusItem buildSmbus)
        {
            try
            {
                // Required fields are copied unconditionally, and the optional ones below only
                // when their Has flag is set; otherwise the Chip keeps the value it already held.
                // The encoder omits these optional strings when they are blank, so the pair of
                // methods round-trips them.
                chipItem.CommFrequency = buildSmbus.CommFrequency;
                chipItem.ChipName = buildSmbus.ChipName;
                if (buildSmbus.HasChipType)
                {
                    chipItem.ChipType = buildSmbus.ChipType;
                }
                chipItem.ChipAddress = buildSmbus.ChipAddress;
                // The encoder widens AddressLength to uint, and this cast narrows it back to byte.
                chipItem.AddressLength = (byte)buildSmbus.ChipAddressLen;
                if (buildSmbus.HasProducer)
                {
                    chipItem.Producer = buildSmbus.Producer;
                }
                if (buildSmbus.HasChipComment)
                {
                    chipItem.ChipComment = buildSmbus.ChipComment;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// @fn	public static void SmbusItemToRegister(Register regItem, SmbusItem buildSmbus)
        ///
        /// @brief	SmbusItem转为Register
        ///
        /// @param	regItem  	寄存器.
        /// @param	buildSmbus				  	
        ///
        /// </summary>
        public static void SmbusItemToRegister(Register regItem, SmbusItem buildSmbus)
        {
            try
            {
                regItem.Name = buildSmbus.RegisterName;
                regItem.Address = buildSmbus.RegisterAddress;
                regItem.AddressLength = (byte)buildSmbus.RegisterLength;
                // ReadWrite is the numeric RwType written by the encoder and decides whether RData
                // or WData is filled below. A value that is neither eRead nor eWrite leaves both
                // unset.
                regItem.readWrite = (SMBUS.RwType)buildSmbus.ReadWrite;
                if (buildSmbus.HasRegisterComment)  //非必须
                {
                    regItem.Comment = buildSmbus.RegisterComment;
                }
                if (regItem.readWrite == SMBUS.RwType.eRead)
                {
                    ReadData rd = new ReadData();
                    // ReadMode 0 maps to ByNumberValue and 1 to ByTimeValue, mirroring
                    // RegisterToSmbusItem; any other number leaves ProcessMode at the ReadData
                    // default.
                    if (buildSmbus.ReadMode == 0)
                    {
                        rd.ProcessMode = DataProcess.Mode.ByNumberValue;
                    }
                    else if (buildSmbus.ReadMode == 1)
                    {
                        rd.ProcessMode = DataProcess.Mode.ByTimeValue;
                    }
                    // Number, Len and Interval are copied as they are, whichever mode was chosen.
                    rd.Number = buildSmbus.ReadNum;
                    rd.Len = buildSmbus.ReadLen;
                    rd.Interval = buildSmbus.ReadInterval;

                    regItem.RData = rd;
                }
                else if (regItem.readWrite == SMBUS.RwType.eWrite)
                {
                    WriteData wd = new WriteData();
                    // The same 0/1 mapping as the read branch is applied to WriteMode.
                    if (buildSmbus.WriteMode == 0)
                    {
                        wd.ProcessMode = DataProcess.Mode.ByNumberValue;
                    }
                    else if (buildSmbus.WriteMode == 1)
                    {
                        wd.ProcessMode = DataProcess.Mode.ByTimeValue;
                    }
                    wd.Number = buildSmbus.WriteNum;
                    wd.Interval = buildSmbus.WriteInterval;
                    wd.ListData = buildSmbus.WriteData.ToList();

                    regItem.WData = wd;
                }

            }
            catch (System.Exception ex)
            {
                // A failure leaves regItem partly filled, and DecodeSmbus still adds it to the
                // chip because this method reports no error.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// @fn	public static void SmbusItemToBitRegister(BitRegister bit, BitItem bitItem)
        ///
        /// @brief	SmbusItem转为BitRegister
        ///
        /// @param	bit	  	位寄存器.
        /// @param	bitItem		  	SmbusItem.
        ///
        /// </summary>
        public static void SmbusItemToBitRegister(BitRegister bit, BitItem bitItem)
        {
            try
            {
                // Field-for-field inverse of SmbusEncode.BitRegisterToSmbusItem, with renames such
                // as Scale to dFactor, StartPos to StartBit and ByteOrder to Order.
                bit.Name = bitItem.Name;
                bit.dFactor = bitItem.Scale;
                bit.dOffset = bitItem.Offset;
                bit.StartBit = bitItem.StartPos;
                bit.Length = bitItem.Len;
                bit.dMax = bitItem.MaxValue;
                bit.dMin = bitItem.MinValue;
                bit.IsSigned = bitItem.IsSigned;
                bit.Order = bitItem.ByteOrder;
                bit.nFormat = bitItem.Format;
                bit.Unit = bitItem.Unit;
                bit.Comment = bitItem.Comment;
                bit.GlobalVariable = bitItem.GlobalVariable;
                bit.AuxID = bitItem.AuxID;
                bit.DataPos = bitItem.DataPos;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
