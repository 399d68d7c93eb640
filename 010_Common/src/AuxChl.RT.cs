namespace Common
{
    public partial class AuxChl
    {
        /// <summary>
        /// The aux channel's float custom values with a unit, by their slot numbers 13 to 16 (the
        /// slots the channel views draw ListCustomDData in): each slot's unit (a DataFlag.CustomDUnit
        /// number, 0 for none) and value.
        /// </summary>
        public class RealTimeCustomD
        {
            private readonly AuxChl _aux;

            public RealTimeCustomD(AuxChl aux)
            {
                _aux = aux;
            }

            public int CustomValid13 { get { return Valid(0); } }

            public int CustomValid14 { get { return Valid(1); } }

            public int CustomValid15 { get { return Valid(2); } }

            public int CustomValid16 { get { return Valid(3); } }

            public double CustomValue13 { get { return Value(0); } }

            public double CustomValue14 { get { return Value(1); } }

            public double CustomValue15 { get { return Value(2); } }

            public double CustomValue16 { get { return Value(3); } }

            private int Valid(int index)
            {
                return index < _aux.ListCustomDDataType.Count ? _aux.ListCustomDDataType[index] : 0;
            }

            private double Value(int index)
            {
                return index < _aux.ListCustomDData.Count ? _aux.ListCustomDData[index] : 0;
            }
        }

        /// <summary>
        /// The float custom values of slots 13 to 16 as the channel last reported them.
        /// </summary>
        public RealTimeCustomD RT
        {
            get { return new RealTimeCustomD(this); }
        }
    }
}
