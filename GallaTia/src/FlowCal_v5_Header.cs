/*
 * Holds the fixed header of a FlowCal v5 record: a text block NUL-padded to 77 characters, a
 * Ctrl-Z character and a version byte. A new header comes ready to write with an empty text block
 * and version 5. Header_Size (79) equals 77 + 1 + 1 if each of the last two fields takes one byte.
 */
using System;
using System.Xml.Serialization;

namespace GallaTia
{
    [Serializable]
    [XmlRoot("Header")]
    public class FlowCal_v5_Header
    {
        #region Constants
        public const int Header_Size = 79;
        public const int Text_Size = 77;
        #endregion

        #region Constructor
        public FlowCal_v5_Header()
        {
            Text = string.Empty.PadRight( FlowCal_v5_Header.Text_Size, '\0' );
            // 0x1A is the ASCII SUB character, typed as Ctrl-Z.
            CtrlZ = (char)0x1A;
            Version = 5;
        }
        #endregion

        #region Properties
        #region Text
        [XmlAttribute("Text")]
        public string Text
        {
            get;
            set;
        }
        #endregion

        #region CtrlZ
        [XmlAttribute("CtrlZ")]
        public char CtrlZ
        {
            get;
            set;
        }
        #endregion

        #region Version
        [XmlAttribute("Version")]
        public byte Version
        {
            get;
            set;
        }
        #endregion
        #endregion
    }
}
