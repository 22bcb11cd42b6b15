/*
 * Decodes one block of raw 16-bit registers into the _TlCp_ fields of a Tlzr instance. Parse
 * checks that the block starts inside the register window computed from _meterID, nMofs and
 * TlzrSize, then records the version and walks the registers one by one. Each register's position
 * becomes an offset inside that window. Where the offset is the first word of a known value, that
 * word is joined with the next one through _fn._DWORD or _fn._FLOAT and stored. Fields outside the
 * block keep their values, so several smaller reads can fill the object in any order, and a later
 * read of the same offsets overwrites an earlier one.
 */
namespace OBRITO
{
    using System;

    using WELBERIA;
    using System.Linq;

    public partial class Tlzr
    {           
        
        /// <summary>
        /// Maps a block of raw registers read from address startAddress onto the totalizer fields.
        /// Returns false when the block does not start inside this meter's window or when decoding
        /// throws. Returns true otherwise, even if no field was assigned.
        /// </summary>
        public bool Parse(bool bSwapW, bool bSwapB, int Vrsn, int startAddress, ushort[] regValues)
        {
            // Stays false unless the whole loop finishes, so any exception below is reported as a
            // failure.
            bool bRet = false;
            // The try begins before the window check, so an exception while computing startAddr or
            // counting regValues is also logged and reported as false. The early return false for
            // an out-of-window block leaves the try without entering the catch. That case is
            // therefore never logged, and _Vrsn stays as it was.
            try
            {
                // Each meter owns a 1000-register slice, and this block sits TlzrSize registers
                // into it. For example, with _meterID = 2 and TlzrSize = 300, startAddr is 1000 +
                // 300 = 1300.
                int startAddr = (int)((_meterID-1)* nMofs + TlzrSize);
                // The upper bound is inclusive, so startAddress may equal startAddr + TlzrSize. A
                // block starting past its first register is still accepted, and only the offsets
                // it covers are decoded.
                if (startAddress<startAddr || startAddress>startAddr + TlzrSize) return false;

                // The version is stored before any decoding, so it keeps the new value even when
                // the loop later throws.
                _Vrsn = Vrsn;
                // A null regValues throws here and is caught below, so the method returns false.
                int iCount = regValues.Count();
                // Each pass looks at one 16-bit register. A value spans two registers, so only the
                // offset of its first word matches a case. The second word's offset falls through
                // the switch without effect.
                for (int i = 0; i < iCount; i++)
                {
                    // This is the absolute offset inside the window, not the index into regValues.
                    // A block starting at offset 150 therefore has i = 0 map to case 150. Fields
                    // outside the block keep their previous values.
                    int address = startAddress - startAddr + i;
                    // The labels are offsets relative to startAddr, so one switch serves every
                    // meter's window. The window check ensures startAddress >= startAddr, so
                    // address starts at zero or above and only grows. Odd offsets, spare pairs
                    // such as 22 and 23, and every offset above 296 match no case and are skipped.
                    // A block may therefore be larger than the decoded area or start between
                    // values.
                    switch (address)
                    {
                        // DWORD reads hand regValues[i + 1] to _fn._DWORD before regValues[i],
                        // while the FLOAT reads below hand the two words over in array order. Both
                        // get the same bSwapW and bSwapB. Every DWORD case follows the first
                        // pattern and every FLOAT case the second, so a change to word handling in
                        // either helper or in these calls has to keep this difference in mind.
                        case 0:
                            // Every read below is skipped when Vrsn is below 1029, so older
                            // firmware leaves all fields unchanged while the method still returns
                            // true.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        // The gate compares the Vrsn argument, which holds the same value just
                        // stored in _Vrsn, so a call with a lower version still overwrites _Vrsn
                        // while leaving every field as it was. Offset 2 is reached as i = 2 when
                        // the block starts at startAddr, or as i = 0 when it starts two registers
                        // later. With startAddr = 1300, a read from register 1302 decodes this
                        // value from regValues[0] and regValues[1].
                        case 2:
                            // FL4 values hand the words in array order to _fn._FLOAT together with
                            // both swap flags.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        // Offsets 0, 2 and 4 form a triple of one DWORD and two FLOATs for the
                        // AcEP fields, and 6, 8 and 10 repeat the triple for the AcEN fields.
                        // Every 24-register group below opens with the same two triples.
                        case 4:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // When a block ends at offset 6, regValues[i + 1] lies past the end of the
                        // array. The IndexOutOfRangeException goes to the catch and Parse returns
                        // false, yet the values decoded from offsets 0 to 4 on earlier passes stay
                        // in their fields.
                        case 6:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 8:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 10:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 12:
                            // Offsets 12, 14 and 16 each hold a separate value.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 14:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 16:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // DltP, DltC, DltN, StpS and StpR are five FLOATs in a row from +12 to +20
                        // of the group, so each group holds eleven values in its first 22
                        // registers.
                        case 18:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        // This FLOAT also reads offset 21, the last register the Ms group uses.
                        // Covering the whole group therefore takes a block of offsets 0 to 21,
                        // which is 22 registers.
                        case 20:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 24:
                            // Offsets 22 and 23 have no case, so any registers read there are
                            // ignored. Each tariff period starts 24 registers after the previous
                            // one: 0, 24, 48, 72, 96 and 120.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEP_Totl = _fn._DWORD(bSwapW,bSwapB, regValues[i + 1], regValues[i]); 
                            break;
                        // Each case in this group is its Ms counterpart plus 24. For example, 26
                        // is 2 + 24, so Eg_AcEP_Rsdu fills the slot of Ms_AcEP_Rsdu. With
                        // startAddr = 1300 the value spans registers 1326 and 1327.
                        case 26:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 28:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 30 = 24 + 6 is the second DWORD of the Eg group. It is the AcEN match to
                        // case 24 and is read with the same argument order.
                        case 30:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 32:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 34:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 36 = 24 + 12 opens the five FLOATs of the Eg group, which run up to
                        // offset 45.
                        case 36:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 38:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 40:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 42:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 44:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 48:
                           // The same 24-register layout repeats here for the next tariff period,
                           // at base 48.
                           if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        // With startAddr = 1300, a 24-register block read from 1348 covers offsets
                        // 48 to 71, which is exactly the Nt group. This case is hit at i = 2, and
                        // the spare offsets 70 and 71 are skipped.
                        case 50:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 52:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 54 = 48 + 6 is the Nt group's second DWORD, in the same slot as case 6.
                        case 54:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 56:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 58:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 60 = 48 + 12 is the first FLOAT of the Nt run. Every group has the same
                        // shape, but the offsets are written out as literal labels, so a change to
                        // one group's layout has to be copied to the other eleven by hand.
                        case 60:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 62:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 64:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 66:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 68:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;


                        case 72:
                            // This tariff period starts at base 72, following the same 24-register
                            // layout.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        // A block that starts at offset 73, the second word of the Gr DWORD,
                        // matches nothing at i = 0. It first decodes this FLOAT at i = 1, from
                        // regValues[1] and regValues[2]. Gr_AcEP_Totl keeps its earlier value in
                        // that case.
                        case 74:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 76:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 78:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 80:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 82:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 84 = 72 + 12 starts the Gr group's FLOAT run. A read of offsets 84 to 93
                        // updates only DltP to StpR and leaves both Gr DWORDs as they were.
                        case 84:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 86:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 88:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // A repeated case label would not compile, so an offset typed twice is
                        // caught at build time. An offset shifted onto an unused value is not
                        // caught, though. Checking that each label equals its group base plus the
                        // slot offset, here 72 + 18, guards against that.
                        case 90:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 92:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 96:
                            // This tariff period starts at base 96, following the same 24-register
                            // layout.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 98:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 100:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // A block starting at offset 102 and only one register long passes the
                        // window check and reaches this case at i = 0. When Vrsn is at least 1029,
                        // it then throws on regValues[1], and Parse returns false with only _Vrsn
                        // changed.
                        case 102:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 104:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 106:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 108:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 110:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 112:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 114 = 96 + 18, the StpS slot. With Vrsn at 1028 or lower the case is
                        // still matched, but nothing is assigned.
                        case 114:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 116:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 120:
                            // This is the last tariff period of the current-day block, at base
                            // 120.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 122:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 124:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 126 = 120 + 6 is the second DWORD of the Wt group.
                        case 126:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 128:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 130:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 132 = 120 + 12. The Wt group's StpR at 140 also uses register 141, so
                        // 142 and 143 are the spare pair before the counts at 144.
                        case 132:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 134:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 136:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);

                            break;
                        case 138:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 140:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 144:
                            // The two pulse cycle counts follow the tariff periods, at offsets 144
                            // and 146. Offsets 148 and 149 have no case.
                            if (Vrsn >= 1029) _TlCp_Dy_TstP = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        // TstN is the last of the _Dy_ fields, and its second register is offset
                        // 147. One read of offsets 0 to 147, which is 148 registers, therefore
                        // fills every _Dy_ field in a single call when Vrsn is at least 1029.
                        case 146:
                            if (Vrsn >= 1029) _TlCp_Dy_TstN = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break; 

                        case 150:
                            // The previous-day block starts at offset 150. It repeats the
                            // current-day layout: the six tariff periods at 150 + 24·k, then the
                            // pulse counts at 294 and 296. Its values go into the fields named
                            // with _Mo_.
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        // Each _Mo_ case is the matching _Dy_ case plus 150. For example, 152 is 2
                        // + 150, so Mo_Ms_AcEP_Rsdu takes the slot of Dy_Ms_AcEP_Rsdu. With
                        // startAddr = 1300 it spans registers 1452 and 1453.
                        case 152:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 154:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 156:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 158:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        // 160 = 150 + 10 closes the AcEN triple of the first _Mo_ group, in the
                        // same slot as case 10.
                        case 160:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 162:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 164:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 166:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 168:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 170:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;


                        case 174:
                            // This previous-day tariff period starts at base 174 (150 + 24).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        // 176 = 174 + 2, matching case 26 plus 150. With startAddr = 1300 it lies
                        // at registers 1476 and 1477.
                        case 176:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 178:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 180:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 182:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 184:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 186 = 174 + 12, matching case 36 plus 150.
                        case 186:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 188:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 190:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 192:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 194:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 198:
                            // This previous-day tariff period starts at base 198 (150 + 48).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 200:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 202:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 204 = 198 + 6 is the second DWORD of this group, matching case 54 plus
                        // 150.
                        case 204:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 206:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 208:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 210 = 198 + 12 opens this group's five FLOATs, matching case 60 plus
                        // 150.
                        case 210:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 212:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 214:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 216:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 218:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;


                        case 222:
                            // This previous-day tariff period starts at base 222 (150 + 72).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 224:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 226:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 228 = 222 + 6, matching case 78 plus 150.
                        case 228:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 230:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 232:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 234:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 236:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 238:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 240:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 242:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 246:
                            // This previous-day tariff period starts at base 246 (150 + 96).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 248:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 250:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 252 = 246 + 6, matching case 102 plus 150.
                        case 252:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 254:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 256:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 258:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 260:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        // 262 = 246 + 16 is the DltN slot of this group, matching case 112 plus
                        // 150.
                        case 262:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 264:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 266:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 270:
                            // This previous-day tariff period starts at base 270 (150 + 120).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 272:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        case 274:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 276:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        case 278:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        // 280 = 270 + 10, matching case 130 plus 150. The group's last value, StpR
                        // at 290, reads offset 291, which leaves 292 and 293 spare before 294.
                        case 280:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 282:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 284:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 286:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 288:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        case 290:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        case 294:
                            // The previous-day pulse counts sit at 294 and 296, mirroring 144 and
                            // 146 in the current-day block.
                            if (Vrsn >= 1029) _TlCp_Mo_TstP = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        // A read of offsets 150 to 297, which is 148 registers, fills every _Mo_
                        // field in one call. It mirrors the _Dy_ range of 0 to 147.
                        case 296:
                            // Offset 296 is the last case. A value here needs the register at
                            // offset 297 too, so the block must reach that far.
                            if (Vrsn >= 1029) _TlCp_Mo_TstN = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                    }
                }
                // Success only means the loop ran without throwing. It does not mean any offset
                // matched a case or that the firmware version allowed a read.
                bRet = true;
            }
            catch (Exception ex)
            {
                // The exception is handed to ExceptionLog.AddExceptionLog together with this fixed
                // tag string.
                string errMsg = "OBRITO.Macm.Parse()";
                // The exception is logged and swallowed, so callers only see the false return.
                ExceptionLog.AddExceptionLog(ex, errMsg);
                // Nothing decoded before the throw is rolled back. After a false return the
                // instance can therefore hold a mix of new and old values.
                bRet = false;
            }
            // Both remaining paths end here with bRet set: true after a full loop, false after the
            // catch. The out-of-window case has already returned from inside the try.
            return bRet;
        }

    }
}
