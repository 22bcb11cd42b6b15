/*
 * Holds one configuration record for a site and meter: identity keys, a timestamp, a quality value
 * and many nullable raw fields, most of them exposed through properties. Many bool? properties do
 * not store anything; each one takes a raw integer field and passes a fixed bit index to
 * Util.GetBIT. Many members read _Vrsn and return null while it is below a threshold, and some
 * setters ignore writes in that case. This means _Vrsn must hold its final value before gated
 * properties are written or read, or the data is lost or hidden. A null raw field always gives
 * null flags rather than false.
 */
using System;

namespace OBRITO
{
    public partial class Mcfg
    {
        /// <summary>
        /// Constants shared by the class; nIbas is written in hex but equals 8000, the same value
        /// as McfgStartAddress, and McfgEndAddress is three times that.
        /// </summary>
        public const int McfgStartAddress = 8000;
        public const int McfgEndAddress = 24000;
        public const int McfgSize = 600;
        public const int nMofs = 1000;
        public const int nMbas = 0;
        public const int nIbas = 0x1f40;
        public const int nStrm = 1;
        public const int nSbas = 0;
        public const int nSofs = 0;

        /// <summary>
        /// Identity and status fields are plain values, not nullable. They get type defaults (0,
        /// DateTime.MinValue, the first enum value) until they are assigned.
        /// </summary>
        private long _siteID;
        private long _meterID;
        private DateTime _McfgDateTime;
        private ConfigurationEnumerations.eQuality _Quality;
        /// <summary>
        /// _Vrsn has no property in this class, but it controls version gating. AcS0, RkSl_Dy,
        /// RkSl_Hr, MaRT, Malm and several flags compare against it, and a default of 0 makes every
        /// gate return null.
        /// </summary>
        private ushort _Vrsn;
        /// <summary>
        /// From here on, raw fields are nullable so that "not present" stays different from a
        /// stored zero; each flag property checks HasValue before it reads the bits.
        /// </summary>
        private byte? _Mtr1;
        private byte? _Mstt;
        private byte? _AcS0;
        private uint? _MSgl;
        private ushort? _ClbA;
        private ushort? _ClbM;
        private ushort? _RkSl_Dy;
        private ushort? _RkSl_Hr;
        private ushort? _CkAM;
        private ushort? _MaRT;
        private uint? _Malm;
        private ushort? _LgAl_PriI;
        private ushort? _LgAl_Temp;
        private ushort? _LgAl_Pres;
        private ushort? _LgAl_DnsF;
        private ushort? _LgAl_Wtrc;
        private ushort? _LgAl_PlsC;
        private string _Mtag;
        private ushort? _Mcls_Mtyp;
        private byte? _Mcls_PrdG;
        private ushort? _UnCf_Pi;
        private ushort? _UnCf_Ms;
        private ushort? _UnCf_Eg;
        private ushort? _UnCf_Vl;
        private ushort? _Eopd_Dy;
        private ushort? _Eopd_Hr;
        private byte? _Tspw_Dy;
        private byte? _Tspw_Mo;
        private byte? _SmpP;
        private uint? _MopA;
        private uint? _MopC;
        private float? _IscM_DifP_XmtL;
        private float? _IscM_DifP_XmtH;
        private float? _IscM_DifP_RngL;
        private float? _IscM_DifP_RngH;
        private float? _IscM_DifP_ThrL;
        private float? _IscM_DifP_ThrH;
        private uint? _IscM_DifP_Opts;
        private float? _IscM_DifP_Calb;
        private float? _IscM_Temp_XmtL;
        private float? _IscM_Temp_XmtH;
        private float? _IscM_Temp_RngL;
        private float? _IscM_Temp_RngH;
        private float? _IscM_Temp_ThrL;
        private float? _IscM_Temp_ThrH;
        private uint? _IscM_Temp_Opts;
        private float? _IscM_Temp_Calb;
        private float? _IscM_Pres_XmtL;
        private float? _IscM_Pres_XmtH;
        private float? _IscM_Pres_RngL;
        private float? _IscM_Pres_RngH;
        private float? _IscM_Pres_ThrL;
        private float? _IscM_Pres_ThrH;
        private uint? _IscM_Pres_Opts;
        private float? _IscM_Pres_Calb;
        private float? _IscM_DnsF_XmtL;
        private float? _IscM_DnsF_XmtH;
        private float? _IscM_DnsF_RngL;
        private float? _IscM_DnsF_RngH;
        private float? _IscM_DnsF_ThrL;
        private float? _IscM_DnsF_ThrH;
        private uint? _IscM_DnsF_Opts;
        private float? _IscM_DnsF_Calb;
        private float? _IscM_Wtrc_XmtL;
        private float? _IscM_Wtrc_XmtH;
        private float? _IscM_Wtrc_RngL;
        private float? _IscM_Wtrc_RngH;
        private float? _IscM_Wtrc_ThrL;
        private float? _IscM_Wtrc_ThrH;
        private uint? _IscM_Wtrc_Opts;
        private float? _IscM_Wtrc_Calb;
        private ushort? _XmLk;
        private ushort? _RaOp;
        private ushort? _RaSl0;
        private ushort? _RaSl1;
        private ushort? _RaSl2;
        private ushort? _RaSl3;
        /// <summary>
        /// Byte arrays are kept as references and are not copied by the class; they stay null until
        /// assigned.
        /// </summary>
        private byte[] _SmAl;
        private byte[] _CmAl;
        private ushort? _Nmet;
        private uint? _Cmap;
        private ushort? _Masc;
        private byte? _DmtT;
        private float? _DmtC_CalT;
        private float? _DmtC_CalP;
        private float? _DmtC_K0;
        private float? _DmtC_K1;
        private float? _DmtC_K2;
        private float? _DmtC_K18;
        private float? _DmtC_K19;
        private float? _DmtC_K20a;
        private float? _DmtC_K20b;
        private float? _DmtC_K21a;
        private float? _DmtC_K21b;
        private float? _DmtC_p_12;
        private float? _DmtC_p_13;
        private float? _DmtC_Dtcf;
        private float? _DmtC_p_14;
        private uint? _Arvr_Ms;
        private uint? _Arvr_Eg;
        private uint? _Arvr_Vl;
        private uint? _Plrv;
        private uint? _Mprv;
        private ushort? _LptC;
        private ushort? _LptT;
        private byte[] _CcAl;
        private byte? _Phdv;
        private float? _Mrfc_RefT;
        private float? _Mrfc_RefP;
        private float? _PrmM_OrfT;
        private float? _PrmM_OrfD;
        private float? _PrmM_OrfA;
        private float? _PrmM_TubT;
        private float? _PrmM_TubD;
        private float? _PrmM_TubA;
        private float? _PrmM_Pift;
        private float? _PrmM_Vdcf;
        private float? _PrmM_Tbia;
        private float? _PrmM_Pbia;
        private float? _PrmM_MaSg;
        /// <summary>
        /// _CcMf is the only float array; like the byte arrays above, it defaults to null.
        /// </summary>
        private float[] _CcMf;
        private string _DvId_Kind;
        private string _DvId_Makr;
        private string _DvId_Modl;
        private string _DvId_SrlN;
        private string _DvId_Size;
        private string _NKfc;
        private string _Atag;

