/*
 * Fills one configuration record from a block of 16-bit registers. The constructor marks every
 * register-backed value as unread and stamps the creation time in UTC. Parse then sends each
 * register to the field chosen by its offset from IcfgStartAddress. Some offsets are stored only
 * when the version passed in reaches a threshold. A few offsets combine consecutive registers into
 * a 32-bit value, a single-precision value or a string through Util. Fields outside a given read
 * keep their earlier values, so several partial reads into the same instance build up the full
 * record. Parse returns false when the start address is outside the window or when any exception
 * is caught and logged.
 */
#region Using directive

using System;
using System.Linq;
using System.Text;
using System.Net.Mail;
using System.Windows;
using System.Data;
using WELBERIA;

#endregion

namespace OBRITO
{
    public partial class Icfg
    {
        /// <summary>
        /// Sets every register-backed value to null so a consumer can tell a value never read from
        /// one read as zero. The three text values start empty instead. Only _siteID, the
        /// timestamp, the quality and the version get concrete defaults.
        /// </summary>
        public Icfg()
        {            
            // Parse never writes _siteID, so reading registers leaves this 0.
            _siteID = 0;
            // Records when the instance was created, in UTC. Parse does not refresh it, so it does
            // not show when registers were last read.
            _IcfgDateTime = DateTime.UtcNow;
            // Parse does not change the quality, so it stays None_No_Value after any number of
            // reads.
            _Quality = ConfigurationEnumerations.eQuality.None_No_Value;
            // 1024 is 0x400. Parse overwrites _Vrsn before any of its version checks, so this
            // default matters only to code that reads _Vrsn before the first Parse.
            _Vrsn = 1024;
            _SlvP = null;
            _SlvV = null;
            _Port0_Uart = null;
            _Port0_TmoC = null;
            _Port0_ToIR = null;
            _Port0_Dly1 = null;
            _Port0_Dly0 = null;
            _Port0_PwAu = null;
            _Port1_Uart = null;
            _Port1_TmoC = null;
            _Port1_ToIR = null;
            _Port1_Dly1 = null;
            _Port1_Dly0 = null;
            _Port1_PwAu = null;
            _Iopt = null;
            _Eopd_Dy = null;
            _Eopd_Hr = null;
            _TsCs = null;
            _PrmI_Brps = null;
            _PtPW = null;
            _PtWA = null;
            _PtWS = null;
            _PtBA = null;
            _PtBS = null;
            _SwCf_Eldw_Tmot = null;
            _SwCf_Eldw_LocV = null;
            _SwCf_Aldw_Tmot = null;
            _SwCf_Aldw_LocV = null;
            _SwCf_OpMg_Tmot = null;
            _SwCf_OpMg_LocV = null;
            _SwCf_XmCb_Tmot = null;
            _SwCf_XmCb_LocV = null;
            _SwCf_Nron_Tmot = null;
            _SwCf_Nron_LocV = null;
            _SwCf_Masc_Tmot = null;
            _SwCf_Masc_LocV = null;
            // Unlike the numeric fields, an unread string here is empty rather than null, so a
            // null check cannot show whether it was ever read.
            _TgPf = string.Empty;
            _Snam = string.Empty;
            _Pjct = string.Empty;
            _ISgl = null;
            _CkAI = null;
            _MsCf_Prvr = null;
            _MsCf_Site = null;
            // Sixteen Metr values follow, which Parse fills from offsets 120 to 135 in order.
            _MsCf_Metr00 = null;
            _MsCf_Metr01 = null;
            _MsCf_Metr02 = null;
            _MsCf_Metr03 = null;
            _MsCf_Metr04 = null;
            _MsCf_Metr05 = null;
            _MsCf_Metr06 = null;
            _MsCf_Metr07 = null;
            _MsCf_Metr08 = null;
            _MsCf_Metr09 = null;
            _MsCf_Metr10 = null;
            _MsCf_Metr11 = null;
            _MsCf_Metr12 = null;
            _MsCf_Metr13 = null;
            _MsCf_Metr14 = null;
            _MsCf_Metr15 = null;
            // Sixty-four Strm values follow, which Parse fills from offsets 136 to 199. That run
            // ends at the highest offset a case handles.
            _MsCf_Strm00 = null;
            _MsCf_Strm01 = null;
            _MsCf_Strm02 = null;
            _MsCf_Strm03 = null;
            _MsCf_Strm04 = null;
            _MsCf_Strm05 = null;
            _MsCf_Strm06 = null;
            _MsCf_Strm07 = null;
            _MsCf_Strm08 = null;
            _MsCf_Strm09 = null;
            _MsCf_Strm10 = null;
            _MsCf_Strm11 = null;
            _MsCf_Strm12 = null;
            _MsCf_Strm13 = null;
            _MsCf_Strm14 = null;
            _MsCf_Strm15 = null;
            _MsCf_Strm16 = null;
            _MsCf_Strm17 = null;
            _MsCf_Strm18 = null;
            _MsCf_Strm19 = null;
            _MsCf_Strm20 = null;
            _MsCf_Strm21 = null;
            _MsCf_Strm22 = null;
            _MsCf_Strm23 = null;
            _MsCf_Strm24 = null;
            _MsCf_Strm25 = null;
            _MsCf_Strm26 = null;
            _MsCf_Strm27 = null;
            _MsCf_Strm28 = null;
            _MsCf_Strm29 = null;
            _MsCf_Strm30 = null;
            _MsCf_Strm31 = null;
            _MsCf_Strm32 = null;
            _MsCf_Strm33 = null;
            _MsCf_Strm34 = null;
            _MsCf_Strm35 = null;
            _MsCf_Strm36 = null;
            _MsCf_Strm37 = null;
            _MsCf_Strm38 = null;
            _MsCf_Strm39 = null;
            _MsCf_Strm40 = null;
            _MsCf_Strm41 = null;
            _MsCf_Strm42 = null;
            _MsCf_Strm43 = null;
            _MsCf_Strm44 = null;
            _MsCf_Strm45 = null;
            _MsCf_Strm46 = null;
            _MsCf_Strm47 = null;
            _MsCf_Strm48 = null;
            _MsCf_Strm49 = null;
            _MsCf_Strm50 = null;
            _MsCf_Strm51 = null;
            _MsCf_Strm52 = null;
            _MsCf_Strm53 = null;
            _MsCf_Strm54 = null;
            _MsCf_Strm55 = null;
            _MsCf_Strm56 = null;
            _MsCf_Strm57 = null;
            _MsCf_Strm58 = null;
            _MsCf_Strm59 = null;
            _MsCf_Strm60 = null;
            _MsCf_Strm61 = null;
            _MsCf_Strm62 = null;
            _MsCf_Strm63 = null;
        }

