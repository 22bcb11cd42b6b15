using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer, copied next to the test assembly) on the port that
    /// tests/App.config names, unless something already listens there, and stops it after the collection.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        public const int Port = 14330;
        private readonly Process server;

        public SqlServerFixture()
        {
            if (Listening()) return;
            // CodeBase, not Location: the runner may shadow-copy the test assembly without its neighbours.
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SqlServerFixture).Assembly.CodeBase).LocalPath), "SqlServer.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + Port) { UseShellExecute = false, RedirectStandardOutput = true });
            for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(100);
        }

        private static bool Listening()
        {
            try { using (TcpClient c = new TcpClient("127.0.0.1", Port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (server == null || server.HasExited) return;
            server.Kill();
            server.WaitForExit();
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture> { }
}
