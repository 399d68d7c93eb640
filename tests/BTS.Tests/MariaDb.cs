/*
 * Runs a private MariaDB server for one test and removes it afterwards. The constructor makes a
 * temporary folder and picks a free loopback port. With tlsOnly it also makes a self-signed
 * certificate. It then initialises a datadir, starts mariadbd and waits for its socket file. Next
 * it pipes the schema and the client user's grants to the mariadb client as root over that socket.
 * Finally it points the static Common.MySqlHelper settings at the new port and empties the
 * per-address caches Common.MySql holds. Exec reaches the server over TCP as the client user.
 * Dispose shuts the server down, kills it if needed, and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MySql.Data.MySqlClient;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// A private MariaDB server for the tests: its own temporary datadir, listening on a free port
    /// of 127.0.0.1, loaded with 010_Common/src/bts63.sql, with the user and password the client
    /// reaches a server's database with (MainFrame.InitMySql). MySqlHelper is pointed at it
    /// through its Port; the server is stopped and its datadir deleted at the end.
    /// </summary>
    public sealed class MariaDb : IDisposable
    {
        /// <summary>
        /// MariaDbFactAttribute also checks this path, so tests are skipped on a machine without
        /// the daemon.
        /// </summary>
        public const string Daemon = "/usr/sbin/mariadbd";
        public const string Host = "127.0.0.1";
        /// <summary>The address of a server the client reaches as another machine (downloads go through its session).</summary>
        public const string RemoteHost = "127.0.0.2";
        public const string User = "BtsClient";
        public const string Password = "<db-password>";
        public const string Database = "bts63";

        /// <summary>
        /// Everything the server writes (datadir, socket, pid, log, certificate) lives under this
        /// folder; Dispose deletes it recursively.
        /// </summary>
        private readonly string _dir;
        /// <summary>
        /// Unix socket root reaches the server through; its appearance on disk is what the
        /// constructor waits for.
        /// </summary>
        private readonly string _socket;
        private readonly Process _server;

        public int Port { get; private set; }

        public MariaDb() : this(false)
        {
        }

        /// <param name="tlsOnly">The server gets a certificate of its own and the client's user logs in over TLS only.</param>
        internal MariaDb(bool tlsOnly)
        {
            // Eight hex characters of a new GUID name the folder, so two servers started side by
            // side get separate datadirs.
            _dir = Path.Combine(Path.GetTempPath(), "bts-mariadb-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string data = Path.Combine(_dir, "data");
            Directory.CreateDirectory(data);
            _socket = Path.Combine(_dir, "mysqld.sock");

            // Binding port 0 lets the OS pick a free port; the listener is stopped at once so
            // mariadbd can bind that port itself.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();

            // The install tool and the daemon both run as the current OS user, so the datadir
            // files they create belong to that user.
            string user = Environment.UserName;
            string tls = string.Empty;
            if (tlsOnly)
            {
                // A self-signed RSA key and certificate, valid for one day and with no passphrase
                // (-nodes), whose subject names 127.0.0.1.
                Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=" + Host + " -keyout " + Path.Combine(_dir, "key.pem")
                    + " -out " + Path.Combine(_dir, "cert.pem"), null);
                // The leading space lets these options be appended directly to the daemon's
                // command line.
                tls = " --ssl-cert=" + Path.Combine(_dir, "cert.pem") + " --ssl-key=" + Path.Combine(_dir, "key.pem");
            }
            // --no-defaults keeps system option files out. Root gets normal password
            // authentication, so the later `mariadb -u root` over the socket logs in without a
            // password.
            Run("mariadb-install-db", "--no-defaults --datadir=" + data + " --user=" + user
                + " --auth-root-authentication-method=normal --skip-test-db", null);

            ProcessStartInfo si = new ProcessStartInfo(Daemon, "--no-defaults --datadir=" + data
                + " --user=" + user + " --socket=" + _socket + " --port=" + Port + " --bind-address=" + Host + "," + RemoteHost
                + " --pid-file=" + Path.Combine(_dir, "mysqld.pid") + " --log-error=" + Path.Combine(_dir, "error.log")
                + " --skip-log-bin --innodb-buffer-pool-size=16M" + tls);
            si.UseShellExecute = false;
            _server = Process.Start(si);

            // Polls every 200 ms for up to 60 seconds. If the daemon exits or the time runs out,
            // the error log goes into the exception.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!File.Exists(_socket))
            {
                if (_server.HasExited || DateTime.Now > end)
                {
                    throw new InvalidOperationException("mariadbd did not start: " + ReadLog());
                }
                Thread.Sleep(200);
            }

            string schema = File.ReadAllText(FindSchema());
            string require = tlsOnly ? " REQUIRE SSL" : string.Empty;
            string grant = "\nCREATE USER IF NOT EXISTS '" + User + "'@'127.0.0.1' IDENTIFIED BY '" + Password + "'" + require + ";"
                + "\nCREATE USER IF NOT EXISTS '" + User + "'@'localhost' IDENTIFIED BY '" + Password + "'" + require + ";"
                + "\nGRANT ALL ON `" + Database + "`.* TO '" + User + "'@'127.0.0.1';"
                + "\nGRANT ALL ON `" + Database + "`.* TO '" + User + "'@'localhost';\n";
            // Schema and grants go to the client as standard input in one run; a non-zero exit
            // throws with the client's stderr.
            Run("mariadb", "--no-defaults --socket=" + _socket + " -u root", schema + grant);

            // These settings are static, so the most recently constructed server is the one
            // MySqlHelper uses.
            Common.MySqlHelper.DbName = Database;
            Common.MySqlHelper.UserName = User;
            Common.MySqlHelper.Pwd = Password;
            Common.MySqlHelper.Port = Port.ToString();
            // A new server at 127.0.0.1: the server version and table names Common.MySql keeps for that
            // address belong to the earlier one.
            foreach (string name in new[] { "_dicSvrVersion", "_dicSvrVersionStr", "_dicTableName" })
            {
                ((System.Collections.IDictionary)typeof(Common.MySql).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
            }
        }

        /// <summary>Runs one statement with parameters on the bts63 database, as the client's user.</summary>
        public void Exec(string sql, params object[] values)
        {
            // A fresh TCP connection per call. SslMode=Preferred works both with and without the
            // REQUIRE SSL user.
            string conn = "Database=" + Database + ";Data Source=" + Host + ";Port=" + Port + ";User Id=" + User
                + ";Password=" + Password + ";SslMode=Preferred;charset=utf8";
            using (MySqlConnection c = new MySqlConnection(conn))
            using (MySqlCommand cmd = new MySqlCommand(sql, c))
            {
                // Values bind by position: Exec("insert into t values (@p0, @p1)", "a", 1) binds
                // "a" to @p0 and 1 to @p1.
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Walks from the test assembly's folder up through each parent to the root and returns the
        /// first 010_Common/src/bts63.sql; throws if no level has it.
        /// </summary>
        private static string FindSchema()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "010_Common", "src", "bts63.sql");
                if (File.Exists(p))
                {
                    return p;
                }
            }
            throw new FileNotFoundException("010_Common/src/bts63.sql not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Runs a tool to completion, feeding it input when given, and throws with its stderr on a
        /// non-zero exit code.
        /// </summary>
        private void Run(string file, string args, string input)
        {
            ProcessStartInfo si = new ProcessStartInfo(file, args);
            si.UseShellExecute = false;
            si.RedirectStandardInput = input != null;
            si.RedirectStandardOutput = true;
            si.RedirectStandardError = true;
            using (Process p = Process.Start(si))
            {
                if (input != null)
                {
                    p.StandardInput.Write(input);
                    // Closing stdin ends the input, so the mariadb client finishes once it has run
                    // the script.
                    p.StandardInput.Close();
                }
                // Both output streams are read to the end before WaitForExit, so the tool never
                // stalls on a full pipe.
                string err = p.StandardError.ReadToEndAsync().Result;
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException(file + " failed (" + p.ExitCode + "): " + err);
                }
            }
        }

        private string ReadLog()
        {
            string log = Path.Combine(_dir, "error.log");
            return File.Exists(log) ? File.ReadAllText(log) : string.Empty;
        }

        /// <summary>
        /// Pooled client connections are dropped first so none stay open on the server being
        /// stopped. A failed admin shutdown is ignored; the server then gets 30 seconds to exit
        /// before it is killed.
        /// </summary>
        public void Dispose()
        {
            MySqlConnection.ClearAllPools();
            try
            {
                if (!_server.HasExited)
                {
                    try
                    {
                        Run("mariadb-admin", "--no-defaults --socket=" + _socket + " -u root shutdown", null);
                    }
                    catch (Exception)
                    {
                    }
                    if (!_server.WaitForExit(30000))
                    {
                        _server.Kill();
                        _server.WaitForExit();
                    }
                }
            }
            finally
            {
                // The finally block disposes the Process and tries the deletion even if stopping
                // threw. An IOException from the delete is swallowed and leaves the folder behind.
                _server.Dispose();
                try
                {
                    Directory.Delete(_dir, true);
                }
                catch (IOException)
                {
                }
            }
        }
    }

    /// <summary>A test that needs the private MariaDB server: skipped only where mariadbd is missing.</summary>
    public sealed class MariaDbFactAttribute : FactAttribute
    {
        /// <summary>
        /// A non-null Skip makes xUnit report the test as skipped instead of running it.
        /// </summary>
        public MariaDbFactAttribute()
        {
            if (!File.Exists(MariaDb.Daemon))
            {
                Skip = MariaDb.Daemon + " is missing: install mariadb-server to run the MySQL tests";
            }
        }
    }
}
