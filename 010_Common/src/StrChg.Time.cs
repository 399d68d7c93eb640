using Common.Nda;

namespace Common
{
    public static partial class StrChg
    {
        /// <summary>
        /// A device's time as "yyyy-MM-dd HH:mm:ss", its fields as they stand.
        /// </summary>
        public static string TimeToStr(NdaDefine.SYSTEMTIME st)
        {
            return string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond);
        }

        /// <summary>
        /// As TimeToStr, but a record that holds no valid time (all zero) gives an empty text.
        /// </summary>
        public static string TimeToStrEx(NdaDefine.SYSTEMTIME st)
        {
            if (st.ToDateTime() == System.DateTime.MinValue)
            {
                return string.Empty;
            }
            return TimeToStr(st);
        }
    }
}
