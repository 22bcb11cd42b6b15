/*
 * Holds the FlowCal v7 file header as an XML-serializable object whose constructor sets Text to 77
 * NUL characters, CtrlZ to the control-Z character 0x1A and Version to 7.
 */
using System;
using System.Xml.Serialization;


namespace GallaTia
{
    #region FlowCal v7 - Header Structure

    /// <summary>
    /// FlowCal v7 Header Data Structure
    /// </summary>
    [System.Serializable()]
    [XmlRoot("Header")]
    public class FlowCal_v7_Header
    {

       #region Constructor

        public FlowCal_v7_Header()
        {

                     
            Text = string.Empty.PadRight(Text_Size, '\x00'); 
            CtrlZ = '\x1A';
            Version = 7;

        }

        #endregion

        


        /// <summary>
        /// 79 is Text_Size (77) plus 2, matching the two fields that follow Text, CtrlZ and
        /// Version; it is a literal, and nothing in this class checks it.
        /// </summary>
        public const int Header_Size = 79;

        public const int Text_Size = 77;



        #region VarType

        /// <summary>
        /// Text
        /// </summary>
        [XmlAttribute("Text")]
        public string Text { get; set; }


        /// <summary>
        /// CtrlZz
        /// </summary>
        [XmlAttribute("CtrlZ")]
        public char CtrlZ { get; set; }



        /// <summary>
        /// Version
        /// </summary>
        [XmlAttribute("Version")]
        public byte Version { get; set; }

        #endregion
        
    }

    #endregion

}