        public long siteID { get { return _siteID; } set { _siteID = value; } }
        public long meterID { get { return _meterID; } set { _meterID = value; } }
        public DateTime McfgDateTime { get { return _McfgDateTime; } set { _McfgDateTime = value; } }
        public ConfigurationEnumerations.eQuality Quality { get { return _Quality; } set { _Quality = value; } }
        public byte? Mtr1 { get { return _Mtr1; } set { _Mtr1 = value; } }
        public byte? Mstt { get { return _Mstt; } set { _Mstt = value; } }
        /// <summary>
        /// The explicit cast from byte? to ushort would throw InvalidOperationException on null.
        /// The HasValue test before it stops the cast from running in that case. The five Mstt
        /// flags read bits 3 to 7, so bits 0 to 2 have no property.
        /// </summary>
        public bool? Mstt_Menb { get { return (Mstt.HasValue == false) ? (bool?)null : Util.GetBIT((ushort)Mstt, (byte)3); }}
        public bool? Mstt_Offl { get { return (Mstt.HasValue == false) ? (bool?)null : Util.GetBIT((ushort)Mstt, (byte)4); }}
        public bool? Mstt_MsCf { get { return (Mstt.HasValue == false) ? (bool?)null : Util.GetBIT((ushort)Mstt, (byte)5); }}
        public bool? Mstt_Pwup { get { return (Mstt.HasValue == false) ? (bool?)null : Util.GetBIT((ushort)Mstt, (byte)6); }}
        public bool? Mstt_Cold { get { return (Mstt.HasValue == false) ? (bool?)null : Util.GetBIT((ushort)Mstt, (byte)7); }}
        /// <summary>
        /// Only the getter is gated. The setter always stores, so a value written while _Vrsn is
        /// 0x204 becomes readable once _Vrsn reaches 0x205.
        /// </summary>
        public byte? AcS0 { get { return _Vrsn < 0x205 ? (byte?)null : _AcS0; } set {_AcS0 = value;} }
        public uint? MSgl { get { return _MSgl; } set { _MSgl = value; } }
        /// <summary>
        /// The MSgl flags read bits 4 to 9 and, for newer values of _Vrsn, bits 12 and 13. Bits 0
        /// to 3, 10 and 11 have no property.
        /// </summary>
        public bool? MSgl_RsAc0 { get { return (MSgl.HasValue == false) ? (bool?)null : Util.GetBIT(MSgl.Value, (byte)4); } }
        public bool? MSgl_RsAc1 { get { return (MSgl.HasValue == false) ? (bool?)null : Util.GetBIT(MSgl.Value, (byte)5); } }
        public bool? MSgl_RsAc2 { get { return (MSgl.HasValue == false) ? (bool?)null : Util.GetBIT(MSgl.Value, (byte)6); } }
        public bool? MSgl_RsAc3 { get { return (MSgl.HasValue == false) ? (bool?)null : Util.GetBIT(MSgl.Value, (byte)7); } }
        public bool? MSgl_RkDy { get { return (MSgl.HasValue == false) ? (bool?)null : Util.GetBIT(MSgl.Value, (byte)8); } }
        public bool? MSgl_RkHr { get { return (MSgl.HasValue == false) ? (bool?)null : Util.GetBIT(MSgl.Value, (byte)9); } }
        /// <summary>
        /// The null check on MSgl comes first, then the version check. Example: MSgl = 0x3000 with
        /// _Vrsn = 0x405 gives null. The same value with _Vrsn = 0x406 passes bit 12 to
        /// Util.GetBIT.
        /// </summary>
        public bool? MSgl_MaRa { get { return (MSgl.HasValue == false) ? (bool?)null : _Vrsn < 0x406 ? (bool?)null : Util.GetBIT(MSgl.Value, (byte)12); } }
        public bool? MSgl_MaAl { get { return (MSgl.HasValue == false) ? (bool?)null : _Vrsn < 0x406 ? (bool?)null : Util.GetBIT(MSgl.Value, (byte)13); } }
        public ushort? ClbA { get { return _ClbA; } set { _ClbA = value; } }
        /// <summary>
        /// ClbA_DifP, ClbA_Frat and ClbA_Pfrq all pass bit 0 and differ only in their version gate.
        /// With _Vrsn = 0x203, DifP and Frat return the same result, while Pfrq returns null
        /// because 0x203 is below 0x205.
        /// </summary>
        public bool? ClbA_DifP{ get { return (ClbA.HasValue == false) ?(bool?)null : Util.GetBIT(ClbA.Value, (byte)0); } }
        public bool? ClbA_Frat{ get { return (ClbA.HasValue == false) ? (bool?)null : _Vrsn < 0x201 ? (bool?)null : Util.GetBIT(ClbA.Value, (byte)0); } }
        public bool? ClbA_Pfrq{ get { return (ClbA.HasValue == false) ? (bool?)null : _Vrsn < 0x205 ? (bool?)null : Util.GetBIT(ClbA.Value, (byte)0); } }
        /// <summary>
        /// Bits 1 to 4 of ClbA each have their own flag with no version gate.
        /// </summary>
        public bool? ClbA_Temp{ get { return (ClbA.HasValue == false) ? (bool?)null : Util.GetBIT(ClbA.Value, (byte)1); } }
        public bool? ClbA_Pres{ get { return (ClbA.HasValue == false) ? (bool?)null : Util.GetBIT(ClbA.Value, (byte)2); } }
        public bool? ClbA_DnsF{ get { return (ClbA.HasValue == false) ? (bool?)null : Util.GetBIT(ClbA.Value, (byte)3); } }
        public bool? ClbA_Wtrc{ get { return (ClbA.HasValue == false) ? (bool?)null : Util.GetBIT(ClbA.Value, (byte)4); } }
        public ushort? ClbM { get { return _ClbM; } set { _ClbM = value; } }
        /// <summary>
        /// The ClbM flags use the same bit layout as ClbA but have no version gates. DifP, Frat and
        /// Pfrq all read bit 0, so they always agree.
        /// </summary>
        public bool? ClbM_DifP{ get { return (ClbM.HasValue == false) ? (bool?)null : Util.GetBIT(ClbM.Value, (byte)0); } }
        public bool? ClbM_Frat{ get { return (ClbM.HasValue == false) ? (bool?)null : Util.GetBIT(ClbM.Value, (byte)0); } }
        public bool? ClbM_Pfrq{ get { return (ClbM.HasValue == false) ? (bool?)null : Util.GetBIT(ClbM.Value, (byte)0); } }
        public bool? ClbM_Temp{ get { return (ClbM.HasValue == false) ? (bool?)null : Util.GetBIT(ClbM.Value, (byte)1); } }
        public bool? ClbM_Pres{ get { return (ClbM.HasValue == false) ? (bool?)null : Util.GetBIT(ClbM.Value, (byte)2); } }
        public bool? ClbM_DnsF{ get { return (ClbM.HasValue == false) ? (bool?)null : Util.GetBIT(ClbM.Value, (byte)3); } }
        public bool? ClbM_Wtrc{ get { return (ClbM.HasValue == false) ? (bool?)null : Util.GetBIT(ClbM.Value, (byte)4); } }
        /// <summary>
        /// Both accessors are gated. When _Vrsn is below 0x201, the getter returns null and the
        /// setter drops the value without error. Assigning RkSl_Dy before _Vrsn is raised leaves
        /// _RkSl_Dy unchanged.
        /// </summary>
        public ushort? RkSl_Dy { get { return _Vrsn < 0x201 ? (ushort?)null : _RkSl_Dy; } set { if (_Vrsn >= 0x201) _RkSl_Dy = value; } }
        public ushort? RkSl_Hr { get { return _Vrsn < 0x201 ? (ushort?)null : _RkSl_Hr; } set { if (_Vrsn >= 0x201) _RkSl_Hr = value; } }
        /// <summary>
        /// The gate works like RkSl_Dy, but the threshold is 0x406.
        /// </summary>
        public ushort? MaRT { get { return _Vrsn < 0x406 ? (ushort?)null : _MaRT; } set {if (_Vrsn >= 0x406) _MaRT = value;} }
        /// <summary>
        /// MaRT is already null when _Vrsn is below 0x406, so the version test inside each MaRT
        /// flag gives the same null a second time. The six flags cover bits 0 to 5.
        /// </summary>
        public bool? MaRT_HrCu { get { return (MaRT.HasValue == false) ? (bool?)null : _Vrsn < 0x406 ? (bool?)null : Util.GetBIT(MaRT.Value, (byte)0); } }
        public bool? MaRT_HrPv { get { return (MaRT.HasValue == false) ? (bool?)null : _Vrsn < 0x406 ? (bool?)null : Util.GetBIT(MaRT.Value, (byte)1); } }
        public bool? MaRT_DyCu { get { return (MaRT.HasValue == false) ? (bool?)null : _Vrsn < 0x406 ? (bool?)null : Util.GetBIT(MaRT.Value, (byte)2); } }
        public bool? MaRT_DyPv { get { return (MaRT.HasValue == false) ? (bool?)null : _Vrsn < 0x406 ? (bool?)null : Util.GetBIT(MaRT.Value, (byte)3); } }
        public bool? MaRT_MoCu { get { return (MaRT.HasValue == false) ? (bool?)null : _Vrsn < 0x406 ? (bool?)null : Util.GetBIT(MaRT.Value, (byte)4); } }
        public bool? MaRT_MoPv { get { return (MaRT.HasValue == false) ? (bool?)null : _Vrsn < 0x406 ? (bool?)null : Util.GetBIT(MaRT.Value, (byte)5); } }
        /// <summary>
        /// CkAM has no version gate on the raw value itself.
        /// </summary>
        public ushort? CkAM { get { return _CkAM; } set {_CkAM = value; }}
        /// <summary>
        /// The CkAM flags use non-adjacent bits 0, 2, 4, 5, 6, 7, 8 and 12, so bits 1, 3 and 9 to
        /// 11 have no property.
        /// </summary>
        public bool? CkAM_Mcfg { get { return (CkAM.HasValue == false) ? (bool?)null : Util.GetBIT(CkAM.Value, (byte)0); } }
        public bool? CkAM_Macm { get { return (CkAM.HasValue == false) ? (bool?)null : Util.GetBIT(CkAM.Value, (byte)2); } }
        public bool? CkAM_VSmr { get { return (CkAM.HasValue == false) ? (bool?)null : Util.GetBIT(CkAM.Value, (byte)4); } }
        /// <summary>
        /// CkAM_Musr is the only CkAM flag with a version gate. It returns null while _Vrsn is
        /// below 0x402, even if CkAM has a value.
        /// </summary>
        public bool? CkAM_Musr { get { return (CkAM.HasValue == false) ? (bool?)null : _Vrsn < 0x402 ? (bool?)null : Util.GetBIT(CkAM.Value, (byte)5); } }
        public bool? CkAM_Mrac { get { return (CkAM.HasValue == false) ? (bool?)null : Util.GetBIT(CkAM.Value, (byte)6); } }
        public bool? CkAM_MrkS { get { return (CkAM.HasValue == false) ? (bool?)null : Util.GetBIT(CkAM.Value, (byte)7); } }
        public bool? CkAM_RkDy { get { return (CkAM.HasValue == false) ? (bool?)null : Util.GetBIT(CkAM.Value, (byte)8); } }
        public bool? CkAM_RkHr { get { return (CkAM.HasValue == false) ? (bool?)null : Util.GetBIT(CkAM.Value, (byte)12); } }
        /// <summary>
        /// This property is read-only and has no setter, so _Malm can only be assigned from inside
        /// the class. It is hidden when _Vrsn is below 0x403.
        /// </summary>
        public uint? Malm { get { return _Vrsn < 0x403 ? (uint?)null : _Malm; } }
        /// <summary>
        /// Bits 0 to 2 are each shared by three properties (the Dp, Fr and Fq variants), so
        /// Malm_DpFl, Malm_FrFl and Malm_FqFl always return the same result.
        /// </summary>
        public bool? Malm_DpFl { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)0); } }
        public bool? Malm_FrFl { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)0); } }
        public bool? Malm_FqFl { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)0); } }
        public bool? Malm_DpRg { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)1); } }
        public bool? Malm_FrRg { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)1); } }
        public bool? Malm_FqRg { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)1); } }
        public bool? Malm_DpTh { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)2); } }
        public bool? Malm_FrTh { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)2); } }
        public bool? Malm_FqTh { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)2); } }
        /// <summary>
        /// From bit 3 up, each Malm flag has its own bit.
        /// </summary>
        public bool? Malm_TpFl { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)3); } }
        public bool? Malm_TpRg { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)4); } }
        public bool? Malm_TpTh { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)5); } }
        public bool? Malm_PsFl { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)6); } }
        public bool? Malm_PsRg { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)7); } }
        public bool? Malm_PsTh { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)8); } }
        public bool? Malm_DnFl { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)9); } }
        public bool? Malm_DnRg { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)10); } }
        public bool? Malm_DnTh { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)11); } }
        public bool? Malm_WsFl { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)12); } }
        public bool? Malm_WsRg { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)13); } }
        public bool? Malm_WsTh { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)14); } }
        public bool? Malm_PlFl { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)15); } }
        public bool? Malm_DnsC { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)16); } }
        public bool? Malm_TmpC { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)17); } }
        public bool? Malm_Vprs { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)18); } }
        public bool? Malm_PrsC { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)19); } }
        /// <summary>
        /// Bit 21 is skipped: Malm_Wtmp uses bit 20 and Malm_WtHi uses bit 22.
        /// </summary>
        public bool? Malm_Wtmp { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)20); } }
        public bool? Malm_WtHi { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)22); } }
        public bool? Malm_Saln { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)23); } }
        public bool? Malm_Zclc { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)24); } }
        /// <summary>
        /// Bit 25 is the highest Malm bit with a property, so bits 26 to 31 of the uint are never
        /// exposed as flags.
        /// </summary>
        public bool? Malm_Aovf { get { return (Malm.HasValue == false) ? (bool?)null : _Vrsn < 0x403 ? (bool?)null : Util.GetBIT(Malm.Value, (byte)25); } }
    }
}
