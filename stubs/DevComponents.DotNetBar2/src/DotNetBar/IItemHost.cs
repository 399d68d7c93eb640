// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar
{
    /// <summary>A control that shows items (a bar, an item panel).</summary>
    internal interface IItemHost
    {
        SubItemsCollection Items { get; }
    }
}
