using System;
using System.Collections.Generic;
using Common.Nda;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The aux channels the open file lists (none when no file is open).
        /// </summary>
        private List<NdaFile.NdaAuxInfo> AuxInfos()
        {
            return _file == null ? new List<NdaFile.NdaAuxInfo>() : _file.ReadAuxChlInfo();
        }

        /// <summary>
        /// How many aux channels the file lists.
        /// </summary>
        public int GetAuxCount()
        {
            return AuxInfos().Count;
        }

        /// <summary>
        /// The key of the index-th aux channel: its aux type in the high 32 bits, its type ID in
        /// bits 16-31 and its aux ID in the low 16 bits. Out of range gives 0.
        /// </summary>
        public long GetAuxKey(int index)
        {
            List<NdaFile.NdaAuxInfo> list = AuxInfos();
            if (index < 0 || index >= list.Count)
            {
                return 0;
            }
            return MakeAuxKey(list[index].btAuxChannelID, list[index].btAuxChannelType, 0);
        }

        public static long MakeAuxKey(int auxID, int auxType, int typeID)
        {
            return ((long)auxType << 32) | ((long)(typeID & 0xFFFF) << 16) | (long)(auxID & 0xFFFF);
        }

        public int GetAuxIDFromKey(long key)
        {
            return (int)(key & 0xFFFF);
        }

        public int GetAuxTypeIDFromKey(long key)
        {
            return (int)((key >> 16) & 0xFFFF);
        }

        public int GetAuxTypeFromKey(long key)
        {
            return (int)(key >> 32);
        }

        /// <summary>
        /// How many bus (DBC) definitions the file carries.
        /// </summary>
        public int GetAuxDBCCount()
        {
            return ListDbc == null ? 0 : ListDbc.Count;
        }

        public Common.DataFlag.type AuxDataFlag(int auxID, int auxType, int typeID)
        {
            return _file == null ? Common.DataFlag.type.None : _file.AuxDataFlag(auxID, auxType, typeID);
        }

        public List<Common.DataFlag.CustomItem> GetAllCustom()
        {
            return _file == null ? new List<Common.DataFlag.CustomItem>() : _file.GetAllCustom();
        }

        public List<Common.DataFlag.CustomDItem> GetAllCustomD()
        {
            return _file == null ? new List<Common.DataFlag.CustomDItem>() : _file.GetAllCustomD();
        }
    }
}
