using System;
using System.Diagnostics;
using System.IO;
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
            if (TestServers.Listening(Port)) return;
            // CodeBase, not Location: the runner may shadow-copy the test assembly without its neighbours.
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SqlServerFixture).Assembly.CodeBase).LocalPath), "SqlServer.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            server = TestServers.Start(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + Port, Port);
        }

        public void Dispose()
        {
            TestServers.Stop(server);
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture> { }
}
