/*
 * Decodes one meter's slice of a flat 16-bit register map into nullable typed values, and renders
 * any of them as text by tag name. Parse finds the meter's block from meterID, so meterID must be
 * set before Parse is called. Parse then stores the firmware version and matches each register's
 * offset within the block against the eMrsl constants, decoding single words, byte halves, 32-bit
 * integers and two-register floats. The stored version is state shared with the getters, and
 * several of them hide values below a threshold. Repeated Parse calls over different ranges build
 * up one record, which GetValue reads back through the same getters.
 */
using System;
using System.Linq;
using System.Data;
using System.IO.Ports;
using WELBERIA;
using System.DirectoryServices;
using System.Xml.Serialization;
using static OBRITO.ConfigurationEnumerations;
  
namespace OBRITO
{
    /// <summary>
    /// One meter's block of result registers, decoded into nullable typed values. A null value
    /// means the register was never read in a covering block, or the firmware version is too old to
    /// show it. Parse fills the fields, and GetValue renders any of them as text by tag name.
    /// </summary>
    public class Mrsl
    {
        /// <summary>
        /// Register offsets relative to the start of this meter's block. Two-register values
        /// (32-bit integers and floats) occupy the listed offset and the one after it. Parse
        /// switches on these constants, so an offset that changes here changes how the registers
        /// are decoded.
        /// </summary>
        public enum eMrsl
        {
            /// <summary>
            /// Parse decodes offset 0 as a 32-bit integer from registers 0 and 1. Offsets 2 and 3
            /// have no constant. Registers read there still reach the switch in Parse, but they
            /// match no case and leave every field untouched.
            /// </summary>
            aTstp    = 0,
			/// <summary>
			/// The six FpAc constants step by two from 4 to 14, because each one names a float that
			/// spans two registers. For example, aFpAc_Eg at 6 uses registers 6 and 7 and ends just
			/// before aFpAc_Nt at 8. A constant added between them would overlap an existing pair.
			/// </summary>
			aFpAc_Ms = 4, 
			aFpAc_Eg = 6, 
			aFpAc_Nt = 8, 
			aFpAc_Gr =10, 
			aFpAc_St =12, 
			aFpAc_Wt =14, 
			/// <summary>
			/// aEvnt and aAlrm are single registers at 16 and 17, which Parse stores without
			/// conversion. Offsets 18 and 19 have no constant, so a read across them changes
			/// nothing at those positions.
			/// </summary>
			aEvnt    =16, 
			aAlrm    =17,
			/// <summary>
			/// aScnP, aScnC and aVSrc take one register each, at 20, 21 and 22. The next constant
			/// is aPtik at 26, so offsets 23 to 25 decode to nothing.
			/// </summary>
			aScnP    =20, 
			aScnC    =21, 
			aVSrc =22, 
			/// <summary>
			/// aPtik, aScpd and aMalm are each two registers wide and are decoded as 32-bit
			/// integers. aPtik uses 26 and 27, aScpd uses 28 and 29, and aMalm uses 30 and 31,
			/// ending just before the first LgAl word at 32.
			/// </summary>
			aPtik    =26, 
			aScpd    =28, 
			aMalm    =30, 
			/// <summary>
			/// Offsets 32 to 37 hold one alarm word each, one register per input. The word at 32 is
			/// stored once and read back under three getter names: LgAl_DifP, LgAl_Frat and
			/// LgAl_Pfrq.
			/// </summary>
			aLgAl_PriI =32,
			aLgAl_Temp =33,
			aLgAl_Pres =34,
			aLgAl_DnsF =35,
			aLgAl_Wtrc =36,
			aLgAl_PlsC =37,
			/// <summary>
			/// From 38 to 45, Parse splits each register into bytes. Offsets 38, 39 and 41 fill two
			/// fields each, one from each byte. Offsets 40, 42, 43 and 45 fill one field from the
			/// low byte, and 44 fills one from the high byte.
			/// </summary>
			aErCa_DnsC =38,
			aErCa_Vprs =39,
			aErCa_Wtmp =40,
			/// <summary>
			/// aErCa_WtHi and aErCa_Saln share 41 because one register holds both values, one in
			/// the low byte and one in the high byte. The switch in Parse can list only one of the
			/// two names, since a second case label with the same constant does not compile.
			/// </summary>
			aErCa_WtHi =41,
			aErCa_Saln =41,
			aErCa_Zclc =42,
			aErCa_StcP =43,
			aErCa_AzCz =44,
			aErCa_OrCz =45,
			/// <summary>
			/// aDnCS, aSenb and aSmAl are single 16-bit words at 49, 50 and 51. aCmAl at 52 is a
			/// 32-bit word spanning 52 and 53. Offsets 46 to 48 have no constant.
			/// </summary>
			aDnCS    =49, 
			aSenb    =50, 
			aSmAl    =51, 
			aCmAl    =52, 
			/// <summary>
			/// aI3tb and aI3pb are float pairs at 58 to 59 and 60 to 61. Offsets 54 to 57 and 62 to
			/// 63 have no constant, so registers there pass through Parse unread.
			/// </summary>
			aI3tb    =58, 
			aI3pb    =60, 
			/// <summary>
			/// The raw input floats occupy 64 to 73, two registers each. The scaled input floats
			/// start at aInSc_PriI and occupy 76 to 85. Offsets 74 and 75 fall between the two
			/// groups and decode to nothing.
			/// </summary>
			aInRw_PriI =64,
			aInRw_Temp =66,
			aInRw_Pres =68,
			aInRw_DnsF =70,
			aInRw_Wtrc =72,
			aInSc_PriI =76,
			aInSc_Temp =78,
			aInSc_Pres =80,
			aInSc_DnsF =82,
			aInSc_Wtrc =84,
			/// <summary>
			/// aPlsQ and aPlsZ are single registers at 90 and 91. aPlsO, aPlsS, aPlsC and aPlsI are
			/// 32-bit counts on the even offsets 92 to 98, so aPlsI ends at 99, just before the
			/// float aPfrq at 100.
			/// </summary>
			aPlsQ    =90, 
			aPlsZ    =91, 
 			aPlsO    =92, 
			aPlsS    =94, 
			aPlsC    =96, 
			aPlsI    =98, 
			/// <summary>
			/// From aPfrq at 100 to the end of the list, every constant names a float pair and sits
			/// on an even offset. Gaps such as 106 to 109 and 116 to 119 have no constant and are
			/// skipped by Parse.
			/// </summary>
			aPfrq   =100, 
			aKfac   =102, 
			aMfac   =104, 
			aTmpA   =110, 
			aPrsA   =112, 
			aDFrq   =114, 
			aMolm   =120, 
			aIgrd   =122, 
			aZref   =124, 
			aMdRf   =126, 
			aAdRf   =128, 
			aGref   =130, 
			aZflw   =132, 
			aMdFl   =134, 
			aAdFl   =136, 
			aIfpv   =140, 
			/// <summary>
			/// Parse decodes the A8 group at 142, 144, 146 and 158 only when the version passed to
			/// it is 1026 or more. Offsets 148 to 157, between aA8HV and aA8rG, have no constant.
			/// </summary>
			aA8HN   =142, 
			aA8HM   =144, 
			aA8HV   =146, 
			aA8rG   =158, 
			aIxtf   =160, 
			aIdfp   =162, 
			aI3do   =164, 
			aI3dt   =166, 
			aI3bt   =168, 
			aIfdn   =170, 
			aIvsc   =172, 
			aI3qh   =174, 
			aI3ev   =176, 
			aI3yy   =178, 
			aI3cd   =180, 
			aI3cf   =182, 
			aI3re   =184, 
			/// <summary>
			/// aI3tm resumes at 204 after aI3re at 184, so Parse skips offsets 186 to 203. The same
			/// holds for 216 to 221 before aAlfa and for 258 to 261 before aMlKf.
			/// </summary>
			aI3tm   =204, 
			aI3pm   =206, 
			aCprm   =208, 
			aHtgN   =210, 
			aHtgM   =212, 
			aHtgV   =214, 
			aAlfa   =222, 
			aCtpC   =224, 
			aCswM   =226, 
			aDnWF   =228, 
			aCtwU   =230, 
			aCtwA   =232, 
			aSaln   =234, 
			aVpsA   =236, 
			aDnAT   =238, 
			aHydC   =240, 
			aDnsR   =242, 
			aVpsG   =244, 
			aCplA   =246, 
			aCplB   =248, 
			aCplF   =250, 
			aCtlC   =252, 
			aCplC   =254, 
			aCswF   =256, 
			aMlKf   =262, 
			aMltR_Ms=264, 
			aMltR_Eg=266, 
			aMltR_Vl=268, 
			aMltA_Ms=270, 
			aMltA_Eg=272, 
			aMltA_Vl=274, 
			aIncr_Ms=276, 
			aIncr_Eg=278, 
			aIncr_Nt=280, 
			aIncr_Gr=282, 
			aIncr_St=284, 
			aIncr_Wt=286, 
			aRate_Ms=288, 
			aRate_Eg=290, 
			aRate_Nt=292, 
			aRate_Gr=294, 
			aRate_St=296, 
			/// <summary>
			/// aRate_Wt is the highest constant. Its float spans 298 and 299, the last two
			/// registers inside MrslSize of 300. A constant at 300 or above would lie outside the
			/// block size that the bounds check in Parse relies on.
			/// </summary>
			aRate_Wt=298 
        };
        /// <summary>
        /// Every decoded field starts as null, so a value not covered by a later Parse reads back
        /// as null and GetValue renders it as an empty string.
        /// </summary>
        public Mrsl()
        {
            // Both identifiers start at 0. If meterID is left at 0, Parse computes (0 - 1) * 1000
            // = -1000, and the ushort cast wraps that to 64536. Only start addresses from 64536
            // upward would then pass the bounds check, so the real meterID has to be assigned
            // before the first Parse.
            _siteID = 0;
            _meterID = 0;
            // The time stamp defaults to the moment of construction, in UTC. Parse never touches
            // it. The DateTime, ISO-8601, Date and Time tags in GetValue therefore show this
            // construction time unless a caller assigns MrslDateTime.
            _MrslDateTime = DateTime.UtcNow;
            // The quality stays at None_No_Value until a caller sets it. Parse never changes it.
            _Quality = eQuality.None_No_Value;

            // This is the default firmware version until Parse sets the real one. Until then, the
            // version-gated getters answer as if the firmware were 1024. For example, A8HN (needs
            // 1026) and PlsQ (needs 1025) read null, while ErCa_StcP (needs 1024) reads through.
            _Vrsn = 1024;
            _Tstp = null;
            _FpAc_Ms = null;
            _FpAc_Eg = null;
            _FpAc_Nt = null;
            _FpAc_Gr = null;
            _FpAc_St = null;
            _FpAc_Wt = null;
            _Evnt = null;
            _Alrm = null;
            _ScnP = null;
            _ScnC = null;
            _VSrc = null;
            _Ptik = null;
            _Scpd = null;
            _Malm = null;
            _LgAl_PriI = null;
            _LgAl_Temp = null;
            _LgAl_Pres = null;
            _LgAl_DnsF = null;
            _LgAl_Wtrc = null;
            _LgAl_PlsC = null;
            _ErCa_DnsC = null;
            // _ErCa_TmpC and _ErCa_PrsC have no eMrsl constant of their own. Parse fills them only
            // from the high bytes of offsets 38 and 39, inside the cases for _ErCa_DnsC and
            // _ErCa_Vprs.
            _ErCa_TmpC = null;
            _ErCa_Vprs = null;
            _ErCa_PrsC = null;
            _ErCa_Wtmp = null;
            _ErCa_WtHi = null;
            _ErCa_Saln = null;
            _ErCa_Zclc = null;
            _ErCa_StcP = null;
            _ErCa_AzCz = null;
            _ErCa_OrCz = null;
            _DnCS = null;
            _Senb = null;
            _SmAl = null;
            _CmAl = null;
            _I3tb = null;
            _I3pb = null;
            _InRw_PriI = null;
            _InRw_Temp = null;
            _InRw_Pres = null;
            _InRw_DnsF = null;
            _InRw_Wtrc = null;
            _InSc_PriI = null;
            _InSc_Temp = null;
            _InSc_Pres = null;
            _InSc_DnsF = null;
            _InSc_Wtrc = null;
            _PlsQ = null;
            _PlsZ = null;
            _PlsO = null;
            _PlsS = null;
            _PlsC = null;
            _PlsI = null;
            _Pfrq = null;
            _Kfac = null;
            _Mfac = null;
            _TmpA = null;
            _PrsA = null;
            _DFrq = null;
            _Molm = null;
            _Igrd = null;
            _Zref = null;
            _MdRf = null;
            _AdRf = null;
            _Gref = null;
            _Zflw = null;
            _MdFl = null;
            _AdFl = null;
            _Ifpv = null;
            _A8HN = null;
            _A8HM = null;
            _A8HV = null;
            _A8rG = null;
            _Ixtf = null;
            _Idfp = null;
            _I3do = null;
            _I3dt = null;
            _I3bt = null;
            _Ifdn = null;
            _Ivsc = null;
            _I3qh = null;
            _I3ev = null;
            _I3yy = null;
            _I3cd = null;
            _I3cf = null;
            _I3re = null;
            _I3tm = null;
            _I3pm = null;
            _Cprm = null;
            _HtgN = null;
            _HtgM = null;
            _HtgV = null;
            _Alfa = null;
            _CtpC = null;
            _CswM = null;
            _DnWF = null;
            _CtwU = null;
            _CtwA = null;
            _Saln = null;
            _VpsA = null;
            _DnAT = null;
            _HydC = null;
            _DnsR = null;
            _VpsG = null;
            _CplA = null;
            _CplB = null;
            _CplF = null;
            _CtlC = null;
            _CplC = null;
            _CswF = null;
            _MlKf = null;
            _MltR_Ms = null;
            _MltR_Eg = null;
            _MltR_Vl = null;
            _MltA_Ms = null;
            _MltA_Eg = null;
            _MltA_Vl = null;
            _Incr_Ms = null;
            _Incr_Eg = null;
            _Incr_Nt = null;
            _Incr_Gr = null;
            _Incr_St = null;
            _Incr_Wt = null;
            _Rate_Ms = null;
            _Rate_Eg = null;
            _Rate_Nt = null;
            _Rate_Gr = null;
            _Rate_St = null;
            _Rate_Wt = null;
        }
        /// <summary>
        /// Block geometry. Each meter's block starts nMofs registers after the previous one and
        /// spans MrslSize registers. For example, meterID 3 starts at (3 - 1) * 1000 = 2000.
        /// </summary>
        public const int MrslStartAddress = 0;
        /// <summary>
        /// The bounds check in Parse accepts a start address up to and including meterOffset + 300.
        /// A start exactly 300 past the base maps every index to offset 300 or more, where no
        /// constant lies. Parse then stores the version, changes no field and still returns true.
        /// </summary>
        public const int MrslSize = 300;
        /// <summary>
        /// nMofs is the stride between meter blocks. With a stride of 1000 and a 16-bit base,
        /// meterIDs 1 to 66 give bases 0 to 65000 without wrapping. meterID 67 would need 66000,
        /// which no longer fits.
        /// </summary>
        public const int nMofs = 1000;
        public const int nMbas = 0;
        public const int nIbas = 0;
        public const int nStrm = 1;
        public const int nSbas = 0;
        public const int nSofs = 0;

