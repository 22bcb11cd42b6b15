/*
 * Holds the recipients, subject, body and attachment paths of one mail request, shaped for
 * XmlSerializer under a MailInfo root element. The parameterless constructor starts every list and
 * both strings empty, the copy constructor and Clone build a copy with lists of its own, and
 * Equals compares two instances field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace AFCEmail
{
    [Serializable]
    [XmlRoot("MailInfo")]
    public class MailInfo
    {
        /// <summary>
        /// XmlElement on a List with no XmlArray attribute writes each item as its own sibling
        /// element, for example two To addresses become two To elements with no wrapper.
        /// </summary>
        [XmlElement("To")]
        public List<string> To { get; set; }

        [XmlElement("Cc")]
        public List<string> Cc { get; set; }

        [XmlElement("Bcc")]
        public List<string> Bcc { get; set; }

        [XmlElement("Subject")]
        public string Subject { get; set; }

        [XmlElement("Body")]
        public string Body { get; set; }

        [XmlElement("Attachment")]
        public List<string> Attachment { get; set; }


        /// <summary>
        /// Starting with empty lists rather than null means SendMail's null tests on Cc, Bcc and
        /// Attachment pass with zero iterations, while an empty To fails its "Missing 'To' List
        /// Items" check.
        /// </summary>
        public MailInfo()
        {
            To = new List<string>();
            Cc = new List<string>();
            Bcc = new List<string>();
            Subject = string.Empty;
            Body = string.Empty;
            Attachment = new List<string>();
        }

        /// <summary>
        /// Copies items into new lists, so adding to or removing from one instance's lists leaves
        /// the other's unchanged; the strings themselves are shared, which is harmless because they
        /// are immutable. The source and its four lists must be non-null, or the loops throw
        /// NullReferenceException.
        /// </summary>
        public MailInfo(MailInfo newMailInfo)
            : this()
        {
            To.Clear();
            foreach (string strTo in newMailInfo.To)
            {
                To.Add(strTo);
            }

            Cc.Clear();
            foreach (string strCc in newMailInfo.Cc)
            {
                Cc.Add(strCc);
            }

            Bcc.Clear();
            foreach (string strBcc in newMailInfo.Bcc)
            {
                Bcc.Add(strBcc);
            }

            Subject = newMailInfo.Subject;

            Body = newMailInfo.Body;

            Attachment.Clear();
            foreach (string strAttachment in newMailInfo.Attachment)
            {
                Attachment.Add(strAttachment);
            }
        }

        public MailInfo Clone()
        {
            return new MailInfo(this);
        }

        /// <summary>
        /// An overload rather than an override of object.Equals, so == and collections do not use
        /// it. Lists are compared in order with case-sensitive string equality: To {"a@x","b@x"}
        /// against {"b@x","a@x"} is false because index 0 differs. Passing true for
        /// bIgnoreAttachments skips the Attachment list.
        /// </summary>
        public bool Equals(MailInfo testMailInfo, bool bIgnoreAttachments)
        {
            // Counts are compared first so indexing testMailInfo's list by position cannot go out
            // of range.
            if (To.Count != testMailInfo.To.Count)
            {
                return false;
            }
            int iToIndex = 0;
            foreach (string strTo in To)
            {
                if (strTo != testMailInfo.To[iToIndex])
                {
                    return false;
                }
                iToIndex++;
            }

            if (Cc.Count != testMailInfo.Cc.Count)
            {
                return false;
            }
            int iCcIndex = 0;
            foreach (string strCc in Cc)
            {
                if (strCc != testMailInfo.Cc[iCcIndex])
                {
                    return false;
                }
                iCcIndex++;
            }

            if (Bcc.Count != testMailInfo.Bcc.Count)
            {
                return false;
            }
            int iBccIndex = 0;
            foreach (string strBcc in Bcc)
            {
                if (strBcc != testMailInfo.Bcc[iBccIndex])
                {
                    return false;
                }
                iBccIndex++;
            }

            if (Subject != testMailInfo.Subject)
            {
                return false;
            }
            if (Body != testMailInfo.Body)
            {
                return false;
            }

            if (!bIgnoreAttachments)
            {
                if (Attachment.Count != testMailInfo.Attachment.Count)
                {
                    return false;
                }
                int iAttachmentIndex = 0;
                foreach (string strAttachment in Attachment)
                {
                    if (strAttachment != testMailInfo.Attachment[iAttachmentIndex])
                    {
                        return false;
                    }
                    iAttachmentIndex++;
                }
            }

            return true;
        }
    }
}
