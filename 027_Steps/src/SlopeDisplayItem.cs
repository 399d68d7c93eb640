namespace Steps
{
    /// <summary>
    /// One segment of a slope (ramp) step as the step list shows it: start and end values in the
    /// slope's display unit and the segment time.
    /// </summary>
    public class SlopeDisplayItem
    {
        public double _start;
        public double _end;
        public double _time;
    }
}
