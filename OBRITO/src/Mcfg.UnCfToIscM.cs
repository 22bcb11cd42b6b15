/*
 * Wraps Mcfg's nullable backing fields in properties and derives sub-fields and flags from packed
 * integers using Util.GetBITS and Util.GetBIT. Many getters test _Vrsn and return null when it is
 * below a threshold (513, 517, 1025, 1027, 1029 or 1030), so reads depend on _Vrsn being set
 * first. Some setters also drop writes below their threshold, while others store every value and
 * only the getter hides it. The Frat and Pfrq groups have no storage of their own: they reread the
 * DifP properties, so a write to a DifP property shows up in all three groups.
 */
#region Namespaces

using System;

#endregion

namespace OBRITO
{
	public partial class Mcfg
	{
		//UnCfCF
		public byte? UnCf_Ms_Pd { get { return UnCf_Ms.HasValue ? (byte?)Util.GetBITS(UnCf_Ms.Value, 12, 4) : null; } }
		//UnCfEg
		public UInt16? UnCf_Eg
		{
			// The getter hides the value below 513, but the setter stores it at any version. A
			// value written while _Vrsn is 512 reads as null, then becomes visible if _Vrsn is
			// later raised to 513 or more.
			get { return _Vrsn < 513 ? null : _UnCf_Eg; }
			set { _UnCf_Eg = value; }
		}
		/// <summary>
		/// The argument pairs (0, 6), (6, 6) and (12, 4) used by these three slices are consecutive
		/// and cover positions 0 through 15 of the 16-bit word. The _Vrsn &lt; 513 test repeats the
		/// one in the UnCf_Eg getter, which already returns null then, so these slices are null for
		/// every version below 513.
		/// </summary>
		public byte? UnCf_Eg_Ac { get { return !UnCf_Eg.HasValue || _Vrsn < 513 ? null : (byte?)Util.GetBITS(UnCf_Eg.Value, 0, 6); } }
		public byte? UnCf_Eg_Fr { get { return !UnCf_Eg.HasValue || _Vrsn < 513 ? null : (byte?)Util.GetBITS(UnCf_Eg.Value, 6, 6); } }
		public byte? UnCf_Eg_Pd { get { return !UnCf_Eg.HasValue || _Vrsn < 513 ? null : (byte?)Util.GetBITS(UnCf_Eg.Value, 12, 4); } }
		//UnCfVl
		public UInt16? UnCf_Vl
		{
			get { return _UnCf_Vl; }
			set { _UnCf_Vl = value; }
		}
		/// <summary>
		/// UnCf_Vl has the same three slices as UnCf_Eg but no version gate, so they follow the
		/// stored value at any _Vrsn.
		/// </summary>
		public byte? UnCf_Vl_Ac { get { return !UnCf_Vl.HasValue ? null : (byte?)Util.GetBITS(UnCf_Vl.Value, 0, 6); } }
		public byte? UnCf_Vl_Fr { get { return !UnCf_Vl.HasValue ? null : (byte?)Util.GetBITS(UnCf_Vl.Value, 6, 6); } }
		public byte? UnCf_Vl_Pd { get { return !UnCf_Vl.HasValue ? null : (byte?)Util.GetBITS(UnCf_Vl.Value, 12, 4); } }
		//EopD
		public UInt16? Eopd_Dy
		{
			get { return _Eopd_Dy; }
			set { _Eopd_Dy = value; }
		}
		public UInt16? Eopd_Hr
		{
			get { return _Eopd_Hr; }
			set { _Eopd_Hr = value; }
		}
		public byte? Tspw_Dy
		{
			// Both accessors are gated at 1029. Below that version a write is discarded rather
			// than stored. So, unlike UnCf_Eg, a day set while _Vrsn is 1028 stays null after
			// _Vrsn is raised, and must be set again.
			get { return _Vrsn < 1029 ? null : _Tspw_Dy; }
			set { if (_Vrsn >= 1029) _Tspw_Dy = value; }
		}
		public byte? Tspw_Mo
		{
			// Same rule as Tspw_Dy: reads and writes take effect only from version 1029.
			get { return _Vrsn < 1029 ? null : _Tspw_Mo; }
			set { if (_Vrsn >= 1029) _Tspw_Mo = value; }
		}
		public byte? SmpP
		{
			// Gated at 1027 on both sides. A write at 1026 is silently lost, and a read at 1026
			// returns null even if a value was stored while _Vrsn was higher.
			get { return _Vrsn < 1027 ? null : _SmpP; }
			set { if (_Vrsn >= 1027) _SmpP = value; }
		}
		public uint? MopA
		{ 
			// MopA stores the flag word at any version. Only some of the flag getters below add
			// their own version gate, so the raw word can carry bits that the flag properties
			// report as null.
			get { return _MopA; }
			set { _MopA = value; }
		}
		/// <summary>
		/// Each flag reads one bit of MopA and is null while MopA is null. Bit positions 6, 16 to 18
		/// and 21 to 24 have no property here.
		/// </summary>
		public bool? MopA_DsSp { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 0); } }
		public bool? MopA_TapC { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 1); } }
		public bool? MopA_TapR { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 2); } }
		public bool? MopA_PrsA { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 3); } }
		public bool? MopA_Vcon { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 4); } }
		public bool? MopA_IsoC { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 5); } }
		public bool? MopA_IgnD { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 7); } }
		public bool? MopA_DnsC { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 8); } }
		public bool? MopA_HydC { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 9); } }
		public bool? MopA_TmpC { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 10); } }
		public bool? MopA_PrsC { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 11); } }
		public bool? MopA_Vprs { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 12); } }
		public bool? MopA_DnPs { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 13); } }
		public bool? MopA_Hnet { get { return !MopA.HasValue ? null : (bool?)Util.GetBIT(MopA.Value, 14); } }
		/// <summary>
		/// From here the flags carry version gates: bit 15 from 1029, bit 19 from 1027, bits 20 and
		/// 28 from 1025, and bits 25 to 27 from 1030. At _Vrsn 1027 with every bit of MopA set,
		/// AcEr, NdcV and Cp15 return true, while Swtr, MaCr, MaRv and MasE return null. A null
		/// here can mean either that MopA is empty or that the version is too low, and callers
		/// cannot tell which.
		/// </summary>
		public bool? MopA_Swtr { get { return !MopA.HasValue || _Vrsn < 1029 ? null : (bool?)Util.GetBIT(MopA.Value, 15); } }
		public bool? MopA_AcEr { get { return !MopA.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(MopA.Value, 19); } }
		public bool? MopA_NdcV { get { return !MopA.HasValue || _Vrsn < 1025 ? null : (bool?)Util.GetBIT(MopA.Value, 20); } }
		public bool? MopA_MaCr { get { return !MopA.HasValue || _Vrsn < 1030 ? null : (bool?)Util.GetBIT(MopA.Value, 25); } }
		public bool? MopA_MaRv { get { return !MopA.HasValue || _Vrsn < 1030 ? null : (bool?)Util.GetBIT(MopA.Value, 26); } }
		public bool? MopA_MasE { get { return !MopA.HasValue || _Vrsn < 1030 ? null : (bool?)Util.GetBIT(MopA.Value, 27); } }
		public bool? MopA_Cp15 { get { return !MopA.HasValue || _Vrsn < 1025 ? null : (bool?)Util.GetBIT(MopA.Value, 28); } }
		public uint? MopC
		{
			get { return _MopC; }
			set { _MopC = value; }
		}
		/// <summary>
		/// Bits 0 to 3 and 5 of MopC are readable only from 1027, bit 11 only from 1029. Bits 10,
		/// 12, 13 and 15 have no gate. Bits 4, 6 to 9 and 14 have no property here.
		/// </summary>
		public bool? MopC_AkMn { get { return !MopC.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(MopC.Value, 0); } }
		public bool? MopC_AkPr { get { return !MopC.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(MopC.Value, 1); } }
		public bool? MopC_AkSl { get { return !MopC.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(MopC.Value, 2); } }
		public bool? MopC_AkRs { get { return !MopC.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(MopC.Value, 3); } }
		public bool? MopC_SmpD { get { return !MopC.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(MopC.Value, 5); } }
		public bool? MopC_AzPI { get { return !MopC.HasValue ? null : (bool?)Util.GetBIT(MopC.Value, 10); } }
		public bool? MopC_Tlsp { get { return !MopC.HasValue || _Vrsn < 1029 ? null : (bool?)Util.GetBIT(MopC.Value, 11); } }
		public bool? MopC_EoDy { get { return !MopC.HasValue ? null : (bool?)Util.GetBIT(MopC.Value, 12); } }
		public bool? MopC_EoHr { get { return !MopC.HasValue ? null : (bool?)Util.GetBIT(MopC.Value, 13); } }
		public bool? MopC_Menb { get { return !MopC.HasValue ? null : (bool?)Util.GetBIT(MopC.Value, 15); } }
		// MfgM
		//	Pdif
		public Single? IscM_DifP_XmtL
		{
			// The six DifP limits, Opts and Calb are the only storage behind three groups: DifP
			// itself, Frat and Pfrq. The Frat and Pfrq getters below return these same values,
			// each under its own version gate.
			get { return _IscM_DifP_XmtL; }
			set { _IscM_DifP_XmtL = value; }
		}
		public Single? IscM_DifP_XmtH
		{
			get { return _IscM_DifP_XmtH; }
			set { _IscM_DifP_XmtH = value; }
		}
		public Single? IscM_DifP_RngL
		{
			get { return _IscM_DifP_RngL; }
			set { _IscM_DifP_RngL = value; }
		}
		public Single? IscM_DifP_RngH
		{
			get { return _IscM_DifP_RngH; }
			set { _IscM_DifP_RngH = value; }
		}
		public Single? IscM_DifP_ThrL
		{
			get { return _IscM_DifP_ThrL; }
			set { _IscM_DifP_ThrL = value; }
		}
		public Single? IscM_DifP_ThrH
		{
			get { return _IscM_DifP_ThrH; }
			set { _IscM_DifP_ThrH = value; }
		}
		public uint? IscM_DifP_Opts
		{
			get { return _IscM_DifP_Opts; }
			set { _IscM_DifP_Opts = value; }
		}
		/// <summary>
		/// All Opts words in this file use the same flag layout. Bits 0 and 1 are ungated. Bit 2
		/// needs version 1027 and bit 6 needs version 1025. Bits 3 to 5 and bits above 6 have no
		/// property.
		/// </summary>
		public bool? IscM_DifP_Opts_ThrL { get { return !IscM_DifP_Opts.HasValue ? null : (bool?)Util.GetBIT(IscM_DifP_Opts.Value, 0); } }
		public bool? IscM_DifP_Opts_ThrH { get { return !IscM_DifP_Opts.HasValue ? null : (bool?)Util.GetBIT(IscM_DifP_Opts.Value, 1); } }
		public bool? IscM_DifP_Opts_SmpD { get { return !IscM_DifP_Opts.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(IscM_DifP_Opts.Value, 2); } }
		public bool? IscM_DifP_Opts_ClbP { get { return !IscM_DifP_Opts.HasValue || _Vrsn < 1025 ? null : (bool?)Util.GetBIT(IscM_DifP_Opts.Value, 6); } }
		public Single? IscM_DifP_Calb
		{
			get { return _IscM_DifP_Calb; }
			set { _IscM_DifP_Calb = value; }
		}
		//  Frat
		public Single? IscM_Frat_XmtL { get { return _Vrsn < 513 ? null : (Single?)IscM_DifP_XmtL; } }
		/// <summary>
		/// Frat returns the DifP values unchanged once _Vrsn reaches 513, and null below that. Frat
		/// has no setter, so changing a Frat value means writing the matching DifP property.
		/// </summary>
		public Single? IscM_Frat_XmtH { get { return _Vrsn < 513 ? null : (Single?)IscM_DifP_XmtH; } }
		public Single? IscM_Frat_RngL { get { return _Vrsn < 513 ? null : (Single?)IscM_DifP_RngL; } }
		public Single? IscM_Frat_RngH { get { return _Vrsn < 513 ? null : (Single?)IscM_DifP_RngH; } }
		public Single? IscM_Frat_ThrL { get { return _Vrsn < 513 ? null : (Single?)IscM_DifP_ThrL; } }
		public Single? IscM_Frat_ThrH { get { return _Vrsn < 513 ? null : (Single?)IscM_DifP_ThrH; } }
		/// <summary>
		/// This is the DifP Opts word gated at 513. The flag getters that follow test it again for
		/// HasValue.
		/// </summary>
		public uint? IscM_Frat_Opts { get { return _Vrsn < 513 ? null : (uint?)IscM_DifP_Opts; } }
		/// <summary>
		/// The _Vrsn &lt; 513 test repeats the one inside IscM_Frat_Opts, which is already null
		/// below 513.
		/// </summary>
		public bool? IscM_Frat_Opts_ThrL { get { return !IscM_Frat_Opts.HasValue || _Vrsn < 513 ? null : (bool?)Util.GetBIT(IscM_Frat_Opts.Value, 0); } }
		public bool? IscM_Frat_Opts_ThrH { get { return !IscM_Frat_Opts.HasValue || _Vrsn < 513 ? null : (bool?)Util.GetBIT(IscM_Frat_Opts.Value, 1); } }
		/// <summary>
		/// The outer gate is 1027, which is above Frat's 513, so SmpD first appears at 1027. ClbP
		/// on the next line first appears at 1025, the higher of its two gates.
		/// </summary>
		public bool? IscM_Frat_Opts_SmpD { get { return !IscM_Frat_Opts.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(IscM_Frat_Opts.Value, 2); } }
		public bool? IscM_Frat_Opts_ClbP { get { return !IscM_Frat_Opts.HasValue || _Vrsn < 1025 ? null : (bool?)Util.GetBIT(IscM_Frat_Opts.Value, 6); } }
		public Single? IscM_Frat_Calb { get { return _Vrsn < 513 ? null : (Single?)IscM_DifP_Calb; } }
		// Pfrq
		public Single? IscM_Pfrq_XmtL { get { return _Vrsn < 517 ? null : (Single?)IscM_DifP_XmtL; } }
		/// <summary>
		/// Pfrq returns the same DifP storage under a gate of 517. At _Vrsn 515 the Frat getters
		/// return the DifP limits while the Pfrq getters return null. From 517 on, both groups
		/// report identical numbers.
		/// </summary>
		public Single? IscM_Pfrq_XmtH { get { return _Vrsn < 517 ? null : (Single?)IscM_DifP_XmtH; } }
		public Single? IscM_Pfrq_RngL { get { return _Vrsn < 517 ? null : (Single?)IscM_DifP_RngL; } }
		public Single? IscM_Pfrq_RngH { get { return _Vrsn < 517 ? null : (Single?)IscM_DifP_RngH; } }
		public Single? IscM_Pfrq_ThrL { get { return _Vrsn < 517 ? null : (Single?)IscM_DifP_ThrL; } }
		public Single? IscM_Pfrq_ThrH { get { return _Vrsn < 517 ? null : (Single?)IscM_DifP_ThrH; } }
		/// <summary>
		/// As with Frat, the SmpD and ClbP flags of this word are governed by their own 1027 and
		/// 1025 gates, since both lie above 517.
		/// </summary>
		public uint? IscM_Pfrq_Opts { get { return _Vrsn < 517 ? null : (uint?)IscM_DifP_Opts; } }
		public bool? IscM_Pfrq_Opts_ThrL { get { return !IscM_Pfrq_Opts.HasValue || _Vrsn < 517 ? null : (bool?)Util.GetBIT(IscM_Pfrq_Opts.Value, 0); } }
		public bool? IscM_Pfrq_Opts_ThrH { get { return !IscM_Pfrq_Opts.HasValue || _Vrsn < 517 ? null : (bool?)Util.GetBIT(IscM_Pfrq_Opts.Value, 1); } }
		public bool? IscM_Pfrq_Opts_SmpD { get { return !IscM_Pfrq_Opts.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(IscM_Pfrq_Opts.Value, 2); } }
		public bool? IscM_Pfrq_Opts_ClbP { get { return !IscM_Pfrq_Opts.HasValue || _Vrsn < 1025 ? null : (bool?)Util.GetBIT(IscM_Pfrq_Opts.Value, 6); } }
		/// <summary>
		/// Returns IscM_DifP_Calb from version 517, so a write to IscM_DifP_Calb changes DifP, Frat
		/// and Pfrq calibration together.
		/// </summary>
		public Single? IscM_Pfrq_Calb { get { return _Vrsn < 517 ? null : (Single?)IscM_DifP_Calb; } }
		//  Temp
		public Single? IscM_Temp_XmtL
		{
			// Temp has its own backing fields. Unlike Frat and Pfrq, its values are independent of
			// DifP and none of its stored properties is version-gated.
			get { return _IscM_Temp_XmtL; }
			set { _IscM_Temp_XmtL = value; }
		}
		public Single? IscM_Temp_XmtH
		{
			get { return _IscM_Temp_XmtH; }
			set { _IscM_Temp_XmtH = value; }
		}
		public Single? IscM_Temp_RngL
		{
			get { return _IscM_Temp_RngL; }
			set { _IscM_Temp_RngL = value; }
		}
		public Single? IscM_Temp_RngH
		{
			get { return _IscM_Temp_RngH; }
			set { _IscM_Temp_RngH = value; }
		}
		public Single? IscM_Temp_ThrL
		{
			get { return _IscM_Temp_ThrL; }
			set { _IscM_Temp_ThrL = value; }
		}
		public Single? IscM_Temp_ThrH
		{
			get { return _IscM_Temp_ThrH; }
			set { _IscM_Temp_ThrH = value; }
		}
		public uint? IscM_Temp_Opts
		{
			get { return _IscM_Temp_Opts; }
			set { _IscM_Temp_Opts = value; }
		}
		/// <summary>
		/// Bits 0 and 1 of the Temp Opts word read at any version. Bits 2 and 6 follow the 1027 and
		/// 1025 gates that the DifP flags use.
		/// </summary>
		public bool? IscM_Temp_Opts_ThrL { get { return !IscM_Temp_Opts.HasValue ? null : (bool?)Util.GetBIT(IscM_Temp_Opts.Value, 0); } }
		public bool? IscM_Temp_Opts_ThrH { get { return !IscM_Temp_Opts.HasValue ? null : (bool?)Util.GetBIT(IscM_Temp_Opts.Value, 1); } }
		public bool? IscM_Temp_Opts_SmpD { get { return !IscM_Temp_Opts.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(IscM_Temp_Opts.Value, 2); } }
		public bool? IscM_Temp_Opts_ClbP { get { return !IscM_Temp_Opts.HasValue || _Vrsn < 1025 ? null : (bool?)Util.GetBIT(IscM_Temp_Opts.Value, 6); } }
		public Single? IscM_Temp_Calb
		{
			get { return _IscM_Temp_Calb; }
			set { _IscM_Temp_Calb = value; }
		}
		//  Pres
		public Single? IscM_Pres_XmtL
		{
			// Pres repeats the Temp shape with separate storage: ungated limits and Calb, plus an
			// Opts word whose bit 2 and bit 6 flags are version-gated.
			get { return _IscM_Pres_XmtL; }
			set { _IscM_Pres_XmtL = value; }
		}
		public Single? IscM_Pres_XmtH
		{
			get { return _IscM_Pres_XmtH; }
			set { _IscM_Pres_XmtH = value; }
		}
		public Single? IscM_Pres_RngL
		{
			get { return _IscM_Pres_RngL; }
			set { _IscM_Pres_RngL = value; }
		}
		public Single? IscM_Pres_RngH
		{
			get { return _IscM_Pres_RngH; }
			set { _IscM_Pres_RngH = value; }
		}
		public Single? IscM_Pres_ThrL
		{
			get { return _IscM_Pres_ThrL; }
			set { _IscM_Pres_ThrL = value; }
		}
		public Single? IscM_Pres_ThrH
		{
			get { return _IscM_Pres_ThrH; }
			set { _IscM_Pres_ThrH = value; }
		}
		public uint? IscM_Pres_Opts
		{
			get { return _IscM_Pres_Opts; }
			set { _IscM_Pres_Opts = value; }
		}
		/// <summary>
		/// Each Pres flag is null when IscM_Pres_Opts is null, regardless of version.
		/// </summary>
		public bool? IscM_Pres_Opts_ThrL { get { return !IscM_Pres_Opts.HasValue ? null : (bool?)Util.GetBIT(IscM_Pres_Opts.Value, 0); } }
		public bool? IscM_Pres_Opts_ThrH { get { return !IscM_Pres_Opts.HasValue ? null : (bool?)Util.GetBIT(IscM_Pres_Opts.Value, 1); } }
		public bool? IscM_Pres_Opts_SmpD { get { return !IscM_Pres_Opts.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(IscM_Pres_Opts.Value, 2); } }
		public bool? IscM_Pres_Opts_ClbP { get { return !IscM_Pres_Opts.HasValue || _Vrsn < 1025 ? null : (bool?)Util.GetBIT(IscM_Pres_Opts.Value, 6); } }
		public Single? IscM_Pres_Calb
		{
			get { return _IscM_Pres_Calb; }
			set { _IscM_Pres_Calb = value; }
		}
		//  Dnsf
		public Single? IscM_DnsF_XmtL
		{
			// DnsF also has separate storage in the same shape. Writing a DnsF limit has no effect
			// on any other group.
			get { return _IscM_DnsF_XmtL; }
			set { _IscM_DnsF_XmtL = value; }
		}
		public Single? IscM_DnsF_XmtH
		{
			get { return _IscM_DnsF_XmtH; }
			set { _IscM_DnsF_XmtH = value; }
		}
		public Single? IscM_DnsF_RngL
		{
			get { return _IscM_DnsF_RngL; }
			set { _IscM_DnsF_RngL = value; }
		}
		public Single? IscM_DnsF_RngH
		{
			get { return _IscM_DnsF_RngH; }
			set { _IscM_DnsF_RngH = value; }
		}
		public Single? IscM_DnsF_ThrL
		{
			get { return _IscM_DnsF_ThrL; }
			set { _IscM_DnsF_ThrL = value; }
		}
		public Single? IscM_DnsF_ThrH
		{
			get { return _IscM_DnsF_ThrH; }
			set { _IscM_DnsF_ThrH = value; }
		}
		public uint? IscM_DnsF_Opts
		{
			get { return _IscM_DnsF_Opts; }
			set { _IscM_DnsF_Opts = value; }
		}
		public bool? IscM_DnsF_Opts_ThrL { get { return !IscM_DnsF_Opts.HasValue ? null : (bool?)Util.GetBIT(IscM_DnsF_Opts.Value, 0); } }
		public bool? IscM_DnsF_Opts_ThrH { get { return !IscM_DnsF_Opts.HasValue ? null : (bool?)Util.GetBIT(IscM_DnsF_Opts.Value, 1); } }
		/// <summary>
		/// The bit 2 and bit 6 gates here match those of every other Opts word in this file.
		/// </summary>
		public bool? IscM_DnsF_Opts_SmpD { get { return !IscM_DnsF_Opts.HasValue || _Vrsn < 1027 ? null : (bool?)Util.GetBIT(IscM_DnsF_Opts.Value, 2); } }
		public bool? IscM_DnsF_Opts_ClbP { get { return !IscM_DnsF_Opts.HasValue || _Vrsn < 1025 ? null : (bool?)Util.GetBIT(IscM_DnsF_Opts.Value, 6); } }
		public Single? IscM_DnsF_Calb
		{
			get { return _IscM_DnsF_Calb; }
			set { _IscM_DnsF_Calb = value; }
		}
		//  Wtrc
		public Single? IscM_Wtrc_XmtL
		{
			// Wtrc stores its own Xmt and Rng limits, ungated. Nothing in this file derives
			// further values from them.
			get { return _IscM_Wtrc_XmtL; }
			set { _IscM_Wtrc_XmtL = value; }
		}
		public Single? IscM_Wtrc_XmtH
		{
			get { return _IscM_Wtrc_XmtH; }
			set { _IscM_Wtrc_XmtH = value; }
		}
		public Single? IscM_Wtrc_RngL
		{
			get { return _IscM_Wtrc_RngL; }
			set { _IscM_Wtrc_RngL = value; }
		}
		public Single? IscM_Wtrc_RngH
		{
			get { return _IscM_Wtrc_RngH; }
			set { _IscM_Wtrc_RngH = value; }
		}
	}
}
