/*
 * Declares an embedded COM interface, identified by its GUID, through which managed code controls
 * an external component. It exposes connection settings as properties, connect, open and close
 * calls, and calls that read or write register and coil data. No managed code implements it. Each
 * call goes through the runtime's COM wrapper to the native object, and settings and data cross
 * the boundary as BSTRs, VARIANTs and 16- or 32-bit integers. Because TypeIdentifier marks it as
 * an embedded type, the runtime treats it as equivalent to any other declaration with the same
 * GUID.
 */
namespace MODBUSSERVERLib
{
    
    
    /// <summary>
    /// IModbusSrv Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B3DE3CC1-C629-11D1-8FE9-E4CD05C10000")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IModbusSrv
    {
        /// <summary>
        /// InternalCall marks the method as having no managed body, so the runtime's COM wrapper
        /// dispatches the call. The interface has no InterfaceType attribute, so it keeps the
        /// default dual layout. Under that layout each member's position in this declaration maps
        /// to a vtable slot after the IDispatch methods. Inserting, removing or reordering members
        /// therefore shifts every later slot and sends calls to the wrong native method. There is
        /// no PreserveSig, so a failing HRESULT is thrown as a COMException instead of being
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void CloseConnection();
        
        /// <summary>
        /// Each property accessor takes its own slot, getter first and then setter, in the order
        /// written. The [param: In] on the setter marks the value as passed into the COM object
        /// only. Because the type is short, any value must fit in -32768..32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        short ComPort { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(2)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(2)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// The type is a 32-bit int, so a rate such as 115200 fits. A short would overflow above
        /// 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int BaudRate { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(3)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(3)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// The value passes as a raw 16-bit number. The interface declares no enum and does no
        /// range check, so any short reaches the COM object unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        short Parity { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(4)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(4)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// DispId values need not be consecutive. They must equal the dispatch IDs the COM object
        /// publishes, because late-bound IDispatch callers find members by these numbers, not by
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        short FlowControl { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(6)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(6)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// By default, a bool in a COM interface is marshalled as a VARIANT_BOOL. This bool is the
        /// method's retval, and a failing HRESULT surfaces as an exception instead. A false result
        /// and a thrown COMException are therefore separate outcomes that callers must handle
        /// separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool Connect();
        
        /// <summary>
        /// The marshaller converts Name into a BSTR for the call, so the native side receives
        /// string data and never a managed reference. Type is passed as a plain 16-bit value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool OpenConnection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] short Type);
        
        /// <summary>
        /// Both accessors carry the value as a VARIANT_BOOL. Like every read-write property here,
        /// it uses two consecutive vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        bool RaiseError { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(9)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(9)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// RegValue is marshalled as a VARIANT (UnmanagedType.Struct), so the boxed managed type
        /// picks the variant type. For example, a boxed short travels as VT_I2, an int as VT_I4 and
        /// a double as VT_R8. If C# callers omit vRealType, the runtime passes Type.Missing, which
        /// arrives as a VT_ERROR VARIANT holding DISP_E_PARAMNOTFOUND. The int result is the
        /// retval.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int PresetSingleRegister([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] int Register, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object RegValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRealType);
        
        /// <summary>
        /// CoilValue crosses as a VARIANT_BOOL. Addr is a 16-bit short while Register is a 32-bit
        /// int, so the two follow different range limits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        int ForceSingleCoil([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] int Register, [System.Runtime.InteropServices.InAttribute()] bool CoilValue);
        
        /// <summary>
        /// vRegValues is a ref VARIANT marked In and Out. Whatever the COM object stores into it
        /// replaces the caller's variable, so read the result from that variable after the call,
        /// not from the return value. If the object returns a SAFEARRAY, it appears as a managed
        /// array. Omitted optional arguments vVarType and vRealType arrive as Type.Missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int ReadOutputRegisters([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] int DataStart, [System.Runtime.InteropServices.InAttribute()] short Quantity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vRegValues, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vVarType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRealType);
        
        /// <summary>
        /// The parameter list matches ReadOutputRegisters exactly, so a caller can switch between
        /// the two by changing only the method name. The output again comes back through the ref
        /// VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        int ReadInputRegisters([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] int DataStart, [System.Runtime.InteropServices.InAttribute()] short Quantity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vRegValues, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vVarType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRealType);
        
        /// <summary>
        /// Unlike the register reads, this has no optional type arguments. The shape of what comes
        /// back in vCoilValues is decided entirely by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        int ReadOutputStatus([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] int DataStart, [System.Runtime.InteropServices.InAttribute()] short Quantity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vCoilValues);
        
        /// <summary>
        /// The signature is identical to ReadOutputStatus, with results written back through the
        /// ref VARIANT vCoilValues.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        int ReadInputStatus([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] int DataStart, [System.Runtime.InteropServices.InAttribute()] short Quantity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vCoilValues);
        
        /// <summary>
        /// Only Addr and an In/Out VARIANT are passed, with no start index or quantity. Whatever
        /// the object places in vOutputValues is all the data this call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        int ReadExceptionStatus([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vOutputValues);
        
        /// <summary>
        /// vRegValues is passed by value, so data flows one way. A managed array is wrapped as a
        /// SAFEARRAY inside the VARIANT; for example, a short[] becomes VT_ARRAY|VT_I2. Any change
        /// the COM object makes to it is not visible to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        int PresetMultipleRegisters([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] int DataStart, [System.Runtime.InteropServices.InAttribute()] short Quantity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRegValues, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRealType);
        
        /// <summary>
        /// vCoilValues is one-way like the register write. A bool[] would be wrapped as a SAFEARRAY
        /// of VT_BOOL, and an int[] as one of VT_I4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        int ForceMultipleCoils([System.Runtime.InteropServices.InAttribute()] short Addr, [System.Runtime.InteropServices.InAttribute()] int DataStart, [System.Runtime.InteropServices.InAttribute()] short Quantity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCoilValues);
        
        /// <summary>
        /// The value is a 16-bit count passed unchanged. Negative shorts are not rejected on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        short Retries { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(19)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(19)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// The property has only a getter, so it takes a single vtable slot, and assigning to it
        /// does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        bool IsActive { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(20)] get; }
        
        /// <summary>
        /// Both directions convert through BSTR. The getter yields a new managed string built from
        /// the returned BSTR, and the setter copies the managed string into a BSTR for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        string Host { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(21)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(21)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// The type is int because port numbers reach 65535, which exceeds a short's 32767 limit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        int TcpPort { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(22)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(22)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// The value is a 32-bit integer passed unchanged, and the interface does not fix its unit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        int SilentInterval { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(26)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(26)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// The value is a 32-bit integer passed unchanged to the COM object, with no unit or lower
        /// bound enforced here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int TimeOut { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(27)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(27)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// The value is a raw 16-bit code. Its meaning comes from the COM object, and no conversion
        /// happens on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        short StopBits { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(28)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(28)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// The value is a raw 16-bit code forwarded as is, with no enum or validation on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        short TransmissionMode { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(29)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(29)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// The value is a raw 16-bit number forwarded unchanged. Unlike the other setting codes,
        /// its DispId is 30.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        short ByteSize { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(30)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(30)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// This is the last member, so it holds the last vtable slot. New members added after it do
        /// not shift any existing slot, but members inserted above it would.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        int Delay { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(32)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(32)] [param: System.Runtime.InteropServices.In()] set; }
    }
}
