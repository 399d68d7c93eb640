using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The conditions an N2 / 10PPM group expression names (the TelletiaPrtSafe conditions V1-V7,
    /// T1-T4, P1, P2, S1, FP1-FP5 and the fixture temperatures FTL/FTR/FTU/FTD 1-5), the group
    /// actions a met expression runs (the protocol's TActionN2 / TAction10PPM A1-A5), and the texts
    /// the group editor shows and reads back.
    /// </summary>
    public class ExpressionN2Group
    {
        public enum type
        {
            ERROR = 0,
            V1, V2, V3, V4, V5, V6, V7,
            T1, T2, T3, T4,
            P1, P2,
            S1,
            FP1, FP2, FP3, FP4, FP5,
            FTL1, FTL2, FTL3, FTL4, FTL5,
            FTR1, FTR2, FTR3, FTR4, FTR5,
            FTU1, FTU2, FTU3, FTU4, FTU5,
            FTD1, FTD2, FTD3, FTD4, FTD5,
        }

        /// <summary>
        /// The action numbers of the protocol (tanA1/tapA1 ... A5); Error marks text that names
        /// no action.
        /// </summary>
        public enum GotoType
        {
            Error = -1,
            A1 = 1,
            A2 = 2,
            A3 = 3,
            A4 = 4,
            A5 = 5,
        }

        /// <summary>
        /// The N2 group's conditions, in the order its editor lists them (V, T, P, S).
        /// </summary>
        public static readonly List<type> DefaultN2GroupType = new List<type>
        {
            type.V1, type.V2, type.V3, type.V4, type.V5, type.V6, type.V7,
            type.T1, type.T2, type.T3, type.T4,
            type.P1, type.P2,
            type.S1,
        };

        /// <summary>
        /// The 10PPM group's conditions, in the order its editor lists them (V, FT, FP, S).
        /// </summary>
        public static readonly List<type> Default10PPMGroupType = new List<type>
        {
            type.V1, type.V2, type.V3, type.V4, type.V5, type.V6, type.V7,
            type.FTL1, type.FTL2, type.FTL3, type.FTL4, type.FTL5,
            type.FTR1, type.FTR2, type.FTR3, type.FTR4, type.FTR5,
            type.FTU1, type.FTU2, type.FTU3, type.FTU4, type.FTU5,
            type.FTD1, type.FTD2, type.FTD3, type.FTD4, type.FTD5,
            type.FP1, type.FP2, type.FP3, type.FP4, type.FP5,
            type.S1,
        };

        /// <summary>
        /// A condition as an expression names it ("V1").
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The condition a text from Text names; ERROR for any other text.
        /// </summary>
        public static type TextToType(string text)
        {
            type t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t) && Enum.IsDefined(typeof(type), t))
                return t;
            return type.ERROR;
        }

        /// <summary>
        /// What a condition compares: the settings of the condition class that holds it
        /// (FTx1/FTx2 share SecondGroupFT1, FTx4/FTx5 SecondGroupFT4, FP1/FP2 SecondGroupFP1,
        /// FP4/FP5 SecondGroupFP4).
        /// </summary>
        public static string Tip(type t)
        {
            Type holder = HolderType(t);
            if (holder == null)
            {
                return string.Empty;
            }
            return string.Join(", ", holder.GetProperties().Select(p => p.Name));
        }

        private static Type HolderType(type t)
        {
            string name = t.ToString();
            if (t == type.ERROR)
                return null;
            if (name.StartsWith("FT"))
            {
                char n = name[name.Length - 1];
                return n == '3' ? typeof(SecondGroupFT3) : (n == '4' || n == '5') ? typeof(SecondGroupFT4) : typeof(SecondGroupFT1);
            }
            if (name.StartsWith("FP"))
            {
                char n = name[name.Length - 1];
                return n == '3' ? typeof(SecondGroupFP3) : (n == '4' || n == '5') ? typeof(SecondGroupFP4) : typeof(SecondGroupFP1);
            }
            return Type.GetType("Common.SecondGroup" + name);
        }

        public static string Text(GotoType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The action a text from Text names; Error for any other text.
        /// </summary>
        public static GotoType TextToGotoType(string text)
        {
            GotoType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t) && Enum.IsDefined(typeof(GotoType), t) && t != GotoType.Error)
                return t;
            return GotoType.Error;
        }
    }
}
