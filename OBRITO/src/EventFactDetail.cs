/*
 * Holds an event record of a nullable id, an old value, a new value and a description capped at 63
 * characters, readable only through get-only properties.
 */
using System.Xml.XPath;
using WELBERIA;

namespace OBRITO
{
    public class EventFactDetail
    {
        private long? _mtr1;
        public long? Mtr1 { get { return _mtr1; } }
        private string _value1;
        public string oldValue { get { return _value1; } }
        private string _value2;
        public string newValue { get { return _value2; } }
        private string _description;
        public string eventDescription { get { return _description; } }

        /// <summary>
        /// Mtr1 defaults to 0, not null, and every string defaults to empty.
        /// </summary>
        public EventFactDetail()
        {
            this._mtr1 = 0;
            this._value1 = string.Empty;
            this._value2 = string.Empty;
            this._description = string.Empty;
        }
        public EventFactDetail(long? mtr1, string value1, string value2, string description)
        {
            this._mtr1 = mtr1;
            this._value1 = value1;
            this._value2 = value2;
            // A 100-character description keeps only its first 63 characters (indexes 0 to 62); a
            // null description throws here.
            if (description.Length <= 63)
            {
                this._description = description;
            }
            else
            {
                this._description = description.Substring(0, 63);
            }
        }
    }
}
