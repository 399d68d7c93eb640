using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The values a channel cell of the views may show (SysConfigParam's display lists choose
    /// them). Several names stand for one value.
    /// </summary>
    public class ChlViewDisplay
    {
        public enum type
        {
            None = 0,
            Volt = 1,
            V = 1,
            volt = 1,
            ChlVolt = 1,
            type_volt = 1,
            Curr = 2,
            I = 2,
            curr = 2,
            ChlCurr = 2,
            type_curr = 2,
            Cap = 3,
            C = 3,
            cap = 3,
            ChlCap = 3,
            type_cap = 3,
            CapRate = 4,
            ChlCapRate = 4,
            type_cap_rate = 4,
            Eng = 5,
            E = 5,
            eng = 5,
            ChlEng = 5,
            type_eng = 5,
            StepTime = 6,
            stepTime = 6,
            ChlStepTime = 6,
            type_stepTime = 6,
            TotalTime = 7,
            totalTime = 7,
            ChlTotalTime = 7,
            type_totaltime = 7,
            TotalCap = 8,
            type_total_cap = 8,
            TotalEng = 9,
            type_total_eng = 9,
            Curve = 10,
            Curver = 10,
            type_curve = 10,
            FinishTime = 11,
            type_finshtime = 11,
            FreeTime = 12,
            type_freeTime = 12,
            StartDate = 13,
            type_startdate = 13,
            DCR = 14,
            Dcr = 14,
            Temp = 15,
            Mode = 16,
            ModeOpenClose = 17,
            PolarStatus = 18,
            Polarity = 19,
            Supcap = 20,
            WorkNo = 21,
            SC = 22,
            SE = 23,
            SR = 24,
            SSOCC = 25,
            CA = 26,
            CS = 27,
        }

        /// <summary>
        /// Every value a cell can show, once each.
        /// </summary>
        public static readonly List<type> AllView = Distinct();

        /// <summary>
        /// The values the small cells may show.
        /// </summary>
        public static readonly List<type> AllSmallView = Distinct();

        /// <summary>
        /// The values a finished test's cell may show.
        /// </summary>
        public static readonly List<type> FinishAllView = Distinct();

        /// <summary>
        /// The caption of a value: its resource string in the current language, else its name.
        /// </summary>
        public static string Text(type t)
        {
            string name = t.ToString();
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            return string.IsNullOrEmpty(text) ? name : text;
        }

        /// <summary>
        /// The value a caption (as Text gives it, or a name) stands for; None for an unknown one.
        /// </summary>
        public static type Type(string text)
        {
            foreach (type t in AllView)
            {
                if (Text(t) == text || t.ToString() == text)
                {
                    return t;
                }
            }
            type parsed;
            return Enum.TryParse(text, out parsed) ? parsed : type.None;
        }

        private static List<type> Distinct()
        {
            List<type> list = new List<type>();
            foreach (type t in Enum.GetValues(typeof(type)))
            {
                if (t != type.None && !list.Contains(t))
                {
                    list.Add(t);
                }
            }
            return list;
        }
    }
}
