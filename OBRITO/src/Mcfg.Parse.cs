/*
 * Decodes a block of 16-bit register values read from a meter's configuration area into the fields
 * of Mcfg. Parse finds where the block sits by comparing its start address with a base computed
 * from _meterID. It then walks every register and uses that register's offset from the base to
 * choose which field to fill, so a caller may pass any slice of the area. Word and byte order come
 * from the two swap flags, and the given version is stored in _Vrsn and decides which optional
 * fields are read. Values whose registers are not all inside the slice are left untouched, so
 * repeated calls with different slices fill the configuration piece by piece.
 */
using System;
using System.Linq;

using System.Text;
using WELBERIA;

namespace OBRITO
{
    public partial class Mcfg
    {
        /// <summary>
        /// Returns true when the start address lies in this meter's area and the loop finishes
        /// without an exception, and false otherwise. An empty regValues still returns true after
        /// storing the version. bSwapW goes to every 32-bit and float conversion, and bSwapB goes
        /// to the text conversions and to the _Cmap conversion.
        /// </summary>
        public bool Parse(bool bSwapW, bool bSwapB, ushort Vrsn, ushort startAddress, ushort[] regValues)
        {
            bool Ret = false;
            try
            {

                // i indexes the registers inside multi-register cases, and c is reused as the
                // register count of the current text or byte-array field.
                int i, c;
                // Each meter's area begins at 8000 plus nMofs registers for each earlier meter;
                // with _meterID 1 the nMofs term is zero and the area starts at 8000.
                int baseadd = ((int)this._meterID - 1) * nMofs + 8000;
                // Only the start address is checked, and the upper bound is inclusive, so a block
                // may begin at offset McfgSize; registers whose offsets run past the last case
                // simply match nothing. _Vrsn is left unchanged when this check fails.
                if (startAddress < baseadd || startAddress > baseadd + McfgSize)
                {
                    return false;
                }
                // Stored before the loop because the version-gated cases below read _Vrsn rather
                // than the parameter.
                this._Vrsn = Vrsn;
                // Every register is visited, including the second register of a two-register
                // value. Those odd offsets have no case and are skipped, so a value is decoded
                // only when its first register is in the block.
                for (int j = 0; j < regValues.Count(); j++)
                {
                    // Offset within the meter's area: with base 8000, a start address of 8010 and
                    // j of 2 give offset 12, which decodes _Malm from registers j and j+1.
                    int paramAddress = startAddress - baseadd + j;
                    switch (paramAddress)
                    {
                        #region "V1.008"
                        // One register holds two byte fields: the low byte goes to _Mtr1 and the
                        // high byte to _Mstt.
                        case 0: _Mtr1 = Util.GetLoByte(regValues[j]); _Mstt = Util.GetHiByte(regValues[j]); break;
                        case 1: _AcS0 = Util.GetLoByte(regValues[j]); break;
                        // A two-register value needs its second register in the block too; if the
                        // block ends at register j, the field keeps its previous value. The 32-bit
                        // integer cases pass the later register before the earlier one to
                        // GetUInt32, while the float cases pass them in block order to GetSingle,
                        // so keep each type's order when adding fields.
                        case 2: if ((j + 1) < regValues.Count()) _MSgl = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 4: _ClbA = regValues[j]; break;
                        case 5: _ClbM = regValues[j]; break;
                        case 6: _RkSl_Dy = regValues[j]; break;
                        case 7: _RkSl_Hr = regValues[j]; break;
                        // Add 09-04-07
                        case 9: _CkAM = regValues[j]; break;
                        // Add 12-03-04
                        case 10: if (_Vrsn >= 1030) _MaRT = regValues[j]; break;
                        // end
                        case 12: if ((j + 1) < regValues.Count()) _Malm = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 14: _LgAl_PriI = regValues[j]; break;
                        case 15: _LgAl_Temp = regValues[j]; break;
                        case 16: _LgAl_Pres = regValues[j]; break;
                        case 17: _LgAl_DnsF = regValues[j]; break;
                        case 18: _LgAl_Wtrc = regValues[j]; break;
                        // Text of c registers starting here, read only when all c registers are
                        // in the block. A field that runs past the end of the block is therefore
                        // skipped.
                        case 20: c = 8; if ((j + c) <= regValues.Count()) _Mtag = Util.GetString(_Vrsn, bSwapB, c, j, regValues); break;
                        case 28: _Mcls_Mtyp = regValues[j]; break;
                        case 29: _Mcls_PrdG = Util.GetLoByte(regValues[j]); break;
                        case 30: _UnCf_Pi = regValues[j]; break;
                        case 31: _UnCf_Ms = regValues[j]; break;
                        case 32: _UnCf_Eg = regValues[j]; break;
                        case 33: _UnCf_Vl = regValues[j]; break;
                        ///Add 09-04-03
                        case 36: _Eopd_Dy = regValues[j]; break;
                        case 37: _Eopd_Hr = regValues[j]; break;
                        // Read only from version 1029 on; the low byte goes to _Tspw_Dy and the
                        // high byte to _Tspw_Mo.
                        case 38: if (_Vrsn >= 1029) { _Tspw_Dy = Util.GetLoByte(regValues[j]); _Tspw_Mo = Util.GetHiByte(regValues[j]); } break;
                        // From version 1027 on, and only the low byte is kept.
                        case 39: if (_Vrsn >= 1027) _SmpP = Util.GetLoByte(regValues[j]); break;
                        //Add 12-03-02
                        case 40: if ((j + 1) < regValues.Count()) _MopA = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 42: if ((j + 1) < regValues.Count()) _MopC = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;

                        // Add 09-04-06
                        // L->H
                        case 44: if ((j + 1) < regValues.Count()) _IscM_DifP_XmtL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 46: if ((j + 1) < regValues.Count()) _IscM_DifP_XmtH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 48: if ((j + 1) < regValues.Count()) _IscM_DifP_RngL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 50: if ((j + 1) < regValues.Count()) _IscM_DifP_RngH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 52: if ((j + 1) < regValues.Count()) _IscM_DifP_ThrL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 54: if ((j + 1) < regValues.Count()) _IscM_DifP_ThrH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        // Opts is the one 32-bit integer in each group of eight, so it uses the
                        // GetUInt32 register order instead of the float order.
                        case 56: if ((j + 1) < regValues.Count()) _IscM_DifP_Opts = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 58: if ((j + 1) < regValues.Count()) _IscM_DifP_Calb = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;

                        // The eight-field group of XmtL, XmtH, RngL, RngH, ThrL, ThrH, Opts and
                        // Calb repeats every 16 registers: DifP at 44, Temp at 60, Pres at 76,
                        // DnsF at 92 and Wtrc at 108.
                        case 60: if ((j + 1) < regValues.Count()) _IscM_Temp_XmtL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 62: if ((j + 1) < regValues.Count()) _IscM_Temp_XmtH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 64: if ((j + 1) < regValues.Count()) _IscM_Temp_RngL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 66: if ((j + 1) < regValues.Count()) _IscM_Temp_RngH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 68: if ((j + 1) < regValues.Count()) _IscM_Temp_ThrL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 70: if ((j + 1) < regValues.Count()) _IscM_Temp_ThrH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 72: if ((j + 1) < regValues.Count()) _IscM_Temp_Opts = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 74: if ((j + 1) < regValues.Count()) _IscM_Temp_Calb = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;

                        case 76: if ((j + 1) < regValues.Count()) _IscM_Pres_XmtL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 78: if ((j + 1) < regValues.Count()) _IscM_Pres_XmtH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 80: if ((j + 1) < regValues.Count()) _IscM_Pres_RngL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 82: if ((j + 1) < regValues.Count()) _IscM_Pres_RngH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 84: if ((j + 1) < regValues.Count()) _IscM_Pres_ThrL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 86: if ((j + 1) < regValues.Count()) _IscM_Pres_ThrH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 88: if ((j + 1) < regValues.Count()) _IscM_Pres_Opts = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 90: if ((j + 1) < regValues.Count()) _IscM_Pres_Calb = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;

                        case 92: if ((j + 1) < regValues.Count()) _IscM_DnsF_XmtL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 94: if ((j + 1) < regValues.Count()) _IscM_DnsF_XmtH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 96: if ((j + 1) < regValues.Count()) _IscM_DnsF_RngL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 98: if ((j + 1) < regValues.Count()) _IscM_DnsF_RngH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 100: if ((j + 1) < regValues.Count()) _IscM_DnsF_ThrL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 102: if ((j + 1) < regValues.Count()) _IscM_DnsF_ThrH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 104: if ((j + 1) < regValues.Count()) _IscM_DnsF_Opts = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 106: if ((j + 1) < regValues.Count()) _IscM_DnsF_Calb = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;

                        case 108: if ((j + 1) < regValues.Count()) _IscM_Wtrc_XmtL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 110: if ((j + 1) < regValues.Count()) _IscM_Wtrc_XmtH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 112: if ((j + 1) < regValues.Count()) _IscM_Wtrc_RngL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 114: if ((j + 1) < regValues.Count()) _IscM_Wtrc_RngH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 116: if ((j + 1) < regValues.Count()) _IscM_Wtrc_ThrL = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 118: if ((j + 1) < regValues.Count()) _IscM_Wtrc_ThrH = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 120: if ((j + 1) < regValues.Count()) _IscM_Wtrc_Opts = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 122: if ((j + 1) < regValues.Count()) _IscM_Wtrc_Calb = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;

                        case 124: _XmLk = regValues[j]; break;
                        case 125: _RaOp = regValues[j]; break;
                        case 126: _RaSl0 = regValues[j]; break;
                        case 127: _RaSl1 = regValues[j]; break;
                        case 128: _RaSl2 = regValues[j]; break;
                        case 129: _RaSl3 = regValues[j]; break;
                        // Eight registers become 16 bytes, high byte first, so a register 0x1234
                        // yields 0x12 then 0x34. A new array is allocated only when all eight
                        // registers are present; otherwise the previous _SmAl stays.
                        case 130: c = 8; if ((j + c) <= regValues.Count()) { _SmAl = new byte[16]; for (i = 0; i < c; i++) { _SmAl[i * 2] = Util.GetHiByte(regValues[j + i]); _SmAl[i * 2 + 1] = Util.GetLoByte(regValues[j + i]); } } break;
                        // Same layout over 16 registers into 32 bytes, covering offsets 140
                        // through 155.
                        case 140: c = 16; if ((j + c) <= regValues.Count()) { _CmAl = new byte[32]; for (i = 0; i < c; i++) { _CmAl[i * 2] = Util.GetHiByte(regValues[j + i]); _CmAl[i * 2 + 1] = Util.GetLoByte(regValues[j + i]); } } break;
                        // _CmAl[32]/Nmet/Cmap[3]/Masc/DmtT/DmtC
                        case 157: _Nmet = regValues[j]; break;
                        // The only 32-bit field whose conversion also receives bSwapB.
                        case 158: if ((j + 1) < regValues.Count()) _Cmap = Util.GetUInt32(bSwapW, bSwapB, regValues[j + 1], regValues[j]); break;
                        // Add 12-03-02
                        case 160: if (_Vrsn >= 1030) _Masc = regValues[j]; break;
                        // Only the low byte is kept. The _DmtC floats then follow in consecutive
                        // register pairs from offset 162 up to 188.
                        case 161: _DmtT = Util.GetLoByte(regValues[j]); break;
                        case 162: if ((j + 1) < regValues.Count()) _DmtC_CalT = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 164: if ((j + 1) < regValues.Count()) _DmtC_CalP = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 166: if ((j + 1) < regValues.Count()) _DmtC_K0 = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 168: if ((j + 1) < regValues.Count()) _DmtC_K1 = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 170: if ((j + 1) < regValues.Count()) _DmtC_K2 = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 172: if ((j + 1) < regValues.Count()) _DmtC_K18 = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 174: if ((j + 1) < regValues.Count()) _DmtC_K19 = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 176: if ((j + 1) < regValues.Count()) _DmtC_K20a = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 178: if ((j + 1) < regValues.Count()) _DmtC_K20b = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 180: if ((j + 1) < regValues.Count()) _DmtC_K21a = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 182: if ((j + 1) < regValues.Count()) _DmtC_K21b = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 184: if ((j + 1) < regValues.Count()) _DmtC_p_12 = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 186: if ((j + 1) < regValues.Count()) _DmtC_p_13 = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        // Offset 188 changes meaning with the version: below 1027 the float goes
                        // to _DmtC_p_14, and from 1027 on it goes to _DmtC_Dtcf. The field not
                        // chosen keeps its previous value.
                        case 188: if ((_Vrsn < 1027) && ((j + 1) < regValues.Count())) _DmtC_p_14 = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]);
                                  else if ((_Vrsn >= 1027) && ((j + 1) < regValues.Count())) _DmtC_Dtcf = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;

                        case 190: if ((j + 1) < regValues.Count()) _Arvr_Ms = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 192: if ((j + 1) < regValues.Count()) _Arvr_Eg = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 194: if ((j + 1) < regValues.Count()) _Arvr_Vl = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        case 196: if ((j + 1) < regValues.Count()) _Plrv = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        // Add 09-04-03
                        case 198: if (((j + 1) < regValues.Count()) && (_Vrsn >= 1025)) _Mprv = Util.GetUInt32(bSwapW, regValues[j + 1], regValues[j]); break;
                        // These two registers, like _Mprv at 198, are read only from version 1025
                        // on; earlier versions leave them unchanged.
                        case 200: if (_Vrsn >= 1025) _LptC = regValues[j]; break;
                        case 201: if (_Vrsn >= 1025) _LptT = regValues[j]; break;

                        /// Add V1.029
                        case 206: if ((_Vrsn >= 1029) && ((j + 2) < regValues.Count()))
                            {
                                // The test j + 2 < Count requires all three registers, which
                                // become six bytes, high byte first, as for _SmAl.
                                _CcAl = new byte[6];
                                for (i = 0; i < 3; i++)
                                {
                                    _CcAl[i * 2] = Util.GetHiByte(regValues[j + i]);
                                    _CcAl[i * 2 + 1] = Util.GetLoByte(regValues[j + i]);
                                }
                            } break;
                        // Version 1026 or later, and only the low byte is kept.
                        case 209: if (_Vrsn >= 1026) _Phdv = Util.GetLoByte(regValues[j]); break;
                        case 210: if ((j + 1) < regValues.Count()) _Mrfc_RefT = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 212: if ((j + 1) < regValues.Count()) _Mrfc_RefP = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        /// Add 26-08-08
                        case 214: if ((j + 1) < regValues.Count()) _PrmM_OrfT = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 216: if ((j + 1) < regValues.Count()) _PrmM_OrfD = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 218: if ((j + 1) < regValues.Count()) _PrmM_OrfA = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 220: if ((j + 1) < regValues.Count()) _PrmM_TubT = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 222: if ((j + 1) < regValues.Count()) _PrmM_TubD = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 224: if ((j + 1) < regValues.Count()) _PrmM_TubA = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 226: if ((j + 1) < regValues.Count()) _PrmM_Pift = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 228: if ((j + 1) < regValues.Count()) _PrmM_Vdcf = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        //12-03-01
                        case 230: if ((_Vrsn >= 1029) && ((j + 1) < regValues.Count())) _PrmM_Tbia = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        // _PrmM_Tbia needs version 1029, while _PrmM_Pbia and _PrmM_MaSg need
                        // 1030.
                        case 232: if ((_Vrsn >= 1030) && ((j + 1) < regValues.Count())) _PrmM_Pbia = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        case 234: if ((_Vrsn >= 1030) && ((j + 1) < regValues.Count())) _PrmM_MaSg = Util.GetSingle(bSwapW, regValues[j], regValues[j + 1]); break;
                        // ccmf[6]
                        case 254: if ((_Vrsn >= 1029) && ((j + 5) < regValues.Count()))
                            {
                                // All six registers must be present (j + 5 < Count). Each is
                                // divided by 100 as a double before the float cast, so 1234
                                // becomes 12.34 and the fraction is kept.
                                _CcMf = new float[6];
                                for (i = 0; i < 6; i++)
                                {
                                    _CcMf[i] = (float)(regValues[j + i] / 100d);
                                }

                            } break;

                        // DVID
                        case 260: c = 5; if ((j + c) <= regValues.Count()) _DvId_Kind = Util.GetString(_Vrsn, bSwapB, c, j, regValues); break;
                        // Text fields are read only when all c registers are present: 10 registers
                        // for _DvId_Makr and 5 for each of the other identity fields, laid end to
                        // end from offset 260 through 289. The version is passed on to GetString
                        // along with the byte-swap flag.
                        case 265: c = 10; if ((j + c) <= regValues.Count()) _DvId_Makr = Util.GetString(_Vrsn, bSwapB, c, j, regValues); break;
                        case 275: c = 5; if ((j + c) <= regValues.Count()) _DvId_Modl = Util.GetString(_Vrsn, bSwapB, c, j, regValues); break;
                        case 280: c = 5; if ((j + c) <= regValues.Count()) _DvId_SrlN = Util.GetString(_Vrsn, bSwapB, c, j, regValues); break;
                        case 285: c = 5; if ((j + c) <= regValues.Count()) _DvId_Size = Util.GetString(_Vrsn, bSwapB, c, j, regValues); break;
                        // NKfc[5] 14-04-07
                        case 290: c = 5; if ((j + c) <= regValues.Count()) _NKfc = Util.GetString(_Vrsn, bSwapB, c, j, regValues); break;
                        // Atag[5] 14-05-04
                        case 295: c = 5; if ((j + c) <= regValues.Count()) _Atag = Util.GetString(_Vrsn, bSwapB, c, j, regValues); break;
                        #endregion
                    }
                }
                // Reached after the loop; offsets that matched no case or failed their checks do
                // not affect the result.
                Ret = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged under this name and turns the result into false,
                // including the one Count() throws for a null regValues. Fields set before the
                // exception keep their new values.
                String methodName = "OBRITO.Mcfg.Parse()";
                ExceptionLog.AddExceptionLog(ex, methodName);
                Ret = false;
            }
            return Ret;

        }

    }
}
