namespace WpfCommon
{
    /// <summary>
    /// The kind of a channel tag: a test's tag, one the user made, or one the system defines
    /// (the tag converters and the right menu's tag icons pick their text and icon by it).
    /// </summary>
    public enum ChannelTagType
    {
        Test,
        User,
        SystemDefined
    }
}
