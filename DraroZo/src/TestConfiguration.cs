/*
 * Holds three unsigned numeric settings as a mutable container; each property reads and writes its
 * backing field directly with no validation. One constructor zeroes all three and the other copies
 * the given values.
 */
using System;

namespace DraroZo
{
    public class TestConfiguration
    {
        #region MEMBER VARIABLES

        private uint _alarmClasses;
        private uint _eventClasses;
        private UInt16 _meterEnable;

        #endregion

        #region GETTERS & SETTERS

        public uint AlarmClasses
        {
            get { return _alarmClasses; }
            set { _alarmClasses = value; }
        }

        public uint EventClasses
        {
            get { return _eventClasses; }
            set { _eventClasses = value; }
        }

        /// <summary>
        /// ushort and UInt16 are the same 16-bit type, so this setting holds 0 to 65535, unlike the
        /// 32-bit class values.
        /// </summary>
        public ushort MeterEnable
        {
            get { return _meterEnable; }
            set { _meterEnable = value; }
        }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// These assignments match the default values that fields receive anyway.
        /// </summary>
        public TestConfiguration()
        {
            _alarmClasses = 0;
            _eventClasses = 0;
            _meterEnable = 0;
        }

        public TestConfiguration(uint alarmClasses, uint eventClasses, UInt16 meterEnable)
        {
            _alarmClasses = alarmClasses;
            _eventClasses = eventClasses;
            _meterEnable = meterEnable;
        }

        #endregion
    }
}
