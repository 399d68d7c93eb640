/*
 * Tests the dynamic SOAP caller against a loopback HTTP server that answers two requests in order.
 * The first is the WSDL, which declares the operation's two string parameters and its soapAction.
 * The second is the call itself, whose namespace-qualified arguments the server echoes back as
 * OK|channel|message. The caller must therefore fetch and read the WSDL before posting, map the
 * argument array onto the parameters by position, and return the result element's text. A last
 * call made after the listener is closed checks the failure path, where the caller gives back a
 * string beginning NG| instead of throwing.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using AutoLine;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The DS alarm call of the main window's watch (ReceiveAlarmMessageFromCabinet): the caller reads the
    /// method's parameters from the service's WSDL, posts the arguments in their order and returns the result.
    /// </summary>
    public class WebServiceCallerTests
    {
        /// <summary>
        /// Target namespace of the WSDL; the server looks up the call and its arguments under it,
        /// so unqualified elements would not be found.
        /// </summary>
        private const string Ns = "http://tempuri.org/";

        [Fact]
        public async Task PostsTheArgumentsUnderTheWsdlNamesAndReturnsTheResult()
        {
            // Binds port 0 to learn a free port, then releases it so HttpListener can take it by
            // prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = string.Format("http://127.0.0.1:{0}/DS.asmx", port);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            try
            {
                string soapAction = null;
                Task server = Task.Run(() =>
                {
                    HttpListenerContext wsdlCtx = listener.GetContext();
                    Answer(wsdlCtx,
                        "<wsdl:definitions xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\"" +
                        " xmlns:s=\"http://www.w3.org/2001/XMLSchema\" targetNamespace=\"" + Ns + "\"><wsdl:types><s:schema>" +
                        "<s:element name=\"ReceiveAlarmMessageFromCabinet\"><s:complexType><s:sequence>" +
                        "<s:element name=\"channelNo\" type=\"s:string\"/><s:element name=\"message\" type=\"s:string\"/>" +
                        "</s:sequence></s:complexType></s:element></s:schema></wsdl:types>" +
                        "<wsdl:binding name=\"DSSoap\"><wsdl:operation name=\"ReceiveAlarmMessageFromCabinet\">" +
                        "<soap:operation soapAction=\"" + Ns + "ReceiveAlarmMessageFromCabinet\"/></wsdl:operation></wsdl:binding>" +
                        "</wsdl:definitions>");
                    HttpListenerContext ctx = listener.GetContext();
                    soapAction = ctx.Request.Headers["SOAPAction"];
                    XDocument request;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        request = XDocument.Parse(reader.ReadToEnd());
                    }
                    // Single fails the server task, and the test with it at the await, if the body
                    // holds no call element in this namespace or more than one.
                    XElement call = request.Descendants(XName.Get("ReceiveAlarmMessageFromCabinet", Ns)).Single();
                    string channel = (string)call.Element(XName.Get("channelNo", Ns));
                    string message = (string)call.Element(XName.Get("message", Ns));
                    Answer(ctx,
                        "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                        "<ReceiveAlarmMessageFromCabinetResponse xmlns=\"" + Ns + "\"><ReceiveAlarmMessageFromCabinetResult>OK|" +
                        channel + "|" + message + "</ReceiveAlarmMessageFromCabinetResult></ReceiveAlarmMessageFromCabinetResponse>" +
                        "</soap:Body></soap:Envelope>");
                });

                // Arguments are positional: "3" must land in channelNo and the second string in
                // message, matching the order of the WSDL sequence. The non-ASCII message checks
                // the UTF-8 round trip both ways.
                string result = WebServiceCaller.WebServiceDS(url, "ReceiveAlarmMessageFromCabinet", new[] { "3", "通道测试完成" });
                await server;

                // The action header is the WSDL's soapAction, namespace plus method name, wrapped
                // in double quotes.
                Assert.Equal("\"" + Ns + "ReceiveAlarmMessageFromCabinet\"", soapAction);
                Assert.Equal("OK|3|通道测试完成", result);
            }
            finally
            {
                listener.Close();
            }
            // No service: the callers see an NG answer.
            Assert.StartsWith("NG|", WebServiceCaller.WebServiceDS(url, "ReceiveAlarmMessageFromCabinet", new[] { "3", "x" }));
        }

        /// <summary>
        /// Writes one UTF-8 XML response with its length set up front and closes it, which ends
        /// that request for the caller.
        /// </summary>
        private static void Answer(HttpListenerContext ctx, string xml)
        {
            byte[] body = Encoding.UTF8.GetBytes(xml);
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
