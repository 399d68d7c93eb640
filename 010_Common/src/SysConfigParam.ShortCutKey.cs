namespace Common
{
    public partial class SysConfigParam
    {
        public partial class ShortCutKey
        {
            /// <summary>
            /// Whether two shortcuts are the same key with the same modifier keys.
            /// </summary>
            public bool Equal(ShortCutKey other)
            {
                if (null == other)
                {
                    return false;
                }
                return Key == other.Key && ModifierKeys == other.ModifierKeys;
            }
        }
    }
}
