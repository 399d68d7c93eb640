// Stands in for the line PLC behind the BtsServer service (the PLC the server relays the
// client's bed and result commands to, and whose status it pushes as 0x80CA): a MiniCell PLC
// whose status bits and pressures follow what it is sent.
using System.Collections.Generic;
using Common;

namespace BtsServer
{
    public class SimPlc
    {
        /// <summary>
        /// Status words the client takes (8 a fixture slot, 16 bits each) and pressures (4 a slot).
        /// </summary>
        public const int StatusWords = 128;
        public const int Pressures = 16;
        private const int StatusWordsEachSlot = 8;
        private const int PressuresEachSlot = 4;

        /// <summary>
        /// Pressure a control reaches once on (kPa): high vacuum, low vacuum, positive pressure.
        /// </summary>
        public short HighVacuum = -90;
        public short LowVacuum = -40;
        public short PositivePressure = 20;

        public readonly short[] Status = new short[StatusWords];
        public readonly short[] Pressure = new short[Pressures];

        /// <summary>
        /// The results the client sent, by fixture (jig) and PLC signal type.
        /// </summary>
        public readonly Dictionary<int, Dictionary<int, List<int>>> Results = new Dictionary<int, Dictionary<int, List<int>>>();
        public readonly Dictionary<int, bool> AllNg = new Dictionary<int, bool>();

        public bool Get(Device.PlcMiniCell.type t, int slot)
        {
            int bit = (int)t;
            return ((Status[slot * StatusWordsEachSlot + bit / 16] >> (bit % 16)) & 1) == 1;
        }

        public void Set(Device.PlcMiniCell.type t, int slot, bool on)
        {
            int bit = (int)t;
            int index = slot * StatusWordsEachSlot + bit / 16;
            if (slot < 0 || index >= Status.Length)
            {
                return;
            }
            if (on)
            {
                Status[index] = (short)(Status[index] | (1 << (bit % 16)));
            }
            else
            {
                Status[index] = (short)(Status[index] & ~(1 << (bit % 16)));
            }
        }

        /// <summary>
        /// A tray put into (or taken out of) a fixture slot: it is there and asks to be run.
        /// </summary>
        public void PutTray(int slot, bool present)
        {
            Set(Device.PlcMiniCell.type.haveMaterial, slot, present);
            Set(Device.PlcMiniCell.type.TrayFlag, slot, present);
            Set(Device.PlcMiniCell.type.req, slot, present);
            if (!present)
            {
                Set(Device.PlcMiniCell.type.FixFinish, slot, false);
            }
        }

        /// <summary>
        /// The bed of a layer (1 on) opened or closed: the slot's close and clamp bits follow it.
        /// </summary>
        public void BedOpenClose(int floor, bool open)
        {
            int slot = floor - 1;
            Set(Device.PlcMiniCell.type.close, slot, !open);
            Set(Device.PlcMiniCell.type.ClampFlag, slot, !open);
        }

        /// <summary>
        /// A bed control of a layer: one of high vacuum, low vacuum and positive pressure on or off
        /// (the word is layer &lt;&lt; 4 | on, 0 when that control is not meant).
        /// </summary>
        public void BedCtrl(int highCtrl, int lowCtrl, int positiveCtrl)
        {
            Ctrl(highCtrl, HighVacuum);
            Ctrl(lowCtrl, LowVacuum);
            Ctrl(positiveCtrl, PositivePressure);
        }

        private void Ctrl(int word, short reached)
        {
            if (word == 0)
            {
                return;
            }
            int slot = (word >> 4) - 1;
            if (slot < 0 || slot * PressuresEachSlot >= Pressure.Length)
            {
                return;
            }
            Pressure[slot * PressuresEachSlot] = (word & 0x01) == 1 ? reached : (short)0;
        }

        /// <summary>
        /// The formation results of a fixture: kept, and the fixture's slot marked finished.
        /// </summary>
        public void FormationResult(int jig, int plcType, bool allNg, IList<int> results)
        {
            if (!Results.ContainsKey(jig))
            {
                Results[jig] = new Dictionary<int, List<int>>();
            }
            Results[jig][plcType] = new List<int>(results);
            AllNg[jig] = allNg;
            Set(Device.PlcMiniCell.type.FixFinish, jig - 1, true);
            Set(Device.PlcMiniCell.type.req, jig - 1, false);
        }
    }
}
