/*
 * Uses the same start sequence as its base and differs only in packing the step data into
 * PacketSendStep78 packets. SetStep follows the same 1000-byte packing rules, with the same
 * 1-based renumbering and the same total StepFileLen. All other stages, from the map through the
 * start packet, are inherited unchanged.
 */
using System;
using System.Collections.Generic;
using Common;
using BTSCS;

namespace Network
{
    using Step = Common.Step;
    public class CmdStart78 : CmdStart76
    {
        public CmdStart78(OnLineInterface netWork) : base(netWork)
        {
        }

        /// <summary>
        /// Does not call the base SetStep, so only PacketSendStep78 packets are appended. The casts
        /// in the numbering loop rely on _listStepCmd holding that type.
        /// </summary>
        public override bool SetStep(Step step, Device dev)
        {
            _step = step;
            List<List<byte>> listData = new List<List<byte>>();
            step.EncodeBts70(listData, this.CurrRange, dev);


            PacketSendStep78 bts = new PacketSendStep78();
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
                // Opens a new packet when the next entry would push a non-empty packet past 1000
                // bytes. An oversized entry still fills a packet on its own.
                if (bts.ListStepData.Count != 0 && (bts.ListStepData.Count + listData[i].Count > 1000))
                {
                    bts = new PacketSendStep78();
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
            bts.EndFlag = 2;
            for (int i = 0; i < _listStepCmd.Count; ++i)
            {
                ((PacketSendStep78)_listStepCmd[i]).Index = (ushort)(i + 1);
                ((PacketSendStep78)_listStepCmd[i]).StepFileLen = (uint)count;
            }
            return true;
        }
    }
}
