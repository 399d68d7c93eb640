// Stands in for the BtsServer service: the reply to the client's heartbeat (0x211): the server's
// state (disk, memory, threads, database all fine) and the devices whose data files have stopped
// reaching it, never had one (last data time 0) as far as the stand-in knows.
using BTSPLUS;

namespace BtsServer
{
    public partial class SvrSession
    {
        private ProtoInterface OnClientHeart()
        {
            TRespClientHeart.Builder resp = TRespClientHeart.CreateBuilder();
            if (Dev.NoDataFile)
            {
                resp.AddNoDfDevs(TProtoNoDfDev.CreateBuilder().SetDevType(Dev.DevType).SetDevID(Dev.DevID).SetLastDfTime(0));
            }
            return resp.Build();
        }
    }
}