        private Int64 _siteID;
        private Int64 _meterID;
        private DateTime _MrslDateTime;
        private eQuality _Quality;
        /// <summary>
        /// This is the firmware version of the last Parse. The gated getters and the A8 cases in
        /// Parse compare against it.
        /// </summary>
        private ushort _Vrsn;
        /// <summary>
        /// Each backing field's type follows how Parse decodes its register: uint? for 32-bit
        /// integer pairs, ushort? for single registers and byte halves, and float? for two-register
        /// floats. Null marks a value that no Parse has decoded yet.
        /// </summary>
        private uint?  _Tstp   ;
        private float? _FpAc_Ms;
        private float? _FpAc_Eg;
        private float? _FpAc_Nt;
        private float? _FpAc_Gr;
        private float? _FpAc_St;
        private float? _FpAc_Wt;
        /// <summary>
        /// Single-register words are kept as raw ushort, with no scaling or sign conversion. A
        /// register above 32767 therefore reads back as a large positive number, not a negative
        /// one.
        /// </summary>
        private ushort? _Evnt;
        private ushort? _Alrm;
        private ushort? _ScnP;
        private ushort? _ScnC;
        private ushort? _VSrc;
        private uint?  _Ptik;
        private uint?  _Scpd;
        /// <summary>
        /// _Malm holds the 32-bit word assembled from offsets 30 and 31. Every Malm_ bit property
        /// derives from this one field, so they all change together whenever a Parse covers both
        /// registers.
        /// </summary>
        private uint? _Malm;

        private ushort? _LgAl_PriI;
        private ushort? _LgAl_Temp;
        private ushort? _LgAl_Pres;
        private ushort? _LgAl_DnsF;
        private ushort? _LgAl_Wtrc;
        private ushort? _LgAl_PlsC;

        /// <summary>
        /// The ErCa values are single bytes widened to ushort, so each stays within 0 to 255 even
        /// though the field type could hold more.
        /// </summary>
        private ushort? _ErCa_DnsC;
        private ushort? _ErCa_TmpC;
        private ushort? _ErCa_Vprs;
        private ushort? _ErCa_PrsC;
        private ushort? _ErCa_Wtmp;
        private ushort? _ErCa_WtHi;
        private ushort? _ErCa_Saln;
        private ushort? _ErCa_Zclc;
        private ushort? _ErCa_StcP;
        private ushort? _ErCa_AzCz;
        private ushort? _ErCa_OrCz;

        private ushort? _DnCS;
        private ushort? _Senb;
        private ushort? _SmAl;
        /// <summary>
        /// _CmAl is the only value Parse decodes with both the word-swap and the byte-swap flag.
        /// Every other 32-bit integer and float is decoded with the word-swap flag alone.
        /// </summary>
        private uint?  _CmAl;
        private float? _I3tb;
        private float? _I3pb;
        private float? _InRw_PriI;
        private float? _InRw_Temp;
        private float? _InRw_Pres;
        private float? _InRw_DnsF;
        private float? _InRw_Wtrc;
        private float? _InSc_PriI;
        private float? _InSc_Temp;
        private float? _InSc_Pres;
        private float? _InSc_DnsF;
        private float? _InSc_Wtrc;
        /// <summary>
        /// PlsQ and PlsZ are ushort? because each is a single register. The four pulse counters
        /// after them are uint? because each spans two registers.
        /// </summary>
        private ushort?  _PlsQ;
        private ushort?  _PlsZ;
        private uint?  _PlsO;
        private uint?  _PlsS;
        private uint?  _PlsC;
        private uint?  _PlsI;
        private float? _Pfrq;
        private float? _Kfac;
        private float? _Mfac;
        private float? _TmpA;
        private float? _PrsA;
        private float? _DFrq;
        private float? _Molm;
        private float? _Igrd;
        private float? _Zref;
        private float? _MdRf;
        private float? _AdRf;
        private float? _Gref;
        private float? _Zflw;
        private float? _MdFl;
        private float? _AdFl;
        private float? _Ifpv;
        /// <summary>
        /// A value stored here by a Parse at version 1026 or above survives a later Parse below
        /// 1026, because that later Parse skips the case instead of clearing the field. The getter
        /// hides the old value while the stored version stays lower.
        /// </summary>
        private float? _A8HN;
        private float? _A8HM;
        private float? _A8HV;
        private float? _A8rG;
        private float? _Ixtf;
        private float? _Idfp;
        private float? _I3do;
        private float? _I3dt;
        private float? _I3bt;
        private float? _Ifdn;
        private float? _Ivsc;
        private float? _I3qh;
        private float? _I3ev;
        private float? _I3yy;
        private float? _I3cd;
        private float? _I3cf;
        private float? _I3re;
        private float? _I3tm;
        private float? _I3pm;
        private float? _Cprm;
        private float? _HtgN;
        private float? _HtgM;
        private float? _HtgV;
        private float? _Alfa;
        private float? _CtpC;
        private float? _CswM;
        private float? _DnWF;
        private float? _CtwU;
        private float? _CtwA;
        private float? _Saln;
        private float? _VpsA;
        private float? _DnAT;
        private float? _HydC;
        private float? _DnsR;
        private float? _VpsG;
        private float? _CplA;
        private float? _CplB;
        private float? _CplF;
        private float? _CtlC;
        private float? _CplC;
        private float? _CswF;
        private float? _MlKf;
        private float? _MltR_Ms;
        private float? _MltR_Eg;
        private float? _MltR_Vl;
        private float? _MltA_Ms;
        private float? _MltA_Eg;
        private float? _MltA_Vl;
        private float? _Incr_Ms;
        private float? _Incr_Eg;
        private float? _Incr_Nt;
        private float? _Incr_Gr;
        private float? _Incr_St;
        private float? _Incr_Wt;
        private float? _Rate_Ms;
        private float? _Rate_Eg;
        private float? _Rate_Nt;
        private float? _Rate_Gr;
        private float? _Rate_St;
        private float? _Rate_Wt;
 
        public Int64 siteID
        {
			get { return _siteID; }
            set { _siteID = value; }
        }
        /// <summary>
        /// Parse computes the block base from this value on every call. Changing it between calls
        /// moves later reads to another block, while fields decoded for the earlier block stay in
        /// place and mix with the new ones.
        /// </summary>
        public Int64 meterID
        {
			get { return _meterID; }
            set { _meterID = value; }
        }
        public DateTime MrslDateTime
        {
			get { return _MrslDateTime; }
            set { _MrslDateTime = value; }
        }
        /// <summary>
        /// Quality is carried alongside the decoded values. Neither Parse nor GetValue reads or
        /// writes it, so it changes only through this setter.
        /// </summary>
        public eQuality Quality
        {
			get { return _Quality; }
            set { _Quality = value; }
        }

        /// <summary>
        /// Ungated getters such as this one return the stored field as it is. Their value depends
        /// only on whether some Parse covered the offset, not on the stored version.
        /// </summary>
        public uint? Tstp   { get { return _Tstp   ; } }
        public float? FpAc_Ms { get { return _FpAc_Ms; } }
        public float? FpAc_Eg { get { return _FpAc_Eg; } }
        public float? FpAc_Nt { get { return _FpAc_Nt; } }
        public float? FpAc_Gr { get { return _FpAc_Gr; } }
        public float? FpAc_St { get { return _FpAc_St; } }
        public float? FpAc_Wt { get { return _FpAc_Wt; } }
        public ushort? Evnt { get { return _Evnt; } }
        public ushort? Alrm { get { return _Alrm; } }
        public ushort? ScnP { get { return _ScnP; } }
        public ushort? ScnC { get { return _ScnC; } }
        /// <summary>
        /// This value is hidden below version 519 even if it was stored.
        /// </summary>
        public ushort? VSrc
        {
            get
            {
                // The comparison uses the version stored by the last Parse. With the constructor
                // default of 1024 the gate is already open, so VSrc reads through before any
                // Parse, as null until offset 22 is decoded.
                if (_Vrsn < 519) { return null; }
                return _VSrc;
            }
        }
        /// <summary>
        /// This value is hidden below version 768 even if it was stored.
        /// </summary>
        public uint? Ptik
        {
            get
            {
                // For example, a Parse with version 700 hides Ptik even when offsets 26 and 27
                // were decoded. A later Parse with version 768 or above reveals that stored value,
                // even if the later read does not cover those offsets.
                if (_Vrsn < 768) { return null; }
                return _Ptik;
            }
        }
        public uint? Scpd { get { return _Scpd; } }

