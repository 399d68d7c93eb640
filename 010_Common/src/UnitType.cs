namespace Common
{
    /// <summary>
    /// Device generations the channel views lay their values out by: from the third generation
    /// (the Plus types) on, a channel's aux values are drawn in the Plus layout.
    /// </summary>
    public static class UnitType
    {
        public const DevType.type thirdGenerationDevice = DevType.type.DevTypeMin;
    }
}
