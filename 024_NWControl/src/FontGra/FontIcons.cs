namespace NWControl.FontGra
{
    /// <summary>
    /// Icons FontImages draws.
    /// </summary>
    public enum FontIcons
    {
        Minimize,
        Enlarge,
        ShutDown
    }
}
