/*
 * Converts the department and inspection-type enums to and from display text taken from the shared
 * resource strings. Each enum has a pair of static methods, one in each direction. The reverse
 * method compares its input with the same resource strings that the forward method returns. Text
 * therefore round-trips only while the resource language is the same for both calls.
 */
namespace Steps
{
    public class ViewMESBindWndEnum
    {
        public enum INSP_DEPT
        {
            Undefined = 0,
            LoadCheck = 1,
            ReliabilityCheck = 2,
            DevelopmentQualityCheck = 3
        }

        public enum INSP_TYPE
        {
            Undefined = 0,
            LifeTest = 1,
            CapacityDetection = 2
        }

        /// <summary>
        /// A value outside the four declared members matches no case and returns string.Empty, not
        /// the undefined text.
        /// </summary>
        public static string INSP_DEPTText(INSP_DEPT t)
        {
            string str = string.Empty;
            switch (t)
            {
                case INSP_DEPT.Undefined: str = Common.Resource.Resource.undefine; break;
                case INSP_DEPT.LoadCheck: str = Common.Resource.Resource.LoadCheck; break;
                case INSP_DEPT.ReliabilityCheck: str = Common.Resource.Resource.ReliabilityCheck; break;
                case INSP_DEPT.DevelopmentQualityCheck: str = Common.Resource.Resource.DevelopmentQualityCheck; break;
            }
            return str;
        }

        /// <summary>
        /// The comparison is exact, ordinal and case-sensitive. Null, empty or unmatched text falls
        /// through to Undefined. If two resource strings were equal, the earlier branch would win.
        /// </summary>
        public static INSP_DEPT TextToINSP_DEPT(string str)
        {
            INSP_DEPT instDept = INSP_DEPT.Undefined;
            if (str == Common.Resource.Resource.undefine) { instDept = INSP_DEPT.Undefined;
            }
            else if (str == Common.Resource.Resource.LoadCheck) { instDept = INSP_DEPT.LoadCheck;
            }
            else if (str == Common.Resource.Resource.ReliabilityCheck) { instDept = INSP_DEPT.ReliabilityCheck;
            }
            else if (str == Common.Resource.Resource.DevelopmentQualityCheck) { instDept = INSP_DEPT.DevelopmentQualityCheck;}
            return instDept;
        }

        /// <summary>
        /// Same pattern as the department version: an undeclared value yields string.Empty.
        /// </summary>
        public static string INSP_TYPEText(INSP_TYPE t)
        {
            string str = string.Empty;
            switch (t)
            {
                case INSP_TYPE.Undefined: str = Common.Resource.Resource.undefine; break;
                case INSP_TYPE.LifeTest: str = Common.Resource.Resource.LifeTest; break;
                case INSP_TYPE.CapacityDetection: str = Common.Resource.Resource.CapacityDetection; break;
            }
            return str;
        }

        /// <summary>
        /// Any unmatched input, including null, returns Undefined. The local variable keeps the
        /// department-style name but holds an inspection type.
        /// </summary>
        public static INSP_TYPE TextToINSP_TYPE(string str)
        {
            INSP_TYPE instDept = INSP_TYPE.Undefined;
            if (str == Common.Resource.Resource.undefine) { instDept = INSP_TYPE.Undefined;
            }
            else if (str == Common.Resource.Resource.LifeTest) { instDept = INSP_TYPE.LifeTest;
            }
            else if (str == Common.Resource.Resource.CapacityDetection) { instDept = INSP_TYPE.CapacityDetection;}
            return instDept;
        }
    }
}
