/*
 * Starts the portal once through start-portal.sh, in a fresh temporary folder. A random machineKey
 * is written into a copy of the site's web.config, and tests get an HttpClient on the portal's
 * port. The same key goes into the config of a FormsTicket program compiled with mcs, so SignedIn
 * can make forms cookies the portal accepts without a database. RunWithSite compiles and runs
 * other helper programs against the deployed site. Every external command goes through Run, which
 * throws on a nonzero exit; Dispose stops the portal and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;

namespace IXREMEX.Portal.Tests
{
    /// <summary>
    /// Starts the portal once for all tests with its own machineKey, so that FormsTicket can sign a
    /// user in without the database.
    /// </summary>
    public sealed class PortalFixture : IDisposable
    {
        /// <summary>
        /// A new GUID for each fixture, so no two fixtures share config, site or compiled programs.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ixremex-portal-" + Guid.NewGuid().ToString("N"));
        private readonly string _repo;
        private readonly string _script;

        public HttpClient Client { get; }

        public PortalFixture()
        {
            _repo = AppContext.BaseDirectory;
            // Walks up from the test output folder; at the root GetDirectoryName returns null and
            // the search ends with an error.
            while (!File.Exists(Path.Combine(_repo, "IXREMEX.sln")))
                _repo = Path.GetDirectoryName(_repo) ?? throw new InvalidOperationException("IXREMEX.sln not found above the test folder");
            _script = Path.Combine(_repo, "013_IXREMEXUI", "start-portal.sh");
            Directory.CreateDirectory(_dir);

            // 64 random bytes for the HMACSHA256 validation key and 32 for the AES decryption key,
            // both as hex.
            string machineKey = $"<machineKey validationKey=\"{Hex(64)}\" decryptionKey=\"{Hex(32)}\" validation=\"HMACSHA256\" decryption=\"AES\" />";
            File.WriteAllText(Path.Combine(_dir, "web.config"),
                File.ReadAllText(Path.Combine(_repo, "013_IXREMEXUI", "web.config")).Replace("<system.web>", "<system.web>" + machineKey));
            // Same key and Forms mode as the portal, so tickets FormsTicket encrypts decrypt on
            // the site.
            File.WriteAllText(Path.Combine(_dir, "FormsTicket.exe.config"),
                "<configuration><system.web>" + machineKey + "<authentication mode=\"Forms\"><forms loginUrl=\"/Account/Login\" defaultUrl=\"/\" /></authentication></system.web></configuration>");
            Run("mcs", $"-r:System.Web -out:{_dir}/FormsTicket.exe {AppContext.BaseDirectory}FormsTicket.cs");

            // Two separate free ports: one for the site, one for the FastCGI backend.
            int port = FreePort();
            var start = new ProcessStartInfo("bash", _script);
            start.Environment["PORTAL_DIR"] = Path.Combine(_dir, "site");
            start.Environment["PORTAL_PORT"] = port.ToString();
            start.Environment["PORTAL_FCGI_PORT"] = FreePort().ToString();
            start.Environment["PORTAL_WEBCONFIG"] = Path.Combine(_dir, "web.config");
            // Run waits for the script to exit, so the script must return while the portal keeps
            // running.
            Run(start);

            // Without redirects, tests can read Location. Without cookie handling, SignedIn's
            // Cookie header is sent as written and nothing carries between tests.
            Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false })
            {
                BaseAddress = new Uri($"http://127.0.0.1:{port}/"),
                Timeout = TimeSpan.FromSeconds(60)
            };
            // The first request starts the ASP.NET application and compiles the page.
            for (int i = 0; ; i++)
            {
                // Up to 61 tries one second apart. BadGateway is nginx answering while the backend
                // does not. Connection failures are swallowed until try 60 and propagate after
                // that.
                try
                {
                    // Every MVC action stops at UsageHistoryFilter's insert here: any answer but nginx's own.
                    if (Client.GetAsync("Account/Login").Result.StatusCode != HttpStatusCode.BadGateway)
                        break;
                }
                catch (AggregateException) when (i < 60) { }
                if (i >= 60)
                    throw new InvalidOperationException("The portal did not answer: see " + _dir + "/site/fastcgi.log");
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// A request carrying the forms authentication cookie of the user named.
        /// </summary>
        public HttpRequestMessage SignedIn(string user, string path)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, path);
            // Each call runs FormsTicket.exe once; its printed output is the encrypted ticket.
            request.Headers.Add("Cookie", ".MONOAUTH=" + Run("mono", $"{_dir}/FormsTicket.exe {user}"));
            return request;
        }

        /// <summary>
        /// Compiles the program named (a file beside the tests) with Mono's mcs against the site's
        /// assemblies and runs it under Mono with the site's web.config as its own: its output.
        /// </summary>
        public string RunWithSite(string program)
        {
            string bin = Path.Combine(_dir, "site", "bin");
            string exe = Path.Combine(_dir, Path.ChangeExtension(program, "exe"));
            Run("mcs", $"-r:{bin}/IXREMEX.Core.dll -r:{bin}/IXREMEX.UI.dll -r:{bin}/IXREMEX.AuthManager.dll -r:{bin}/System.Web.Mvc.dll -r:System.Data.Entity -r:System.Web -out:{exe} {AppContext.BaseDirectory}{program}");
            // The site config becomes the program's exe.config, and MONO_PATH lets Mono load the
            // site assemblies.
            File.Copy(Path.Combine(_dir, "site", "web.config"), exe + ".config", true);
            var run = new ProcessStartInfo("mono", exe);
            run.Environment["MONO_PATH"] = bin;
            // The helper programs catch and print their exceptions, so failures come back as
            // output rather than as an exit code.
            return Run(run);
        }

        public void Dispose()
        {
            Client?.Dispose();
            var stop = new ProcessStartInfo("bash", _script + " stop");
            stop.Environment["PORTAL_DIR"] = Path.Combine(_dir, "site");
            Run(stop);
            Directory.Delete(_dir, true);
        }

        private static string Hex(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes));

        private static int FreePort()
        {
            // Port 0 lets the OS choose; the listener stops at once so the portal can bind the
            // port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Run(string file, string args) => Run(new ProcessStartInfo(file, args));

        private static string Run(ProcessStartInfo start)
        {
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            Process started;
            try
            {
                started = Process.Start(start);
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                throw new InvalidOperationException($"{start.FileName} is missing: the portal needs apt-get install -y mono-complete mono-fastcgi-server4 nginx-light", e);
            }
            using var process = started;
            // Both streams are read to the end before waiting; a nonzero exit throws with both in
            // the message.
            string output = process.StandardOutput.ReadToEnd();
            string error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0)
                throw new InvalidOperationException($"{start.FileName} {start.Arguments} failed ({process.ExitCode}): {output} {error}");
            return output;
        }
    }
}
