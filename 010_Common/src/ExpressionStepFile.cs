using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Common
{
    /// <summary>
    /// The expression file of one condition, as a start sends it and a download brings it back:
    /// a head (st_Expression_HeadInfo), then the expression's name, then its text, both UTF-8.
    /// </summary>
    public static class ExpressionStepFile
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct st_Expression_HeadInfo
        {
            public byte ConditionType;
            public byte GlobleType;
            public byte GlobleVarUserID;
            public byte ISGlobleVarID;
            public byte Function;
            public ushort NameLen;
            public ushort ExpressionLen;
        }

        public static void Encode(ConditionStep cnd, out st_Expression_HeadInfo head, out byte[] byStr, out byte[] byExpression)
        {
            byStr = Encoding.UTF8.GetBytes(cnd.ExpressionName ?? "");
            byExpression = Encoding.UTF8.GetBytes(cnd.Expression ?? "");
            head = new st_Expression_HeadInfo();
            head.ConditionType = (byte)cnd.ConditionType;
            head.GlobleType = (byte)cnd.GlobleType;
            head.GlobleVarUserID = (byte)cnd.GlobleVarUserID;
            head.ISGlobleVarID = (byte)cnd.ISGlobleVarID;
            head.Function = (byte)cnd.Function;
            head.NameLen = (ushort)byStr.Length;
            head.ExpressionLen = (ushort)byExpression.Length;
        }

        /// <summary>
        /// Fills cnd's expression, name and variables from a file Encode's parts make; a file
        /// shorter than its head says leaves cnd as it is.
        /// </summary>
        public static bool Decode(ConditionStep cnd, List<byte> listBuf)
        {
            int headSize = Marshal.SizeOf(typeof(st_Expression_HeadInfo));
            if (cnd == null || listBuf == null || listBuf.Count < headSize)
            {
                return false;
            }
            byte[] buf = listBuf.ToArray();
            st_Expression_HeadInfo head = (st_Expression_HeadInfo)StructChange.BytesToStruct(buf, typeof(st_Expression_HeadInfo));
            if (buf.Length < headSize + head.NameLen + head.ExpressionLen)
            {
                return false;
            }
            cnd.GlobleType = (ConditionStep.SetType)head.GlobleType;
            cnd.GlobleVarUserID = (Expression.ValueType)head.GlobleVarUserID;
            cnd.ISGlobleVarID = (Expression.ValueType)head.ISGlobleVarID;
            cnd.Function = (ConditionStep.FuncType)head.Function;
            cnd.ExpressionName = Encoding.UTF8.GetString(buf, headSize, head.NameLen);
            cnd.Expression = Encoding.UTF8.GetString(buf, headSize + head.NameLen, head.ExpressionLen);
            return true;
        }
    }
}
