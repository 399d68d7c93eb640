namespace Network
{
    public partial class Client : IClient
    {
    }
}
