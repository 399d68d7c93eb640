namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The fields of a step's value text "stepType_volt_cap" (dicBarStepData), by index.
        /// </summary>
        public class SingleStepData
        {
            public enum type
            {
                stepType = 0,
                volt = 1,
                cap = 2,
            }
        }
    }
}
