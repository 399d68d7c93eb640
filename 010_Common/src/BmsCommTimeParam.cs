using System;

namespace Common
{
    /// <summary>
    /// The BMS communication time setting of a step (the BMS_COMM_TIME limit), edited in its own window.
    /// </summary>
    public class BmsCommTimeParam
    {
        public BmsCommTimeParam Clone()
        {
            return (BmsCommTimeParam)MemberwiseClone();
        }
    }
}
