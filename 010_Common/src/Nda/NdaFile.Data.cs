using System;
using System.Runtime.InteropServices;

namespace Common.Nda
{
    /// <summary>
    /// The blocks of a data file as they lie on disk (packed, little-endian): the head with the
    /// section table, the test, device and aux channel entries, and one record layout per file
    /// version. Raw values: voltage in 0.1 mV, current in 0.1 mA, capacity in uAh, energy in uWh,
    /// internal resistance in uOhm, temperature in 0.1 degree C, step time in ms, local time in
    /// seconds since 1970.
    /// </summary>
    public partial class NdaFile
    {
        /// <summary>
        /// Versions of the record layout. The versions sharing a case in the readers share a
        /// layout (VER_0006 to VER_0008 are read as NdaData5 ...).
        /// </summary>
        public enum FileVer : ushort
        {
            VER_0001 = 1,
            VER_0002 = 2,
            VER_0003 = 3,
            VER_0004 = 4,
            VER_0005 = 5,
            VER_0006 = 6,
            VER_0007 = 7,
            VER_0008 = 8,
            VER_0009 = 9,
            VER_0010 = 10,
            VER_0011 = 11,
            VER_0012 = 12,
            VER_0013 = 13,
            VER_0014 = 14,
            VER_0015 = 15,
            VER_0016 = 16,
            VER_0017 = 17,
            VER_0018 = 18,
            VER_0019 = 19,
            VER_0020 = 20,
            VER_0021 = 21,
            VER_0022 = 22,
            VER_0023 = 23,
            VER_0024 = 24,
            VER_0025 = 25,
            VER_0026 = 26,
            VER_0027 = 27,
            VER_0028 = 28,
            VER_0029 = 29,
        }

        /// <summary>
        /// Where a section starts in the file and how many bytes it has.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaPosInfo
        {
            public uint nBegin;
            public uint nLen;
        }

        /// <summary>
        /// The head at offset 0: the file mark, the record layout version and the section table.
        /// The main records are the file's last section, so they run to the end of the file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaHeadInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] szMark;
            public ushort _Version;
            public NdaPosInfo piTestInfo;
            public NdaPosInfo piDevInfo;
            public NdaPosInfo piAuxInfo;
            public NdaPosInfo piStep;
            public NdaPosInfo piAuxData;
            public NdaPosInfo piMainData;
            /// <summary>The versions of server, middle and lower machines the test ran on.</summary>
            public NdaPosInfo piVersion;
            /// <summary>The middle machine's serial record.</summary>
            public NdaPosInfo piZwjSn;
            /// <summary>The lower machines' serial records.</summary>
            public NdaPosInfo piXwjSn;
            /// <summary>The simulation files the steps ran.</summary>
            public NdaPosInfo piSimFile;
            /// <summary>The condition and expression files the steps name by GUID.</summary>
            public NdaPosInfo piGuidFile;
            public int nAuxVoltRange;
            public int nAuxTempRange;
            /// <summary>The battery's mass (mg) the test was given.</summary>
            public uint nBatteryMass;
        }

        /// <summary>
        /// The channel a test ran on and its test number.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaTestInfo29
        {
            public byte btDevID;
            public byte btSubDevID;
            public byte btChlID;
            public uint nTestID;
            /// <summary>Start of the test, seconds since 1970.</summary>
            public uint nStartTime;
            /// <summary>The step the test started at.</summary>
            public ushort sStepID;
            /// <summary>Start and end time as text ("yyyy-MM-dd HH:mm:ss").</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] chStartTimes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] chEndTimes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
            public byte[] chCreators;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 90)]
            public byte[] chBatchs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public byte[] chInfos;
            /// <summary>Up to 8 channels run in parallel, unit and channel byte pairs.</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] btParalChl;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public byte[] chBarcode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
            public byte[] chTestName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
            public byte[] chStepName;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaDevInfo
        {
            public byte btDevType;
            public ushort wColID;
            /// <summary>Device and unit as device * 100 + unit.</summary>
            public ushort wTankID;
            public byte btDevVer;
            /// <summary>The current scale of the channel's range.</summary>
            public int nScale;
            public NdaRange stRange;
        }

        /// <summary>
        /// The voltage and current ranges of a channel, charge and discharge.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaRange
        {
            public uint nVol;
            public uint nVol_d;
            public uint nCur;
            public uint nCur_d;
        }

        /// <summary>
        /// Where an aux channel's records begin in the file.
        /// </summary>
        public struct NdaAuxDataPos
        {
            public byte btAuxChannelID;
            public uint nPos;
        }

        /// <summary>
        /// An auxiliary channel whose records the file holds, with its kind (temperature, voltage ...).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaAuxInfo
        {
            public byte btAuxChannelID;
            public byte btAuxChannelType;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData1
        {
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public uint dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCap;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData2
        {
            public byte btFlag;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public uint dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCap;
            public uint nEng;
            public uint nLocalTime;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData3
        {
            public byte btFlag;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public uint dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCap;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData5
        {
            public byte btFlag;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public uint dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCap;
            public uint nEng;
            public uint nLocalTime;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData9
        {
            public byte btFlag;
            public byte btAuxChlID;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public uint dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCap;
            public uint nEng;
            public uint nLocalTime;
        }

        /// <summary>
        /// Version 10 widened the step time to milliseconds past 49 days.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData10
        {
            public byte btFlag;
            public byte btAuxChlID;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public ulong dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCap;
            public uint nEng;
            public uint nLocalTime;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData11
        {
            public byte btFlag;
            public byte btAuxChlID;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public ulong dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCap;
            public uint nEng;
            public uint nLocalTime;
            public uint nCurRange;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData14
        {
            public byte btFlag;
            public byte btAuxChlID;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public byte btStepChgCount;
            public ulong dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCCap;
            public uint nDCCap;
            public uint nCEng;
            public uint nDCEng;
            public uint nLocalTime;
            public uint dwCurStepRange;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData25
        {
            public byte btFlag;
            public byte btAuxChlID;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public byte btStepChgCount;
            public ulong dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public uint nCap;
            public uint nEng;
            public uint nLocalTime;
            public uint dwCurStepRange;
        }

        /// <summary>
        /// Version 29 holds the local time as calendar fields and the step number in a byte
        /// as before.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NdaData29
        {
            public byte btFlag;
            public byte btAuxChlID;
            public uint nSeq;
            public uint nCycleID;
            public byte btStepID;
            public byte btStepType;
            public byte btStepChgCount;
            public ulong dwTime;
            public int iVol;
            public int iCur;
            public uint nIR;
            public int iTemp;
            public long nCCap;
            public long nDCCap;
            public long nCEng;
            public long nDCEng;
            public ushort wATimeYear;
            public byte btATimeMon;
            public byte btATimeDay;
            public byte btATimeHour;
            public byte btATimeMin;
            public byte btATimeSec;
            public byte btPlaceholder;
            public uint dwCurStepRange;
            public uint dwCRC32;
        }

        /// <summary>
        /// Step type codes of versions 1 and 2 (below 12) mapped to today's StepType numbers: the
        /// codes 0 to 10 kept their numbers, the old code 11 is today's 13.
        /// </summary>
        public static readonly byte[] NdaStepTypeV1 = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 13 };
    }
}
