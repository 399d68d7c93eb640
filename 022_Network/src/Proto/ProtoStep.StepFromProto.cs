using System;
using System.Collections.Generic;
using System.Linq;
using BTSPLUS;
using Common;
using StepType = Common.StepType;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Fills step with the steps of a test as the server's database keeps them (one SqlStep a
        /// step, in StepID order): each step's type and number, and its settings from step_data,
        /// the URL-encoded bytes of its TStepInfo (the message StepItemToProto makes). The step
        /// file's own header (name, creator, remark, SN, battery mass, start step) is taken from the
        /// rows where the step leaves it blank. With hideCtrlStepID, control steps show no step
        /// number (0) and the other steps are numbered without them. The Plus records carry
        /// display values, so the channel's current range and device type change nothing here.
        /// Returns the step list it filled (step.ListStep; empty when there is nothing to read).
        /// </summary>
        public static List<StepItem> StepFromProto(List<SqlStep> listSqlStep, float currRange, DevType.type devType, Common.Step step, bool hideCtrlStepID = false)
        {
            if (listSqlStep == null || step == null)
            {
                return step == null ? new List<StepItem>() : step.ListStep;
            }
            step.ListStep.Clear();
            int shownID = 0;
            foreach (SqlStep sql in listSqlStep.OrderBy(s => s.StepID))
            {
                FromSqlHeader(sql, step);
                StepItem item = new StepItem();
                item.StepID = sql.StepID;
                item.StepTypee = (StepType.type)sql.StepType;
                byte[] data = UrlDecodeBytes(sql.StepData);
                if (data.Length > 0)
                {
                    TStepInfo info = TStepInfo.ParseFrom(data);
                    // The Plus (85) rows hold the message alone: the step's number and type are its own.
                    if (sql.StepID == 0)
                    {
                        item.StepID = (int)info.StepID;
                        item.StepTypee = (StepType.type)info.StepType;
                    }
                    StepItemFromProto(info, item, step.StandardCap);
                }
                if (hideCtrlStepID)
                {
                    if (item.StepTypee == StepType.type.Ctrl || item.StepTypee >= StepType.type.CtrlSlcdCap)
                    {
                        item.StepID = 0;
                    }
                    else
                    {
                        item.StepID = ++shownID;
                    }
                }
                step.ListStep.Add(item);
            }
            return step.ListStep;
        }

        /// <summary>
        /// One step back from its TStepInfo: set values, cut-offs, record, protection and
        /// conditions (the converse of StepItemToProto). Parts the message lacks leave the step's
        /// values as they are.
        /// </summary>
        public static void StepItemFromProto(TStepInfo info, StepItem stepItem, int nStandardCap)
        {
            if (info.HasStepSet)
            {
                StepLimitFromProto(info.StepSet, stepItem);
            }
            if (info.HasStepCut)
            {
                StepCutoffFromProto(info.StepCut, stepItem);
            }
            if (info.HasStepRecord)
            {
                StepRecordFromProto(info.StepRecord, stepItem);
            }
            if (info.HasStepProtect)
            {
                StepProtectFromProto(info.StepProtect, stepItem, nStandardCap);
            }
            FromProtoStepCnd(info, stepItem);
        }

        private static void FromSqlHeader(SqlStep sql, Common.Step step)
        {
            if (string.IsNullOrEmpty(step.StepFileName) && !string.IsNullOrEmpty(sql.StepFileName))
            {
                step.StepFileName = sql.StepFileName;
            }
            if (string.IsNullOrEmpty(step.Creator) && !string.IsNullOrEmpty(sql.Creator))
            {
                step.Creator = sql.Creator;
            }
            if (string.IsNullOrEmpty(step.Remark) && !string.IsNullOrEmpty(sql.Remark))
            {
                step.Remark = sql.Remark;
            }
            if (string.IsNullOrEmpty(step.SN) && !string.IsNullOrEmpty(sql.SN))
            {
                step.SN = sql.SN;
            }
            if (string.IsNullOrEmpty(step.BatteryMass) && !string.IsNullOrEmpty(sql.BatteryMass))
            {
                step.BatteryMass = sql.BatteryMass;
            }
            if (step.StartStepID == 0 && sql.StartStepID != 0)
            {
                step.StartStepID = sql.StartStepID;
            }
        }

        /// <summary>
        /// The bytes of URL-encoded text: %XX is the byte XX, + a space, any other character its
        /// own (ASCII) byte.
        /// </summary>
        public static byte[] UrlDecodeBytes(string text)
        {
            List<byte> bytes = new List<byte>();
            if (string.IsNullOrEmpty(text))
            {
                return bytes.ToArray();
            }
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '%' && i + 2 < text.Length && IsHex(text[i + 1]) && IsHex(text[i + 2]))
                {
                    bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else if (c == '+')
                {
                    bytes.Add(0x20);
                }
                else
                {
                    bytes.Add((byte)c);
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// The URL-encoded text of bytes (the converse of UrlDecodeBytes): letters, digits and
        /// - _ . ~ stay, every other byte is %XX.
        /// </summary>
        public static string UrlEncodeBytes(byte[] bytes)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (byte b in bytes ?? new byte[0])
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('%').Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }

        private static bool IsHex(char c)
        {
            return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
        }
    }
}
