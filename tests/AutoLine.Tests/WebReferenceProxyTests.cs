/*
 * Exercises the generated SOAP proxy for the cell-list call against a one-shot HTTP server on a
 * free loopback port. The server task serves exactly one request. It records the SOAPAction
 * header, finds the call element by local name whatever its namespace, and reads the unqualified
 * processLot and mode. It answers with the mode echoed as the message and two cells named after
 * the tray. The proxy call runs on the test thread while the server runs on a pool thread, and
 * awaiting the server afterwards lets any exception it threw fail the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using AutoLine.WebReference;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The MES cell-list call the line makes when a tray comes in (GetBarcodeFromMES): the SOAP proxy posts the
    /// tray to the MES and reads the tray's cells from its answer.
    /// </summary>
    public class WebReferenceProxyTests
    {
        [Fact]
        public async Task TheCellListProxyPostsTheTrayAndReadsTheCellsTheMesAnswers()
        {
            int port = FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            try
            {
                // A small MES: it answers one cell per place, named after the tray and the matrix order it is asked for.
                string soapAction = null;
                Task server = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    soapAction = ctx.Request.Headers["SOAPAction"];
                    XDocument request;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        request = XDocument.Parse(reader.ReadToEnd());
                    }
                    // Single fails the server task, and the test through the await, unless the
                    // body holds exactly one such element.
                    XElement call = request.Descendants().Single(e => e.Name.LocalName == "getCellListByTrayId");
                    XElement cellRequest = call.Element("CellListRequest");
                    string tray = (string)cellRequest.Element("processLot");
                    string mode = (string)cellRequest.Element("mode");
                    // The response element takes the request's own namespace so the proxy can
                    // match it, and echoing mode shows how the enum value was written on the wire.
                    string answer =
                        "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                        "<ns2:getCellListByTrayIdResponse xmlns:ns2=\"" + call.Name.NamespaceName + "\"><return>" +
                        "<code>0</code><message>" + mode + "</message>" +
                        "<sfcList>" + tray + "-01</sfcList><sfcList>" + tray + "-02</sfcList>" +
                        "</return></ns2:getCellListByTrayIdResponse></soap:Body></soap:Envelope>";
                    byte[] body = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                });

                CellTestIntegrationServiceService ws = new CellTestIntegrationServiceService();
                ws.Url = string.Format("http://127.0.0.1:{0}/meswebservice/CellTestIntegrationService", port);
                // Timeout is in milliseconds, so a server that never answers fails the call after
                // 10 s instead of hanging the test.
                ws.Timeout = 10000;
                getCellListByTrayId call1 = new getCellListByTrayId();
                call1.CellListRequest = new cellListRequest { site = "2002", processLot = "TRAY7", mode = ModeTrayMatrix.COLUMNFIRST };

                getCellListByTrayIdResponse response = ws.getCellListByTrayId(call1);
                await server;

                // For this operation the proxy sends an empty quoted action, "".
                Assert.Equal("\"\"", soapAction);
                Assert.Equal(0, response.@return.code);
                // COLUMNFIRST goes on the wire as COLUMN-FIRST, read back here through the echoed
                // message.
                Assert.Equal("COLUMN-FIRST", response.@return.message);
                Assert.Equal(new[] { "TRAY7-01", "TRAY7-02" }, response.@return.sfcList);
            }
            finally
            {
                listener.Close();
            }
        }

        /// <summary>
        /// Finds a port the system reports free by binding port 0 and releasing it at once, since
        /// HttpListener needs a fixed port in its prefix.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
