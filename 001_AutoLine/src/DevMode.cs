namespace AutoLine
{
    /// <summary>
    /// A fixture's mode as the line's floors see it (the floor start window compares it with
    /// FixtureStatus.Modee).
    /// </summary>
    public static class DevMode
    {
        /// <summary>
        /// The fixture is off the line: in debug mode the engine's loop passes it by and the
        /// dispatch is told its floor is Off (ChangeProgressToFloorStatus).
        /// </summary>
        public const FixtureStatus.Mode Off = FixtureStatus.Mode.debug;
    }
}
