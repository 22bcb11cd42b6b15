/*
 * Decodes a block of 16-bit register values into nullable fields and serves them back as text
 * keyed by tag name. Parse maps each register to an offset from address 300 and stores it in the
 * matching field. Some registers are split into two byte fields and some pairs are joined into
 * 32-bit values. Parse also records a version number, and the byte properties compare against it
 * to decide whether their values are visible. GetValue turns a tag into a string through those
 * properties, and successive Parse calls over different windows add to the same object because
 * fields outside a window are left untouched.
 */
using System;
using System.Linq;
using System.Data;

using WELBERIA;

using GallaTia;
using static OBRITO.ConfigurationEnumerations;

namespace OBRITO
{
    /// <summary>
    /// Holds one decoded snapshot; siteID, IoprDateTime and Quality are metadata that Parse never
    /// touches, so callers set them separately.
    /// </summary>
    public class Iopr
    {
        #region Define
        /// <summary>
        /// Offsets relative to IoprStartAddress, not absolute addresses. Members sharing a value
        /// name the two halves of one register: the first of each pair is the low byte and the
        /// second the high byte. Only the first name of each pair appears as a case label in Parse,
        /// since a switch cannot repeat a value.
        /// </summary>
        public enum eIopr : int
        {
            aScnt = 0,
            aMtAl = 1,
            /// <summary>
            /// Occupies offsets 18 and 19; Parse reads the pair as one 32-bit value starting here.
            /// </summary>
            aTsWs = 18,
            aSwSe_Eldw = 20,
            aSwSe_Aldw = 20,
            aSwSe_OpMg = 21,
            aSwSe_XmCb = 21,
            aSwSe_Nron = 22,
            aSwSe_Masc = 22,

            aAuMR = 82,
            aAuCd = 83,
            aAuAc = 85,
            aAuMt = 88,
            aAuCu = 89,
            /// <summary>
            /// Spans offsets 92 and 93 as one 32-bit value; offsets between the Au members that
            /// have no name here are ignored by Parse.
            /// </summary>
            aAuTs = 92,
        }
        #endregion Define

        #region Begin Field Define
        /// <summary>
        /// Parse accepts start addresses 300 through 399 only, that is from this value up to but
        /// excluding this value plus IoprSize.
        /// </summary>
        public const int IoprStartAddress = 300;
        public const int IoprSize = ( int ) 100;
        private long _siteID;
        /// <summary>
        /// Set to the construction time in UTC and formatted by the date and time tags of GetValue;
        /// Parse does not update it.
        /// </summary>
        private System.DateTime _IoprDateTime;
        private eQuality _Quality;

        /// <summary>
        /// Version given to the last Parse, 1024 until then. Every SwSe getter compares against it,
        /// so a new version changes what they return without touching the stored bytes.
        /// </summary>
        private ushort _Vrsn;

        /// <summary>
        /// Each register-backed field stays null until Parse or a setter fills it; GetValue reports
        /// null as an empty string.
        /// </summary>
        private UInt16? _Scnt;
        private UInt16? _MtAl;
        private UInt32? _TsWs;
        private byte? _SwSe_Eldw;
        private byte? _SwSe_Aldw;
        private byte? _SwSe_OpMg;
        private byte? _SwSe_XmCb;
        private byte? _SwSe_Nron;
        private byte? _SwSe_Masc;
        private byte? _AuMR;
        private byte? _AuCd;
        private byte? _AuAc;
        private byte? _AuMt;
        private byte? _AuCu;
        private UInt32? _AuTs;
        #endregion Define

        #region Being Field Property
        public long siteID { get { return _siteID; } set { _siteID = value; } }

        public DateTime IoprDateTime { get { return _IoprDateTime; } set { _IoprDateTime = value; } }
        public eQuality Quality { get { return _Quality; } set { _Quality = value; } }
        
