namespace Common
{
    /// <summary>
    /// Named values the Plus line compares its configured PLC type (a Device.PlcType) with.
    /// </summary>
    public static class EnumData
    {
        public static class DevPlcNameType
        {
            public const Device.PlcType 气柜3 = Device.PlcType.气柜3;
        }
    }
}
