namespace Common.Nda
{
    public partial class Curve
    {
        public partial class StepParam
        {
            /// <summary>
            /// The step's average voltage (as StartVolt): TotalVolt over VoltDataCount, 0 when no
            /// record was added up.
            /// </summary>
            public double AvgVolt
            {
                get { return VoltDataCount == 0 ? 0 : TotalVolt / VoltDataCount; }
            }
        }
    }
}
