/*
 * Maps each MES operation code to a new instance of its parameter-data class, so every call
 * returns a separate object and nothing is cached between calls. The whole lookup is the one
 * switch below, so an operation gets a layout only when it has a case here.
 */
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Chooses the parameter layout (MiPostData subclass) of a MES operation.
        /// </summary>
        public partial class FactoryMiPost
        {
            /// <summary>
            /// The layout of mesOperator. An operation without a layout is logged and throws.
            /// </summary>
            public MiPostData CreatePostData(eMesOpera mesOperator)
            {
                // Go by each case and not by the naming pattern: several operations map to classes
                // whose names do not mirror the operation, for example AG_3PT_BASE to
                // MiPostCAP_AGData_3PT and DG_3PT_BASE to MiPostCAP_CAPAC4DGData_3PT.
                switch (mesOperator)
                {
                    case eMesOpera.FORM:
                        return new MiPostFORMData();
                    case eMesOpera.FORM_3PT:
                        return new FORMPostData_3PT();
                    case eMesOpera.SOC:
                        return new MiPostSOCData();
                    case eMesOpera.N2:
                        return new MiPostN2Data();
                    case eMesOpera.CAPAC4:
                        return new MiPostCAP_CAPAC4Data();
                    case eMesOpera.CAPAC5:
                        return new MiPostCAP_CAPAC5Data();
                    case eMesOpera.AG_3PT_BASE:
                        return new MiPostCAP_AGData_3PT();
                    case eMesOpera.DG_3PT_BASE:
                        return new MiPostCAP_CAPAC4DGData_3PT();
                    case eMesOpera.QH_FORM:
                        return new QH_FORMPostData();
                    case eMesOpera.QH_AG:
                        return new QH_AGPostData();
                    case eMesOpera.QH_DG:
                        return new MiPostCAP_QH_DGData();
                    case eMesOpera.Shorting_CG:
                        return new Shorting_CGPostData();
                    case eMesOpera.Shorting_DG:
                        return new Shorting_DGPostData();
                    case eMesOpera.L52_IC:
                        return new L52_ICPostData();
                    case eMesOpera.L52_AG:
                        return new L52_AGPostData();
                    case eMesOpera.L52_BG:
                        return new L52_BGPostData();
                    case eMesOpera.L52_CG:
                        return new L52_CGPostData();
                    case eMesOpera.L52_DG:
                        return new L52_DGPostData();
                    case eMesOpera.C2_AG:
                        return new C2_AGPostData();
                    case eMesOpera.C2_BG:
                        return new C2_BGPostData();
                    case eMesOpera.C2_CG:
                        return new C2_CGPostData();
                    case eMesOpera.C2_DG:
                        return new C2_DGPostData();
                    // Any enum value without a case ends here, and so does an integer cast to
                    // eMesOpera outside its defined names, which string.Format shows as its
                    // number. The error is logged before the throw, so it is recorded even when a
                    // caller catches the exception.
                    default:
                        string msg = string.Format("MES operation [{0}] has no parameter list", mesOperator);
                        Common.LogFile.LogErr(msg);
                        throw new System.NotSupportedException(msg);
                }
            }
        }
    }
}