        public UInt16? Scnt { get { return _Scnt; } set { _Scnt = value; } }
        public UInt16? MtAl { get { return _MtAl; } set { _MtAl = value; } }
        /// <summary>
        /// Reads bit b of MtAl through Util.GetBIT. Both a b of 16 or more and an unfilled MtAl
        /// yield null without calling GetBIT. For example, b = 3 reads bit index 3, and b = 16
        /// returns null.
        /// </summary>
        public bool? MtAlx ( byte b )
        {
            if ( b >= 16 ) return null;
            if ( ! _MtAl.HasValue ) return null;
            return Util.GetBIT ( _MtAl.Value , b );
        }
        /// <summary>
        /// Read-only, so only Parse can fill it, by joining the registers at offsets 18 and 19.
        /// </summary>
        public UInt32? TsWs { get { return _TsWs; } }

        /// <summary>
        /// Visible only when the stored version is at least 518. The setter stores regardless, so a
        /// value set while the version is lower stays hidden until a later Parse raises the
        /// version.
        /// </summary>
        public byte? SwSe_Eldw { get { if ( _Vrsn < 518 ) return null; else return _SwSe_Eldw; } set { _SwSe_Eldw = value; } }
        /// <summary>
        /// Each flag reads through the gated byte property, so its HasValue check already covers
        /// the version. The flags are bits 0, 1, 2 and 7 of the byte; bits 3 to 6 are not exposed.
        /// </summary>
        public bool? SwSe_Eldw_Bkpl { get { if ( ! SwSe_Eldw.HasValue ) return null; if ( _Vrsn < 518 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Eldw.Value , 0 ); } }
        public bool? SwSe_Eldw_Prt1 { get { if ( ! SwSe_Eldw.HasValue ) return null; if ( _Vrsn < 518 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Eldw.Value , 1 ); } }
        public bool? SwSe_Eldw_Prt2 { get { if ( ! SwSe_Eldw.HasValue ) return null; if ( _Vrsn < 518 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Eldw.Value , 2 ); } }
        /// <summary>
        /// Needs version 768, a higher bar than the other Eldw flags: with version 600 the byte and
        /// bits 0 to 2 are readable but this returns null.
        /// </summary>
        public bool? SwSe_Eldw_Ntwk { get { if ( ! SwSe_Eldw.HasValue ) return null; if ( _Vrsn < 768 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Eldw.Value , 7 ); } }

        /// <summary>
        /// High byte of the register at offset 20, gated at version 1024, so the constructor's
        /// default version already passes this check.
        /// </summary>
        public byte? SwSe_Aldw { get { if ( _Vrsn < 1024 ) return null; else return _SwSe_Aldw; } set { _SwSe_Aldw = value; } }
        public bool? SwSe_Aldw_Bkpl { get { if ( ! SwSe_Aldw.HasValue ) return null; if ( _Vrsn < 1024 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Aldw.Value , 0 ); } }
        public bool? SwSe_Aldw_Prt1 { get { if ( ! SwSe_Aldw.HasValue ) return null; if ( _Vrsn < 1024 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Aldw.Value , 1 ); } }
        public bool? SwSe_Aldw_Prt2 { get { if ( ! SwSe_Aldw.HasValue ) return null; if ( _Vrsn < 1024 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Aldw.Value , 2 ); } }
        public bool? SwSe_Aldw_Ntwk { get { if ( ! SwSe_Aldw.HasValue ) return null; if ( _Vrsn < 1024 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Aldw.Value , 7 ); } }

        /// <summary>
        /// Low byte of offset 21, gated at 1025, so on a fresh object with version 1024 it returns
        /// null even if the setter was used.
        /// </summary>
        public byte? SwSe_OpMg { get { if ( _Vrsn < 1025 ) return null; else return _SwSe_OpMg; } set { _SwSe_OpMg = value; } }
        public bool? SwSe_OpMg_Bkpl { get { if ( ! SwSe_OpMg.HasValue ) return null; if ( _Vrsn < 1025 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_OpMg.Value , 0 ); } }
        public bool? SwSe_OpMg_Prt1 { get { if ( ! SwSe_OpMg.HasValue ) return null; if ( _Vrsn < 1025 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_OpMg.Value , 1 ); } }
        public bool? SwSe_OpMg_Prt2 { get { if ( ! SwSe_OpMg.HasValue ) return null; if ( _Vrsn < 1025 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_OpMg.Value , 2 ); } }
        public bool? SwSe_OpMg_Ntwk { get { if ( ! SwSe_OpMg.HasValue ) return null; if ( _Vrsn < 1025 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_OpMg.Value , 7 ); } }

