namespace AutoLine
{
    using Common;

    /// <summary>
    /// A MES switch of the line's config that the engine reads and AutoLineSysConfig.cs does not
    /// declare, written from its callers beside its siblings (IsMesReform, IsMesAli).
    /// </summary>
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// The GALRINIA MES variant (Mini1200/Mini300 GALRINIA modes): the step path is looked up
        /// by the first tray code, and each floor's data-table rows go to its SQL database.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMesGALRINIA { get; set; } = false;
    }
}
