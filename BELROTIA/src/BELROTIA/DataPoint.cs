/*
 * Turns a flat Modbus address into a data table, an offset within that table, a data type and a
 * type length. Both constructors classify the address by comparing it with each table's base value
 * from ModbusDataTables and its upper bound from ModbusConstants. They then store the address
 * minus that base as the offset, and an address in none of the four ranges throws
 * ArgumentException. The one-argument form picks a default type from the table, while the other
 * stores the caller's type and length as given. Only ModbusAddress can be changed afterwards, and
 * its setter does not recompute the table or offset.
 */
using System;

namespace BELROTIA
{
    /// <summary>
    /// DataPoint
    /// </summary>
    public class DataPoint
    {
        /// <summary>
        /// Full address as supplied; DataPacket sorts on this, while its span and limit checks use
        /// the offset.
        /// </summary>
        private UInt32 _modbusAddress;
        private ModbusConstants.ModbusDataTables _modbusDataTable;
        /// <summary>
        /// Zero-based: address 400010 in the holding-register range gives offset 9, and address 1
        /// gives offset 0 in the coil table.
        /// </summary>
        private UInt16 _modbusDataTableOffset;
        private ModbusConstants.ModbusDataTypes _modbusDataType;
        /// <summary>
        /// Set to 1 by the one-argument constructor; the other constructor stores whatever the
        /// caller passes, unchecked.
        /// </summary>
        private int _modbusDataTypeLength;
        public UInt32 ModbusAddress
        {
            get { return _modbusAddress; }
            set { _modbusAddress=value; }
        }
        public ModbusConstants.ModbusDataTables ModbusDataTable
        {
            get { return _modbusDataTable; }
        }
        /// <summary>
        /// Widens the stored 16-bit offset to UInt32, the type that DataPacket compares and
        /// subtracts.
        /// </summary>
        public UInt32 ModbusDataTableOffset
        {
            get { return _modbusDataTableOffset; }
        }
        public ModbusConstants.ModbusDataTypes ModbusDataType
        {
            get { return _modbusDataType; }
        }
        public int ModbusDataTypeLength
        {
            get { return _modbusDataTypeLength; }
        }

