using System;

namespace Common
{
    /// <summary>
    /// The check a custom message carries (an LED, temperature-follow or write message of the
    /// user-defined protocol): the check type and the byte order of its result, computed as
    /// AdapterCheck computes it.
    /// </summary>
    public class CheckInfo : AdapterCheck
    {
        public CheckInfo Clone()
        {
            return (CheckInfo)MemberwiseClone();
        }

        /// <summary>
        /// The check as the message grids show it: its type and byte order, empty when there is
        /// no check.
        /// </summary>
        public override string ToString()
        {
            if (CheckType == AdapterEnum.CheckTypes.None)
            {
                return string.Empty;
            }
            return AdapterEnum.Text(CheckType) + "," + AdapterEnum.Text(EndianType);
        }
    }
}