        #region Methods

        /// <summary>
        /// parse the input read group register and store
        /// this method will only be called in the context of read response (client <- server comm)
        /// </summary>
        /// <param name="bSwapW"></param>
        /// <param name="bSwapB"></param>
        /// <param name="startAddress"></param>
        /// <param name="regValues"></param>
        /// <returns></returns>
        public bool Parse(bool bSwapW, bool bSwapB, ushort Vrsn, ushort startAddress, ushort[] regValues)
        {
            // Becomes true only if the loop finishes. The catch sets it back to false.
            bool bReturn = false;
            try
            {
                // Accepts a start only within the 200-register window from IcfgStartAddress (S) to
                // S+199. For example, a start of S+200 returns false before _Vrsn or any field is
                // touched. The array itself may run past S+199; registers whose offset reaches 200
                // or more match no case and are skipped.
                if(startAddress<IcfgStartAddress || startAddress>=IcfgStartAddress + 200)
                {
                    return false;
                }
                // Stored before the loop because every version gate below reads _Vrsn rather than
                // the parameter. It stays set even if the loop later throws.
                _Vrsn = Vrsn;
                // Number of registers in the string being decoded; each string case sets it before
                // use.
                int nSize;
                // Count() is evaluated on every pass. A null regValues throws here, the catch
                // below handles it, and Parse returns false.
                for (int index = 0; index < regValues.Count(); index++)
                {
                    // Offset within the window. For example, a start of S+19 with three registers
                    // gives offsets 19, 20 and 21, which fill only _Iopt, _Eopd_Dy and _Eopd_Hr.
                    // Offsets with no case, such as 10 to 18, 22 to 27 or 32 to 40, are passed
                    // over.
                    switch (startAddress - IcfgStartAddress + index)
                    {
                        case 0:
                            // Only the low byte of the register is kept; the high byte at offset 0
                            // is not stored.
                            _SlvP = Util.GetLoByte(regValues[index]);
                            break;
                        case 1:
                            _SlvV = Util.GetLoByte(regValues[index]);
                            break;
                        case 2:
                            _Port0_Uart = regValues[index];
                            break;
                        case 3:
                            // For every version the low byte goes to _Port0_TmoC. The high byte is
                            // stored as _Port0_ToIR only from version 0x401; below that,
                            // _Port0_ToIR keeps its earlier value, which is null after
                            // construction.
                            _Port0_TmoC = Util.GetLoByte(regValues[index]);
                            if (this._Vrsn >= 0x401)
                            {
                                _Port0_ToIR = Util.GetHiByte(regValues[index]);
                            }
                            break;
                        case 4:
                            _Port0_Dly1 = Util.GetLoByte(regValues[index]);
                            _Port0_Dly0 = Util.GetHiByte(regValues[index]);
                            break;
                        case 5:
                            // Offset 5 is used only below version 0x401, and then only its low
                            // byte, widened to ushort. From 0x401 on, _Port0_PwAu is left as it
                            // was.
                            if (this._Vrsn < 0x401)
                            {
                                _Port0_PwAu = (ushort)Util.GetLoByte(regValues[index]);
                            }
                            break;
                        case 6:
                            _Port1_Uart = regValues[index];
                            break;
                        case 7:
                            // Port 1 uses the same layout as port 0, four offsets later. However,
                            // its high byte is taken from version 0x300 instead of 0x401.
                            _Port1_TmoC = Util.GetLoByte(regValues[index]);
                            if (this._Vrsn >= 0x300)
                            {
                                _Port1_ToIR = Util.GetHiByte(regValues[index]);
                            }
                            break;
                        case 8:
                            _Port1_Dly1 = Util.GetLoByte(regValues[index]);
                            _Port1_Dly0 = Util.GetHiByte(regValues[index]);
                            break;
                        // Unlike offset 5 for port 0, offset 9 is read from version 0x300 upward
                        // and takes the high byte, widened to ushort.
                        case 9:
                            if (this._Vrsn >= 0x300)
                            {
                                _Port1_PwAu = (ushort)Util.GetHiByte(regValues[index]);
                            }
                            break;
                        // Offsets 19 to 21 each store the whole register with no version gate.
                        case 19:
                            _Iopt = regValues[index];
                            break;
                        case 20:
                            _Eopd_Dy = regValues[index];
                            break;
                        case 21:
                            _Eopd_Hr = regValues[index];
                            break;
                        // A 32-bit value spans offsets 28 and 29. It is decoded only when both
                        // registers are in the array, so a read ending at offset 28 leaves _TsCs
                        // unchanged. The register at index+1 goes to Util.GetUInt32 before the one
                        // at index, together with bSwapW. Offset 29 has no case, so its register
                        // is not stored on its own.
                        case 28:
                            if (index + 1 < regValues.Count())
                            {
                                _TsCs = Util.GetUInt32(bSwapW, regValues[index + 1], regValues[index]);
                            }
                            break;
                        // Offsets 30 and 31 make one single-precision value. Here the register at
                        // index is passed first, then index+1, with bSwapW. A read that starts at
                        // offset 31 never reaches this case, so _PrmI_Brps is kept.
                        case 30:
                            if (index + 1 < regValues.Count())
                            {
                                _PrmI_Brps = Util.GetSingle(bSwapW, regValues[index], regValues[index + 1]);
                            }
                            break;
                        // Offset 41 needs version 0x300 or later. Offsets 42 to 45 store whole
                        // registers for every version.
                        case 41:
                            if(_Vrsn >= 0x300)
                            {
                                _PtPW = regValues[index];
                            }
                            break;
                        case 42:
                            _PtWA = regValues[index];
                            break;
                        case 43:
                            _PtWS = regValues[index];
                            break;
                        case 44:
                            _PtBA = regValues[index];
                            break;
                        case 45:
                            _PtBS = regValues[index];
                            break;
                        // The version gates for offsets 50 to 61 go in pairs: 50–51 need 0x206,
                        // 52–53 have none, 54–57 need 0x401, 58–59 need 0x400, and 60–61 need
                        // 0x406. Below a gate, both fields of the pair keep their earlier values.
                        // For example, version 0x400 fills offsets 50–53 and 58–59 but not 54–57
                        // or 60–61.
                        case 50:
                            if (_Vrsn >= 0x206)
                            {
                                _SwCf_Eldw_Tmot = regValues[index];
                            }
                            break;
                        case 51:
                            if (_Vrsn >= 0x206)
                            {
                                _SwCf_Eldw_LocV = regValues[index];
                            }
                            break;
                        case 52:
                            _SwCf_Aldw_Tmot = regValues[index];
                            break;
                        case 53:
                            _SwCf_Aldw_LocV = regValues[index];
                            break;
                        case 54:
                            if (_Vrsn >= 0x401)
                            {
                                _SwCf_OpMg_Tmot = regValues[index];
                            }
                            break;
                        case 55:
                            if (_Vrsn >= 0x401)
                            {
                                _SwCf_OpMg_LocV = regValues[index];
                            }
                            break;
                        case 56:
                            if (_Vrsn >= 0x401)
                            {
                                _SwCf_XmCb_Tmot = regValues[index];
                            }
                            break;
                        case 57:
                            if (_Vrsn >= 0x401)
                            {
                                _SwCf_XmCb_LocV = regValues[index];
                            }
                            break;
                        case 58:
                            if (_Vrsn >= 0x400)
                            {
                                _SwCf_Nron_Tmot = regValues[index];
                            }
                            break;
                        case 59:
                            if (_Vrsn >= 0x400)
                            {
                                _SwCf_Nron_LocV = regValues[index];
                            }
                            break;
                        case 60:
                            if (_Vrsn >= 0x406)
                            {
                                _SwCf_Masc_Tmot = regValues[index];
                            }
                            break;
                        case 61:
                            if (_Vrsn >= 0x406)
                            {
                                _SwCf_Masc_LocV = regValues[index];
                            }
                            break;
                        case 68:
                            // The two-register string occupies offsets 68 and 69. Unlike the other
                            // two strings, it also needs version 0x403.
                            nSize = 2;
                            // A string is parsed only when the read starts exactly at its first
                            // register, and only when all nSize registers are inside the array.
                            // For example, the station name at offset 70 needs regValues.Count()
                            // >= index + 30.
                            if (_Vrsn >= 0x403 && (index + nSize) <= regValues.Count())
                            {
                                // Util.GetString gets the version, the byte-swap flag, the
                                // register count and the start index into regValues, and decodes
                                // from the array directly. Offset 69 has no case of its own.
                                _TgPf = Util.GetString(_Vrsn, bSwapB, nSize, index, regValues);
                            }
                            break;
                        case 70:
                            // Thirty registers cover offsets 70 to 99, ending just before the next
                            // string at offset 100.
                            nSize = 30;
                            if ((index + nSize) <= regValues.Count())
                            {
                                _Snam = Util.GetString(_Vrsn, bSwapB, nSize, index, regValues);
                            }
                            break;
                        case 100:
                            // Ten registers cover offsets 100 to 109, ending just before _ISgl at
                            // offset 110.
                            nSize = 10;
                            if ((index + nSize) <= regValues.Count())
                            {
                                _Pjct = Util.GetString(_Vrsn, bSwapB, nSize, index, regValues);
                            }
                            break;
                        // Offset 110 stores the whole register for every version.
                        case 110:
                            _ISgl = regValues[index];
                            break;
                        case 111:
                            // Offsets 111 and 118 both need version 0x207. Offsets 112 to 117 have
                            // no case and are skipped.
                            if (_Vrsn >= 0x207)
                            {
                                _CkAI = regValues[index];
                            }
                            break;
                        case 118:
                            if (_Vrsn >= 0x207)
                            {
                                _MsCf_Prvr = regValues[index];
                            }
                            break;
                        case 119:
                            _MsCf_Site = regValues[index];
                            break;
                        // From offset 119 on, each offset fills one field with no version gate.
                        // The Metr number is the offset minus 120, and from offset 136 the Strm
                        // number is the offset minus 136. For example, offset 150 fills
                        // _MsCf_Strm14 and offset 135 fills _MsCf_Metr15.
                        case 120:
                            _MsCf_Metr00 = regValues[index];
                            break;
                        case 121:
                            _MsCf_Metr01 = regValues[index];
                            break;
                        case 122:
                            _MsCf_Metr02 = regValues[index];
                            break;
                        case 123:
                            _MsCf_Metr03 = regValues[index];
                            break;
                        case 124:
                            _MsCf_Metr04 = regValues[index];
                            break;
                        case 125:
                            _MsCf_Metr05 = regValues[index];
                            break;
                        case 126:
                            _MsCf_Metr06 = regValues[index];
                            break;
                        case 127:
                            _MsCf_Metr07 = regValues[index];
                            break;
                        case 128:
                            _MsCf_Metr08 = regValues[index];
                            break;
                        case 129:
                            _MsCf_Metr09 = regValues[index];
                            break;
                        case 130:
                            _MsCf_Metr10 = regValues[index];
                            break;
                        case 131:
                            _MsCf_Metr11 = regValues[index];
                            break;
                        case 132:
                            _MsCf_Metr12 = regValues[index];
                            break;
                        case 133:
                            _MsCf_Metr13 = regValues[index];
                            break;
                        case 134:
                            _MsCf_Metr14 = regValues[index];
                            break;
                        case 135:
                            _MsCf_Metr15 = regValues[index];
                            break;
                        case 136:
                            _MsCf_Strm00 = regValues[index];
                            break;
                        case 137:
                            _MsCf_Strm01 = regValues[index];
                            break;
                        case 138:
                            _MsCf_Strm02 = regValues[index];
                            break;
                        case 139:
                            _MsCf_Strm03 = regValues[index];
                            break;
                        case 140:
                            _MsCf_Strm04 = regValues[index];
                            break;
                        case 141:
                            _MsCf_Strm05 = regValues[index];
                            break;
                        case 142:
                            _MsCf_Strm06 = regValues[index];
                            break;
                        case 143:
                            _MsCf_Strm07 = regValues[index];
                            break;
                        case 144:
                            _MsCf_Strm08 = regValues[index];
                            break;
                        case 145:
                            _MsCf_Strm09 = regValues[index];
                            break;
                        case 146:
                            _MsCf_Strm10 = regValues[index];
                            break;
                        case 147:
                            _MsCf_Strm11 = regValues[index];
                            break;
                        case 148:
                            _MsCf_Strm12 = regValues[index];
                            break;
                        case 149:
                            _MsCf_Strm13 = regValues[index];
                            break;
                        case 150:
                            _MsCf_Strm14 = regValues[index];
                            break;
                        case 151:
                            _MsCf_Strm15 = regValues[index];
                            break;
                        case 152:
                            _MsCf_Strm16 = regValues[index];
                            break;
                        case 153:
                            _MsCf_Strm17 = regValues[index];
                            break;
                        case 154:
                            _MsCf_Strm18 = regValues[index];
                            break;
                        case 155:
                            _MsCf_Strm19 = regValues[index];
                            break;
                        case 156:
                            _MsCf_Strm20 = regValues[index];
                            break;
                        case 157:
                            _MsCf_Strm21 = regValues[index];
                            break;
                        case 158:
                            _MsCf_Strm22 = regValues[index];
                            break;
                        case 159:
                            _MsCf_Strm23 = regValues[index];
                            break;
                        case 160:
                            _MsCf_Strm24 = regValues[index];
                            break;
                        case 161:
                            _MsCf_Strm25 = regValues[index];
                            break;
                        case 162:
                            _MsCf_Strm26 = regValues[index];
                            break;
                        case 163:
                            _MsCf_Strm27 = regValues[index];
                            break;
                        case 164:
                            _MsCf_Strm28 = regValues[index];
                            break;
                        case 165:
                            _MsCf_Strm29 = regValues[index];
                            break;
                        case 166:
                            _MsCf_Strm30 = regValues[index];
                            break;
                        case 167:
                            _MsCf_Strm31 = regValues[index];
                            break;
                        case 168:
                            _MsCf_Strm32 = regValues[index];
                            break;
                        case 169:
                            _MsCf_Strm33 = regValues[index];
                            break;
                        case 170:
                            _MsCf_Strm34 = regValues[index];
                            break;
                        case 171:
                            _MsCf_Strm35 = regValues[index];
                            break;
                        case 172:
                            _MsCf_Strm36 = regValues[index];
                            break;
                        case 173:
                            _MsCf_Strm37 = regValues[index];
                            break;
                        case 174:
                            _MsCf_Strm38 = regValues[index];
                            break;
                        case 175:
                            _MsCf_Strm39 = regValues[index];
                            break;
                        case 176:
                            _MsCf_Strm40 = regValues[index];
                            break;
                        case 177:
                            _MsCf_Strm41 = regValues[index];
                            break;
                        case 178:
                            _MsCf_Strm42 = regValues[index];
                            break;
                        case 179:
                            _MsCf_Strm43 = regValues[index];
                            break;
                        case 180:
                            _MsCf_Strm44 = regValues[index];
                            break;
                        case 181:
                            _MsCf_Strm45 = regValues[index];
                            break;
                        case 182:
                            _MsCf_Strm46 = regValues[index];
                            break;
                        case 183:
                            _MsCf_Strm47 = regValues[index];
                            break;
                        case 184:
                            _MsCf_Strm48 = regValues[index];
                            break;
                        case 185:
                            _MsCf_Strm49 = regValues[index];
                            break;
                        case 186:
                            _MsCf_Strm50 = regValues[index];
                            break;
                        case 187:
                            _MsCf_Strm51 = regValues[index];
                            break;
                        case 188:
                            _MsCf_Strm52 = regValues[index];
                            break;
                        case 189:
                            _MsCf_Strm53 = regValues[index];
                            break;
                        case 190:
                            _MsCf_Strm54 = regValues[index];
                            break;
                        case 191:
                            _MsCf_Strm55 = regValues[index];
                            break;
                        case 192:
                            _MsCf_Strm56 = regValues[index];
                            break;
                        case 193:
                            _MsCf_Strm57 = regValues[index];
                            break;
                        case 194:
                            _MsCf_Strm58 = regValues[index];
                            break;
                        case 195:
                            _MsCf_Strm59 = regValues[index];
                            break;
                        case 196:
                            _MsCf_Strm60 = regValues[index];
                            break;
                        case 197:
                            _MsCf_Strm61 = regValues[index];
                            break;
                        case 198:
                            _MsCf_Strm62 = regValues[index];
                            break;
                        case 199:
                            _MsCf_Strm63 = regValues[index];
                            break;
                    }
                }
                // True means only that the loop ran to the end. It does not mean a field was
                // written: an empty array, or a read that hits only offsets with no case, also
                // returns true.
                bReturn = true;
            }
            catch (Exception ex)
            {
                // The fixed procedure name is logged with the exception through ExceptionLog.
                // Fields assigned before the failure, including _Vrsn, stay set, so a false result
                // can leave the instance partly updated.
                string sProcName = "OBRITO.MdVf.Parse()";
                ExceptionLog.AddExceptionLog(ex, sProcName);
                bReturn = false;
            }
            // The caller sees only this flag. Exceptions inside the loop do not propagate.
            return bReturn;
        }
        #endregion        
    }
}
