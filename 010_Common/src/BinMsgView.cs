namespace Common
{
    public class BinMsgView
    {
    }
}
