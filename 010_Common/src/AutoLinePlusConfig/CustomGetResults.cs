namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The custom result checks of a Plus auto line: what a check looks at (voltage, capacity,
    /// step count, DCR) and which test versions it applies to, with their texts. Some values go by
    /// two names in the callers; both name the same value.
    /// </summary>
    public static class CustomGetResults
    {
        public enum CheckTypeName
        {
            Voltage = 0,
            Capacity = 1,
            Step = 2,
            DCR = 3,
            电压值检验 = Voltage,
            容量检验 = Capacity,
            Cap = Capacity,
            工步检验 = Step,
            StepNum = Step,
            DCR检验 = DCR,
            DCIR = DCR
        }

        /// <summary>
        /// Which runs a check applies to: every ordinary run, ordinary runs except incoming ones,
        /// ordinary runs except own ones, or only the prediction run after an abort.
        /// </summary>
        public enum DiffeProcessTypes
        {
            全部版本进行判断 = 0,
            来料版本不进行判断 = 1,
            自身版本不进行判断 = 2,
            利用中止后预测版本 = 3
        }

        /// <summary>The choices offered when the line has prediction states.</summary>
        public static readonly DiffeProcessTypes[] DiffeProcessTypes_Prediction =
        {
            DiffeProcessTypes.全部版本进行判断,
            DiffeProcessTypes.来料版本不进行判断,
            DiffeProcessTypes.自身版本不进行判断,
            DiffeProcessTypes.利用中止后预测版本
        };

        /// <summary>The choices offered when it has none.</summary>
        public static readonly DiffeProcessTypes[] DiffeProcessTypes_NoPrediction =
        {
            DiffeProcessTypes.全部版本进行判断,
            DiffeProcessTypes.来料版本不进行判断,
            DiffeProcessTypes.自身版本不进行判断
        };

        /// <summary>The check types offered, one a value.</summary>
        public static readonly CheckTypeName[] CheckTypeNameAll =
        {
            CheckTypeName.Voltage,
            CheckTypeName.Capacity,
            CheckTypeName.Step,
            CheckTypeName.DCR
        };

        public static string CheckTypeNameText(CheckTypeName t)
        {
            switch (t)
            {
                case CheckTypeName.Voltage:
                    return "电压值检验";
                case CheckTypeName.Capacity:
                    return "容量检验";
                case CheckTypeName.Step:
                    return "工步检验";
                case CheckTypeName.DCR:
                    return "DCR检验";
            }
            return t.ToString();
        }

        public static CheckTypeName TextToCheckTypeName(string s)
        {
            foreach (CheckTypeName t in CheckTypeNameAll)
            {
                if (CheckTypeNameText(t) == s)
                {
                    return t;
                }
            }
            return PlusEnumText.FromText<CheckTypeName>(s);
        }

        public static string DiffeProcessTypesText(DiffeProcessTypes t)
        {
            return t.ToString();
        }

        public static DiffeProcessTypes TextToDiffeProcessTypes(string s)
        {
            return PlusEnumText.FromText<DiffeProcessTypes>(s);
        }
    }
}
