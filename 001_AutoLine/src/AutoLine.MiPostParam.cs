namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// One parameter posted to the MES (machine-integration data collection): its name, its
        /// value as text, its data type in each MES client's own enum, and whether it is posted
        /// (set by MiPostData.SetNeededParam).
        /// </summary>
        public class MiPostParam
        {
            public MiPostParam(string paramName, string paramValue, WebReference_postIC.ParameterDataType dataType)
                : this(paramName, paramValue, dataType.ToString())
            {
            }

            public MiPostParam(string paramName, string paramValue, WebReference.ParameterDataType dataType)
                : this(paramName, paramValue, dataType.ToString())
            {
            }

            public MiPostParam(string paramName, string paramValue, WebReference_CollectForProcess.ParameterDataType dataType)
                : this(paramName, paramValue, dataType.ToString())
            {
            }

            /// <summary>
            /// The three clients' enums carry the same names (NUMBER, TEXT), so the type is kept in
            /// each of them by name.
            /// </summary>
            private MiPostParam(string paramName, string paramValue, string typeName)
            {
                this.paramName = paramName;
                this.paramValue = paramValue;
                dataType = (WebReference_postIC.ParameterDataType)System.Enum.Parse(typeof(WebReference_postIC.ParameterDataType), typeName);
                dataType2 = (WebReference_CollectForProcess.ParameterDataType)System.Enum.Parse(typeof(WebReference_CollectForProcess.ParameterDataType), typeName);
                dataType3 = (WebReference.ParameterDataType)System.Enum.Parse(typeof(WebReference.ParameterDataType), typeName);
            }

            public string paramName { get; set; }

            public string paramValue { get; set; }

            /// <summary>
            /// Type for the IC-result client (WebReference_postIC).
            /// </summary>
            public WebReference_postIC.ParameterDataType dataType { get; set; }

            /// <summary>
            /// Type for the process-lot data-collection client (WebReference_CollectForProcess).
            /// </summary>
            public WebReference_CollectForProcess.ParameterDataType dataType2 { get; set; }

            /// <summary>
            /// Type for the cell-test client (WebReference).
            /// </summary>
            public WebReference.ParameterDataType dataType3 { get; set; }

            /// <summary>
            /// Whether the parameter is posted.
            /// </summary>
            public bool needPost { get; set; }

            /// <summary>
            /// The type's name as the FTS interface sends it ("NUMBER", "TEXT").
            /// </summary>
            public static string Text(WebReference_postIC.ParameterDataType dataType)
            {
                return dataType.ToString();
            }
        }
    }
}
