// Stands in for the update server (not in this repository) that 028's ZwjUpdateAllEx, 004's version
// checks and 009's updater ask over HTTP: GET /api/Version/UpdateEnable answers that it is there; GET
// /api/Version/MiddleDevice?version=&type=, /api/Version/LowerDevice?version=&type= and
// /api/Version/App?versionDate=&type= answer the newest version of that type, a middle or lower
// machine's program or an application (BTSClient-64, BTSServer-8.0, BTSUpdater ...), ({"success","msg",
// "response": VersionInfoModel}), the caller comparing it with its own; GET /api/Version/Download?fileName=
// gives the file. The versions are listed in the folder's versions.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Common;
using Newtonsoft.Json;

namespace UpdateServer
{
    public class UpdateServer : IDisposable
    {
        public const string Catalog = "versions.json";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _dir;
        private Thread _thread;

        public UpdateServer(string ip, int port, string dir)
        {
            _dir = Path.GetFullPath(dir);
            _listener.Prefixes.Add(string.Format("http://{0}:{1}/", ip, port));
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "UpdateServer" };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0}: {1}", ctx.Request.Url, ex.Message);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.OutputStream.Close();
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            if (path.Equals("/api/Version/UpdateEnable", StringComparison.OrdinalIgnoreCase))
            {
                // The server is there to ask.
                Write(ctx, 200, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { success = true, msg = string.Empty, response = true })));
            }
            else if (path.Equals("/api/Version/MiddleDevice", StringComparison.OrdinalIgnoreCase)
                || path.Equals("/api/Version/LowerDevice", StringComparison.OrdinalIgnoreCase)
                || path.Equals("/api/Version/App", StringComparison.OrdinalIgnoreCase))
            {
                VersionInfoModel newest = Versions().LastOrDefault(v => string.Equals(v.Type, ctx.Request.QueryString["type"], StringComparison.OrdinalIgnoreCase));
                object answer = newest != null
                    ? (object)new { success = true, msg = string.Empty, response = newest }
                    : new { success = false, msg = "no version of type " + ctx.Request.QueryString["type"], response = (VersionInfoModel)null };
                Write(ctx, 200, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer)));
            }
            else if (path.Equals("/api/Version/Download", StringComparison.OrdinalIgnoreCase))
            {
                // Plain file names of the folder only.
                string name = ctx.Request.QueryString["fileName"] ?? string.Empty;
                string file = Path.Combine(_dir, name);
                if (name.Length == 0 || Path.GetFileName(name) != name || name == Catalog || !File.Exists(file))
                {
                    Write(ctx, 404, new byte[0]);
                    return;
                }
                Write(ctx, 200, File.ReadAllBytes(file));
            }
            else
            {
                Write(ctx, 404, new byte[0]);
            }
        }

        private List<VersionInfoModel> Versions()
        {
            string catalog = Path.Combine(_dir, Catalog);
            return File.Exists(catalog) ? JsonConvert.DeserializeObject<List<VersionInfoModel>>(File.ReadAllText(catalog)) : new List<VersionInfoModel>();
        }

        private static void Write(HttpListenerContext ctx, int status, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