        /// <summary>
        /// Registers default to UInt16 and coils and contacts to Discrete, each with length 1. The
        /// four ranges do not overlap, so only one branch can match; values between ranges, such as
        /// 0, 100000, 250000 or 400000, and values above the holding-register maximum fall through
        /// to the throw.
        /// </summary>
        public DataPoint(UInt32 newModbusAddress)
        {
            _modbusAddress=newModbusAddress;
            if(((newModbusAddress>=(UInt32)ModbusConstants.ModbusDataTables.AnalogOutputHoldingRegisters)&&(newModbusAddress<=(UInt32)ModbusConstants.MaximumAnalogOutputHoldingRegisterAddress)))
            {
                _modbusDataTable=ModbusConstants.ModbusDataTables.AnalogOutputHoldingRegisters;
                _modbusDataTableOffset=(UInt16)(newModbusAddress-(UInt32)ModbusConstants.ModbusDataTables.AnalogOutputHoldingRegisters);
                _modbusDataType=ModbusConstants.ModbusDataTypes.DataType_UInt16;
                _modbusDataTypeLength=1;
            }
            else if(((newModbusAddress>=(UInt32)ModbusConstants.ModbusDataTables.AnalogInputRegisters)&&(newModbusAddress<=(UInt32)ModbusConstants.MaximumAnalogInputRegisterAddress)))
            {
                _modbusDataTable=ModbusConstants.ModbusDataTables.AnalogInputRegisters;
                _modbusDataTableOffset=(UInt16)(newModbusAddress-(UInt32)ModbusConstants.ModbusDataTables.AnalogInputRegisters);
                _modbusDataType=ModbusConstants.ModbusDataTypes.DataType_UInt16;
                _modbusDataTypeLength=1;
            }
            else if(((newModbusAddress>=(UInt32)ModbusConstants.ModbusDataTables.DiscreteInputContacts)&&(newModbusAddress<=(UInt32)ModbusConstants.MaximumDiscreteInputContactAddress)))
            {
                _modbusDataTable=ModbusConstants.ModbusDataTables.DiscreteInputContacts;
                // Contacts start at 100001, so 100001 maps to offset 0 and 100005 to offset 4.
                _modbusDataTableOffset=(UInt16)(newModbusAddress-(UInt32)ModbusConstants.ModbusDataTables.DiscreteInputContacts);
                _modbusDataType=ModbusConstants.ModbusDataTypes.DataType_Discrete;
                _modbusDataTypeLength=1;
            }
            else if(((newModbusAddress>=(UInt32)ModbusConstants.ModbusDataTables.DiscreteOutputCoils)&&(newModbusAddress<=(UInt32)ModbusConstants.MaximumDiscreteOutputCoilAddress)))
            {
                _modbusDataTable=ModbusConstants.ModbusDataTables.DiscreteOutputCoils;
                _modbusDataTableOffset=(UInt16)(newModbusAddress-(UInt32)ModbusConstants.ModbusDataTables.DiscreteOutputCoils);
                _modbusDataType=ModbusConstants.ModbusDataTypes.DataType_Discrete;
                _modbusDataTypeLength=1;
            }
            else
            {
                throw new ArgumentException("Invalid modbus address "+newModbusAddress.ToString(), "newModbusAddress");
            }
        }
        /// <summary>
        /// Uses the same range tests and offset arithmetic as the one-argument constructor, but
        /// keeps the given type and length in every table, with no check that they suit the table.
        /// </summary>
        public DataPoint(UInt32 newModbusAddress, ModbusConstants.ModbusDataTypes newModbusDataType, int newModbusDataTypeLength)
        {
            _modbusAddress=newModbusAddress;
            if(((newModbusAddress>=(UInt32)ModbusConstants.ModbusDataTables.AnalogOutputHoldingRegisters)&&(newModbusAddress<=(UInt32)ModbusConstants.MaximumAnalogOutputHoldingRegisterAddress)))
            {
                _modbusDataTable=ModbusConstants.ModbusDataTables.AnalogOutputHoldingRegisters;
                _modbusDataTableOffset=(UInt16)(newModbusAddress-(UInt32)ModbusConstants.ModbusDataTables.AnalogOutputHoldingRegisters);
                _modbusDataType=newModbusDataType;
                _modbusDataTypeLength=newModbusDataTypeLength;
            }
            else if(((newModbusAddress>=(UInt32)ModbusConstants.ModbusDataTables.AnalogInputRegisters)&&(newModbusAddress<=(UInt32)ModbusConstants.MaximumAnalogInputRegisterAddress)))
            {
                _modbusDataTable=ModbusConstants.ModbusDataTables.AnalogInputRegisters;
                _modbusDataTableOffset=(UInt16)(newModbusAddress-(UInt32)ModbusConstants.ModbusDataTables.AnalogInputRegisters);
                _modbusDataType=newModbusDataType;
                _modbusDataTypeLength=newModbusDataTypeLength;
            }
            else if(((newModbusAddress>=(UInt32)ModbusConstants.ModbusDataTables.DiscreteInputContacts)&&(newModbusAddress<=(UInt32)ModbusConstants.MaximumDiscreteInputContactAddress)))
            {
                _modbusDataTable=ModbusConstants.ModbusDataTables.DiscreteInputContacts;
                _modbusDataTableOffset=(UInt16)(newModbusAddress-(UInt32)ModbusConstants.ModbusDataTables.DiscreteInputContacts);
                _modbusDataType=newModbusDataType;
                _modbusDataTypeLength=newModbusDataTypeLength;
            }
            else if(((newModbusAddress>=(UInt32)ModbusConstants.ModbusDataTables.DiscreteOutputCoils)&&(newModbusAddress<=(UInt32)ModbusConstants.MaximumDiscreteOutputCoilAddress)))
            {
                _modbusDataTable=ModbusConstants.ModbusDataTables.DiscreteOutputCoils;
                _modbusDataTableOffset=(UInt16)(newModbusAddress-(UInt32)ModbusConstants.ModbusDataTables.DiscreteOutputCoils);
                _modbusDataType=newModbusDataType;
                _modbusDataTypeLength=newModbusDataTypeLength;
            }
            else
            {
                throw new ArgumentException("Invalid modbus address "+newModbusAddress.ToString(), "newModbusAddress");
            }
        }
    }
}
