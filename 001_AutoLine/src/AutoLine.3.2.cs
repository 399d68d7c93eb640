namespace AutoLine
{
    public partial class AutoLine
    {
    }
}
