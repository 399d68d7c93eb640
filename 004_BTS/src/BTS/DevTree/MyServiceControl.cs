using System;
using System.ServiceProcess;

namespace BTS.DevTree
{
    /// <summary>
    /// Stops and starts a Windows service by name (SvrConfig restarts the BtsServer service after
    /// saving its settings). Each call waits for the service to reach the state; failures throw.
    /// </summary>
    public static class MyServiceControl
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        public static void StopService(string name)
        {
            using (ServiceController sc = new ServiceController(name))
            {
                if (sc.Status != ServiceControllerStatus.Stopped && sc.Status != ServiceControllerStatus.StopPending)
                {
                    sc.Stop();
                }
                sc.WaitForStatus(ServiceControllerStatus.Stopped, Wait);
            }
        }

        public static void StartService(string name)
        {
            using (ServiceController sc = new ServiceController(name))
            {
                if (sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
                {
                    sc.Start();
                }
                sc.WaitForStatus(ServiceControllerStatus.Running, Wait);
            }
        }
    }
}
