namespace Steps
{
    /// <summary>
    /// The fixed leading columns of the step list grid, numbered from 1 (a cell index is the value
    /// minus 1): the step's number, its type and the two limit cells; the step limit columns follow.
    /// </summary>
    public class Column
    {
        public enum type
        {
            StepID = 1,
            StepType = 2,
            Limit1 = 3,
            Limit2 = 4,
        }
    }
}
