using System;
using System.Collections.Generic;
using System.Drawing;

namespace Common
{
    /// <summary>
    /// The colours channels are drawn in by their state (the colour legend of the views), held by
    /// SystemSet.ChlColorInfo. A state's back colour may be chosen by the user (Color.Empty: the
    /// default).
    /// </summary>
    [Serializable]
    public partial class ChlColor
    {
        /// <summary>
        /// The states a channel is coloured by: the server's channel states, offline, and the
        /// auxiliary channels of a battery.
        /// </summary>
        public enum type
        {
            Free = 0,
            Run = 1,
            Stop = 2,
            Pause = 3,
            Protect = 4,
            Ready = 5,
            Light = 6,
            ReservePause = 7,
            Offline = 8,
            BattAux = 9,
        }

        /// <summary>
        /// The colours of one state.
        /// </summary>
        [Serializable]
        public partial class ChlColorItem
        {
            /// <summary>
            /// The text colour of every state.
            /// </summary>
            public static readonly Color DefalutForeColor = Color.Black;

            /// <summary>
            /// The back colour of a state nobody chose one for.
            /// </summary>
            public static readonly Color DefaultBlackColor = Color.FromArgb(222, 222, 222);

            public Color BlackColor { get; set; } = Color.Empty;

            public Color ForeColor { get; set; } = Color.Empty;
        }

        /// <summary>
        /// Every state, in the order the legend shows them.
        /// </summary>
        public static readonly List<type> DefaultType = new List<type>((type[])Enum.GetValues(typeof(type)));

        private static readonly Dictionary<type, Color> _defaultColors = new Dictionary<type, Color>
        {
            { type.Free, Color.White },
            { type.Run, Color.LimeGreen },
            { type.Stop, Color.Gray },
            { type.Pause, Color.Yellow },
            { type.Protect, Color.Red },
            { type.Ready, Color.LightSkyBlue },
            { type.Light, Color.Orange },
            { type.ReservePause, Color.Khaki },
            { type.Offline, Color.DarkGray },
            { type.BattAux, Color.Silver },
        };

        private Dictionary<type, ChlColorItem> _dicChlColor = new Dictionary<type, ChlColorItem>();

        /// <summary>
        /// The colours of each state (every state has an item).
        /// </summary>
        public Dictionary<type, ChlColorItem> DicChlColor
        {
            get
            {
                foreach (type t in DefaultType)
                {
                    if (!_dicChlColor.ContainsKey(t))
                    {
                        _dicChlColor[t] = new ChlColorItem();
                    }
                }
                return _dicChlColor;
            }
            set { _dicChlColor = value ?? new Dictionary<type, ChlColorItem>(); }
        }

        /// <summary>
        /// The state a channel is coloured by: offline, else its work state (a client's finer
        /// state counts as free when a test may start on it, else as running).
        /// </summary>
        public static type GetType(Channel chl)
        {
            if (null == chl || !chl.IsOnline)
            {
                return type.Offline;
            }
            int state = (int)chl.WorkTypee;
            if (state >= (int)type.Free && state <= (int)type.ReservePause)
            {
                return (type)state;
            }
            return WorkType.AllowStart(chl.WorkTypee) ? type.Free : type.Run;
        }

        /// <summary>
        /// The back colour (bBlack) or text colour of a state: the user's choice, else the default.
        /// </summary>
        public Color GetColor(type t, bool bBlack)
        {
            ChlColorItem item = DicChlColor[t];
            if (bBlack)
            {
                return item.BlackColor.IsEmpty ? _defaultColors[t] : item.BlackColor;
            }
            return item.ForeColor.IsEmpty ? ChlColorItem.DefalutForeColor : item.ForeColor;
        }

        public Color GetBlackColor(Channel chl)
        {
            return GetColor(GetType(chl), true);
        }

        public Color GetForeColor(Channel chl)
        {
            return GetColor(GetType(chl), false);
        }

        /// <summary>
        /// The legend text of a state: its resource string in the current language, else its name.
        /// </summary>
        public static string Text(type t)
        {
            string name = t.ToString();
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            return string.IsNullOrEmpty(text) ? name : text;
        }

        /// <summary>
        /// The state a legend text (as Text gives it, or the state's name) stands for.
        /// </summary>
        public static type TextToType(string text)
        {
            foreach (type t in DefaultType)
            {
                if (Text(t) == text || t.ToString() == text)
                {
                    return t;
                }
            }
            throw new ArgumentException("No channel state is called " + text);
        }
    }
}
