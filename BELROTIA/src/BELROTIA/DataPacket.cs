/*
 * Groups DataPoints that share one Modbus data table into a packet whose list is kept sorted by
 * address, so that its first and last entries bound the span to be read or written. The packet's
 * table and start address come from a constructor, or from the first point added to an empty
 * packet. AddDataPoint then accepts further points only from the same table, and only while the
 * widened span stays within that table's quantity limit from ModbusConstants. Quantity is derived
 * from the first and last list entries, so it depends on that sorted order.
 */
using System;
using System.Collections.Generic;

namespace BELROTIA
{
    /// <summary>
    /// DataPacket
    /// </summary>
    public class DataPacket
    {
        /// <summary>
        /// Kept in ascending ModbusAddress order by AddDataPoint; the setter replaces the whole
        /// list with no check of order or table.
        /// </summary>
        private List<DataPoint> _dataPointList;
        /// <summary>
        /// Offset within the data table, not the full address, of the lowest point; set by the
        /// range constructor, by the first point added to an empty packet, or when a point is
        /// inserted at the front.
        /// </summary>
        private UInt16 _startAddress;
        private ModbusConstants.ModbusDataTables _dataTable;
        private String _title;
        private byte _id;
        private int _typeID;
        public List<DataPoint> DataPointList
        {
            get { return _dataPointList; }
            set { _dataPointList=value; }
        }
        public UInt16 StartAddress
        {
            get { return _startAddress; }
        }
        public ModbusConstants.ModbusDataTables DataTable
        {
            get { return _dataTable; }
        }
        public Int16 Quantity
        {
            get
            {
                // Difference between the last and first offsets, so 0 when the list is empty or
                // holds one point. With the range constructor the end point sits one past the
                // packet, which gives back the requested quantity: holding registers, start 10,
                // quantity 5 gives offsets 10 and 15 and a Quantity of 5.
                Int16 q = 0;
                if (DataPointList.Count > 0)
                {
                    q = (Int16)(DataPointList[DataPointList.Count-1].ModbusDataTableOffset - DataPointList[0].ModbusDataTableOffset);
                }
                return q;
            }
        }
        public byte ID
        {
            get { return _id; }
            set { _id=value; }
        }
        public int typeID
        {
            get { return _typeID; }
            set { _typeID = value; }
        }
        public String Title
        {
            get { return _title; }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public DataPacket()
        {
            // Leaves the list empty and _startAddress at 0, so the first AddDataPoint call sets
            // both the start address and the table from that point.
            _dataPointList=new List<DataPoint>();
            _dataTable=ModbusConstants.ModbusDataTables.AnalogOutputHoldingRegisters;
            _title=String.Empty;
        }
        public DataPacket(ModbusConstants.ModbusDataTables dataTable, UInt16 startAddress, UInt16 quantity, String title="")
        {
            _dataPointList=new List<DataPoint>();
            _dataTable=dataTable;
            _startAddress=startAddress;
            //Start a data point in the data table at the offset corresponding to 
            //the starting address of the packet of quantity 'quantity'. 
            _dataPointList.Add(new DataPoint((uint)dataTable + startAddress));
            //End data point one past the end of the packet.
            _dataPointList.Add(new DataPoint((uint)dataTable + startAddress + quantity));
            _title=title;
        }
        public bool AddDataPoint(DataPoint newDataPoint)
        {
            // Returns false without adding when the point is from another table, when the widened
            // span exceeds the table limit, or when any exception is thrown; returns true
            // otherwise, including for the first point.
            bool success=true;
            #region closure
            try
            {
            #endregion
                #region code
            if(DataPointList.Count==0)
            {
                _dataPointList.Add(newDataPoint);
                _startAddress=(ushort)newDataPoint.ModbusDataTableOffset;
                _dataTable=newDataPoint.ModbusDataTable;
                return success;
            }
            else
            {
                // Mixed tables are refused before anything changes, so every entry shares the
                // table of element 0.
                if(newDataPoint.ModbusDataTable!=_dataPointList[0].ModbusDataTable)
                {
                    return success = false;
                }
            }
            // Both ends are extended. A point below element 0 becomes the new bottom.
            ushort top = (ushort)((newDataPoint.ModbusDataTableOffset>_dataPointList[_dataPointList.Count - 1].ModbusDataTableOffset ? newDataPoint.ModbusDataTableOffset : _dataPointList[_dataPointList.Count - 1].ModbusDataTableOffset));
            ushort bottom = (ushort)((newDataPoint.ModbusDataTableOffset<_dataPointList[0].ModbusDataTableOffset ? newDataPoint.ModbusDataTableOffset : _dataPointList[0].ModbusDataTableOffset));
            // Span in offsets between the lowest and highest points; top reads the last entry and
            // bottom reads element 0, which relies on the list being sorted.
            ushort quantity = (ushort)(top-bottom);
            switch((_dataPointList[0].ModbusDataTable))
            {
                case ModbusConstants.ModbusDataTables.DiscreteOutputCoils:
                    {
                        // For coils the span is divided by 8 and then incremented before the limit
                        // check: a span of 100 gives 12, then 13.
                        quantity /= 8;
                        quantity++;
                        if (quantity > ModbusConstants.MaximumDiscreteOutputCoilQuantity)
                        {
                            success = false;
                        }
                        break;
                    }
                case ModbusConstants.ModbusDataTables.DiscreteInputContacts:
                    {
                        quantity /= 8;
                        quantity++;
                        if (quantity > ModbusConstants.MaximumDiscreteInputContactQuantity)
                        {
                            success = false;
                        }
                        break;
                    }
                case ModbusConstants.ModbusDataTables.AnalogInputRegisters:
                    {
                        // For registers the span is doubled before the check: a span of 60 gives
                        // 120 and passes, while 61 gives 122 and fails.
                        quantity *= 2;
                        if (quantity > ModbusConstants.MaximumAnalogInputRegisterQuantity)
                        {
                            success = false;
                        }
                        break;
                    }
                case ModbusConstants.ModbusDataTables.AnalogOutputHoldingRegisters:
                    {
                        quantity *= 2;
                        if (quantity > ModbusConstants.MaximumAnalogOutputHoldingRegisterQuantity)
                        {
                            success = false;
                        }
                        break;
                    }
            }
            if(success)
            {
                // Finds the first entry whose address is at or above the new one, so an equal
                // address goes ahead of the existing entry and the order is kept.
                int dpl=0;
                foreach(DataPoint d in DataPointList)
                {
                    if(d.ModbusAddress>=newDataPoint.ModbusAddress)
                    {
                        break;
                    }
                    dpl++;
                }
                _dataPointList.Insert(dpl, newDataPoint);
                // Only a point inserted at index 0 moves the start address; a point added later in
                // the list leaves it unchanged.
                if(dpl==0)
                {
                    _startAddress=(ushort)newDataPoint.ModbusDataTableOffset;
                }
            }
            #endregion
            #region closure
            }
            catch(Exception ex)
            {
                // Logs the exception with this method's name and reports failure instead of
                // throwing to the caller.
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WELBERIA.ExceptionLog.AddExceptionLog(ex, methodName);
                success=false;
            }
            #endregion
            return success;
        }
    }
}
