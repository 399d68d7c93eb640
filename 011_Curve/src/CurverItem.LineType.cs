namespace Curve
{
    public partial class CurverItem
    {
        /// <summary>
        /// How the curve's lines join their points (straight, steps, broken segments); straight
        /// unless set.
        /// </summary>
        public Common.LineType.type LineTypee { get; set; } = Common.LineType.type.Line;
    }
}
