// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>The colours of a SuperTabControl's tab strip.</summary>
    public class SuperTabColorTable
    {
        public SuperTabControlBoxStateColorTable ControlBoxDefault { get; set; } = new SuperTabControlBoxStateColorTable();

        public SuperTabControlBoxStateColorTable ControlBoxMouseOver { get; set; } = new SuperTabControlBoxStateColorTable();

        public SuperTabControlBoxStateColorTable ControlBoxPressed { get; set; } = new SuperTabControlBoxStateColorTable();
    }
}
