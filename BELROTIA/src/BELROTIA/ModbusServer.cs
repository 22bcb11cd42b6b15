/*
 * Wraps a single COM Modbus server object so .NET code can configure a link, connect and exchange
 * coil and register data through it. The constructor creates the instance, and every property and
 * function forwards straight to it, so this class keeps no copy of any setting. Callers set the
 * link values, call OpenConnection and Connect, then use the read and write functions.
 * CloseConnection drops the object, so it has to come last. The functions catch exceptions and
 * report them as false or -1. The plain properties, apart from IsActive, let COM exceptions reach
 * the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace BELROTIA
{
    /// <summary>
    /// ModbusServer
    /// </summary>
    public class ModbusServer
    {
        /// <summary>
        /// eTransportType
        /// </summary>
        public enum eTransportType
        {
            /// <summary>
            /// mbLOCAL
            /// </summary>
            mbLOCAL=1,
            /// <summary>
            /// mbREMOTE
            /// </summary>
            mbREMOTE=2
        }
        /// <summary>
        /// eTransmissionMode
        /// </summary>
        public enum eTransmissionMode
        {
            /// <summary>
            /// mbMODE_RTU
            /// </summary>
            mbMODE_RTU=0,
            /// <summary>
            /// mbMODE_ASCII
            /// </summary>
            mbMODE_ASCII=1
        }
        /// <summary>
        /// eStopBits
        /// </summary>
        public enum eStopBits
        {
            /// <summary>
            /// mbONESTOPBIT
            /// </summary>
            mbONESTOPBIT=0,
            /// <summary>
            /// mbONE5STOPBITS
            /// </summary>
            mbONE5STOPBITS=1,
            /// <summary>
            /// mbTWOSTOPBITS
            /// </summary>
            mbTWOSTOPBITS=2
        }
        /// <summary>
        /// eFlowControl
        /// </summary>
        public enum eFlowControl
        {
            /// <summary>
            /// mbFC_NONE
            /// </summary>
            mbFC_NONE=0,
            /// <summary>
            /// mbFC_DTRDSR
            /// </summary>
            mbFC_DTRDSR=1,
            /// <summary>
            /// mbFC_RTSCTS
            /// </summary>
            mbFC_RTSCTS=2,
            /// <summary>
            /// mbFC_XONXOFF
            /// </summary>
            mbFC_XONXOFF=4
        }
        /// <summary>
        /// eParity
        /// </summary>
        public enum eParity
        {
            /// <summary>
            /// mbNOPARITY
            /// </summary>
            mbNOPARITY=0,
            /// <summary>
            /// mbODDPARITY
            /// </summary>
            mbODDPARITY=1,
            /// <summary>
            /// mbEVENPARITY
            /// </summary>
            mbEVENPARITY=2,
            /// <summary>
            /// mbMARKPARITY
            /// </summary>
            mbMARKPARITY=3,
            /// <summary>
            /// mbSPACEPARITY
            /// </summary>
            mbSPACEPARITY=4
        }
        /// <summary>
        /// Created in the constructor and dropped by CloseConnection. Any call after
        /// CloseConnection finds no object and fails.
        /// </summary>
        MODBUSSERVERLib.ModbusSrv newModbusSrv;
        /// <summary>
        /// Only creates the COM instance that every member shares; no connection is opened here.
        /// </summary>
        public ModbusServer()
        {
            newModbusSrv=new MODBUSSERVERLib.ModbusSrv();
        }
        #region Properties
        /// <summary>
        /// Despite the Get prefix this is read and write, and both directions go straight to the
        /// COM Delay value. After CloseConnection this and the other plain properties throw
        /// NullReferenceException.
        /// </summary>
        public int GetDelay
        {
            get
            {
                return newModbusSrv.Delay;
            }
            set
            {
                newModbusSrv.Delay=value;
            }
        }
        public short ByteSize
        {
            get
            {
                return newModbusSrv.ByteSize;
            }
            set
            {
                newModbusSrv.ByteSize=value;
            }
        }
        /// <summary>
        /// Takes a plain short, so an eTransmissionMode value needs an explicit cast by the caller,
        /// for example (short)eTransmissionMode.mbMODE_ASCII, which gives 1.
        /// </summary>
        public short TransmissionMode
        {
            get
            {
                return newModbusSrv.TransmissionMode;
            }
            set
            {
                newModbusSrv.TransmissionMode=value;
            }
        }
        /// <summary>
        /// Takes a plain short, so the caller casts an eStopBits value, for example mbTWOSTOPBITS
        /// gives 2.
        /// </summary>
        public short StopBits
        {
            get
            {
                return newModbusSrv.StopBits;
            }
            set
            {
                newModbusSrv.StopBits=value;
            }
        }
        public int TimeOut
        {
            get
            {
                return newModbusSrv.TimeOut;
            }
            set
            {
                newModbusSrv.TimeOut=value;
            }
        }
        public int SilentInterval
        {
            get
            {
                return newModbusSrv.SilentInterval;
            }
            set
            {
                newModbusSrv.SilentInterval=value;
            }
        }
        /// <summary>
        /// Forwarded unchanged with no range check, so any int the caller sets reaches the COM
        /// object.
        /// </summary>
        public int TcpPort
        {
            get
            {
                return newModbusSrv.TcpPort;
            }
            set
            {
                newModbusSrv.TcpPort=value;
            }
        }
        public string Host
        {
            get 
            {
                return newModbusSrv.Host;
            }
            set 
            {
                newModbusSrv.Host=value;
            }
        }
        /// <summary>
        /// Any COM failure reads as inactive.
        /// </summary>
        public Boolean IsActive
        {
            get
                {
                try
                    {
                        // This also covers a closed wrapper: reading the property on the null
                        // field throws NullReferenceException, and the catch turns that into
                        // false.
                        return newModbusSrv.IsActive;
                    }
                catch
                    {
                        return false;
                    }
                }
        }
        /// <summary>
        /// Forwarded unchanged. Unlike IsActive, this getter has no catch, so a COM failure
        /// surfaces as an exception.
        /// </summary>
        public short Retries
        {
            get
            {
                return newModbusSrv.Retries;
            }
            set
            {
                newModbusSrv.Retries=value;
            }
        }
        public Boolean RaiseError
        {
            get
            {
                return newModbusSrv.RaiseError;
            }
            set
            {
                newModbusSrv.RaiseError=value;
            }
        }
        /// <summary>
        /// Takes a plain short, so an eFlowControl value must be cast. Its values are 0, 1, 2 and
        /// 4, not a contiguous range.
        /// </summary>
        public short FlowControl
        {
            get
            {
                return newModbusSrv.FlowControl;
            }
            set
            {
                newModbusSrv.FlowControl=value;
            }
        }
        /// <summary>
        /// Takes a plain short, so the caller casts an eParity value, for example mbEVENPARITY
        /// gives 2.
        /// </summary>
        public short Parity
        {
            get
            {
                return newModbusSrv.Parity;
            }
            set
            {
                newModbusSrv.Parity=value;
            }
        }
        public int BaudRate
        {
            get
            {
                return newModbusSrv.BaudRate;
            }
            set
            {
                newModbusSrv.BaudRate=value;
            }
        }
        public short ComPort
        {
            get
            {
                return newModbusSrv.ComPort;
            }
            set
            {
                newModbusSrv.ComPort=value;
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Returns the COM result, or false if the call throws, including after CloseConnection has
        /// set the field to null.
        /// </summary>
        public bool OpenConnection(string connectionName, eTransportType transportType)
        {
            #region closure
            try
            {
            #endregion
                #region code
                // The transport enum is narrowed to short for the COM call.
                bool bConnection = newModbusSrv.OpenConnection(connectionName, (short)transportType);
                return bConnection;
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                methodName += "(" + connectionName + ", " + transportType.ToString() + ")";
                string exMsg = ex.Message;
                return false;
            }
            #endregion
        }
        /// <summary>
        /// A second call skips the COM close and sets the field to null again, so it still returns
        /// true.
        /// </summary>
        public bool CloseConnection()
        {
            bool success=false;
            #region closure
            // If the COM CloseConnection throws, the assignment to null is never reached, so the
            // field keeps its object and the method returns false.
            try
            {
            #endregion
                #region code
                // Only CloseConnection is guarded by the null check; the object is dropped
                // whatever the check gives.
                if(newModbusSrv!=null)
                    newModbusSrv.CloseConnection();
                    // Drops the object, so this wrapper cannot be used again afterwards.
                    newModbusSrv=null;
                success=true;
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
                success=false;
            }
            #endregion
            return success;
        }
        /// <summary>
        /// Returns the COM Connect result, or false when the call throws.
        /// </summary>
        public bool Connect()
        {
            bool bConnection = false;
            #region closure
            // IsActive gives false on any COM error, so a failing status check still leads to a
            // Connect attempt. After CloseConnection that attempt throws on the null field and the
            // method returns false.
            try
            {
            #endregion
                #region code
                // When already active, no connect is attempted and false is returned, so false
                // does not always mean failure.
                if(this.IsActive!=true)
                    bConnection = newModbusSrv.Connect();
                return bConnection;
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
                return false;
            }
            #endregion
        }
        /// <summary>
        /// Returns the COM status: 0 means success and -1 means an exception. The out array always
        /// has Quantity elements and stays all false unless the status is 0.
        /// </summary>
        public int ReadInputStatus(short Addr, int DataStart, short Quantity, out bool[] bRegValues)
        {
            // The value stays -1 when the COM call throws before it returns a status.
            int functionReturn=-1;
            // The array is created before the try, so the out parameter is assigned on every path.
            // A negative Quantity throws OverflowException here, outside the try, so that
            // exception reaches the caller.
            bRegValues=new bool[Quantity];
            #region closure
            try
            {
            #endregion
                #region code
                // A placeholder passed by ref. After the call, the code reads it as an int array.
                object _Results = new object();
                // Convert.ToBoolean makes each nonzero entry true. For example, results {0, 1, -1}
                // give false, true, true.
                functionReturn = newModbusSrv.ReadInputStatus(Addr, DataStart, Quantity, ref _Results);
                // Expects the COM result as an int array with at least Quantity entries. Any other
                // shape throws and is swallowed, which can leave a 0 status with a partly filled
                // array.
                if(functionReturn==0)
                    for(short i=0;i<Quantity;i++)
                        bRegValues[i]=Convert.ToBoolean(((int[])_Results)[i]);
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
            }
            #endregion
            return functionReturn;
        }
        /// <summary>
        /// Always returns exactly 8 flags.
        /// </summary>
        public int ReadExceptionStatus(short Addr, out bool[] bRegValues)
        {
            // As in the other reads, -1 stays the status if the COM call throws.
            int functionReturn=-1;
            const short Quantity = 8;
            bRegValues=new bool[Quantity];
            #region closure
            try
            {
            #endregion
                #region code
                object _Results = new object();
                 // Unlike the other reads, the result is cast to a bool array and copied directly
                 // with no Convert call. It must hold at least 8 entries, or the copy throws
                 // inside the try and leaves the status as returned.
                 functionReturn = newModbusSrv.ReadExceptionStatus( Addr, ref _Results );
                if(functionReturn==0)
                    for(short i=0;i<Quantity;i++)
                        bRegValues[i]=((bool[])_Results)[i];
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
            }
            #endregion
            return functionReturn;
        }
        /// <summary>
        /// Same pattern as ReadInputStatus, but it calls the COM ReadOutputStatus, so the flags
        /// come from the output table.
        /// </summary>
        public int ReadOutputStatus(short Addr, int DataStart, short Quantity, out bool[] bRegValues)
        {
            int functionReturn=-1;
            bRegValues=new bool[Quantity];
            #region closure
            try
            {
            #endregion
                #region code
                object _Results = new object();
                functionReturn = newModbusSrv.ReadOutputStatus(Addr, DataStart, Quantity, ref _Results);
                // The same int array shape is expected here. Any other shape throws and is caught,
                // which can leave a 0 status with a partly filled array.
                if(functionReturn==0)
                    for(short i=0;i<Quantity;i++)
                        bRegValues[i]=Convert.ToBoolean(((int[])_Results)[i]);
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
            }
            #endregion
            return functionReturn;
        }
        /// <summary>
        /// The out array always has Quantity entries and stays all zero unless the status is 0.
        /// </summary>
        public int ReadInputRegisters(short Addr, int DataStart, short Quantity, out ushort[] nRegValues)
        {
            int functionReturn=-1;
            nRegValues=new ushort[Quantity];
            #region closure
            try
            {
            #endregion
                #region code
                object _Results = new object();
                functionReturn = newModbusSrv.ReadInputRegisters(Addr, DataStart, Quantity, ref _Results);
                // Convert.ToUInt16 throws OverflowException for any entry below 0 or above 65535.
                // The catch hides it, so results {10, -1, 5} return status 0 with values {10, 0,
                // 0}.
                if(functionReturn==0)
                    for(short i=0;i<Quantity;i++)
                        nRegValues[i]=Convert.ToUInt16(((int[])_Results)[i]);
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
            }
            #endregion
            return functionReturn;
        }
        /// <summary>
        /// Same pattern as ReadInputRegisters, but it calls the COM ReadOutputRegisters.
        /// </summary>
        public int ReadOutputRegisters(short Addr, int DataStart, short Quantity, out ushort[] nRegValues)
        {
            int functionReturn=-1;
            nRegValues=new ushort[Quantity];
            #region closure
            try
            {
            #endregion
                #region code
                object _Results = new object();
                functionReturn = newModbusSrv.ReadOutputRegisters(Addr, DataStart, Quantity, ref _Results);
                // The same range rule applies: an entry outside 0 to 65535 stops the copy there
                // and leaves the rest zero, while the status stays 0.
                if(functionReturn==0)
                    for(short i=0;i<Quantity;i++)
                        nRegValues[i]=Convert.ToUInt16(((int[])_Results)[i]);
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
            }
            #endregion
            return functionReturn;
        }
        /// <summary>
        /// Returns the COM status code, or -1 when the call throws.
        /// </summary>
        public int ForceSingleCoil(short Addr, int Register, bool bCoilValue)
        {
            int functionReturn=-1;
            #region closure
            try
            {
            #endregion
                #region code
                // There is no array to build, so this call forwards the coil value unchanged.
                functionReturn = newModbusSrv.ForceSingleCoil(Addr, Register, bCoilValue);
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
            }
            #endregion
            return functionReturn;
        }
        public int ForceMultipleCoils(short Addr, int DataStart, short Quantity, bool[] bCoilValues)
        {
            int functionReturn=-1;
            #region closure
            try
            {
            #endregion
                #region code
                // The array is passed as an object so the COM call receives it as a variant.
                object _Data = new object();
                // This replaces the placeholder object from the previous line with the array
                // reference itself. The array is not copied.
                _Data=bCoilValues;
                // Quantity is forwarded as given, and bCoilValues is neither checked against it
                // nor resized to match it.
                functionReturn = newModbusSrv.ForceMultipleCoils(Addr, DataStart, Quantity, _Data);
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
            }
            #endregion
            return functionReturn;
        }
        /// <summary>
        /// Returns the COM status, or -1 when the call throws.
        /// </summary>
        public int PresetSingleRegister(short Addr, int Register, int nRegValue)
        {
            int functionReturn=-1;
            #region closure
            try
            {
            #endregion
                #region code
                // Creates a placeholder that the next step overwrites with the boxed value.
                object _Data = new object();
                // The value is boxed as an int and passed as an object to the COM call.
                _Data=(int)nRegValue;
                // There is no range check, so a value outside 0 to 65535 is passed as is, and the
                // COM object decides the result.
                functionReturn = newModbusSrv.PresetSingleRegister(Addr, Register, _Data);
            #endregion
            #region closure
            }
            catch(System.Exception ex)
            {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
            }
            #endregion
            return functionReturn;
        }
        /// <summary>
        /// The values come as an int array, while the register reads give ushort arrays. C# has no
        /// implicit conversion between the two, so values read with ReadOutputRegisters must be
        /// copied into an int array before they are written back.
        /// </summary>
        public int PresetMultipleRegisters(short Addr, int DataStart, short Quantity, int[] nRegValues)
        {
            int functionReturn=-1;
            #region closure
            try
                {
                #endregion
                    #region code
                    object _Data = new object();
                    // The caller's array reference is passed itself, not a copy.
                    _Data=nRegValues;
                    // Quantity is passed as given and is not checked against the length of
                    // nRegValues.
                    functionReturn = newModbusSrv.PresetMultipleRegisters(Addr, DataStart, Quantity, _Data);
                #endregion
                #region closure
                }
            catch(System.Exception ex)
                {
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                string exMsg = ex.Message;
                }
            #endregion
            // As in ForceSingleCoil, this is the COM status, or -1 if the call threw.
            return functionReturn;
        }
        #endregion
    }
}
