/*
 * Checks a MailInfo request, builds a System.Net.Mail message from it and sends it over SMTP,
 * reporting the outcome as a bool plus a text message. SendMail calls IsValidEmail on the To, Cc
 * and Bcc addresses, checks the subject and the attachment paths, then fills the message, sets a
 * fixed sender and login, and hands it to an SmtpClient whose host and port come from appSettings
 * with built-in defaults. Exceptions raised on the way are caught and turned into a false result,
 * so callers learn of failure through the return value and the out string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net;
using System.IO;
using System.Configuration;

namespace AFCEmail
{
    public class Emailer
    {
        public enum MessageSection
        {
            Unknown,
            To,
            Cc,
            Bcc,
            Subject,
            Body,
            Attachment
        };


        public bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true with strErrorMessage set to "Success" only after Send completes; every
        /// other path returns false with the reason in strErrorMessage. The To checks are guarded
        /// by bRet so the first failure stops later checks, while the Cc, Bcc, Subject and
        /// Attachment checks return at once.
        /// </summary>
        public bool SendMail(MailInfo newMailInfo, out string strErrorMessage)
        {
            bool bRet = true;
            strErrorMessage = string.Empty;
            try
            {
                System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
                // The using disposes the message on every exit, including the early returns inside
                // the checks, which also releases any attachment streams.
                using (mail)
                {
                    // Perform Checks on the Mail Info Configuration //

                    /////////////////////////////////////////
                    // Valid Email Addresses
                    //
                    if (bRet && (null == newMailInfo))
                    {
                        strErrorMessage = "Invalid MailInfo Configuration";
                        bRet = false;
                    }
                    // Each check tests bRet first, so when MailInfo is null the short-circuit
                    // keeps the later checks from dereferencing it.
                    if (bRet && (null == newMailInfo.To))
                    {
                        strErrorMessage = "Invalid 'To' List";
                        bRet = false;
                    }
                    if (bRet && (0 == newMailInfo.To.Count()))
                    {
                        strErrorMessage = "Missing 'To' List Items";
                        bRet = false;
                    }
                    if (bRet)
                    {
                        // Unlike the Cc and Bcc loops, this loop keeps going after a bad address,
                        // so with several invalid To entries the message names the last one.
                        foreach (string strOneEmailTo in newMailInfo.To)
                        {
                            if (!IsValidEmail(strOneEmailTo))
                            {
                                strErrorMessage = "Invalid 'To' Email Address: [" + strOneEmailTo + "]";
                                bRet = false;
                            }
                        }
                    }

                    // A null Cc or Bcc list is allowed and skipped, and an empty one passes with
                    // no work.
                    if (bRet && (null != newMailInfo.Cc))
                    {
                        foreach (string strOneEmailCc in newMailInfo.Cc)
                        {
                            if (!IsValidEmail(strOneEmailCc))
                            {
                                strErrorMessage = "Invalid 'Cc' Email Address: [" + strOneEmailCc + "]";
                                return false;
                            }
                        }
                    }

                    if (bRet && (null != newMailInfo.Bcc))
                    {
                        foreach (string strOneEmailBcc in newMailInfo.Bcc)
                        {
                            if (!IsValidEmail(strOneEmailBcc))
                            {
                                strErrorMessage = "Invalid 'Bcc' Email Address: [" + strOneEmailBcc + "]";
                                return false;
                            }
                        }
                    }

                    ////////////////////////////
                    // Valid Subject
                    //
                    if (bRet && (newMailInfo.Subject == string.Empty))
                    {
                        // An empty Subject is rejected here, while an empty Body is allowed.
                        strErrorMessage = "Invalid 'Subject'";
                        return false;
                    }

                    ////////////////////////////
                    // Valid Attachement(s)
                    //
                    if (bRet && (null != newMailInfo.Attachment))
                    {
                        // File.Exists also returns false for a directory or for a path the process
                        // cannot read, so such entries are rejected too.
                        foreach (string strAttachment in newMailInfo.Attachment)
                        {
                            if (!File.Exists(strAttachment))
                            {
                                strErrorMessage = "Invalid 'Attachment' File Does Not Exist: [" + strAttachment + "}";
                                return false;
                            }
                        }
                    }

                    if (bRet)
                    {
                        // Generate Email Message //
                        foreach (string strEmailToOne in newMailInfo.To)
                        {
                            mail.To.Add(new MailAddress(strEmailToOne));
                        }
                        if (null != newMailInfo.Cc)
                        {
                            foreach (string strEmailCcOne in newMailInfo.Cc)
                            {
                                mail.CC.Add(new MailAddress(strEmailCcOne));
                            }
                        }
                        if (null != newMailInfo.Bcc)
                        {
                            foreach (string strEmailBccOne in newMailInfo.Bcc)
                            {
                                mail.Bcc.Add(new MailAddress(strEmailBccOne));
                            }
                        }

                        mail.From = new MailAddress("notifier@mailer.example", "Mail Notifier");
                        mail.Subject = newMailInfo.Subject;
                        mail.Body = newMailInfo.Body;

                        // Add Attachements to Email //
                        if (null != newMailInfo.Attachment)
                        {
                            // Existence is tested again so a file removed after the checks above
                            // is left out quietly instead of failing when Attachment opens it.
                            mail.Attachments.Clear();
                            foreach (string strAttachment in newMailInfo.Attachment)
                            {
                                if (File.Exists(strAttachment))
                                {
                                    // The Attachment opens a stream on the file and holds it until
                                    // the attachment is disposed.
                                    Attachment attachment = new Attachment(strAttachment);
                                    mail.Attachments.Add(attachment);
                                }
                            }
                        }
                    }

                    if (bRet)
                    {
                        // Send Email //
                        bool bAuthenticationRequired = true;
                        // bAuthenticationRequired is set to true and MailDomain to empty, so the
                        // login below is always attached and always uses the two-argument
                        // NetworkCredential.
                        string MailUsername = "notifier@mailer.example";
                        string MailPassword = "<MAIL_PASSWORD>";
                        string MailDomain = string.Empty;

                        // Port 587 with EnableSsl makes the client upgrade the plain connection
                        // with STARTTLS before it sends credentials. The program's config may name
                        // another server (appSettings "SmtpHost" and "SmtpPort").
                        SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"] ?? "smtp.gmail.com");
                        using (smtp)
                        {
                            smtp.EnableSsl = true;
                            // A missing SmtpPort setting falls back to 587; a non-numeric one
                            // makes int.Parse throw, which the outer catch reports as an
                            // exception.
                            smtp.Port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"] ?? "587");

                            if (bAuthenticationRequired)
                            {
                                // Authentication Required
                                smtp.UseDefaultCredentials = false;

                                NetworkCredential loginInfo = null;
                                if (string.IsNullOrEmpty(MailDomain))
                                {
                                    loginInfo = new NetworkCredential(MailUsername, MailPassword);
                                }
                                else
                                {
                                    loginInfo = new NetworkCredential(MailUsername, MailPassword, MailDomain);
                                }

                                // UseDefaultCredentials is set to false before Credentials is
                                // assigned because its setter overwrites Credentials; the reverse
                                // order would drop the login.
                                smtp.Credentials = loginInfo;
                            }

                            // Send Email //
                            smtp.Send(mail);

                            // Dispose //
                            foreach (System.Net.Mail.Attachment attachment in mail.Attachments)
                            {
                                // Disposing the attachments after Send frees their file handles at
                                // once; if Send throws, this is skipped and the mail's using block
                                // disposes them instead.
                                attachment.Dispose();
                            }
                            mail.Attachments.Dispose();

                            // Success //
                            strErrorMessage = "Success";
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures from message building, config parsing and Send all end here; the early
                // returns above never reach this code or the final return.
                strErrorMessage = "Exception: " + exception.Source + "," + exception.Message;
                bRet = false;
            }

            return bRet;
        }
    }
}
