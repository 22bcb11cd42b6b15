/*
 * Holds one alarm fact as read-only values: Mtr1, an old and a new value string, and a description
 * capped at 63 characters when built with the four-argument constructor.
 */
using WELBERIA;

namespace OBRITO
{
    public class AlarmFactDetail
    {
        private const byte description_length = 63;

        private byte? _mtr1;
        private string _value1, _value2, _description;

        public byte? Mtr1
        { get { return _mtr1; } }

        public string oldValue
        { get { return _value1; } }

        public string newValue
        { get { return _value2; } }

        public string alarmDescription
        { get { return _description; } }

        public AlarmFactDetail()
        {
            // Defaults Mtr1 to 0 rather than null.
            _mtr1 = 0;
            _value1 = string.Empty;
            _value2 = string.Empty;
            _description = string.Empty;
        }

        public AlarmFactDetail(byte? mtr1, string value1, string value2, string description)
        {
            _mtr1 = mtr1;
            _value1 = value1;
            _value2 = value2;
            // A 70-character description keeps only its first 63 characters, while one of 63 or
            // fewer is stored as given.
            if (description.Length <= description_length)
                _description = description;
            else
                _description = description.Substring(0, description_length);
        }
    }
}
