/*
 * Sends real messages through AFCEmail's Emailer, reads them back from the shared mail server
 * fixture, and checks that SendMail refuses bad input before sending. SendMail reports through a
 * bool and an out string. The string holds "Success" when it returns true and the reason when it
 * returns false, so each send passes that string as the assertion message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AFCEmail;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>AFCEmail's Emailer against the mail server stand-in that tests/App.config names.</summary>
    [Collection("MailServer")]
    public class EmailerTests
    {
        /// <summary>
        /// Shared by every class in the MailServer collection and handed in by xUnit through the
        /// constructor. WaitFor returns the mailbox text once it holds the given marker, and the
        /// assertions search that text.
        /// </summary>
        private readonly MailServerFixture server;

        public EmailerTests(MailServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void MessageWithCcAndAttachmentArrives()
        {
            string report = Path.Combine(TestPaths.NewFolder(), "report.csv");
            File.WriteAllText(report, "Meter,Volume\r\nM1,42\r\n");
            // A fresh Guid makes the subject unique, so the assertions match this message and not
            // an earlier one in the shared mailbox.
            string subject = "Report " + Guid.NewGuid().ToString("N");
            MailInfo info = new MailInfo { To = { "operator@drarozo.test" }, Cc = { "office@drarozo.test" }, Subject = subject, Body = "See attachment." };
            info.Attachment.Add(report);

            string error;
            Assert.True(new Emailer().SendMail(info, out error), error);
            Assert.Equal("Success", error);

            // exim appends one copy a recipient: wait for the Cc copy too
            string mailbox = server.WaitFor("Envelope-to: office@drarozo.test");
            Assert.Contains("Subject: " + subject, mailbox);
            // The MailInfo sets no sender, so this From header comes from Emailer's own settings.
            Assert.Contains("From: \"Mail Notifier\" <notifier@mailer.example>", mailbox);
            Assert.Contains("To: operator@drarozo.test", mailbox);
            Assert.Contains("Cc: office@drarozo.test", mailbox);
            Assert.Contains("Envelope-to: office@drarozo.test", mailbox);
            Assert.Contains("content-disposition: attachment; filename=report.csv", mailbox);
            // The 21-byte file encodes to 28 base64 characters, short enough to sit on one line of
            // the message text.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(report)), mailbox);
        }

        [Fact]
        public void MessageWithNoCcOrBccListArrives()
        {
            string subject = "Plain " + Guid.NewGuid().ToString("N");
            // Cc and Bcc are null rather than empty lists, and SendMail still sends.
            MailInfo info = new MailInfo { To = { "operator@drarozo.test" }, Cc = null, Bcc = null, Subject = subject };

            string error;
            Assert.True(new Emailer().SendMail(info, out error), error);
            Assert.Contains("Subject: " + subject, server.WaitFor("Subject: " + subject));
        }

        [Fact]
        public void InvalidAddressIsRefusedNamingTheLastBadToEntry()
        {
            // Two of the three To entries are invalid; the expected error names the last of them,
            // not the first.
            MailInfo info = new MailInfo { To = { "first bad", "operator@drarozo.test", "second@bad@" }, Subject = "Refused" };

            string error;
            Assert.False(new Emailer().SendMail(info, out error));
            Assert.Equal("Invalid 'To' Email Address: [second@bad@]", error);
        }

        [Fact]
        public void MissingAttachmentIsRefusedBeforeSending()
        {
            string missing = Path.Combine(TestPaths.NewFolder(), "missing.csv");
            MailInfo info = new MailInfo { To = { "operator@drarozo.test" }, Subject = "Refused" };
            info.Attachment.Add(missing);

            string error;
            Assert.False(new Emailer().SendMail(info, out error));
            // Only the start of the message is checked, so whatever follows the path is left open.
            Assert.StartsWith("Invalid 'Attachment' File Does Not Exist: [" + missing, error);
        }
    }
}
