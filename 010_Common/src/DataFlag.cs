namespace Common
{
    /// <summary>
    /// The kinds of values a custom aux channel sends (a type code with each value): the 16-bit
    /// custom values (ListCustomDataType), the float custom values with a unit (CustomValid13-16,
    /// ListCustomDDataType), and the verdict codes of a KB test.
    /// </summary>
    public static partial class DataFlag
    {
        /// <summary>
        /// The type code of a 16-bit custom aux value; Empty ends the list.
        /// </summary>
        public enum Custom
        {
            Empty = 0,
            Temp = 1,
            Press = 2,
            Vacuum = 3,
            Humidity = 4,
            CSAux_UShort = 5,
            CUsAux_UShort = 6,
            // A plain 16-bit value and a pulse count, both shown unsigned.
            U16 = 7,
            P16 = 8,
            // the names the WPF channel views use: NONE ends a list; the two unsigned 16-bit codes
            // (their WinForms twins test CSAux_UShort and CUsAux_UShort where these are tested)
            NONE = Empty,
            CUS_UINT = CSAux_UShort,
            CUS_USHORT = CUsAux_UShort,
            Decimal16 = CSAux_UShort,
            Time16 = CUsAux_UShort,
            Low = CSAux_UShort,
            High = CUsAux_UShort,
        }

        /// <summary>
        /// The unit code of a float custom aux value: 1 to 7 (CustomD1-CustomD7) are values, None
        /// (Empty, CustomD0) is no value, and Length (Float7) is the first code past them.
        /// </summary>
        public enum CustomDUnit
        {
            None = 0,
            Empty = 0,
            CustomD0 = 0,
            m_V = 1,
            CustomD1 = 1,
            m_A = 2,
            Thickness = 3,
            m_kPa = 4,
            Pressure = 4,
            m_flow = 5,
            m_ir = 6,
            m_VOC = 7,
            CustomD7 = 7,
            Float7 = 8,
            Length = 8,
            // the bounds the WPF channel views test a code against (values lie strictly between;
            // their WinForms twins test CustomD0 < t <= CustomD7)
            MIN = 0,
            CUS_DOUBLE_UNIT_NONE = 0,
            MAX = 8,
            Max = 8,
            CUS_DOUBLE_UNIT_MAX = 8,
            Ah = 8,
        }

        /// <summary>
        /// The verdict of a KB test value.
        /// </summary>
        public enum KBTestResult
        {
            NONE = 0,
            PASS = 1,
            FAIL = 2,
        }

        /// <summary>
        /// The name a 16-bit custom value is shown and hidden by: its kind, the aux channel and its
        /// place in the list ("Temp3-1"); empty for Empty and codes no kind has.
        /// </summary>
        public static string Text(Custom t, int nAuxID, int nCustomID)
        {
            if (t == Custom.Empty || !System.Enum.IsDefined(typeof(Custom), t))
            {
                return string.Empty;
            }
            return string.Format("{0}{1}-{2}", t, nAuxID, nCustomID);
        }

        /// <summary>
        /// The name a float custom value is shown and hidden by ("m_V3-1"); empty outside 1 to 7.
        /// </summary>
        public static string Text(CustomDUnit t, int nAuxID, int nTypeID)
        {
            if (t <= CustomDUnit.None || t >= CustomDUnit.Length)
            {
                return string.Empty;
            }
            return string.Format("{0}{1}-{2}", t, nAuxID, nTypeID);
        }

        /// <summary>
        /// The unit kind a 16-bit custom value is shown with.
        /// </summary>
        public static Unit.type GetUnitType(Custom t)
        {
            switch (t)
            {
                case Custom.Temp:
                    return Unit.type.Temp;
                case Custom.Press:
                    return Unit.type.Press;
                case Custom.Vacuum:
                    return Unit.type.Vacuum;
                case Custom.Humidity:
                    return Unit.type.Humidity;
                default:
                    return (Unit.type)0;
            }
        }

        /// <summary>
        /// The unit kind a float custom value is shown with.
        /// </summary>
        public static Unit.type GetUnitType(CustomDUnit t)
        {
            switch (t)
            {
                case CustomDUnit.m_V:
                    return Unit.type.Volt;
                case CustomDUnit.m_A:
                    return Unit.type.Curr;
                case CustomDUnit.m_kPa:
                    return Unit.type.Press;
                case CustomDUnit.m_ir:
                    return Unit.type.IR;
                default:
                    return (Unit.type)0;
            }
        }

        /// <summary>
        /// The unit a float custom value is sent in (its display scale comes from it): volts, amperes,
        /// kPa and resistance; the others are shown as sent.
        /// </summary>
        public static Unit.UnitIndex GetUnit(CustomDUnit t)
        {
            switch (t)
            {
                case CustomDUnit.m_V:
                    return Unit.UnitIndex.Volt;
                case CustomDUnit.m_A:
                    return Unit.UnitIndex.Curr;
                case CustomDUnit.m_kPa:
                    return Unit.UnitIndex.KPa;
                case CustomDUnit.m_ir:
                    return Unit.UnitIndex.Resi;
                default:
                    return Unit.UnitIndex.None;
            }
        }
    }
}
