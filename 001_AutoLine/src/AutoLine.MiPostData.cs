namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The parameters one MES operation posts for a cell: each subclass names its parameters
        /// (fullParamNameList), fills them from the analysed result (SetMesParam) and gives the
        /// bits of those posted by default (defaultParam).
        /// </summary>
        public class MiPostData
        {
            /// <summary>
            /// The parameters in the order of fullParamNameList (filled by SetMesParam).
            /// </summary>
            public MiPostParam[] paramArray;

            /// <summary>
            /// Names of every parameter the operation knows.
            /// </summary>
            public string[] fullParamNameList;

            /// <summary>
            /// Bits of the parameters posted when the config gives none (bit i = parameter i).
            /// </summary>
            public long defaultParam;

            /// <summary>
            /// Fills paramArray from the MES request and the analysed result. The base fills
            /// nothing.
            /// </summary>
            public virtual bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                return false;
            }

            /// <summary>
            /// Marks the parameters posted: bit i of needParam (or of defaultParam when needParam
            /// is 0) sets parameter i's needPost.
            /// </summary>
            public void SetNeededParam(long needParam)
            {
                if (paramArray == null)
                {
                    return;
                }

                long mask = needParam != 0 ? needParam : defaultParam;
                for (int i = 0; i < paramArray.Length; i++)
                {
                    if (paramArray[i] == null)
                    {
                        continue;
                    }

                    paramArray[i].needPost = i < 64 && ((mask >> i) & 1L) == 1L;
                }
            }
        }
    }
}
