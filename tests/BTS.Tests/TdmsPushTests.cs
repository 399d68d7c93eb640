/*
 * Checks that TDMSPost.UploadPost posts a channel's status as JSON to an HTTP address. An
 * HttpListener on a free loopback port accepts the post on a background task and reads the body as
 * UTF-8. The test then looks for DevID, ChlID and Status in the body, each as a field with a
 * string value.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class TdmsPushTests
    {
        /// <summary>
        /// The channel status pushed as MainFrame.TDMS pushes it (UploadPost to the upload
        /// address the settings give, here 127.0.0.1): the channel and its status arrive as JSON.
        /// The time-out is in milliseconds (HttpHelper.Post); MainFrame.TDMS gives 3.
        /// </summary>
        [Fact]
        public void AChannelsStatusIsPostedToTheUploadAddressAsJson()
        {
            // Port 0 gives a free port, which is released at once so HttpListener can use it in
            // the prefix.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string url = string.Format("http://127.0.0.1:{0}/tdms/", port);
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // GetContext blocks until a request arrives. The task returns the body and closes
                // the response with status 200 so the post completes.
                Task<string> received = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    string body;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    ctx.Response.StatusCode = 200;
                    ctx.Response.Close();
                    return body;
                });

                Channel chl = new Channel { SvrIP = "127.0.0.1", DevID = 3, UnitID = 1, ChlID = 5 };
                // 3000 is the time-out in milliseconds, and the content type marks the body as
                // JSON.
                TDMSPost.UploadPost(chl, "Finish", "2026/12/13 10:00:00", "", "", url, Encoding.Default, 3000, "application/json");

                Assert.True(received.Wait(10000));
                // Numbers arrive as quoted strings, so DevID 3 appears as "3".
                Assert.Contains("\"DevID\":\"3\"", received.Result);
                Assert.Contains("\"ChlID\":\"5\"", received.Result);
                Assert.Contains("\"Status\":\"Finish\"", received.Result);
            }
        }
    }
}
