namespace BELROTIA
{
    /// <summary>
    /// ModbusConstants
    /// </summary>
    public class ModbusConstants
    {
        #region ModbusAddresses
        /// <summary>
        /// MaximumDiscreteOutputCoilAddress
        /// </summary>
        public const int MaximumDiscreteOutputCoilAddress=99999;
        /// <summary>
        /// MaximumDiscreteInputContactAddress
        /// </summary>
        public const int MaximumDiscreteInputContactAddress=199999;
        /// <summary>
        /// MaximumAnalogInputRegisterAddress
        /// </summary>
        public const int MaximumAnalogInputRegisterAddress=399999;
        /// <summary>
        /// MaximumAnalogOutputHoldingRegisterAddress
        /// </summary>
        public const int MaximumAnalogOutputHoldingRegisterAddress=499999;
        /// <summary>
        /// ModbusDataTables
        /// </summary>
        public enum ModbusDataTables
        {
            /// <summary>
            /// DiscreteOutputCoils
            /// </summary>
            DiscreteOutputCoils=1,
            /// <summary>
            /// DiscreteInputContacts
            /// </summary>
            DiscreteInputContacts=100001,
            /// <summary>
            /// AnalogInputRegisters
            /// </summary>
            AnalogInputRegisters=300001,
            /// <summary>
            /// AnalogOutputHoldingRegisters
            /// </summary>
            AnalogOutputHoldingRegisters=400001
        }
        #endregion
        #region DataTypes
        public enum ModbusDataTypes
        {
            /// <summary>
            /// DataType_Discrete
            /// </summary>
            DataType_Discrete=0,
            /// <summary>
            /// DataType_ASCII
            /// </summary>
            DataType_ASCII=1,
            /// <summary>
            /// DataType_UInt16
            /// </summary>
            DataType_UInt16=2,
            /// <summary>
            /// DataType_Int16
            /// </summary>
            DataType_Int16=3,
            /// <summary>
            /// DataType_UInt32
            /// </summary>
            DataType_UInt32=4,
            /// <summary>
            /// DataType_Int32
            /// </summary>
            DataType_Int32=5,
            /// <summary>
            /// DataType_UInt64
            /// </summary>
            DataType_UInt64=6,
            /// <summary>
            /// DataType_Int64
            /// </summary>
            DataType_Int64=7,
            /// <summary>
            /// DataType_Float32
            /// </summary>
            DataType_Float32=8,
            /// <summary>
            /// DataType_Double64
            /// </summary>
            DataType_Double64=9
        }
        #endregion

        #region MODBUS_429_Specifications
        /// <summary>
        /// These are stated in the MODBUS/TCP Protocol FAQs, so they should be standard 
        /// maximums for any Modbus application:
        /// </summary>
        public const short MaximumDiscreteOutputCoilQuantity = 2000;
        public const short MaximumDiscreteInputContactQuantity = 2000;
        public const short MaximumAnalogInputRegisterQuantity = 120;
        public const short MaximumAnalogOutputHoldingRegisterQuantity = 120;
        #endregion

    }
}
