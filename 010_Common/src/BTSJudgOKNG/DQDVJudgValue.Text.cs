namespace Common.BTSJudgOKNG
{
    public partial class DQDVJudgValue
    {
        /// <summary>
        /// The dQ/dV values the NST60 line's page lists, in order.
        /// </summary>
        public static readonly type[] DFDQDVType = new type[] { type.Start, type.ChargeArea, type.DisChargeArea };

        /// <summary>
        /// The name a value is shown and saved by.
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The value a name shown by Text stands for; Start (the first) for a name no value has.
        /// </summary>
        public static type TextToType(string text)
        {
            type t;
            if (!string.IsNullOrWhiteSpace(text) && System.Enum.TryParse(text.Trim(), false, out t))
            {
                return t;
            }
            return type.Start;
        }
    }
}