        /// <summary>
        /// High byte of offset 21, sharing the 1025 gate with OpMg, so both halves of that register
        /// appear or vanish together.
        /// </summary>
        public byte? SwSe_XmCb { get { if ( _Vrsn < 1025 ) return null; else return _SwSe_XmCb; } set { _SwSe_XmCb = value; } }
        public bool? SwSe_XmCb_Bkpl { get { if ( ! SwSe_XmCb.HasValue ) return null; if ( _Vrsn < 1025 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_XmCb.Value , 0 ); } }
        public bool? SwSe_XmCb_Prt1 { get { if ( ! SwSe_XmCb.HasValue ) return null; if ( _Vrsn < 1025 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_XmCb.Value , 1 ); } }
        public bool? SwSe_XmCb_Prt2 { get { if ( ! SwSe_XmCb.HasValue ) return null; if ( _Vrsn < 1025 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_XmCb.Value , 2 ); } }
        public bool? SwSe_XmCb_Ntwk { get { if ( ! SwSe_XmCb.HasValue ) return null; if ( _Vrsn < 1025 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_XmCb.Value , 7 ); } }

        /// <summary>
        /// Low byte of offset 22, gated at 1024.
        /// </summary>
        public byte? SwSe_Nron { get { if ( _Vrsn < 1024 ) return null; else return _SwSe_Nron; } set { _SwSe_Nron = value; } }
        public bool? SwSe_Nron_Bkpl { get { if ( ! SwSe_Nron.HasValue ) return null; if ( _Vrsn < 1024 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Nron.Value , 0 ); } }
        public bool? SwSe_Nron_Prt1 { get { if ( ! SwSe_Nron.HasValue ) return null; if ( _Vrsn < 1024 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Nron.Value , 1 ); } }
        public bool? SwSe_Nron_Prt2 { get { if ( ! SwSe_Nron.HasValue ) return null; if ( _Vrsn < 1024 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Nron.Value , 2 ); } }
        public bool? SwSe_Nron_Ntwk { get { if ( ! SwSe_Nron.HasValue ) return null; if ( _Vrsn < 1024 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Nron.Value , 7 ); } }

        /// <summary>
        /// High byte of offset 22, gated at 1030. A version from 1024 to 1029 therefore exposes
        /// Nron but not Masc from the same register.
        /// </summary>
        public byte? SwSe_Masc { get { if ( _Vrsn < 1030 ) return null; else return _SwSe_Masc; } set { _SwSe_Masc = value; } }
        public bool? SwSe_Masc_Bkpl { get { if ( ! SwSe_Masc.HasValue ) return null; if ( _Vrsn < 1030 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Masc.Value , 0 ); } }
        public bool? SwSe_Masc_Prt1 { get { if ( ! SwSe_Masc.HasValue ) return null; if ( _Vrsn < 1030 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Masc.Value , 1 ); } }
        public bool? SwSe_Masc_Prt2 { get { if ( ! SwSe_Masc.HasValue ) return null; if ( _Vrsn < 1030 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Masc.Value , 2 ); } }
        public bool? SwSe_Masc_Ntwk { get { if ( ! SwSe_Masc.HasValue ) return null; if ( _Vrsn < 1030 ) return null; else return Util.GetBIT ( ( UInt16 ) SwSe_Masc.Value , 7 ); } }

