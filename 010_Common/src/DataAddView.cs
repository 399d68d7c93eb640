namespace Common
{
    public class DataAddView
    {
    }
}
