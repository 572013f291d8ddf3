/*
 * Runs the two Python servers as child processes for the whole "servers" collection, skipping any
 * port where something already accepts TCP connections, and kills the ones it started in Dispose.
 * The stdout lines of both servers go into one static list that tests read through Requests, so
 * entries build up across every test in the collection. Start waits about ten seconds for a port
 * to open but does not fail if it never does. WithoutRequestService restarts the request service
 * after the action, even when the action throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SybeLor.Tests
{
    /// <summary>
    /// Starts the stand-in servers where the app's hosts point through the hosts line: the sync
    /// server (stubs/sync-server) on port 8081 and the request service (stubs/request-service) on
    /// port 80, unless one already answers there.
    /// </summary>
    public class ServersFixture : IDisposable
    {
        public const string SyncUrl = "http://sync.example:8081";
        /// <summary>
        /// Static so tests can read Requests without the fixture instance; the lock is needed
        /// because output events arrive on other threads.
        /// </summary>
        static readonly List<string> requests = new List<string>();
        readonly List<Process> servers = new List<Process>();

        public static string RepoRoot
        {
            get
            {
                // Walks up from the test binaries until a folder contains "stubs"; the loop has no
                // other stop, so that folder must exist above them.
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>The calls the request service has logged, one line each.</summary>
        public static string[] Requests { get { lock (requests) return requests.ToArray(); } }

        public ServersFixture()
        {
            // A GUID-named data folder gives each fixture its own sync data; the path is quoted in
            // case the temp path holds spaces.
            var data = Path.Combine(Path.GetTempPath(), "sybelor-sync-data-" + Guid.NewGuid().ToString("N"));
            Start(8081, "sync-server", "--data \"" + data + "\"");
            Start(80, "request-service", "");
        }

        /// <summary>Runs the action while the request service does not answer.</summary>
        public void WithoutRequestService(Action action)
        {
            // Found by the script path in its arguments, the only place the server's name appears.
            var running = servers.Find(s => s.StartInfo.Arguments.Contains("request-service"));
            running.Kill();
            // Waiting for exit keeps the action from starting while the old process still answers.
            running.WaitForExit();
            servers.Remove(running);
            try { action(); }
            finally { Start(80, "request-service", ""); }
        }

        void Start(int port, string name, string arguments)
        {
            // A server that is already listening is reused and never added to servers, so Dispose
            // leaves it running.
            if (Listening(port)) return;
            var server = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --port {1} {2}", Path.Combine(RepoRoot, "stubs", name, "server.py"), port, arguments))
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            server.OutputDataReceived += (s, e) => { if (e.Data != null) lock (requests) requests.Add(e.Data); };
            // stderr is read and dropped so that a full pipe cannot block the server.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            servers.Add(server);
            // Polls up to 100 times, 100 ms apart, and gives no error if the port never opens.
            for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
        }

        static bool Listening(int port)
        {
            // A refused connection raises SocketException, which means nothing listens yet.
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            foreach (var s in servers) if (!s.HasExited) s.Kill();
        }
    }

    /// <summary>
    /// Binds the collection name to the fixture: one ServersFixture is created for all classes
    /// marked with this collection and disposed after the last of them.
    /// </summary>
    [CollectionDefinition("servers")]
    public class ServersCollection : ICollectionFixture<ServersFixture> { }
}