        /// <summary>
        /// The Au fields are not gated by version; each holds the low eight bits of its own
        /// register.
        /// </summary>
        public byte? AuMR { get { return _AuMR; } set { _AuMR = value; } }
        public byte? AuCd { get { return _AuCd; } set { _AuCd = value; } }
        public byte? AuAc { get { return _AuAc; } set { _AuAc = value; } }
        public byte? AuMt { get { return _AuMt; } set { _AuMt = value; } }
        public byte? AuCu { get { return _AuCu; } set { _AuCu = value; } }
        /// <summary>
        /// Unlike TsWs, AuTs also has a setter, so callers can fill it without Parse.
        /// </summary>
        public UInt32? AuTs { get { return _AuTs; } set { _AuTs = value; } }
        #endregion Being Field Property

        #region Constructor
        /// <summary>
        /// Starts with every register field null and the version at 1024. The Aldw and Nron getters
        /// pass their version gate but still return null until data arrives. Quality starts as
        /// None_No_Value.
        /// </summary>
        public Iopr ( )
            : base ( )
        {
            _siteID = 0;
            _IoprDateTime = System.DateTime.UtcNow;
            _Quality = eQuality.None_No_Value;

            _Vrsn = 1024;
            _Scnt = null;
            _MtAl = null;
            _TsWs = null;
            _SwSe_Eldw = null;
            _SwSe_Aldw = null;
            _SwSe_OpMg = null;
            _SwSe_XmCb = null;
            _SwSe_Nron = null;
            _SwSe_Masc = null;
            _AuMR = null;
            _AuCd = null;
            _AuAc = null;
            _AuMt = null;
            _AuCu = null;
            _AuTs = null;
        }
        #endregion Constructor

