/*
 * Builds on the CmdStart78 start sequence but packs step data into PacketSendStep79 packets.
 * Packing, end flags and the total byte count work as in the base classes. The final loop sets
 * Index and StepFileLen through a PacketSendStep78 view of each packet reached via object.
 */
using System;
using System.Collections.Generic;
using Common;
using BTSCS;

namespace Network
{
    using Step = Common.Step;
    public class CmdStart79 : CmdStart78
    {
        public CmdStart79(OnLineInterface netWork) : base(netWork)
        {
        }

        /// <summary>
        /// Replaces the inherited SetStep completely, so each call appends only PacketSendStep79
        /// packets to _listStepCmd.
        /// </summary>
        public override bool SetStep(Step step, Device dev)
        {
            _step = step;
            List<List<byte>> listData = new List<List<byte>>();
            step.EncodeBts70(listData, this.CurrRange, dev);


            PacketSendStep79 bts = new PacketSendStep79();
            bts.DevType = DevType;
            bts.DevID = DevID;
            bts.UnitID = UnitID;

            bts.Guid = Guid;
            bts.ChannelID = ChannelID;
            bts.StepCount = (ushort)_step.ListStep.Count;
            _listStepCmd.Add(bts);
            int count = 0;
            for (int i = 0; i < listData.Count; ++i)
            {
                // Uses the same rule as the base: a new packet starts only when the current one
                // holds data and the next entry would exceed 1000 bytes.
                if (bts.ListStepData.Count != 0 && (bts.ListStepData.Count + listData[i].Count > 1000))
                {
                    bts = new PacketSendStep79();
                    bts.DevType = DevType;
                    bts.DevID = DevID;
                    bts.UnitID = UnitID;

                    bts.Guid = Guid;
                    bts.ChannelID = ChannelID;
                    bts.StepCount = (ushort)_step.ListStep.Count;
                    _listStepCmd.Add(bts);
                }
                bts.CurrStepCount++;
                bts.EndFlag = 1;
                bts.ListStepData.AddRange(listData[i]);
                count += listData[i].Count;
            }
            // Only the packet that received the last entry is marked 2; earlier packets keep the 1
            // set while they were filled.
            bts.EndFlag = 2;
            for (int i = 0; i < _listStepCmd.Count; ++i)
            {
                ((PacketSendStep78)(object)_listStepCmd[i]).Index = (ushort)(i + 1);
                ((PacketSendStep78)(object)_listStepCmd[i]).StepFileLen = (uint)count;
            }
            return true;
        }
    }
}
