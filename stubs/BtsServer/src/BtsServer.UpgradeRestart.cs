// Stands in for the BtsServer service: the middle machine restarting on the program image it was
// given (the direct upgrade's end): it goes offline, and comes back as the type its new program makes
// of it, with the image's version word (offset 512, network order, as the upgrade window reads it)
// as its version; each change pushed to every logged-in client (TPlusCmdUpdateDevStatue).
using System.Threading;

namespace BtsServer
{
    public partial class BtsServer
    {
        /// <summary>How long the middle machine takes to restart.</summary>
        public int UpgradeRestartMs = 1000;

        public void RestartAfterUpgrade(byte[] image)
        {
            new Thread(() =>
            {
                byte oldType;
                ushort devID;
                lock (Device)
                {
                    oldType = Device.DevType;
                    devID = Device.DevID;
                }
                Thread.Sleep(UpgradeRestartMs / 2);
                PushDevStatus(oldType, devID, 0);
                Thread.Sleep(UpgradeRestartMs / 2);
                lock (Device)
                {
                    if (_options.UpgradedDevType != 0)
                    {
                        Device.DevType = _options.UpgradedDevType;
                    }
                    if (image.Length >= 516)
                    {
                        Device.Version = (ushort)((image[514] << 8) | image[515]);
                    }
                }
                Log("middle machine {0}-{1} restarted on its new program as {2}", oldType, devID, Device.DevType);
                PushDevStatus(Device.DevType, devID, (uint)Common.Channel.type.online);
            }) { IsBackground = true, Name = "BtsServer upgrade restart" }.Start();
        }

        /// <summary>A device's status (0 offline, Channel.type.online) to every logged-in client.</summary>
        private void PushDevStatus(byte devType, ushort devID, uint status)
        {
            foreach (SvrSession s in SessionsNow())
            {
                if (s.LoggedIn)
                {
                    s.SendDevStatus(devType, devID, status);
                }
            }
        }
    }
}
