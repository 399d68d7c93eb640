/*
 * Serializable record of a session ID, a layer ID and a step name.
 */
using System;

namespace AutoLine
{
    [Serializable]
    public class StationInfo
    {
        public int devID { get; set; }          //会话ID
        public int layerID { get; set; }         //斜排层ID
        public string strStation { get; set; }  //工步名字
    }
}
