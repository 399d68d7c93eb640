/*
 * Entry point for the exporter: it starts the log, logs each argument with a 1-based index, and
 * passes the arguments to RunCmd.Run only when there are exactly four. Any other count is logged
 * as an error, and exceptions are logged rather than rethrown.
 */
using System;
using System.Linq;

namespace BTSDAExReport
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Common.LogFile.GetInstance().InitLog("BTSDAExReport", true);

                Common.LogFile.LogHit("启动BTSDAExReport");

                int nIndex = 0;

                foreach (string cmdline in args)
                {
                    Common.LogFile.LogHit(String.Format("{0} {1}", ++nIndex, cmdline));
                }

                if (args.Count() == 4)
                {
                    RunCmd rc = new RunCmd();
                    rc.Run(args);
                }
                else
                {
                    Common.LogFile.LogErr("命令格式不对");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("Main " + ex.ToString());
            }
            finally
            {
                // Runs in finally so pending log output is written even when Main leaves through
                // the catch block.
                Common.LogFile.GetInstance().Flush();
            }
        }
    }
}
