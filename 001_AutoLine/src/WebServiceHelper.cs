using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Microsoft.CSharp;

namespace AutoLine
{
    /// <summary>
    /// Calls a SOAP web service by its URL, the web method's name and its arguments, without a
    /// generated reference: the service's WSDL (url?WSDL) is read, a client proxy is generated
    /// from it and compiled in memory, and the method is invoked on it.
    /// </summary>
    public static class WebServiceHelper
    {
        private const string ProxyNamespace = "AutoLine.WebService.DynamicWebCalling";

        /// <summary>
        /// Invokes the web method <paramref name="methodname"/> of the service at
        /// <paramref name="url"/> with <paramref name="args"/> as its parameters, in order, and
        /// returns what the method returns. Errors (WSDL not readable, proxy not compiled, no
        /// such method, SOAP fault) are thrown to the caller.
        /// </summary>
        public static object InvokeWebService(string url, string methodname, object[] args)
        {
            ServiceDescription description;
            using (WebClient wc = new WebClient())
            using (Stream stream = wc.OpenRead(url + "?WSDL"))
            {
                description = ServiceDescription.Read(stream);
            }

            ServiceDescriptionImporter importer = new ServiceDescriptionImporter();
            importer.ProtocolName = "Soap";
            importer.Style = ServiceDescriptionImportStyle.Client;
            importer.AddServiceDescription(description, "", "");
            CodeNamespace codeNamespace = new CodeNamespace(ProxyNamespace);
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(codeNamespace);
            ServiceDescriptionImportWarnings warnings = importer.Import(codeNamespace, unit);
            if ((warnings & ServiceDescriptionImportWarnings.NoCodeGenerated) != 0)
            {
                throw new InvalidOperationException(string.Format("WSDL of {0} gives no client proxy: {1}", url, warnings));
            }

            CompilerParameters parameters = new CompilerParameters();
            parameters.GenerateExecutable = false;
            parameters.GenerateInMemory = true;
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.XML.dll");
            parameters.ReferencedAssemblies.Add("System.Web.Services.dll");
            parameters.ReferencedAssemblies.Add("System.Data.dll");
            CompilerResults results;
            using (CSharpCodeProvider provider = new CSharpCodeProvider())
            {
                results = provider.CompileAssemblyFromDom(parameters, unit);
            }
            if (results.Errors.HasErrors)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (CompilerError error in results.Errors)
                {
                    sb.AppendLine(error.ToString());
                }
                throw new InvalidOperationException(string.Format("client proxy of {0} does not compile: {1}", url, sb));
            }

            // The proxy class is the service's client class the WSDL names (one per service);
            // the one that offers the method is used.
            foreach (Type type in results.CompiledAssembly.GetTypes())
            {
                if (!typeof(SoapHttpClientProtocol).IsAssignableFrom(type))
                {
                    continue;
                }
                MethodInfo method = type.GetMethod(methodname);
                if (method == null)
                {
                    continue;
                }
                object proxy = Activator.CreateInstance(type);
                try
                {
                    return method.Invoke(proxy, args);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException ?? ex;
                }
                finally
                {
                    ((IDisposable)proxy).Dispose();
                }
            }
            throw new MissingMethodException(string.Format("web service {0} has no method {1}", url, methodname));
        }
    }
}
