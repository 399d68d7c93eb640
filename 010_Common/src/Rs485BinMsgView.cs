namespace Common
{
    public class Rs485BinMsgView
    {
    }
}
