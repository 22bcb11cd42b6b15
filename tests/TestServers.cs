using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DraroZo.Tests
{
    /// <summary>Starts and stops the servers the test fixtures need on this machine.</summary>
    internal static class TestServers
    {
        /// <summary>Starts the program and waits (up to 10 s) until something listens on the port.</summary>
        public static Process Start(string fileName, string arguments, int port)
        {
            Process server = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false });
            for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
            return server;
        }

        public static bool Listening(int port)
        {
            try { using (TcpClient c = new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        public static void Stop(Process server)
        {
            if (server == null || server.HasExited) return;
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>A script under stubs/, found from this source file's place in the repository.</summary>
        public static string Script(string folder, string name)
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(SourceFile())), "stubs", folder, name);
        }

        private static string SourceFile([CallerFilePath] string source = "")
        {
            return source;
        }
    }
}
