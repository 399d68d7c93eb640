namespace Common
{
    public partial class SysSet
    {
        public partial class UpdateConfig
        {
            /// <summary>
            /// The update service inside the company's network, tried first when AllowInner is set.
            /// </summary>
            [IniConventionalAttributes]
            public string InnerServerIp { get; set; } = "127.0.0.1";

            [IniConventionalAttributes]
            public int InnerPort { get; set; } = 9001;

            /// <summary>
            /// Whether the inner update service may be used when it answers.
            /// </summary>
            [IniConventionalAttributes]
            public bool AllowInner { get; set; }
        }
    }
}