        /// <summary>
        /// Alarm word combined from two registers. Each Malm_ property below tests one bit of it,
        /// and some bits appear only from a given firmware version.
        /// </summary>
        public uint? Malm { get { return _Malm; } }
        /// <summary>
        /// The Dp, Fr and Fq variants read the same bit (0, 1 or 2), so each bit is exposed under
        /// all three names.
        /// </summary>
        public bool? Malm_DpFl { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 0) : (bool?)null; } }
        /// <summary>
        /// Each Malm_ property reads Malm again on every call, so it reflects the word from the
        /// latest Parse that covered offsets 30 and 31, and nothing is cached between calls.
        /// </summary>
        public bool? Malm_FrFl { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 0) : (bool?)null; } }
        public bool? Malm_FqFl { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 0) : (bool?)null; } }
        public bool? Malm_DpRg { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 1) : (bool?)null; } }
        public bool? Malm_FrRg { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 1) : (bool?)null; } }
        public bool? Malm_FqRg { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 1) : (bool?)null; } }
        public bool? Malm_DpTh { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 2) : (bool?)null; } }
        public bool? Malm_FrTh { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 2) : (bool?)null; } }
        public bool? Malm_FqTh { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 2) : (bool?)null; } }
        /// <summary>
        /// From bit 3 onward, each property takes its own bit in turn, up to bit 20. Bit 21 has no
        /// property, and Malm_WtHi below takes bit 22.
        /// </summary>
        public bool? Malm_TpFl { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 3) : (bool?)null; } }
        public bool? Malm_TpRg { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 4) : (bool?)null; } }
        public bool? Malm_TpTh { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 5) : (bool?)null; } }
        public bool? Malm_PsFl { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 6) : (bool?)null; } }
        public bool? Malm_PsRg { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 7) : (bool?)null; } }
        public bool? Malm_PsTh { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 8) : (bool?)null; } }
        public bool? Malm_DnFl { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 9) : (bool?)null; } }

        public bool? Malm_DnRg { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 10) : (bool?)null; } }
        public bool? Malm_DnTh { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 11) : (bool?)null; } }

        public bool? Malm_WsFl { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 12) : (bool?)null; } }
        public bool? Malm_WsRg { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 13) : (bool?)null; } }
        public bool? Malm_WsTh { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 14) : (bool?)null; } }
        public bool? Malm_PlFl { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 15) : (bool?)null; } }

        /// <summary>
        /// Bits 16 to 20 and 22 to 24 share names with ErCa byte values, but they come from
        /// separate sources. The bit comes from the word at offsets 30 and 31, and the byte comes
        /// from offsets 38 to 42. One can be set while the other is null or zero.
        /// </summary>
        public bool? Malm_DnsC { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 16) : (bool?)null; } }
        public bool? Malm_TmpC { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 17) : (bool?)null; } }
        public bool? Malm_Vprs { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 18) : (bool?)null; } }
        public bool? Malm_PrsC { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 19) : (bool?)null; } }
        public bool? Malm_Wtmp { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 20) : (bool?)null; } }
        public bool? Malm_WtHi { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 22) : (bool?)null; } }
        /// <summary>
        /// This bit needs version 1025 or later; below that it reads null even when the word is
        /// present.
        /// </summary>
        public bool? Malm_Saln { get { return Malm.HasValue ? _Vrsn < 1025 ? (bool?)null : Util.GetBIT(Malm.Value, 23) : (bool?)null; } }
        public bool? Malm_Zclc { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 24) : (bool?)null; } }
        /// <summary>
        /// This bit needs version 513 or later.
        /// </summary>
        public bool? Malm_Aovf { get { return Malm.HasValue ? _Vrsn < 513 ? (bool?)null : Util.GetBIT(Malm.Value, 25) : (bool?)null; } }
        /// <summary>
        /// This bit needs version 514 or later.
        /// </summary>
        public bool? Malm_StcP { get { return Malm.HasValue ? _Vrsn < 514 ? (bool?)null : Util.GetBIT(Malm.Value, 26) : (bool?)null; } }

        /// <summary>
        /// This bit needs version 517 or later.
        /// </summary>
        public bool? Malm_AzCz { get { return Malm.HasValue ? _Vrsn < 517 ? (bool?)null : Util.GetBIT(Malm.Value, 29) : (bool?)null; } }
        /// <summary>
        /// Malm_OrCz and Malm_PfEr, bits 30 and 31, have no version test and read through at any
        /// version, unlike Malm_AzCz just above. Bits 27 and 28 have no property.
        /// </summary>
        public bool? Malm_OrCz { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 30) : (bool?)null; } }
        public bool? Malm_PfEr { get { return Malm.HasValue ? Util.GetBIT(Malm.Value, 31) : (bool?)null; } }
        /// <summary>
        /// LgAl_DifP, LgAl_Frat and LgAl_Pfrq all return the same register (_LgAl_PriI). They are
        /// three names for the primary input's alarm word, so their bit properties always agree.
        /// </summary>
        public ushort? LgAl_DifP { get { return _LgAl_PriI ; } }
        /// <summary>
        /// Bit layout shared by every input alarm word below: 0, 2, 3, 4, 5, 6, 7, 10, 11. Bits 1,
        /// 8 and 9 have no property.
        /// </summary>
        public bool? LgAl_DifP_BpTf { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 0) : (bool?)null; } }
        public bool? LgAl_DifP_BpLo { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 2) : (bool?)null; } }
        public bool? LgAl_DifP_BpHi { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 3) : (bool?)null; } }
        public bool? LgAl_DifP_Fmat { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 4) : (bool?)null; } }
        public bool? LgAl_DifP_Smpl { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 5) : (bool?)null; } }
        public bool? LgAl_DifP_RgLo { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 6) : (bool?)null; } }
        public bool? LgAl_DifP_RgHi { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 7) : (bool?)null; } }
        public bool? LgAl_DifP_ThLo { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 10) : (bool?)null; } }
        public bool? LgAl_DifP_ThHi { get { return LgAl_DifP.HasValue ? Util.GetBIT(LgAl_DifP.Value, 11) : (bool?)null; } }

        /// <summary>
        /// LgAl_Frat reads the same field as LgAl_DifP, so each Frat bit property returns exactly
        /// what the DifP property with the same suffix returns. Changing a bit number in one of the
        /// three groups without the other two would make them disagree.
        /// </summary>
        public ushort? LgAl_Frat{ get { return _LgAl_PriI ; } }
        public bool? LgAl_Frat_BpTf { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 0) : (bool?)null; } }
        public bool? LgAl_Frat_BpLo { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 2) : (bool?)null; } }
        public bool? LgAl_Frat_BpHi { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 3) : (bool?)null; } }
        public bool? LgAl_Frat_Fmat { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 4) : (bool?)null; } }
        public bool? LgAl_Frat_Smpl { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 5) : (bool?)null; } }
        public bool? LgAl_Frat_RgLo { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 6) : (bool?)null; } }
        public bool? LgAl_Frat_RgHi { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 7) : (bool?)null; } }
        public bool? LgAl_Frat_ThLo { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 10) : (bool?)null; } }
        public bool? LgAl_Frat_ThHi { get { return LgAl_Frat.HasValue ? Util.GetBIT(LgAl_Frat.Value, 11) : (bool?)null; } }

        public ushort? LgAl_Pfrq{ get { return _LgAl_PriI ; } }
        public bool? LgAl_Pfrq_BpTf { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 0) : (bool?)null; } }
        public bool? LgAl_Pfrq_BpLo { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 2) : (bool?)null; } }
        public bool? LgAl_Pfrq_BpHi { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 3) : (bool?)null; } }
        public bool? LgAl_Pfrq_Fmat { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 4) : (bool?)null; } }
        public bool? LgAl_Pfrq_Smpl { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 5) : (bool?)null; } }
        public bool? LgAl_Pfrq_RgLo { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 6) : (bool?)null; } }
        public bool? LgAl_Pfrq_RgHi { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 7) : (bool?)null; } }
        public bool? LgAl_Pfrq_ThLo { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 10) : (bool?)null; } }
        public bool? LgAl_Pfrq_ThHi { get { return LgAl_Pfrq.HasValue ? Util.GetBIT(LgAl_Pfrq.Value, 11) : (bool?)null; } }

        /// <summary>
        /// Temp, Pres, DnsF and Wtrc each have their own register, at offsets 33 to 36. They still
        /// use the same bit numbers as the primary input word, so a change to that bit layout
        /// applies to all of these groups.
        /// </summary>
        public ushort? LgAl_Temp { get { return _LgAl_Temp; } }
        public bool? LgAl_Temp_BpTf { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 0) : (bool?)null; } }
        public bool? LgAl_Temp_BpLo { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 2) : (bool?)null; } }
        public bool? LgAl_Temp_BpHi { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 3) : (bool?)null; } }
        public bool? LgAl_Temp_Fmat { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 4) : (bool?)null; } }
        public bool? LgAl_Temp_Smpl { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 5) : (bool?)null; } }
        public bool? LgAl_Temp_RgLo { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 6) : (bool?)null; } }
        public bool? LgAl_Temp_RgHi { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 7) : (bool?)null; } }
        public bool? LgAl_Temp_ThLo { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 10) : (bool?)null; } }
        public bool? LgAl_Temp_ThHi { get { return LgAl_Temp.HasValue ? Util.GetBIT(LgAl_Temp.Value, 11) : (bool?)null; } }

        public ushort? LgAl_Pres { get { return _LgAl_Pres; } }
        public bool? LgAl_Pres_BpTf { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 0) : (bool?)null; } }
        public bool? LgAl_Pres_BpLo { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 2) : (bool?)null; } }
        public bool? LgAl_Pres_BpHi { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 3) : (bool?)null; } }
        public bool? LgAl_Pres_Fmat { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 4) : (bool?)null; } }
        public bool? LgAl_Pres_Smpl { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 5) : (bool?)null; } }
        public bool? LgAl_Pres_RgLo { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 6) : (bool?)null; } }
        public bool? LgAl_Pres_RgHi { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 7) : (bool?)null; } }
        public bool? LgAl_Pres_ThLo { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 10) : (bool?)null; } }
        public bool? LgAl_Pres_ThHi { get { return LgAl_Pres.HasValue ? Util.GetBIT(LgAl_Pres.Value, 11) : (bool?)null; } }

        public ushort? LgAl_DnsF { get { return _LgAl_DnsF; } }
        public bool? LgAl_DnsF_BpTf { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 0) : (bool?)null; } }
        public bool? LgAl_DnsF_BpLo { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 2) : (bool?)null; } }
        public bool? LgAl_DnsF_BpHi { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 3) : (bool?)null; } }
        public bool? LgAl_DnsF_Fmat { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 4) : (bool?)null; } }
        public bool? LgAl_DnsF_Smpl { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 5) : (bool?)null; } }
        public bool? LgAl_DnsF_RgLo { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 6) : (bool?)null; } }
        public bool? LgAl_DnsF_RgHi { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 7) : (bool?)null; } }
        public bool? LgAl_DnsF_ThLo { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 10) : (bool?)null; } }
        public bool? LgAl_DnsF_ThHi { get { return LgAl_DnsF.HasValue ? Util.GetBIT(LgAl_DnsF.Value, 11) : (bool?)null; } }

        public ushort? LgAl_Wtrc { get { return _LgAl_Wtrc; } }
        public bool? LgAl_Wtrc_BpTf { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 0) : (bool?)null; } }
        public bool? LgAl_Wtrc_BpLo { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 2) : (bool?)null; } }
        public bool? LgAl_Wtrc_BpHi { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 3) : (bool?)null; } }
        public bool? LgAl_Wtrc_Fmat { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 4) : (bool?)null; } }
        public bool? LgAl_Wtrc_Smpl { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 5) : (bool?)null; } }
        public bool? LgAl_Wtrc_RgLo { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 6) : (bool?)null; } }
        public bool? LgAl_Wtrc_RgHi { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 7) : (bool?)null; } }
        public bool? LgAl_Wtrc_ThLo { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 10) : (bool?)null; } }
        public bool? LgAl_Wtrc_ThHi { get { return LgAl_Wtrc.HasValue ? Util.GetBIT(LgAl_Wtrc.Value, 11) : (bool?)null; } }

        /// <summary>
        /// The pulse input alarm word uses its own bits: 0, 1 and 3.
        /// </summary>
        public ushort? LgAl_PlsC { get { return _LgAl_PlsC; } }
        /// <summary>
        /// In the pulse word, Smpl is bit 1, not bit 5 as in the other input words, and bit 2 has
        /// no property. These three bit numbers must not be copied from the shared input layout.
        /// </summary>
        public bool? LgAl_PlsC_BpTf { get { return LgAl_PlsC.HasValue ? Util.GetBIT(LgAl_PlsC.Value, 0) : (bool?)null; } }
        public bool? LgAl_PlsC_Smpl { get { return LgAl_PlsC.HasValue ? Util.GetBIT(LgAl_PlsC.Value, 1) : (bool?)null; } }
        public bool? LgAl_PlsC_PfEr { get { return LgAl_PlsC.HasValue ? Util.GetBIT(LgAl_PlsC.Value, 3) : (bool?)null; } }


        /// <summary>
        /// Each ErCa_ value is a single byte, taken from the low or high half of a shared register
        /// in Parse, and widened to ushort.
        /// </summary>
        public ushort? ErCa_DnsC { get { return _ErCa_DnsC ; } }
        /// <summary>
        /// ErCa_TmpC and ErCa_PrsC come from the high bytes of offsets 38 and 39 and have no
        /// version test. They appear whenever those two registers were decoded, at any version.
        /// </summary>
        public ushort? ErCa_TmpC { get { return _ErCa_TmpC ; } }
        public ushort? ErCa_Vprs { get { return _ErCa_Vprs ; } }
        public ushort? ErCa_PrsC { get { return _ErCa_PrsC ; } }
        /// <summary>
        /// This value is hidden below version 515.
        /// </summary>
        public ushort? ErCa_Wtmp { get { return _Vrsn < 515 ? (ushort?)null : _ErCa_Wtmp; } }
        /// <summary>
        /// ErCa_WtHi has no version test, while ErCa_Saln, taken from the high byte of the same
        /// register, is hidden below 1025. For example, register 0x0507 decoded at version 1024
        /// reads back as WtHi 7 and Saln null.
        /// </summary>
        public ushort? ErCa_WtHi { get { return _ErCa_WtHi ; } }
        /// <summary>
        /// This value is hidden below version 1025.
        /// </summary>
        public ushort? ErCa_Saln { get { return _Vrsn < 1025 ? (ushort?)null : _ErCa_Saln; } }
        public ushort? ErCa_Zclc { get { return _ErCa_Zclc ; } }
        /// <summary>
        /// This value is hidden below version 1024.
        /// </summary>
        public ushort? ErCa_StcP { get { return _Vrsn < 1024 ? (ushort?)null : _ErCa_StcP ; } }
        /// <summary>
        /// This value is hidden below version 517.
        /// </summary>
        public ushort? ErCa_AzCz { get { return _Vrsn < 517 ? (ushort?)null : _ErCa_AzCz ; } }
        public ushort? ErCa_OrCz { get { return _ErCa_OrCz ; } }

        /// <summary>
        /// The two byte getters below split this word on every call instead of keeping fields of
        /// their own, so they always agree with the whole word.
        /// </summary>
        public ushort? DnCS { get { return _DnCS ; } }
        /// <summary>
        /// DnCS packs two byte values. LowD is the low byte and RefD is the high byte. For example,
        /// 0x0A03 gives LowD 3 and RefD 10.
        /// </summary>
        public byte? DnCS_LowD { get { return DnCS.HasValue ? Util.GetLoByte(DnCS.Value) : (byte?)null; } }
        public byte? DnCS_RefD { get { return DnCS.HasValue ? Util.GetHiByte(DnCS.Value) : (byte?)null; } }

        public ushort? Senb { get { return _Senb; } }
        /// <summary>
        /// Returns null when the word is absent or when bit is past 15. The word has 16 bits.
        /// </summary>
        public bool? SenbXX(byte bit)
        {
            // The conditional calls Util.GetBIT only when both tests pass. An index of 16
            // therefore yields null without ever reaching Util.
            return Senb.HasValue && bit <= 15 ? Util.GetBIT(Senb.Value, bit) : (bool?)null;
        }

        public ushort? SmAl { get { return _SmAl ; } }
        /// <summary>
        /// This applies the same rule as SenbXX, over a 16-bit word.
        /// </summary>
        public bool? SmAlXX(byte bit)
        {
            // GetValue only asks for bits 0 to 15, so the upper limit here matters only for direct
            // calls. A null SmAl gives null for every bit.
            return SmAl.HasValue && bit <= 15 ? Util.GetBIT(SmAl.Value, bit) : (bool?)null;
        }

        public uint?  CmAl { get { return _CmAl ; } }
        /// <summary>
        /// CmAl is 32 bits wide, so bits 0 to 31 are accepted. Anything higher reads null.
        /// </summary>
        public bool? CmAlXX(byte bit)
        {
            // GetValue exposes 32 tags, CmAl[00] to CmAl[31], one for each bit this method
            // accepts.
            return CmAl.HasValue && bit <= 31 ? Util.GetBIT(CmAl.Value, bit) : (bool?)null;
        }

        public float? I3tb { get { return _I3tb ; } }
        public float? I3pb { get { return _I3pb ; } }
        /// <summary>
        /// The DifP, Frat and Pfrq names all read the primary input's raw value (_InRw_PriI). The
        /// InSc names below do the same for the scaled value.
        /// </summary>
        public float? InRw_DifP { get { return _InRw_PriI ; } }
        /// <summary>
        /// The three names are interchangeable. For any record, the value shown under InRw.Frat
        /// equals the values under InRw.DifP and InRw.Pfrq.
        /// </summary>
        public float? InRw_Frat { get { return _InRw_PriI ; } }
        public float? InRw_Pfrq { get { return _InRw_PriI; } }

        public float? InRw_Temp { get { return _InRw_Temp ; } }
        public float? InRw_Pres { get { return _InRw_Pres ; } }
        public float? InRw_DnsF { get { return _InRw_DnsF ; } }
        public float? InRw_Wtrc { get { return _InRw_Wtrc ; } }
        public float? InSc_DifP { get { return _InSc_PriI ; } }
        public float? InSc_Frat { get { return _InSc_PriI ; } }
        public float? InSc_Pfrq { get { return _InSc_PriI ; } }

        public float? InSc_Temp { get { return _InSc_Temp ; } }
        public float? InSc_Pres { get { return _InSc_Pres ; } }
        public float? InSc_DnsF { get { return _InSc_DnsF ; } }
        public float? InSc_Wtrc { get { return _InSc_Wtrc ; } }

        /// <summary>
        /// PlsQ, PlsZ and PlsO need version 1025 or later. PlsS, PlsC and PlsI are not gated.
        /// </summary>
        public ushort?  PlsQ { get { return _Vrsn < 1025 ? (ushort?) null : _PlsQ ; } }
        public ushort?  PlsZ { get { return _Vrsn < 1025 ? (ushort?) null : _PlsZ ; } }
 
        /// <summary>
        /// PlsO shares the 1025 gate with PlsQ and PlsZ, even though it is a 32-bit count like the
        /// three counters after it. Those three read through at any version.
        /// </summary>
        public uint?  PlsO { get { return _Vrsn < 1025 ? (uint?)null : _PlsO ; } }
        public uint?  PlsS { get { return _PlsS ; } }
        public uint?  PlsC { get { return _PlsC ; } }
        public uint?  PlsI { get { return _PlsI ; } }
        /// <summary>
        /// The float getters from Pfrq onward return stored values as they are. If a decoded float
        /// is NaN or infinity, it passes through, and GetValue renders it with float's ToString.
        /// </summary>
        public float? Pfrq { get { return _Pfrq ; } }
        public float? Kfac { get { return _Kfac ; } }
        public float? Mfac { get { return _Mfac ; } }
        public float? TmpA { get { return _TmpA ; } }
        public float? PrsA { get { return _PrsA ; } }
        public float? DFrq { get { return _DFrq ; } }
        public float? Molm { get { return _Molm ; } }
        public float? Igrd { get { return _Igrd ; } }
        public float? Zref { get { return _Zref ; } }
        public float? MdRf { get { return _MdRf ; } }
        public float? AdRf { get { return _AdRf ; } }
        public float? Gref { get { return _Gref ; } }
        public float? Zflw { get { return _Zflw ; } }
        public float? MdFl { get { return _MdFl ; } }
        public float? AdFl { get { return _AdFl ; } }
        public float? Ifpv { get { return _Ifpv ; } }
        /// <summary>
        /// The A8 values need version 1026 or later. Parse also skips storing them below that
        /// version, so the stored field stays null too.
        /// </summary>
        public float? A8HN { get { return _Vrsn < 1026 ? (float?)null : _A8HN ; } }
        public float? A8HM { get { return _Vrsn < 1026 ? (float?)null : _A8HM ; } }
        public float? A8HV { get { return _Vrsn < 1026 ? (float?)null : _A8HV ; } }
        public float? A8rG { get { return _Vrsn < 1026 ? (float?)null : _A8rG ; } }
        public float? Ixtf { get { return _Ixtf ; } }
        public float? Idfp { get { return _Idfp ; } }
        public float? I3do { get { return _I3do ; } }
        public float? I3dt { get { return _I3dt ; } }
        public float? I3bt { get { return _I3bt ; } }
        public float? Ifdn { get { return _Ifdn ; } }
        /// <summary>
        /// This value is hidden below version 1025.
        /// </summary>
        public float? Ivsc { get { return _Vrsn < 1025 ? (float?)null : _Ivsc  ; } }
        public float? I3qh { get { return _I3qh ; } }
        public float? I3ev { get { return _I3ev ; } }
        public float? I3yy { get { return _I3yy ; } }
        public float? I3cd { get { return _I3cd ; } }
        public float? I3cf { get { return _I3cf ; } }
        /// <summary>
        /// This value is hidden below version 1028, which is the highest threshold in this class.
        /// </summary>
        public float? I3re { get { return _Vrsn < 1028 ? (float?)null : _I3re ; } }
        public float? I3tm { get { return _I3tm ; } }
        public float? I3pm { get { return _I3pm ; } }
        public float? Cprm { get { return _Cprm ; } }
        public float? HtgN { get { return _HtgN ; } }
        public float? HtgM { get { return _HtgM ; } }
        public float? HtgV { get { return _HtgV ; } }
        public float? Alfa { get { return _Alfa ; } }
        public float? CtpC { get { return _CtpC ; } }
        public float? CswM { get { return _CswM ; } }
        public float? DnWF { get { return _DnWF ; } }
        public float? CtwU { get { return _CtwU ; } }
        public float? CtwA { get { return _CtwA ; } }
        public float? Saln { get { return _Saln ; } }
        public float? VpsA { get { return _VpsA ; } }
        public float? DnAT { get { return _DnAT ; } }
        public float? HydC { get { return _HydC ; } }
        public float? DnsR { get { return _DnsR ; } }
        public float? VpsG { get { return _VpsG ; } }
        public float? CplA { get { return _CplA ; } }
        public float? CplB { get { return _CplB ; } }
        public float? CplF { get { return _CplF ; } }
        public float? CtlC { get { return _CtlC ; } }
        public float? CplC { get { return _CplC ; } }
        public float? CswF { get { return _CswF ; } }
        public float? MlKf { get { return _MlKf ; } }
        public float? MltR_Ms { get { return _MltR_Ms ; } }
        public float? MltR_Eg { get { return _MltR_Eg ; } }
        public float? MltR_Vl { get { return _MltR_Vl ; } }
        public float? MltA_Ms { get { return _MltA_Ms ; } }
        public float? MltA_Eg { get { return _MltA_Eg ; } }
        public float? MltA_Vl { get { return _MltA_Vl ; } }
        public float? Incr_Ms { get { return _Incr_Ms ; } }
        public float? Incr_Eg { get { return _Incr_Eg ; } }
        public float? Incr_Nt { get { return _Incr_Nt ; } }
        public float? Incr_Gr { get { return _Incr_Gr ; } }
        public float? Incr_St { get { return _Incr_St ; } }
        public float? Incr_Wt { get { return _Incr_Wt ; } }
        public float? Rate_Ms { get { return _Rate_Ms ; } }
        public float? Rate_Eg { get { return _Rate_Eg ; } }
        public float? Rate_Nt { get { return _Rate_Nt ; } }
        public float? Rate_Gr { get { return _Rate_Gr ; } }
        public float? Rate_St { get { return _Rate_St ; } }
        public float? Rate_Wt { get { return _Rate_Wt ; } }

        /// <summary>
        /// Decodes registers read starting at the absolute address startAddress into this meter's
        /// fields. bSwapW and bSwapB are passed through to Util for word and byte order. Fields
        /// whose offsets the array does not cover keep their previous values, so several partial
        /// reads can build up one record. Returns false when the start address lies outside this
        /// meter's block, or when an exception is logged.
        /// </summary>
        public bool Parse(bool bSwapW, bool bSwapB, ushort Vrsn, ushort startAddress, ushort[] regValues)
        {
            bool success = false;
            // The whole decode sits in one try. A null regValues passes the bounds check and
            // updates the stored version, then throws on Count. The catch then reports false, with
            // no register decoded but the version already changed.
            try
            {
                // The meter's base address. The cast to ushort wraps any result above 65535, which
                // happens from meterID 67 upward (66 * 1000 = 66000). It also wraps a meterID of
                // 0, because (0 - 1) * 1000 is negative.
                ushort meterOffset = (ushort)((_meterID - 1) * nMofs);
                // Only the start address is checked. Registers that run past the block map to
                // offsets with no case label, and the switch ignores them.
                if (startAddress < meterOffset || startAddress > meterOffset + MrslSize)
                { return false; }
                // The version must be stored before the loop, because the A8 cases test it while
                // decoding.
                _Vrsn = Vrsn;
                // Every array index is tried as an offset. The second register of a 32-bit value
                // also hits the switch, but offsets that are second halves have no case label, so
                // they fall through harmlessly.
                for (int i = 0; i < regValues.Count(); i++)
                {
                    // Example: meterID 2, startAddress 1004, regValues index 0 → 1004 - 1000 + 0 =
                    // offset 4, which is aFpAc_Ms.
                    switch (startAddress - meterOffset + i)
                    {
                        // Two-register values are decoded only when their second register is
                        // inside this array. Otherwise the field is left unchanged rather than
                        // half-filled.
                        case (int)eMrsl.aTstp: if (i + 1 < regValues.Count()) _Tstp = Util.GetUInt32(bSwapW, regValues[i + 1], regValues[i]); break;
                        // Float pairs pass the register at the matched offset first and the next
                        // register second, with only the word-swap flag. If a read's last register
                        // lands on offset 4, FpAc_Ms keeps its old value, because i + 1 then
                        // equals the count.
                        case (int)eMrsl.aFpAc_Ms: if (i + 1 < regValues.Count()) _FpAc_Ms = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aFpAc_Eg: if (i + 1 < regValues.Count()) _FpAc_Eg = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aFpAc_Nt: if (i + 1 < regValues.Count()) _FpAc_Nt = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aFpAc_Gr: if (i + 1 < regValues.Count()) _FpAc_Gr = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aFpAc_St: if (i + 1 < regValues.Count()) _FpAc_St = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aFpAc_Wt: if (i + 1 < regValues.Count()) _FpAc_Wt = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // Single-register values are stored without conversion, so the loop bound
                        // alone keeps regValues[i] in range.
                        case (int)eMrsl.aEvnt: _Evnt = regValues[i]; break;
                        case (int)eMrsl.aAlrm: _Alrm = regValues[i]; break;
                        case (int)eMrsl.aScnP: _ScnP = regValues[i]; break;
                        case (int)eMrsl.aScnC: _ScnC = regValues[i]; break;
                        // VSrc is stored at any version; only its getter hides it below 519. A
                        // later Parse with a higher version can therefore reveal a value stored
                        // earlier, even if that later read does not cover offset 22.
                        case (int)eMrsl.aVSrc: _VSrc = regValues[i]; break;
                        // The 32-bit integer decodes pass the next register first (i + 1, then i).
                        // The float decodes pass i first. Keep each argument order as it is,
                        // because Util's word handling depends on it.
                        case (int)eMrsl.aPtik: if (i + 1 < regValues.Count()) _Ptik = Util.GetUInt32(bSwapW, regValues[i + 1], regValues[i]); break;
                        case (int)eMrsl.aScpd: if (i + 1 < regValues.Count()) _Scpd = Util.GetUInt32(bSwapW, regValues[i + 1], regValues[i]); break;
                        // A read that reaches offset 30 but not 31 leaves the previous Malm in
                        // place. Every Malm bit property then keeps reporting the older word.
                        case (int)eMrsl.aMalm: if (i + 1 < regValues.Count()) _Malm = Util.GetUInt32(bSwapW, regValues[i + 1], regValues[i]); break;
                        // One stored word serves the DifP, Frat and Pfrq alarm getters, so this
                        // single case updates all three groups of bit properties at once.
                        case (int)eMrsl.aLgAl_PriI: _LgAl_PriI = regValues[i]; break;
                        case (int)eMrsl.aLgAl_Temp: _LgAl_Temp = regValues[i]; break;
                        case (int)eMrsl.aLgAl_Pres: _LgAl_Pres = regValues[i]; break;
                        case (int)eMrsl.aLgAl_DnsF: _LgAl_DnsF = regValues[i]; break;
                        case (int)eMrsl.aLgAl_Wtrc: _LgAl_Wtrc = regValues[i]; break;
                        case (int)eMrsl.aLgAl_PlsC: _LgAl_PlsC = regValues[i]; break;
                        // One register carries two byte-wide values: the low byte goes to DnsC and
                        // the high byte to TmpC.
                        case (int)eMrsl.aErCa_DnsC:
                            // The high-byte value has no case of its own, so it changes only when
                            // offset 38 falls inside the read.
                            _ErCa_DnsC = (ushort)Util.GetLoByte(regValues[i]);
                            _ErCa_TmpC = (ushort)Util.GetHiByte(regValues[i]);
                            break;
                        case (int)eMrsl.aErCa_Vprs:
                            // Offset 39 is split the same way: the low byte goes to Vprs and the
                            // high byte to PrsC. PrsC is filled only through this case.
                            _ErCa_Vprs = (ushort)Util.GetLoByte(regValues[i]);
                            _ErCa_PrsC = (ushort)Util.GetHiByte(regValues[i]);
                            break;
                        // Only the low byte of offset 40 is kept, and the high byte is discarded.
                        case (int)eMrsl.aErCa_Wtmp: _ErCa_Wtmp = (ushort)Util.GetLoByte(regValues[i]); break;
                        // Offset 41 also fills the Saln value from the high byte, because
                        // aErCa_Saln shares this offset.
                        case (int)eMrsl.aErCa_WtHi:
                            _ErCa_WtHi = (ushort)Util.GetLoByte(regValues[i]);
                            // Saln is stored here at any version, and its getter applies the 1025
                            // gate. A later Parse with a higher version therefore reveals this
                            // byte without a fresh read of offset 41.
                            _ErCa_Saln = (ushort)Util.GetHiByte(regValues[i]);
                            break;
                        // Offsets 42, 43 and 45 keep only their low bytes, while 44 below keeps
                        // only its high byte.
                        case (int)eMrsl.aErCa_Zclc: _ErCa_Zclc = (ushort)Util.GetLoByte(regValues[i]); break;
                        case (int)eMrsl.aErCa_StcP: _ErCa_StcP = (ushort)Util.GetLoByte(regValues[i]); break;
                        // The value for this offset sits in the high byte, unlike its neighbours.
                        case (int)eMrsl.aErCa_AzCz: _ErCa_AzCz = (ushort)Util.GetHiByte(regValues[i]); break;
                        case (int)eMrsl.aErCa_OrCz: _ErCa_OrCz = (ushort)Util.GetLoByte(regValues[i]); break;
                        // The whole word is kept, so that DnCS_LowD and DnCS_RefD can split it
                        // when they are read.
                        case (int)eMrsl.aDnCS: _DnCS = regValues[i]; break;
                        case (int)eMrsl.aSenb: _Senb = regValues[i]; break;
                        case (int)eMrsl.aSmAl: _SmAl = regValues[i]; break;
                        // This decode is the only one that also passes the byte-swap flag.
                        case (int)eMrsl.aCmAl: if (i + 1 < regValues.Count()) _CmAl = Util.GetUInt32(bSwapW, bSwapB, regValues[i + 1], regValues[i]); break;
                        // I3tb at 58 is the first case after the 32-bit CmAl at 52. Registers at
                        // 54 to 57 match no case and pass through unread.
                        case (int)eMrsl.aI3tb: if (i + 1 < regValues.Count()) _I3tb = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3pb: if (i + 1 < regValues.Count()) _I3pb = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // The raw PriI pair at 64 and 65 backs three getters: InRw_DifP, InRw_Frat
                        // and InRw_Pfrq.
                        case (int)eMrsl.aInRw_PriI: if (i + 1 < regValues.Count()) _InRw_PriI = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aInRw_Temp: if (i + 1 < regValues.Count()) _InRw_Temp = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aInRw_Pres: if (i + 1 < regValues.Count()) _InRw_Pres = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aInRw_DnsF: if (i + 1 < regValues.Count()) _InRw_DnsF = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aInRw_Wtrc: if (i + 1 < regValues.Count()) _InRw_Wtrc = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // The scaled PriI pair at 76 and 77 backs InSc_DifP, InSc_Frat and
                        // InSc_Pfrq in the same way.
                        case (int)eMrsl.aInSc_PriI: if (i + 1 < regValues.Count()) _InSc_PriI = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aInSc_Temp: if (i + 1 < regValues.Count()) _InSc_Temp = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aInSc_Pres: if (i + 1 < regValues.Count()) _InSc_Pres = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aInSc_DnsF: if (i + 1 < regValues.Count()) _InSc_DnsF = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aInSc_Wtrc: if (i + 1 < regValues.Count()) _InSc_Wtrc = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // PlsQ and PlsZ are stored at any version, and the 1025 gate lives in
                        // their getters.
                        case (int)eMrsl.aPlsQ: _PlsQ = regValues[i]; break;
                        case (int)eMrsl.aPlsZ: _PlsZ = regValues[i]; break;
                        // The 32-bit pulse values use the same argument order as the other integer
                        // pairs: the next register first, the matched one second.
                        case (int)eMrsl.aPlsO: if (i + 1 < regValues.Count()) _PlsO = Util.GetUInt32(bSwapW, regValues[i + 1], regValues[i]); break;
                        case (int)eMrsl.aPlsS: if (i + 1 < regValues.Count()) _PlsS = Util.GetUInt32(bSwapW, regValues[i + 1], regValues[i]); break;
                        case (int)eMrsl.aPlsC: if (i + 1 < regValues.Count()) _PlsC = Util.GetUInt32(bSwapW, regValues[i + 1], regValues[i]); break;
                        case (int)eMrsl.aPlsI: if (i + 1 < regValues.Count()) _PlsI = Util.GetUInt32(bSwapW, regValues[i + 1], regValues[i]); break;
                        // From here to the end, every case is a float pair decoded the same way,
                        // differing only in field and offset. The A8 cases add a version test. A
                        // new case should keep the i + 1 guard, so that a pair cut off at the end
                        // of the array is left unchanged.
                        case (int)eMrsl.aPfrq: if (i + 1 < regValues.Count()) _Pfrq = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aKfac: if (i + 1 < regValues.Count()) _Kfac = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMfac: if (i + 1 < regValues.Count()) _Mfac = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // TmpA at 110 follows a gap from 106 to 109. A read starting at offset 100
                        // must carry at least 12 registers to reach both halves of TmpA, because
                        // index 10 needs index 11 to be present.
                        case (int)eMrsl.aTmpA: if (i + 1 < regValues.Count()) _TmpA = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aPrsA: if (i + 1 < regValues.Count()) _PrsA = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aDFrq: if (i + 1 < regValues.Count()) _DFrq = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMolm: if (i + 1 < regValues.Count()) _Molm = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIgrd: if (i + 1 < regValues.Count()) _Igrd = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aZref: if (i + 1 < regValues.Count()) _Zref = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMdRf: if (i + 1 < regValues.Count()) _MdRf = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aAdRf: if (i + 1 < regValues.Count()) _AdRf = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aGref: if (i + 1 < regValues.Count()) _Gref = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aZflw: if (i + 1 < regValues.Count()) _Zflw = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMdFl: if (i + 1 < regValues.Count()) _MdFl = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aAdFl: if (i + 1 < regValues.Count()) _AdFl = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // Ifpv at 140 follows the gap at 138 and 139, after the AdFl pair at 136
                        // and 137.
                        case (int)eMrsl.aIfpv: if (i + 1 < regValues.Count()) _Ifpv = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // Below version 1026 these registers are not stored at all, matching the
                        // gate in the A8 getters.
                        case (int)eMrsl.aA8HN: if (_Vrsn >= 1026 && i + 1 < regValues.Count()) _A8HN = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aA8HM: if (_Vrsn >= 1026 && i + 1 < regValues.Count()) _A8HM = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aA8HV: if (_Vrsn >= 1026 && i + 1 < regValues.Count()) _A8HV = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // A8rG sits at 158, apart from the other three A8 offsets, but it shares
                        // their version test in both this case and its getter.
                        case (int)eMrsl.aA8rG: if (_Vrsn >= 1026 && i + 1 < regValues.Count()) _A8rG = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIxtf: if (i + 1 < regValues.Count()) _Ixtf = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIdfp: if (i + 1 < regValues.Count()) _Idfp = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3do: if (i + 1 < regValues.Count()) _I3do = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3dt: if (i + 1 < regValues.Count()) _I3dt = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3bt: if (i + 1 < regValues.Count()) _I3bt = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIfdn: if (i + 1 < regValues.Count()) _Ifdn = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // Ivsc is decoded at any version, and only its getter is gated, at 1025.
                        // The A8 group, by contrast, is gated in both places.
                        case (int)eMrsl.aIvsc: if (i + 1 < regValues.Count()) _Ivsc = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3qh: if (i + 1 < regValues.Count()) _I3qh = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3ev: if (i + 1 < regValues.Count()) _I3ev = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3yy: if (i + 1 < regValues.Count()) _I3yy = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3cd: if (i + 1 < regValues.Count()) _I3cd = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3cf: if (i + 1 < regValues.Count()) _I3cf = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // I3re is stored at any version, while its getter waits for version 1028.
                        case (int)eMrsl.aI3re: if (i + 1 < regValues.Count()) _I3re = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3tm: if (i + 1 < regValues.Count()) _I3tm = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aI3pm: if (i + 1 < regValues.Count()) _I3pm = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCprm: if (i + 1 < regValues.Count()) _Cprm = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aHtgN: if (i + 1 < regValues.Count()) _HtgN = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aHtgM: if (i + 1 < regValues.Count()) _HtgM = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aHtgV: if (i + 1 < regValues.Count()) _HtgV = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // Alfa at 222 follows the gap from 216 to 221, after the HtgV pair at 214
                        // and 215.
                        case (int)eMrsl.aAlfa: if (i + 1 < regValues.Count()) _Alfa = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCtpC: if (i + 1 < regValues.Count()) _CtpC = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCswM: if (i + 1 < regValues.Count()) _CswM = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aDnWF: if (i + 1 < regValues.Count()) _DnWF = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCtwU: if (i + 1 < regValues.Count()) _CtwU = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCtwA: if (i + 1 < regValues.Count()) _CtwA = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // This float Saln at 234 is separate from the byte ErCa_Saln at 41 and
                        // from the Malm_Saln bit. Each has its own source, and only the byte and
                        // the bit are version gated.
                        case (int)eMrsl.aSaln: if (i + 1 < regValues.Count()) _Saln = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aVpsA: if (i + 1 < regValues.Count()) _VpsA = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aDnAT: if (i + 1 < regValues.Count()) _DnAT = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aHydC: if (i + 1 < regValues.Count()) _HydC = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aDnsR: if (i + 1 < regValues.Count()) _DnsR = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aVpsG: if (i + 1 < regValues.Count()) _VpsG = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCplA: if (i + 1 < regValues.Count()) _CplA = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCplB: if (i + 1 < regValues.Count()) _CplB = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCplF: if (i + 1 < regValues.Count()) _CplF = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCtlC: if (i + 1 < regValues.Count()) _CtlC = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCplC: if (i + 1 < regValues.Count()) _CplC = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aCswF: if (i + 1 < regValues.Count()) _CswF = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // MlKf at 262 follows the gap from 258 to 261. A read from 262 that
                        // carries 14 registers fills MlKf and the six MltR and MltA values.
                        case (int)eMrsl.aMlKf: if (i + 1 < regValues.Count()) _MlKf = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMltR_Ms: if (i + 1 < regValues.Count()) _MltR_Ms = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMltR_Eg: if (i + 1 < regValues.Count()) _MltR_Eg = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMltR_Vl: if (i + 1 < regValues.Count()) _MltR_Vl = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMltA_Ms: if (i + 1 < regValues.Count()) _MltA_Ms = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMltA_Eg: if (i + 1 < regValues.Count()) _MltA_Eg = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aMltA_Vl: if (i + 1 < regValues.Count()) _MltA_Vl = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // The Incr and Rate groups at 276 to 299 are the last twelve float pairs.
                        // A read that starts at 276 and carries 24 registers fills all twelve.
                        case (int)eMrsl.aIncr_Ms: if (i + 1 < regValues.Count()) _Incr_Ms = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIncr_Eg: if (i + 1 < regValues.Count()) _Incr_Eg = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIncr_Nt: if (i + 1 < regValues.Count()) _Incr_Nt = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIncr_Gr: if (i + 1 < regValues.Count()) _Incr_Gr = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIncr_St: if (i + 1 < regValues.Count()) _Incr_St = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aIncr_Wt: if (i + 1 < regValues.Count()) _Incr_Wt = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aRate_Ms: if (i + 1 < regValues.Count()) _Rate_Ms = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aRate_Eg: if (i + 1 < regValues.Count()) _Rate_Eg = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aRate_Nt: if (i + 1 < regValues.Count()) _Rate_Nt = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aRate_Gr: if (i + 1 < regValues.Count()) _Rate_Gr = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        case (int)eMrsl.aRate_St: if (i + 1 < regValues.Count()) _Rate_St = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                        // With a start at the block base and 300 registers, index 298 decodes
                        // Rate_Wt from 298 and 299, and index 299 matches no case.
                        case (int)eMrsl.aRate_Wt: if (i + 1 < regValues.Count()) _Rate_Wt = Util.GetSingle(bSwapW, regValues[i + 0], regValues[i + 1]); break;
                    }
                }
                // Success means the loop finished. It does not mean any particular field was
                // present in the array.
                success = true;

            }
            catch (Exception ex)
            {
                // Any exception is logged with this source label and reported as false. Fields
                // decoded before the failure keep their new values.
                string source = "OBRITO.Mrsl.Parse()";
                // The return value carries only false, so this log entry is the only record of why
                // Parse failed.
                ExceptionLog.AddExceptionLog(ex, source);
                success = false;
            }
            // A false result means either an out-of-block start or a logged exception. Only the
            // exception path writes a log entry, and only that path may have changed fields or the
            // stored version.
            return success;
        }

        /// <summary>
        /// Renders one value by tag name. Returns true with an empty string when the value is null
        /// or hidden by the version. Returns false with an empty string when the tag is not known.
        /// Numbers and booleans use the current culture's ToString, so decimal separators follow
        /// the thread's culture.
        /// </summary>
        public bool GetValue(string tag, out string value)
        {
            // The flag turns true only after a recognised tag has been rendered. The unknown-tag
            // branch returns before reaching that point.
            bool success = false;
            // value is assigned before the try, so the out parameter is set on every path,
            // including the early return for an unknown tag and the catch.
            value = String.Empty;

            // Tags are matched by exact, case-sensitive comparison along one if-else chain, so a
            // late tag such as Rate.Wt is compared against every earlier one first. Dotted tags
            // map to underscored getters, for example FpAc.Ms to FpAc_Ms. Bracketed tags such as
            // Senb[03] map to the XX methods. A null tag matches nothing and returns false without
            // throwing. Boolean values render as True or False.
            try
            {
                // The date tags format MrslDateTime as stored, with no time zone conversion.
                if (tag == "DateTime")
                {
                    // DateTime is a value type, so dt is a copy of the stored time, taken once for
                    // this branch.
                    DateTime dt = MrslDateTime;
                    // HH gives 24-hour time. In .NET custom formats each colon is the culture's
                    // time separator, so a culture with a different separator changes this text.
                    value = dt.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (tag == "ISO-8601")
                {
                    // The ISO-8601 text differs from the DateTime tag only by the T between date
                    // and time and the trailing Z.
                    DateTime dt = MrslDateTime;
                    // The T and Z characters are copied literally, so Z appears whether or not the
                    // stored time is UTC.
                    value = dt.ToString("yyyy-MM-ddTHH:mm:ssZ");
                }
                else if (tag == "Date")
                {
                    DateTime dt = MrslDateTime;
                    // The Date and Time tags split the same stored value, so joining them with a
                    // space gives the DateTime tag's text.
                    value = dt.ToString("yyyy-MM-dd");
                }
                else if (tag == "Time")
                {
                    DateTime dt = MrslDateTime;
                    value = dt.ToString("HH:mm:ss");
                }
                else if (tag == "Tstp") { value = Tstp.HasValue ? Tstp.ToString() : String.Empty; }
                else if (tag == "FpAc.Ms") { value = FpAc_Ms.HasValue ? FpAc_Ms.ToString() : String.Empty; }
                else if (tag == "FpAc.Eg") { value = FpAc_Eg.HasValue ? FpAc_Eg.ToString() : String.Empty; }
                else if (tag == "FpAc.Nt") { value = FpAc_Nt.HasValue ? FpAc_Nt.ToString() : String.Empty; }
                else if (tag == "FpAc.Gr") { value = FpAc_Gr.HasValue ? FpAc_Gr.ToString() : String.Empty; }
                else if (tag == "FpAc.St") { value = FpAc_St.HasValue ? FpAc_St.ToString() : String.Empty; }
                else if (tag == "FpAc.Wt") { value = FpAc_Wt.HasValue ? FpAc_Wt.ToString() : String.Empty; }
                else if (tag == "Evnt") { value = Evnt.HasValue ? Evnt.ToString() : String.Empty; }
                else if (tag == "Alrm") { value = Alrm.HasValue ? Alrm.ToString() : String.Empty; }
                else if (tag == "ScnP") { value = ScnP.HasValue ? ScnP.ToString() : String.Empty; }
                else if (tag == "ScnC") { value = ScnC.HasValue ? ScnC.ToString() : String.Empty; }
                else if (tag == "VSrc") { value = VSrc.HasValue ? VSrc.ToString() : String.Empty; }
                else if (tag == "Ptik") { value = Ptik.HasValue ? Ptik.ToString() : String.Empty; }
                else if (tag == "Scpd") { value = Scpd.HasValue ? Scpd.ToString() : String.Empty; }
                else if (tag == "Malm") { value = Malm.HasValue ? Malm.ToString() : String.Empty; }
                else if (tag == "Malm.DpFl") { value = Malm_DpFl.HasValue ? Malm_DpFl.ToString() : String.Empty; }
                else if (tag == "Malm.FrFl") { value = Malm_FrFl.HasValue ? Malm_FrFl.ToString() : String.Empty; }
                else if (tag == "Malm.DpRg") { value = Malm_DpRg.HasValue ? Malm_DpRg.ToString() : String.Empty; }
                else if (tag == "Malm.FrRg") { value = Malm_FrRg.HasValue ? Malm_FrRg.ToString() : String.Empty; }
                else if (tag == "Malm.DpTh") { value = Malm_DpTh.HasValue ? Malm_DpTh.ToString() : String.Empty; }
                else if (tag == "Malm.FrTh") { value = Malm_FrTh.HasValue ? Malm_FrTh.ToString() : String.Empty; }
                else if (tag == "Malm.TpFl") { value = Malm_TpFl.HasValue ? Malm_TpFl.ToString() : String.Empty; }
                else if (tag == "Malm.TpRg") { value = Malm_TpRg.HasValue ? Malm_TpRg.ToString() : String.Empty; }
                else if (tag == "Malm.TpTh") { value = Malm_TpTh.HasValue ? Malm_TpTh.ToString() : String.Empty; }
                else if (tag == "Malm.PsFl") { value = Malm_PsFl.HasValue ? Malm_PsFl.ToString() : String.Empty; }
                else if (tag == "Malm.PsRg") { value = Malm_PsRg.HasValue ? Malm_PsRg.ToString() : String.Empty; }
                else if (tag == "Malm.PsTh") { value = Malm_PsTh.HasValue ? Malm_PsTh.ToString() : String.Empty; }
                else if (tag == "Malm.DnFl") { value = Malm_DnFl.HasValue ? Malm_DnFl.ToString() : String.Empty; }
                else if (tag == "Malm.DnRg") { value = Malm_DnRg.HasValue ? Malm_DnRg.ToString() : String.Empty; }
                else if (tag == "Malm.DnTh") { value = Malm_DnTh.HasValue ? Malm_DnTh.ToString() : String.Empty; }
                else if (tag == "Malm.WsFl") { value = Malm_WsFl.HasValue ? Malm_WsFl.ToString() : String.Empty; }
                else if (tag == "Malm.WsRg") { value = Malm_WsRg.HasValue ? Malm_WsRg.ToString() : String.Empty; }
                else if (tag == "Malm.WsTh") { value = Malm_WsTh.HasValue ? Malm_WsTh.ToString() : String.Empty; }
                else if (tag == "Malm.PlFl") { value = Malm_PlFl.HasValue ? Malm_PlFl.ToString() : String.Empty; }
                else if (tag == "Malm.DnsC") { value = Malm_DnsC.HasValue ? Malm_DnsC.ToString() : String.Empty; }
                else if (tag == "Malm.TmpC") { value = Malm_TmpC.HasValue ? Malm_TmpC.ToString() : String.Empty; }
                else if (tag == "Malm.Vprs") { value = Malm_Vprs.HasValue ? Malm_Vprs.ToString() : String.Empty; }
                else if (tag == "Malm.PrsC") { value = Malm_PrsC.HasValue ? Malm_PrsC.ToString() : String.Empty; }
                else if (tag == "Malm.Wtmp") { value = Malm_Wtmp.HasValue ? Malm_Wtmp.ToString() : String.Empty; }
                else if (tag == "Malm.WtHi") { value = Malm_WtHi.HasValue ? Malm_WtHi.ToString() : String.Empty; }
                else if (tag == "Malm.Saln") { value = Malm_Saln.HasValue ? Malm_Saln.ToString() : String.Empty; }
                else if (tag == "Malm.Zclc") { value = Malm_Zclc.HasValue ? Malm_Zclc.ToString() : String.Empty; }
                else if (tag == "Malm.Aovf") { value = Malm_Aovf.HasValue ? Malm_Aovf.ToString() : String.Empty; }
                else if (tag == "Malm.StcP") { value = Malm_StcP.HasValue ? Malm_StcP.ToString() : String.Empty; }
                else if (tag == "Malm.AzCz") { value = Malm_AzCz.HasValue ? Malm_AzCz.ToString() : String.Empty; }
                else if (tag == "Malm.OrCz") { value = Malm_OrCz.HasValue ? Malm_OrCz.ToString() : String.Empty; }
                else if (tag == "Malm.PfEr") { value = Malm_PfEr.HasValue ? Malm_PfEr.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP") { value = LgAl_DifP.HasValue ? LgAl_DifP.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.BpTf") { value = LgAl_DifP_BpTf.HasValue ? LgAl_DifP_BpTf.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.BpLo") { value = LgAl_DifP_BpLo.HasValue ? LgAl_DifP_BpLo.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.BpHi") { value = LgAl_DifP_BpHi.HasValue ? LgAl_DifP_BpHi.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.Fmat") { value = LgAl_DifP_Fmat.HasValue ? LgAl_DifP_Fmat.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.Smpl") { value = LgAl_DifP_Smpl.HasValue ? LgAl_DifP_Smpl.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.RgLo") { value = LgAl_DifP_RgLo.HasValue ? LgAl_DifP_RgLo.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.RgHi") { value = LgAl_DifP_RgHi.HasValue ? LgAl_DifP_RgHi.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.ThLo") { value = LgAl_DifP_ThLo.HasValue ? LgAl_DifP_ThLo.ToString() : String.Empty; }
                else if (tag == "LgAl.DifP.ThHi") { value = LgAl_DifP_ThHi.HasValue ? LgAl_DifP_ThHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat") { value = LgAl_Frat.HasValue ? LgAl_Frat.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.BpTf") { value = LgAl_Frat_BpTf.HasValue ? LgAl_Frat_BpTf.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.BpLo") { value = LgAl_Frat_BpLo.HasValue ? LgAl_Frat_BpLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.BpHi") { value = LgAl_Frat_BpHi.HasValue ? LgAl_Frat_BpHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.Fmat") { value = LgAl_Frat_Fmat.HasValue ? LgAl_Frat_Fmat.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.Smpl") { value = LgAl_Frat_Smpl.HasValue ? LgAl_Frat_Smpl.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.RgLo") { value = LgAl_Frat_RgLo.HasValue ? LgAl_Frat_RgLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.RgHi") { value = LgAl_Frat_RgHi.HasValue ? LgAl_Frat_RgHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.ThLo") { value = LgAl_Frat_ThLo.HasValue ? LgAl_Frat_ThLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Frat.ThHi") { value = LgAl_Frat_ThHi.HasValue ? LgAl_Frat_ThHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq") { value = LgAl_Pfrq.HasValue ? LgAl_Pfrq.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.BpTf") { value = LgAl_Pfrq_BpTf.HasValue ? LgAl_Pfrq_BpTf.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.BpLo") { value = LgAl_Pfrq_BpLo.HasValue ? LgAl_Pfrq_BpLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.BpHi") { value = LgAl_Pfrq_BpHi.HasValue ? LgAl_Pfrq_BpHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.Fmat") { value = LgAl_Pfrq_Fmat.HasValue ? LgAl_Pfrq_Fmat.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.Smpl") { value = LgAl_Pfrq_Smpl.HasValue ? LgAl_Pfrq_Smpl.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.RgLo") { value = LgAl_Pfrq_RgLo.HasValue ? LgAl_Pfrq_RgLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.RgHi") { value = LgAl_Pfrq_RgHi.HasValue ? LgAl_Pfrq_RgHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.ThLo") { value = LgAl_Pfrq_ThLo.HasValue ? LgAl_Pfrq_ThLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Pfrq.ThHi") { value = LgAl_Pfrq_ThHi.HasValue ? LgAl_Pfrq_ThHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp") { value = LgAl_Temp.HasValue ? LgAl_Temp.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.BpTf") { value = LgAl_Temp_BpTf.HasValue ? LgAl_Temp_BpTf.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.BpLo") { value = LgAl_Temp_BpLo.HasValue ? LgAl_Temp_BpLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.BpHi") { value = LgAl_Temp_BpHi.HasValue ? LgAl_Temp_BpHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.Fmat") { value = LgAl_Temp_Fmat.HasValue ? LgAl_Temp_Fmat.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.Smpl") { value = LgAl_Temp_Smpl.HasValue ? LgAl_Temp_Smpl.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.RgLo") { value = LgAl_Temp_RgLo.HasValue ? LgAl_Temp_RgLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.RgHi") { value = LgAl_Temp_RgHi.HasValue ? LgAl_Temp_RgHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.ThLo") { value = LgAl_Temp_ThLo.HasValue ? LgAl_Temp_ThLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Temp.ThHi") { value = LgAl_Temp_ThHi.HasValue ? LgAl_Temp_ThHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres") { value = LgAl_Pres.HasValue ? LgAl_Pres.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.BpTf") { value = LgAl_Pres_BpTf.HasValue ? LgAl_Pres_BpTf.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.BpLo") { value = LgAl_Pres_BpLo.HasValue ? LgAl_Pres_BpLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.BpHi") { value = LgAl_Pres_BpHi.HasValue ? LgAl_Pres_BpHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.Fmat") { value = LgAl_Pres_Fmat.HasValue ? LgAl_Pres_Fmat.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.Smpl") { value = LgAl_Pres_Smpl.HasValue ? LgAl_Pres_Smpl.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.RgLo") { value = LgAl_Pres_RgLo.HasValue ? LgAl_Pres_RgLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.RgHi") { value = LgAl_Pres_RgHi.HasValue ? LgAl_Pres_RgHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.ThLo") { value = LgAl_Pres_ThLo.HasValue ? LgAl_Pres_ThLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Pres.ThHi") { value = LgAl_Pres_ThHi.HasValue ? LgAl_Pres_ThHi.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF") { value = LgAl_DnsF.HasValue ? LgAl_DnsF.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.BpTf") { value = LgAl_DnsF_BpTf.HasValue ? LgAl_DnsF_BpTf.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.BpLo") { value = LgAl_DnsF_BpLo.HasValue ? LgAl_DnsF_BpLo.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.BpHi") { value = LgAl_DnsF_BpHi.HasValue ? LgAl_DnsF_BpHi.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.Fmat") { value = LgAl_DnsF_Fmat.HasValue ? LgAl_DnsF_Fmat.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.Smpl") { value = LgAl_DnsF_Smpl.HasValue ? LgAl_DnsF_Smpl.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.RgLo") { value = LgAl_DnsF_RgLo.HasValue ? LgAl_DnsF_RgLo.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.RgHi") { value = LgAl_DnsF_RgHi.HasValue ? LgAl_DnsF_RgHi.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.ThLo") { value = LgAl_DnsF_ThLo.HasValue ? LgAl_DnsF_ThLo.ToString() : String.Empty; }
                else if (tag == "LgAl.DnsF.ThHi") { value = LgAl_DnsF_ThHi.HasValue ? LgAl_DnsF_ThHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc") { value = LgAl_Wtrc.HasValue ? LgAl_Wtrc.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.BpTf") { value = LgAl_Wtrc_BpTf.HasValue ? LgAl_Wtrc_BpTf.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.BpLo") { value = LgAl_Wtrc_BpLo.HasValue ? LgAl_Wtrc_BpLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.BpHi") { value = LgAl_Wtrc_BpHi.HasValue ? LgAl_Wtrc_BpHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.Fmat") { value = LgAl_Wtrc_Fmat.HasValue ? LgAl_Wtrc_Fmat.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.Smpl") { value = LgAl_Wtrc_Smpl.HasValue ? LgAl_Wtrc_Smpl.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.RgLo") { value = LgAl_Wtrc_RgLo.HasValue ? LgAl_Wtrc_RgLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.RgHi") { value = LgAl_Wtrc_RgHi.HasValue ? LgAl_Wtrc_RgHi.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.ThLo") { value = LgAl_Wtrc_ThLo.HasValue ? LgAl_Wtrc_ThLo.ToString() : String.Empty; }
                else if (tag == "LgAl.Wtrc.ThHi") { value = LgAl_Wtrc_ThHi.HasValue ? LgAl_Wtrc_ThHi.ToString() : String.Empty; }
                else if (tag == "LgAl.PlsC") { value = LgAl_PlsC.HasValue ? LgAl_PlsC.ToString() : String.Empty; }
                else if (tag == "LgAl.PlsC.BpTf") { value = LgAl_PlsC_BpTf.HasValue ? LgAl_PlsC_BpTf.ToString() : String.Empty; }
                else if (tag == "LgAl.PlsC.Smpl") { value = LgAl_PlsC_Smpl.HasValue ? LgAl_PlsC_Smpl.ToString() : String.Empty; }
                else if (tag == "LgAl.PlsC.PfEr") { value = LgAl_PlsC_PfEr.HasValue ? LgAl_PlsC_PfEr.ToString() : String.Empty; }
                else if (tag == "ErCa.DnsC") { value = ErCa_DnsC.HasValue ? ErCa_DnsC.ToString() : String.Empty; }
                else if (tag == "ErCa.TmpC") { value = ErCa_TmpC.HasValue ? ErCa_TmpC.ToString() : String.Empty; }
                else if (tag == "ErCa.Vprs") { value = ErCa_Vprs.HasValue ? ErCa_Vprs.ToString() : String.Empty; }
                else if (tag == "ErCa.PrsC") { value = ErCa_PrsC.HasValue ? ErCa_PrsC.ToString() : String.Empty; }
                else if (tag == "ErCa.Wtmp") { value = ErCa_Wtmp.HasValue ? ErCa_Wtmp.ToString() : String.Empty; }
                else if (tag == "ErCa.WtHi") { value = ErCa_WtHi.HasValue ? ErCa_WtHi.ToString() : String.Empty; }
                else if (tag == "ErCa.Saln") { value = ErCa_Saln.HasValue ? ErCa_Saln.ToString() : String.Empty; }
                else if (tag == "ErCa.Zclc") { value = ErCa_Zclc.HasValue ? ErCa_Zclc.ToString() : String.Empty; }
                else if (tag == "ErCa.StcP") { value = ErCa_StcP.HasValue ? ErCa_StcP.ToString() : String.Empty; }
                else if (tag == "ErCa.AzCz") { value = ErCa_AzCz.HasValue ? ErCa_AzCz.ToString() : String.Empty; }
                else if (tag == "ErCa.OrCz") { value = ErCa_OrCz.HasValue ? ErCa_OrCz.ToString() : String.Empty; }
                else if (tag == "DnCS") { value = DnCS.HasValue ? DnCS.ToString() : String.Empty; }
                else if (tag == "DnCS.LowD") { value = DnCS_LowD.HasValue ? DnCS_LowD.ToString() : String.Empty; }
                else if (tag == "DnCS.RefD") { value = DnCS_RefD.HasValue ? DnCS_RefD.ToString() : String.Empty; }
                else if (tag == "Senb") { value = Senb.HasValue ? Senb.ToString() : String.Empty; }
                else if (tag == "Senb[00]") { value = Senb.HasValue ? SenbXX(00).ToString() : String.Empty; }
                else if (tag == "Senb[01]") { value = Senb.HasValue ? SenbXX(01).ToString() : String.Empty; }
                else if (tag == "Senb[02]") { value = Senb.HasValue ? SenbXX(02).ToString() : String.Empty; }
                else if (tag == "Senb[03]") { value = Senb.HasValue ? SenbXX(03).ToString() : String.Empty; }
                else if (tag == "Senb[04]") { value = Senb.HasValue ? SenbXX(04).ToString() : String.Empty; }
                else if (tag == "Senb[05]") { value = Senb.HasValue ? SenbXX(05).ToString() : String.Empty; }
                else if (tag == "Senb[06]") { value = Senb.HasValue ? SenbXX(06).ToString() : String.Empty; }
                else if (tag == "Senb[07]") { value = Senb.HasValue ? SenbXX(07).ToString() : String.Empty; }
                else if (tag == "Senb[08]") { value = Senb.HasValue ? SenbXX(08).ToString() : String.Empty; }
                else if (tag == "Senb[09]") { value = Senb.HasValue ? SenbXX(09).ToString() : String.Empty; }
                else if (tag == "Senb[10]") { value = Senb.HasValue ? SenbXX(10).ToString() : String.Empty; }
                else if (tag == "Senb[11]") { value = Senb.HasValue ? SenbXX(11).ToString() : String.Empty; }
                else if (tag == "Senb[12]") { value = Senb.HasValue ? SenbXX(12).ToString() : String.Empty; }
                else if (tag == "Senb[13]") { value = Senb.HasValue ? SenbXX(13).ToString() : String.Empty; }
                else if (tag == "Senb[14]") { value = Senb.HasValue ? SenbXX(14).ToString() : String.Empty; }
                else if (tag == "Senb[15]") { value = Senb.HasValue ? SenbXX(15).ToString() : String.Empty; }
                else if (tag == "SmAl") { value = SmAl.HasValue ? SmAl.ToString() : String.Empty; }
                else if (tag == "SmAl[00]") { value = SmAl.HasValue ? SmAlXX(00).ToString() : String.Empty; }
                else if (tag == "SmAl[01]") { value = SmAl.HasValue ? SmAlXX(01).ToString() : String.Empty; }
                else if (tag == "SmAl[02]") { value = SmAl.HasValue ? SmAlXX(02).ToString() : String.Empty; }
                else if (tag == "SmAl[03]") { value = SmAl.HasValue ? SmAlXX(03).ToString() : String.Empty; }
                else if (tag == "SmAl[04]") { value = SmAl.HasValue ? SmAlXX(04).ToString() : String.Empty; }
                else if (tag == "SmAl[05]") { value = SmAl.HasValue ? SmAlXX(05).ToString() : String.Empty; }
                else if (tag == "SmAl[06]") { value = SmAl.HasValue ? SmAlXX(06).ToString() : String.Empty; }
                else if (tag == "SmAl[07]") { value = SmAl.HasValue ? SmAlXX(07).ToString() : String.Empty; }
                else if (tag == "SmAl[08]") { value = SmAl.HasValue ? SmAlXX(08).ToString() : String.Empty; }
                else if (tag == "SmAl[09]") { value = SmAl.HasValue ? SmAlXX(09).ToString() : String.Empty; }
                else if (tag == "SmAl[10]") { value = SmAl.HasValue ? SmAlXX(10).ToString() : String.Empty; }
                else if (tag == "SmAl[11]") { value = SmAl.HasValue ? SmAlXX(11).ToString() : String.Empty; }
                else if (tag == "SmAl[12]") { value = SmAl.HasValue ? SmAlXX(12).ToString() : String.Empty; }
                else if (tag == "SmAl[13]") { value = SmAl.HasValue ? SmAlXX(13).ToString() : String.Empty; }
                else if (tag == "SmAl[14]") { value = SmAl.HasValue ? SmAlXX(14).ToString() : String.Empty; }
                else if (tag == "SmAl[15]") { value = SmAl.HasValue ? SmAlXX(15).ToString() : String.Empty; }
                else if (tag == "CmAl") { value = CmAl.HasValue ? CmAl.ToString() : String.Empty; }
                else if (tag == "CmAl[00]") { value = CmAl.HasValue ? CmAlXX(00).ToString() : String.Empty; }
                else if (tag == "CmAl[01]") { value = CmAl.HasValue ? CmAlXX(01).ToString() : String.Empty; }
                else if (tag == "CmAl[02]") { value = CmAl.HasValue ? CmAlXX(02).ToString() : String.Empty; }
                else if (tag == "CmAl[03]") { value = CmAl.HasValue ? CmAlXX(03).ToString() : String.Empty; }
                else if (tag == "CmAl[04]") { value = CmAl.HasValue ? CmAlXX(04).ToString() : String.Empty; }
                else if (tag == "CmAl[05]") { value = CmAl.HasValue ? CmAlXX(05).ToString() : String.Empty; }
                else if (tag == "CmAl[06]") { value = CmAl.HasValue ? CmAlXX(06).ToString() : String.Empty; }
                else if (tag == "CmAl[07]") { value = CmAl.HasValue ? CmAlXX(07).ToString() : String.Empty; }
                else if (tag == "CmAl[08]") { value = CmAl.HasValue ? CmAlXX(08).ToString() : String.Empty; }
                else if (tag == "CmAl[09]") { value = CmAl.HasValue ? CmAlXX(09).ToString() : String.Empty; }
                else if (tag == "CmAl[10]") { value = CmAl.HasValue ? CmAlXX(10).ToString() : String.Empty; }
                else if (tag == "CmAl[11]") { value = CmAl.HasValue ? CmAlXX(11).ToString() : String.Empty; }
                else if (tag == "CmAl[12]") { value = CmAl.HasValue ? CmAlXX(12).ToString() : String.Empty; }
                else if (tag == "CmAl[13]") { value = CmAl.HasValue ? CmAlXX(13).ToString() : String.Empty; }
                else if (tag == "CmAl[14]") { value = CmAl.HasValue ? CmAlXX(14).ToString() : String.Empty; }
                else if (tag == "CmAl[15]") { value = CmAl.HasValue ? CmAlXX(15).ToString() : String.Empty; }
                else if (tag == "CmAl[16]") { value = CmAl.HasValue ? CmAlXX(16).ToString() : String.Empty; }
                else if (tag == "CmAl[17]") { value = CmAl.HasValue ? CmAlXX(17).ToString() : String.Empty; }
                else if (tag == "CmAl[18]") { value = CmAl.HasValue ? CmAlXX(18).ToString() : String.Empty; }
                else if (tag == "CmAl[19]") { value = CmAl.HasValue ? CmAlXX(19).ToString() : String.Empty; }
                else if (tag == "CmAl[20]") { value = CmAl.HasValue ? CmAlXX(20).ToString() : String.Empty; }
                else if (tag == "CmAl[21]") { value = CmAl.HasValue ? CmAlXX(21).ToString() : String.Empty; }
                else if (tag == "CmAl[22]") { value = CmAl.HasValue ? CmAlXX(22).ToString() : String.Empty; }
                else if (tag == "CmAl[23]") { value = CmAl.HasValue ? CmAlXX(23).ToString() : String.Empty; }
                else if (tag == "CmAl[24]") { value = CmAl.HasValue ? CmAlXX(24).ToString() : String.Empty; }
                else if (tag == "CmAl[25]") { value = CmAl.HasValue ? CmAlXX(25).ToString() : String.Empty; }
                else if (tag == "CmAl[26]") { value = CmAl.HasValue ? CmAlXX(26).ToString() : String.Empty; }
                else if (tag == "CmAl[27]") { value = CmAl.HasValue ? CmAlXX(27).ToString() : String.Empty; }
                else if (tag == "CmAl[28]") { value = CmAl.HasValue ? CmAlXX(28).ToString() : String.Empty; }
                else if (tag == "CmAl[29]") { value = CmAl.HasValue ? CmAlXX(29).ToString() : String.Empty; }
                else if (tag == "CmAl[30]") { value = CmAl.HasValue ? CmAlXX(30).ToString() : String.Empty; }
                else if (tag == "CmAl[31]") { value = CmAl.HasValue ? CmAlXX(31).ToString() : String.Empty; }
                else if (tag == "I3tb") { value = I3tb.HasValue ? I3tb.ToString() : String.Empty; }
                else if (tag == "I3pb") { value = I3pb.HasValue ? I3pb.ToString() : String.Empty; }
                else if (tag == "InRw.DifP") { value = InRw_DifP.HasValue ? InRw_DifP.ToString() : String.Empty; }
                else if (tag == "InRw.Frat") { value = InRw_Frat.HasValue ? InRw_Frat.ToString() : String.Empty; }
                else if (tag == "InRw.Pfrq") { value = InRw_Pfrq.HasValue ? InRw_Pfrq.ToString() : String.Empty; }
                else if (tag == "InRw.Temp") { value = InRw_Temp.HasValue ? InRw_Temp.ToString() : String.Empty; }
                else if (tag == "InRw.Pres") { value = InRw_Pres.HasValue ? InRw_Pres.ToString() : String.Empty; }
                else if (tag == "InRw.DnsF") { value = InRw_DnsF.HasValue ? InRw_DnsF.ToString() : String.Empty; }
                else if (tag == "InRw.Wtrc") { value = InRw_Wtrc.HasValue ? InRw_Wtrc.ToString() : String.Empty; }
                else if (tag == "InSc.DifP") { value = InSc_DifP.HasValue ? InSc_DifP.ToString() : String.Empty; }
                else if (tag == "InSc.Frat") { value = InSc_Frat.HasValue ? InSc_Frat.ToString() : String.Empty; }
                else if (tag == "InSc.Pfrq") { value = InSc_Pfrq.HasValue ? InSc_Pfrq.ToString() : String.Empty; }
                else if (tag == "InSc.Temp") { value = InSc_Temp.HasValue ? InSc_Temp.ToString() : String.Empty; }
                else if (tag == "InSc.Pres") { value = InSc_Pres.HasValue ? InSc_Pres.ToString() : String.Empty; }
                else if (tag == "InSc.DnsF") { value = InSc_DnsF.HasValue ? InSc_DnsF.ToString() : String.Empty; }
                else if (tag == "InSc.Wtrc") { value = InSc_Wtrc.HasValue ? InSc_Wtrc.ToString() : String.Empty; }
                else if (tag == "PlsQ") { value = PlsQ.HasValue ? PlsQ.ToString() : String.Empty; }
                else if (tag == "PlsZ") { value = PlsZ.HasValue ? PlsZ.ToString() : String.Empty; }
                else if (tag == "PlsO") { value = PlsO.HasValue ? PlsO.ToString() : String.Empty; }
                else if (tag == "PlsS") { value = PlsS.HasValue ? PlsS.ToString() : String.Empty; }
                else if (tag == "PlsC") { value = PlsC.HasValue ? PlsC.ToString() : String.Empty; }
                else if (tag == "PlsI") { value = PlsI.HasValue ? PlsI.ToString() : String.Empty; }
                else if (tag == "Pfrq") { value = Pfrq.HasValue ? Pfrq.ToString() : String.Empty; }
                else if (tag == "Kfac") { value = Kfac.HasValue ? Kfac.ToString() : String.Empty; }
                else if (tag == "Mfac") { value = Mfac.HasValue ? Mfac.ToString() : String.Empty; }
                else if (tag == "TmpA") { value = TmpA.HasValue ? TmpA.ToString() : String.Empty; }
                else if (tag == "PrsA") { value = PrsA.HasValue ? PrsA.ToString() : String.Empty; }
                else if (tag == "DFrq") { value = DFrq.HasValue ? DFrq.ToString() : String.Empty; }
                else if (tag == "Molm") { value = Molm.HasValue ? Molm.ToString() : String.Empty; }
                else if (tag == "Igrd") { value = Igrd.HasValue ? Igrd.ToString() : String.Empty; }
                else if (tag == "Zref") { value = Zref.HasValue ? Zref.ToString() : String.Empty; }
                else if (tag == "MdRf") { value = MdRf.HasValue ? MdRf.ToString() : String.Empty; }
                else if (tag == "AdRf") { value = AdRf.HasValue ? AdRf.ToString() : String.Empty; }
                else if (tag == "Gref") { value = Gref.HasValue ? Gref.ToString() : String.Empty; }
                else if (tag == "Zflw") { value = Zflw.HasValue ? Zflw.ToString() : String.Empty; }
                else if (tag == "MdFl") { value = MdFl.HasValue ? MdFl.ToString() : String.Empty; }
                else if (tag == "AdFl") { value = AdFl.HasValue ? AdFl.ToString() : String.Empty; }
                else if (tag == "Ifpv") { value = Ifpv.HasValue ? Ifpv.ToString() : String.Empty; }
                else if (tag == "A8HN") { value = A8HN.HasValue ? A8HN.ToString() : String.Empty; }
                else if (tag == "A8HM") { value = A8HM.HasValue ? A8HM.ToString() : String.Empty; }
                else if (tag == "A8HV") { value = A8HV.HasValue ? A8HV.ToString() : String.Empty; }
                else if (tag == "A8rG") { value = A8rG.HasValue ? A8rG.ToString() : String.Empty; }
                else if (tag == "Ixtf") { value = Ixtf.HasValue ? Ixtf.ToString() : String.Empty; }
                else if (tag == "Idfp") { value = Idfp.HasValue ? Idfp.ToString() : String.Empty; }
                else if (tag == "I3do") { value = I3do.HasValue ? I3do.ToString() : String.Empty; }
                else if (tag == "I3dt") { value = I3dt.HasValue ? I3dt.ToString() : String.Empty; }
                else if (tag == "I3bt") { value = I3bt.HasValue ? I3bt.ToString() : String.Empty; }
                else if (tag == "Ifdn") { value = Ifdn.HasValue ? Ifdn.ToString() : String.Empty; }
                else if (tag == "Ivsc") { value = Ivsc.HasValue ? Ivsc.ToString() : String.Empty; }
                else if (tag == "I3qh") { value = I3qh.HasValue ? I3qh.ToString() : String.Empty; }
                else if (tag == "I3ev") { value = I3ev.HasValue ? I3ev.ToString() : String.Empty; }
                else if (tag == "I3yy") { value = I3yy.HasValue ? I3yy.ToString() : String.Empty; }
                else if (tag == "I3cd") { value = I3cd.HasValue ? I3cd.ToString() : String.Empty; }
                else if (tag == "I3cf") { value = I3cf.HasValue ? I3cf.ToString() : String.Empty; }
                else if (tag == "I3re") { value = I3re.HasValue ? I3re.ToString() : String.Empty; }
                else if (tag == "I3tm") { value = I3tm.HasValue ? I3tm.ToString() : String.Empty; }
                else if (tag == "I3pm") { value = I3pm.HasValue ? I3pm.ToString() : String.Empty; }
                else if (tag == "Cprm") { value = Cprm.HasValue ? Cprm.ToString() : String.Empty; }
                else if (tag == "HtgN") { value = HtgN.HasValue ? HtgN.ToString() : String.Empty; }
                else if (tag == "HtgM") { value = HtgM.HasValue ? HtgM.ToString() : String.Empty; }
                else if (tag == "HtgV") { value = HtgV.HasValue ? HtgV.ToString() : String.Empty; }
                else if (tag == "Alfa") { value = Alfa.HasValue ? Alfa.ToString() : String.Empty; }
                else if (tag == "CtpC") { value = CtpC.HasValue ? CtpC.ToString() : String.Empty; }
                else if (tag == "CswM") { value = CswM.HasValue ? CswM.ToString() : String.Empty; }
                else if (tag == "DnWF") { value = DnWF.HasValue ? DnWF.ToString() : String.Empty; }
                else if (tag == "CtwU") { value = CtwU.HasValue ? CtwU.ToString() : String.Empty; }
                else if (tag == "CtwA") { value = CtwA.HasValue ? CtwA.ToString() : String.Empty; }
                else if (tag == "Saln") { value = Saln.HasValue ? Saln.ToString() : String.Empty; }
                else if (tag == "VpsA") { value = VpsA.HasValue ? VpsA.ToString() : String.Empty; }
                else if (tag == "DnAT") { value = DnAT.HasValue ? DnAT.ToString() : String.Empty; }
                else if (tag == "HydC") { value = HydC.HasValue ? HydC.ToString() : String.Empty; }
                else if (tag == "DnsR") { value = DnsR.HasValue ? DnsR.ToString() : String.Empty; }
                else if (tag == "VpsG") { value = VpsG.HasValue ? VpsG.ToString() : String.Empty; }
                else if (tag == "CplA") { value = CplA.HasValue ? CplA.ToString() : String.Empty; }
                else if (tag == "CplB") { value = CplB.HasValue ? CplB.ToString() : String.Empty; }
                else if (tag == "CplF") { value = CplF.HasValue ? CplF.ToString() : String.Empty; }
                else if (tag == "CtlC") { value = CtlC.HasValue ? CtlC.ToString() : String.Empty; }
                else if (tag == "CplC") { value = CplC.HasValue ? CplC.ToString() : String.Empty; }
                else if (tag == "CswF") { value = CswF.HasValue ? CswF.ToString() : String.Empty; }
                else if (tag == "MlKf") { value = MlKf.HasValue ? MlKf.ToString() : String.Empty; }
                else if (tag == "MltR.Ms") { value = MltR_Ms.HasValue ? MltR_Ms.ToString() : String.Empty; }
                else if (tag == "MltR.Eg") { value = MltR_Eg.HasValue ? MltR_Eg.ToString() : String.Empty; }
                else if (tag == "MltR.Vl") { value = MltR_Vl.HasValue ? MltR_Vl.ToString() : String.Empty; }
                else if (tag == "MltA.Ms") { value = MltA_Ms.HasValue ? MltA_Ms.ToString() : String.Empty; }
                else if (tag == "MltA.Eg") { value = MltA_Eg.HasValue ? MltA_Eg.ToString() : String.Empty; }
                else if (tag == "MltA.Vl") { value = MltA_Vl.HasValue ? MltA_Vl.ToString() : String.Empty; }
                else if (tag == "Incr.Ms") { value = Incr_Ms.HasValue ? Incr_Ms.ToString() : String.Empty; }
                else if (tag == "Incr.Eg") { value = Incr_Eg.HasValue ? Incr_Eg.ToString() : String.Empty; }
                else if (tag == "Incr.Nt") { value = Incr_Nt.HasValue ? Incr_Nt.ToString() : String.Empty; }
                else if (tag == "Incr.Gr") { value = Incr_Gr.HasValue ? Incr_Gr.ToString() : String.Empty; }
                else if (tag == "Incr.St") { value = Incr_St.HasValue ? Incr_St.ToString() : String.Empty; }
                else if (tag == "Incr.Wt") { value = Incr_Wt.HasValue ? Incr_Wt.ToString() : String.Empty; }
                else if (tag == "Rate.Ms") { value = Rate_Ms.HasValue ? Rate_Ms.ToString() : String.Empty; }
                else if (tag == "Rate.Eg") { value = Rate_Eg.HasValue ? Rate_Eg.ToString() : String.Empty; }
                else if (tag == "Rate.Nt") { value = Rate_Nt.HasValue ? Rate_Nt.ToString() : String.Empty; }
                else if (tag == "Rate.Gr") { value = Rate_Gr.HasValue ? Rate_Gr.ToString() : String.Empty; }
                else if (tag == "Rate.St") { value = Rate_St.HasValue ? Rate_St.ToString() : String.Empty; }
                else if (tag == "Rate.Wt") { value = Rate_Wt.HasValue ? Rate_Wt.ToString() : String.Empty; }
                else
                {
                    // An unknown tag returns false here, with the value still empty.
                    return false;
                }
                // This line is reached after any matched branch, including those that rendered an
                // empty string for a null or hidden value. True therefore means only that the tag
                // was recognised.
                success = true;
            }
            catch (Exception ex)
            {
                // The tag is included in the log label so a failing lookup can be traced to the
                // tag that caused it.
                string source = "OBRITO.Mrsl.GetValue(" + tag + ")";
                // For example, a failure while rendering Rate.Ms is logged under the label
                // OBRITO.Mrsl.GetValue(Rate.Ms).
                ExceptionLog.AddExceptionLog(ex, source);
                // Each branch builds its text before assigning it. An exception during rendering
                // therefore leaves value as the empty string set at the top.
                success = false;
            }
            return success;
        }
    }
}
