/*
 * Makes a SOAP 1.1 call without a generated proxy. It downloads the service's WSDL and reads from
 * it the target namespace, the SOAP action and the method's parameter names in order. It then
 * builds the envelope by hand, posts it, and takes the text of the method's Result element from
 * the reply. Every failure becomes a returned string starting with "NG|" instead of an exception.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace AutoLine
{
    /// <summary>
    /// 调用 DS 的 WebService：按方法名和参数（依次对应方法的参数）调用，返回结果文本
    /// </summary>
    public static class WebServiceCaller
    {
        /// <summary>
        /// The XPath prefixes and the hand-built envelope below depend on these exact namespace
        /// URIs; a different URI would match no nodes in the WSDL.
        /// </summary>
        private const string NsWsdl = "http://schemas.xmlsoap.org/wsdl/";
        private const string NsSoap = "http://schemas.xmlsoap.org/wsdl/soap/";
        private const string NsSchema = "http://www.w3.org/2001/XMLSchema";
        private const string NsEnvelope = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Calls methodName of the service at url (SOAP 1.1). The parameter names and the SOAP
        /// action come from the service's WSDL, args fill the parameters in order. Returns the
        /// method's result text; "NG|访问超时" when the service does not answer in time, "NG|"
        /// and the reason on any other failure (the callers look for "NG").
        /// </summary>
        public static string WebServiceDS(string url, string methodName, string[] args)
        {
            try
            {
                XmlDocument wsdl = new XmlDocument();
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // The WSDL is fetched again on every call, so each call costs two HTTP round
                    // trips, and a service without a WSDL fails before anything is posted.
                    wsdl.LoadXml(client.DownloadString(url + "?WSDL"));
                }
                XmlNamespaceManager nsm = new XmlNamespaceManager(wsdl.NameTable);
                nsm.AddNamespace("wsdl", NsWsdl);
                nsm.AddNamespace("soap", NsSoap);
                nsm.AddNamespace("s", NsSchema);
                // The same targetNamespace is used as the body element's namespace and as the
                // namespace of the Result element searched for in the reply.
                string targetNs = wsdl.DocumentElement.GetAttribute("targetNamespace");
                XmlElement action = (XmlElement)wsdl.SelectSingleNode(string.Format("//wsdl:binding/wsdl:operation[@name='{0}']/soap:operation", methodName), nsm);
                // When the binding names no such operation, the action is built from namespace and
                // method: "ns/" and "Run" give "ns/Run", because the trailing slash is trimmed
                // first.
                string soapAction = action != null ? action.GetAttribute("soapAction") : targetNs.TrimEnd('/') + "/" + methodName;
                // Every schema element nested under the method's element is taken in document
                // order, and that order is matched to args by position.
                XmlNodeList paramNodes = wsdl.SelectNodes(string.Format("//s:schema/s:element[@name='{0}']//s:element", methodName), nsm);

                StringBuilder body = new StringBuilder();
                body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                body.AppendFormat("<soap:Envelope xmlns:soap=\"{0}\"><soap:Body>", NsEnvelope);
                body.AppendFormat("<{0} xmlns=\"{1}\">", methodName, targetNs);
                // Only the shorter of the two lists is used. Three declared parameters with two
                // args send just the first two, and extra args are dropped without notice.
                for (int i = 0; i < paramNodes.Count && i < args.Length; i++)
                {
                    string name = ((XmlElement)paramNodes[i]).GetAttribute("name");
                    // Escaping turns markup characters into entities so a value cannot break the
                    // envelope; a null arg is sent as an empty element.
                    body.AppendFormat("<{0}>{1}</{0}>", name, System.Security.SecurityElement.Escape(args[i] ?? string.Empty));
                }
                body.AppendFormat("</{0}></soap:Body></soap:Envelope>", methodName);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "text/xml; charset=utf-8";
                // SOAP 1.1 expects the action in double quotes in the SOAPAction header.
                request.Headers.Add("SOAPAction", "\"" + soapAction + "\"");
                byte[] data = Encoding.UTF8.GetBytes(body.ToString());
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                XmlDocument answer = new XmlDocument();
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    answer.LoadXml(reader.ReadToEnd());
                }
                // A reply without the Result element gives an empty string rather than an NG text,
                // so an empty answer is not marked as a failure.
                XmlNodeList result = answer.GetElementsByTagName(methodName + "Result", targetNs);
                return result.Count > 0 ? result[0].InnerText : string.Empty;
            }
            catch (WebException e) when (e.Status == WebExceptionStatus.Timeout)
            {
                // A timeout is caught before the general handler so it gets its own fixed text.
                return "NG|访问超时";
            }
            catch (Exception e)
            {
                // Any other error ends here with the exception's message after "NG|", including an
                // HTTP error status raised by GetResponse.
                return "NG|" + e.Message;
            }
        }
    }
}
