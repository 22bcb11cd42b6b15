/*
 * Holds a named, described group of items that XmlSerializer maps to an ExportDataGroup element
 * with Name and Description attributes and an Items list of Item elements, each carrying Name, Tag
 * and Description attributes. Both classes have parameterless constructors, which XmlSerializer
 * needs, and these set every string to empty and the list to a new empty list, so a freshly built
 * object holds no nulls. Equality is by value: a group compares its name and then its items
 * pairwise in list order, and each item compares all three of its strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace OBRITO
{
    [Serializable()]
    [XmlRoot("ExportDataGroup")]
    public class ExportDataGroup : IEquatable<ExportDataGroup>
    {
        [XmlAttribute("Name")]
        public string name { get; set; }

        [XmlAttribute("Description")]
        public string description { get; set; }

        [XmlArray("Items")]
        [XmlArrayItem("Item", typeof(ExportDataGroupItem))]
        public List<ExportDataGroupItem> tExportDataGroupItem { get; set; }

        /// <summary>
        /// Only name and the item list take part; description is ignored. Items must match position
        /// by position, so the same items in another order compare unequal. A null test, or a null
        /// list on either side, throws inside the try and ends as a logged false.
        /// </summary>
        public bool Equals(ExportDataGroup test)
        {
            try
            {
                if (name != test.name)
                {
                    return false;
                }
                if (tExportDataGroupItem.Count != test.tExportDataGroupItem.Count)
                {
                    return false;
                }
                int j = 0;
                foreach (ExportDataGroupItem x in tExportDataGroupItem)
                {
                    if (!x.Equals(test.tExportDataGroupItem[j++]))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                string strF = "OBRITO.ExportDataGroup.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strF);
                return false;
            }
            return true;
        }
        
        //constructors
        public ExportDataGroup()
        {
            name = string.Empty;
            description = string.Empty;
            tExportDataGroupItem = new List<ExportDataGroupItem>();
        }

        public ExportDataGroup(string _name, string _description)
        {
            name = _name;
            description = _description;
            tExportDataGroupItem = new List<ExportDataGroupItem>();
        }
    }
    //------------------------------------------------
    [Serializable()]
    [XmlRoot("ExportDataGroupItem")]
    public class ExportDataGroupItem : IEquatable<ExportDataGroupItem>
    {
        [XmlAttribute("Name")]
        public string name { get; set; }

        [XmlAttribute("Tag")]
        public string tag { get; set; }

        [XmlAttribute("Description")]
        public string description { get; set; }

        /// <summary>
        /// All three strings are compared with ordinal, case-sensitive string equality, and two
        /// nulls in the same field count as equal. A null test throws inside the try and ends as a
        /// logged false.
        /// </summary>
        public bool Equals(ExportDataGroupItem test)
        {
            try
            {
                if (name != test.name)
                {
                    return false;
                }
                if (tag != test.tag)
                {
                    return false;
                }
                if (description != test.description)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                string strF = "OBRITO.ExportDataGroupItem.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strF);
                return false;
            }
            return true;
        }
        
        //constructors
        public ExportDataGroupItem()
        {
            name = string.Empty;
            tag = string.Empty;
            description = string.Empty;
        }

        public ExportDataGroupItem(string _name, string _tag)
        {
            name = _name;
            tag = _tag;
            description = string.Empty;
        }

        public ExportDataGroupItem(string _name, string _tag, string _description)
        {
            name = _name;
            tag = _tag;
            description = _description;
        }
    }
}
