/*
 * Describes a version 8 header record for XML serialization, made of a text field padded with
 * '\0', a CtrlZ character of code 26, and a version byte set to 8.
 */
using System;
using System.Xml.Serialization;

namespace GallaTia
{
  [Serializable, XmlRoot("Header")]
  public class FlowCal_v8_Header
  {
    /// <summary>
    /// Header_Size equals Text_Size plus one position each for CtrlZ and Version: 77 + 1 + 1 = 79.
    /// </summary>
    public const int Header_Size = 79;
    public const int Text_Size = 77;

    public FlowCal_v8_Header()
    {
      Text = String.Empty.PadRight(Text_Size, '\0');
      CtrlZ = (char) 26;
      Version = 8;
    }

    [XmlAttribute("Text")] public string Text { get; set; }
    [XmlAttribute("CtrlZ")] public char CtrlZ { get; set; }
    [XmlAttribute("Version")] public byte Version { get; set; }
  }
}
