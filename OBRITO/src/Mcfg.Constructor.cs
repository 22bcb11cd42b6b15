/*
 * Gives a new Mcfg a known starting state: identifiers at zero, a timestamp taken at construction
 * in UTC, quality marked as having no value, and nearly every setting left as an empty Nullable,
 * so a setting that was never filled in can be told apart from one set to zero. Text settings
 * start as empty strings, two byte buffers are allocated zero-filled at fixed lengths, and two
 * fields start null. No values come from any outside source here; any later assignment replaces
 * these defaults.
 */
using System;

namespace OBRITO
{
    public partial class Mcfg
    {
        #region Construction
        /// <summary>
        /// Takes no parameters and sets every field in one place. The order of the assignments does
        /// not matter, because none of them reads another field.
        /// </summary>
        public Mcfg()
        {
            this._siteID = 0;
            this._meterID = 0;
            // UtcNow is read once per object. Using UTC keeps the stored time free of local
            // time-zone and daylight-saving shifts.
            this._McfgDateTime = System.DateTime.UtcNow;
            // Quality starts at None_No_Value, which fits the empty Nullables below until real
            // data is assigned.
            this._Quality = ConfigurationEnumerations.eQuality.None_No_Value;
            // 0x400 is 1024 in decimal. Unlike its neighbours, this setting starts with a concrete
            // value rather than an empty one.
            this._Vrsn = 0x400;
            // new Nullable<byte>() has HasValue false, so reading .Value throws
            // InvalidOperationException until a value is assigned, while GetValueOrDefault()
            // returns 0. The same holds for every Nullable assignment in this constructor.
            this._Mtr1 = new Nullable<byte>();
            this._Mstt = new Nullable<byte>();
            this._AcS0 = new Nullable<byte>();
            this._MSgl = new Nullable<uint>();
            this._ClbA = new Nullable<ushort>();
            this._ClbM = new Nullable<ushort>();
            this._RkSl_Dy = new Nullable<ushort>();
            this._RkSl_Hr = new Nullable<ushort>();
            this._CkAM = new Nullable<ushort>();
            this._MaRT = new Nullable<ushort>();
            this._Malm = new Nullable<uint>();
            this._LgAl_PriI = new Nullable<ushort>();
            this._LgAl_Temp = new Nullable<ushort>();
            this._LgAl_Pres = new Nullable<ushort>();
            this._LgAl_DnsF = new Nullable<ushort>();
            this._LgAl_Wtrc = new Nullable<ushort>();
            this._LgAl_PlsC = new Nullable<ushort>();
            // Starts as an empty string rather than null, so string methods called on it do not
            // throw NullReferenceException.
            this._Mtag = string.Empty;
            this._Mcls_Mtyp = new Nullable<ushort>();
            this._Mcls_PrdG = new Nullable<byte>();
            this._UnCf_Pi = new Nullable<ushort>();
            this._UnCf_Ms = new Nullable<ushort>();
            this._UnCf_Eg = new Nullable<ushort>();
            this._UnCf_Vl = new Nullable<ushort>();
            this._Eopd_Dy = new Nullable<ushort>();
            this._Eopd_Hr = new Nullable<ushort>();
            this._Tspw_Dy = new Nullable<byte>();
            this._Tspw_Mo = new Nullable<byte>();
            this._SmpP = new Nullable<byte>();
            this._MopA = new Nullable<uint>();
            this._MopC = new Nullable<uint>();
            // The IscM settings form five groups of eight: DifP, Temp, Pres, DnsF and Wtrc. Each
            // group has XmtL, XmtH, RngL, RngH, ThrL, ThrH and Calb as floats and Opts as a uint.
            // All of them start empty.
            this._IscM_DifP_XmtL = new Nullable<float>();
            this._IscM_DifP_XmtH = new Nullable<float>();
            this._IscM_DifP_RngL = new Nullable<float>();
            this._IscM_DifP_RngH = new Nullable<float>();
            this._IscM_DifP_ThrL = new Nullable<float>();
            this._IscM_DifP_ThrH = new Nullable<float>();
            this._IscM_DifP_Opts = new Nullable<uint>();
            this._IscM_DifP_Calb = new Nullable<float>();
            this._IscM_Temp_XmtL = new Nullable<float>();
            this._IscM_Temp_XmtH = new Nullable<float>();
            this._IscM_Temp_RngL = new Nullable<float>();
            this._IscM_Temp_RngH = new Nullable<float>();
            this._IscM_Temp_ThrL = new Nullable<float>();
            this._IscM_Temp_ThrH = new Nullable<float>();
            this._IscM_Temp_Opts = new Nullable<uint>();
            this._IscM_Temp_Calb = new Nullable<float>();
            this._IscM_Pres_XmtL = new Nullable<float>();
            this._IscM_Pres_XmtH = new Nullable<float>();
            this._IscM_Pres_RngL = new Nullable<float>();
            this._IscM_Pres_RngH = new Nullable<float>();
            this._IscM_Pres_ThrL = new Nullable<float>();
            this._IscM_Pres_ThrH = new Nullable<float>();
            this._IscM_Pres_Opts = new Nullable<uint>();
            this._IscM_Pres_Calb = new Nullable<float>();
            this._IscM_DnsF_XmtL = new Nullable<float>();
            this._IscM_DnsF_XmtH = new Nullable<float>();
            this._IscM_DnsF_RngL = new Nullable<float>();
            this._IscM_DnsF_RngH = new Nullable<float>();
            this._IscM_DnsF_ThrL = new Nullable<float>();
            this._IscM_DnsF_ThrH = new Nullable<float>();
            this._IscM_DnsF_Opts = new Nullable<uint>();
            this._IscM_DnsF_Calb = new Nullable<float>();
            this._IscM_Wtrc_XmtL = new Nullable<float>();
            this._IscM_Wtrc_XmtH = new Nullable<float>();
            this._IscM_Wtrc_RngL = new Nullable<float>();
            this._IscM_Wtrc_RngH = new Nullable<float>();
            this._IscM_Wtrc_ThrL = new Nullable<float>();
            this._IscM_Wtrc_ThrH = new Nullable<float>();
            this._IscM_Wtrc_Opts = new Nullable<uint>();
            this._IscM_Wtrc_Calb = new Nullable<float>();
            this._XmLk = new Nullable<ushort>();
            this._RaOp = new Nullable<ushort>();
            this._RaSl0 = new Nullable<ushort>();
            this._RaSl1 = new Nullable<ushort>();
            this._RaSl2 = new Nullable<ushort>();
            this._RaSl3 = new Nullable<ushort>();
            // Allocates 0x10 = 16 bytes, all zero. The length is fixed here, so any index above 15
            // throws IndexOutOfRangeException. Unlike the Nullable fields, a zero byte here cannot
            // be told apart from a stored zero.
            this._SmAl = new byte[0x10];
            // Allocates 0x20 = 32 bytes, zero-filled, with valid indexes 0 to 31.
            this._CmAl = new byte[0x20];
            this._Nmet = new Nullable<ushort>();
            this._Cmap = new Nullable<uint>();
            this._Masc = new Nullable<ushort>();
            this._DmtT = new Nullable<byte>();
            this._DmtC_CalT = new Nullable<float>();
            this._DmtC_CalP = new Nullable<float>();
            this._DmtC_K0 = new Nullable<float>();
            this._DmtC_K1 = new Nullable<float>();
            this._DmtC_K2 = new Nullable<float>();
            this._DmtC_K18 = new Nullable<float>();
            this._DmtC_K19 = new Nullable<float>();
            this._DmtC_K20a = new Nullable<float>();
            this._DmtC_K20b = new Nullable<float>();
            this._DmtC_K21a = new Nullable<float>();
            this._DmtC_K21b = new Nullable<float>();
            this._DmtC_p_12 = new Nullable<float>();
            this._DmtC_p_13 = new Nullable<float>();
            this._DmtC_Dtcf = new Nullable<float>();
            this._DmtC_p_14 = new Nullable<float>();
            this._Arvr_Ms = new Nullable<uint>();
            this._Arvr_Eg = new Nullable<uint>();
            this._Arvr_Vl = new Nullable<uint>();
            this._Plrv = new Nullable<uint>();
            this._Mprv = new Nullable<uint>();
            this._LptC = new Nullable<ushort>();
            this._LptT = new Nullable<ushort>();
            // Assigned null rather than a constructed empty value like the byte buffers, so code
            // that reads it must handle the null case first.
            this._CcAl = null;
            this._Phdv = new Nullable<byte>();
            this._Mrfc_RefT = new Nullable<float>();
            this._Mrfc_RefP = new Nullable<float>();
            this._PrmM_OrfT = new Nullable<float>();
            this._PrmM_OrfD = new Nullable<float>();
            this._PrmM_OrfA = new Nullable<float>();
            this._PrmM_TubT = new Nullable<float>();
            this._PrmM_TubD = new Nullable<float>();
            this._PrmM_TubA = new Nullable<float>();
            this._PrmM_Pift = new Nullable<float>();
            this._PrmM_Vdcf = new Nullable<float>();
            this._PrmM_Tbia = new Nullable<float>();
            this._PrmM_Pbia = new Nullable<float>();
            this._PrmM_MaSg = new Nullable<float>();
            // Also starts null, so the same null check applies here as for _CcAl.
            this._CcMf = null;
            // The five DvId fields and the two tags below start as empty strings, so concatenating
            // or comparing them works before any assignment.
            this._DvId_Kind = string.Empty;
            this._DvId_Makr = string.Empty;
            this._DvId_Modl = string.Empty;
            this._DvId_SrlN = string.Empty;
            this._DvId_Size = string.Empty;
            this._NKfc = string.Empty;
            this._Atag = string.Empty;
        }
        #endregion
    }
}
