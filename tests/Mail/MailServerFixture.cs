using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Threading;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// Starts the mail server stand-in (stubs/Mail/start-exim.sh: Debian's exim4 with STARTTLS on the snakeoil
    /// certificate) on the port that tests/App.config names, keeping what it accepts in Mailbox, and stops it
    /// after the collection. The snakeoil certificate is self-signed, so the tests accept it while the server runs.
    /// </summary>
    public sealed class MailServerFixture : IDisposable
    {
        public const int Port = 2525;
        public readonly string Mailbox;
        private readonly Process server;
        private readonly RemoteCertificateValidationCallback previousCallback;

        public MailServerFixture()
        {
            string dir = TestPaths.NewFolder();
            Mailbox = Path.Combine(dir, "mailbox");
            server = TestServers.Start("/bin/sh", "\"" + TestServers.Script("Mail", "start-exim.sh") + "\" \"" + dir + "\" " + Port, Port);
            previousCallback = ServicePointManager.ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
        }

        /// <summary>The mailbox's text once it holds this line (or after 15 s).</summary>
        public string WaitFor(string line)
        {
            string text = string.Empty;
            for (int i = 0; i < 150; i++)
            {
                if (File.Exists(Mailbox) && (text = File.ReadAllText(Mailbox)).Contains(line)) break;
                Thread.Sleep(100);
            }
            return text;
        }

        public void Dispose()
        {
            ServicePointManager.ServerCertificateValidationCallback = previousCallback;
            TestServers.Stop(server);
        }
    }

    [CollectionDefinition("MailServer")]
    public class MailServerCollection : ICollectionFixture<MailServerFixture> { }
}