        #region Method
        /// <summary>
        /// Stores regValues[i] as the register at startAddress + i. Returns false when startAddress
        /// is outside 300..399 or when anything throws, which is logged. Otherwise it returns true,
        /// even if no register matched a known offset. Fields whose offsets the block does not
        /// cover keep their earlier values.
        /// </summary>
        public bool Parse ( bool bSwapW , ushort Vrsn , ushort startAddress , ushort[] regValues )
        {
            bool rBool = false;
            try
            {
                // Only the start is range-checked; registers that run past offset 99 simply match
                // no case below.
                if ( startAddress < IoprStartAddress || startAddress >= ( IoprStartAddress + IoprSize ) ) return false;

                Util util = new Util ( );
                // Saved before decoding so the byte cases below and all later getter calls use it.
                // The saved value is kept even when the loop later throws.
                _Vrsn = Vrsn;
                for ( int i = 0; i < regValues.Count<ushort> ( ) ; i++ )
                {
                    // Offset of this register from 300. Example: startAddress 318 with two values
                    // gives offsets 18 and 19, so i = 0 hits the TsWs case and i = 1 matches
                    // nothing.
                    switch ( startAddress + i - IoprStartAddress )
                    {
                        case ( int ) eIopr.aScnt :
                            _Scnt = regValues [ i ];
                            break;

                        case ( int ) eIopr.aMtAl :
                            _MtAl = regValues [ i ];
                            break;

                        case ( int ) eIopr.aTsWs :
                            // Needs the next register in the same array. A block that ends at
                            // offset 18 leaves TsWs unchanged, and a block starting at 319 never
                            // sets it. bSwapW is passed through to GetUInt32 with the later
                            // register first.
                            if ( ( i + 1 ) < regValues.Count<ushort> ( ) ) _TsWs = OBRITO.Util.GetUInt32 ( bSwapW , regValues [ i + 1 ] , regValues [ i ] );
                            break;

                        case ( int ) eIopr.aSwSe_Eldw :
                            // One register feeds two byte fields, and each half is stored only if
                            // the version reaches that field's threshold; otherwise the field
                            // keeps its earlier value. Example: version 1024 stores both halves
                            // here, while version 600 stores only the low byte into Eldw.
                            if ( _Vrsn >= 518 ) _SwSe_Eldw = OBRITO.Util.GetLoByte ( regValues [ i ] );
                            if ( _Vrsn >= 1024 ) _SwSe_Aldw = OBRITO.Util.GetHiByte ( regValues [ i ] );
                            break;

                        case ( int ) eIopr.aSwSe_OpMg :
                            // Both halves need 1025, so with the default 1024 this register is
                            // read but nothing is stored.
                            if ( _Vrsn >= 1025 ) _SwSe_OpMg = OBRITO.Util.GetLoByte ( regValues [ i ] );
                            if ( _Vrsn >= 1025 ) _SwSe_XmCb = OBRITO.Util.GetHiByte ( regValues [ i ] );
                            break;

                        case ( int ) eIopr.aSwSe_Nron :
                            // With version 1024 the low byte goes to Nron and the high byte is
                            // dropped; a version of 1030 or more stores both.
                            if ( _Vrsn >= 1024 ) _SwSe_Nron = OBRITO.Util.GetLoByte ( regValues [ i ] );
                            if ( _Vrsn >= 1030 ) _SwSe_Masc = OBRITO.Util.GetHiByte ( regValues [ i ] );
                            break;

                        case ( int ) eIopr.aAuMR :
                            // In the default unchecked context the cast keeps only the low eight
                            // bits, so a register value of 0x0105 stores 5; the same applies to
                            // the other Au byte cases.
                            _AuMR = ( byte ) regValues [ i ];
                            break;

                        case ( int ) eIopr.aAuCd :
                            _AuCd = ( byte ) regValues [ i ];
                            break;

                        case ( int ) eIopr.aAuAc :
                            _AuAc = ( byte ) regValues [ i ];
                            break;

                        case ( int ) eIopr.aAuMt :
                            _AuMt = ( byte ) regValues [ i ];
                            break;

                        case ( int ) eIopr.aAuCu :
                            _AuCu = ( byte ) regValues [ i ];
                            break;

                        case ( int ) eIopr.aAuTs :
                            // Same pairing rule as TsWs, using offsets 92 and 93; a block ending
                            // at 92 leaves AuTs unchanged.
                            if ( ( i + 1 ) < regValues.Count<ushort> ( ) ) _AuTs = OBRITO.Util.GetUInt32 ( bSwapW , regValues [ i + 1 ] , regValues [ i ] );
                            break;
                    }
                }
                rBool = true;
            }
            catch ( Exception ex )
            {
                // Fixed name passed to the exception log so entries identify this method.
                string strFunctionName = "OBRITO.Iopr.Parse()";
                ExceptionLog.AddExceptionLog ( ex , strFunctionName );
                rBool = false;
            }
            return rBool;
        }
        /// <summary>
        /// Matches tag by exact, case-sensitive comparison and writes its text into value. Returns
        /// true for every recognised tag even when the field is empty. Returns false, with value
        /// empty, for an unknown tag or an exception.
        /// </summary>
        public bool GetValue ( string tag , out string value )
        {
            bool rBool = false;
            value = string.Empty;

            try
            {
                if ( tag == "DateTime" )
                {
                    // All date and time tags format IoprDateTime as stored, without any time-zone
                    // conversion. In these custom formats the colons take the current culture's
                    // time separator.
                    value = IoprDateTime.ToString ( "yyyy-MM-dd HH:mm:ss" );
                    return true;
                }
                else if ( tag == "ISO-8601" )
                {
                    // T and Z are written as literal characters by this custom format.
                    value = IoprDateTime.ToString ( "yyyy-MM-ddTHH:mm:ssZ" );
                    return true;
                }
                else if ( tag == "Date" )
                {
                    value = IoprDateTime.ToString ( "yyyy-MM-dd" );
                    return true;
                }
                else if ( tag == "Time" )
                {
                    value = IoprDateTime.ToString ( "HH:mm:ss" );
                    return true;
                }
                else if ( tag == "Scnt" )
                {
                    // An unfilled value gives an empty string yet still returns true. A caller can
                    // therefore tell "known tag, no data" from "unknown tag" only by the return
                    // value.
                    if ( Scnt.HasValue )
                        value = Scnt.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl" )
                {
                    if ( MtAl.HasValue )
                        value = MtAl.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[00]" )
                {
                    // The bit tags test _MtAl directly and print True or False from MtAlx; the
                    // tags 00 to 15 cover the whole 16-bit word.
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 0 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[01]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 1 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[02]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 2 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[03]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 3 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[04]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 4 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[05]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 5 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[06]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 6 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[07]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 7 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[08]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 8 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[09]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 9 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[10]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 10 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[11]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 11 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[12]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 12 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[13]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 13 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[14]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 14 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "MtAl[15]" )
                {
                    if ( _MtAl.HasValue )
                        value = MtAlx ( 15 ).ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "TsWs" )
                {
                    // Converts the 32-bit value with Util.GetDateTime. In this format the slashes
                    // are replaced by the current culture's date separator, so the text varies
                    // with culture.
                    if ( TsWs.HasValue )
                        value = OBRITO.Util.GetDateTime ( TsWs.Value ).ToString ( "yyyy/MM/dd HH:mm:ss" );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Eldw" )
                {
                    // SwSe tags go through the version-gated properties, so a byte present in its
                    // field but below its version threshold prints as empty.
                    if ( SwSe_Eldw.HasValue )
                        value = SwSe_Eldw.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Eldw.Bkpl" )
                {
                    // Flag tags print True or False, or empty when the byte or the version gate
                    // leaves the flag null.
                    if ( SwSe_Eldw_Bkpl.HasValue )
                        value = SwSe_Eldw_Bkpl.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Eldw.Prt1" )
                {
                    if ( SwSe_Eldw_Prt1.HasValue )
                        value = SwSe_Eldw_Prt1.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Eldw.Prt2" )
                {
                    if ( SwSe_Eldw_Prt2.HasValue )
                        value = SwSe_Eldw_Prt2.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Eldw.Ntwk" )
                {
                    // Empty for versions below 768 even when the other Eldw flags print values.
                    if ( SwSe_Eldw_Ntwk.HasValue )
                        value = SwSe_Eldw_Ntwk.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Aldw" )
                {
                    if ( SwSe_Aldw.HasValue )
                        value = SwSe_Aldw.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Aldw.Bkpl" )
                {
                    if ( SwSe_Aldw_Bkpl.HasValue )
                        value = SwSe_Aldw_Bkpl.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Aldw.Prt1" )
                {
                    if ( SwSe_Aldw_Prt1.HasValue )
                        value = SwSe_Aldw_Prt1.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Aldw.Prt2" )
                {
                    if ( SwSe_Aldw_Prt2.HasValue )
                        value = SwSe_Aldw_Prt2.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Aldw.Ntwk" )
                {
                    if ( SwSe_Aldw_Ntwk.HasValue )
                        value = SwSe_Aldw_Ntwk.ToString ( );
                    else
                        value = string.Empty;

                    return true;
                }
                else if ( tag == "SwSe.OpMg" )
                {
                    // Empty on an object still at the default version 1024, because OpMg needs
                    // 1025.
                    if ( SwSe_OpMg.HasValue )
                        value = SwSe_OpMg.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.OpMg.Bkpl" )
                {
                    if ( SwSe_OpMg_Bkpl.HasValue )
                        value = SwSe_OpMg_Bkpl.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.OpMg.Prt1" )
                {
                    if ( SwSe_OpMg_Prt1.HasValue )
                        value = SwSe_OpMg_Prt1.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.OpMg.Prt2" )
                {
                    if ( SwSe_OpMg_Prt2.HasValue )
                        value = SwSe_OpMg_Prt2.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.OpMg.Ntwk" )
                {
                    if ( SwSe_OpMg_Ntwk.HasValue )
                        value = SwSe_OpMg_Ntwk.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }

                else if ( tag == "SwSe.XmCb" )
                {
                    if ( SwSe_XmCb.HasValue )
                        value = SwSe_XmCb.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.XmCb.Bkpl" )
                {
                    if ( SwSe_XmCb_Bkpl.HasValue )
                        value = SwSe_XmCb_Bkpl.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.XmCb.Prt1" )
                {
                    if ( SwSe_XmCb_Prt1.HasValue )
                        value = SwSe_XmCb_Prt1.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.XmCb.Prt2" )
                {
                    if ( SwSe_XmCb_Prt2.HasValue )
                        value = SwSe_XmCb_Prt2.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.XmCb.Ntwk" )
                {
                    if ( SwSe_XmCb_Ntwk.HasValue )
                        value = SwSe_XmCb_Ntwk.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }

                else if ( tag == "SwSe.Nron" )
                {
                    if ( SwSe_Nron.HasValue )
                        value = SwSe_Nron.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Nron.Bkpl" )
                {
                    if ( SwSe_Nron_Bkpl.HasValue )
                        value = SwSe_Nron_Bkpl.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Nron.Prt1" )
                {
                    if ( SwSe_Nron_Prt1.HasValue )
                        value = SwSe_Nron_Prt1.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Nron.Prt2" )
                {
                    if ( SwSe_Nron_Prt2.HasValue )
                        value = SwSe_Nron_Prt2.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Nron.Ntwk" )
                {
                    if ( SwSe_Nron_Ntwk.HasValue )
                        value = SwSe_Nron_Ntwk.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }

                else if ( tag == "SwSe.Masc" )
                {
                    if ( SwSe_Masc.HasValue )
                        value = SwSe_Masc.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Masc.Bkpl" )
                {
                    // Empty for versions below 1030, even when the Nron tags from the same
                    // register print values.
                    if ( SwSe_Masc_Bkpl.HasValue )
                        value = SwSe_Masc_Bkpl.ToString ( );
                    else
                        value = string.Empty;

                    return true;
                }
                else if ( tag == "SwSe.Masc.Prt1" )
                {
                    if ( SwSe_Masc_Prt1.HasValue )
                        value = SwSe_Masc_Prt1.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Masc.Prt2" )
                {
                    if ( SwSe_Masc_Prt2.HasValue )
                        value = SwSe_Masc_Prt2.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }
                else if ( tag == "SwSe.Masc.Ntwk" )
                {
                    if ( SwSe_Masc_Ntwk.HasValue )
                        value = SwSe_Masc_Ntwk.ToString ( );
                    else
                        value = string.Empty;
                    return true;
                }

                else if ( tag == "AuMR" )
                {
                    // Nullable ToString returns an empty string when there is no value. These Au
                    // tags therefore print empty like the others without a HasValue check.
                    value = _AuMR.ToString ( );
                    return true;
                }
                else if ( tag == "AuCd" )
                {
                    value = _AuCd.ToString ( );
                    return true;
                }
                else if ( tag == "AuAc" )
                {
                    value = _AuAc.ToString ( );
                    return true;
                }
                else if ( tag == "AuMt" )
                {
                    value = _AuMt.ToString ( );
                    return true;
                }
                else if ( tag == "AuCu" )
                {
                    value = _AuCu.ToString ( );
                    return true;
                }
                else if ( tag == "AuTs" )
                {
                    // Same conversion and culture-dependent format as TsWs.
                    if ( AuTs.HasValue )
                        value = OBRITO.Util.GetDateTime ( AuTs.Value ).ToString ( "yyyy/MM/dd HH:mm:ss" );
                    else
                        value = string.Empty;
                    return true;
                }
                else
                {
                    // An unknown tag falls through here and leaves the result false.
                    rBool = false;
                    value = string.Empty;
                }
            }
            catch ( Exception ex )
            {
                // Includes the tag in the logged name so the log shows which lookup failed.
                string strFunctionName = "OBRITO.Iopr.GetValue(" + tag + ")";
                ExceptionLog.AddExceptionLog ( ex , strFunctionName );
                rBool = false;
            }

            return rBool;
        }
        #endregion Method
    }
}
