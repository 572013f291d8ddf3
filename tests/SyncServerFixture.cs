using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SybeLor.Tests
{
    /// <summary>
    /// Starts the stand-in sync server (stubs/sync-server) on port 8081, where the app's
    /// http://sync.example:8081 points through the hosts line, unless one already answers there.
    /// </summary>
    public class SyncServerFixture : IDisposable
    {
        public const string Url = "http://sync.example:8081";
        Process server;

        public static string RepoRoot
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public SyncServerFixture()
        {
            if (Listening()) return;
            var data = Path.Combine(Path.GetTempPath(), "sybelor-sync-data-" + Guid.NewGuid().ToString("N"));
            server = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --port 8081 --data \"{1}\"", Path.Combine(RepoRoot, "stubs", "sync-server", "server.py"), data))
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(100);
        }

        static bool Listening()
        {
            try { using (new TcpClient("127.0.0.1", 8081)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited) server.Kill();
        }
    }

    [CollectionDefinition("sync server")]
    public class SyncServerCollection : ICollectionFixture<SyncServerFixture> { }
}
