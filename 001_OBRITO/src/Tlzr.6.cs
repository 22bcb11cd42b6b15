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
            try
            {
                // Each meter owns a 1000-register slice, and this block sits TlzrSize registers
                // into it. For example, with _meterID = 2 and TlzrSize = 300, startAddr is 1000 +
                // 300 = 1300.
                int startAddr = (int)((_meterID-1)* 1000 + TlzrSize);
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
                    switch (address)
                    {//0	[Pub] 当前-组合有功-尖 UI4
                        case 0:
                            // Every read below is skipped when Vrsn is below 1029, so older
                            // firmware leaves all fields unchanged while the method still returns
                            // true.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;//2	当前-组合有功-尖 FL4
                        case 2:
                            // FL4 values hand the words in array order to _fn._FLOAT together with
                            // both swap flags.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //4	当前-正向有功电量-尖 FL4
                        case 4:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //6	当前-反向有功电量-尖 UI4
                        case 6:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //8	当前-反向有功电量-尖 FL4
                        case 8:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //10	当前-反向有功电量-尖 FL4
                        case 10:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //12	当前-两次冻结-正反向电能增量-尖 FL4
                        case 12:
                            // Offsets 12, 14 and 16 each hold a separate value. The neighbouring
                            // layout comments are not a guide to which field is which, so go by
                            // the field names.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //14	当前-两次冻结-反向有功电量-尖 FL4
                        case 14:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //16	当前-两次冻结-反向有功电量-尖 FL4
                        case 16:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //18	当前-阶梯结算周期内正向有功电量-尖 FL4
                        case 18:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //20	当前-阶梯结算周期内反向有功电量-尖 FL4
                        case 20:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Ms_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //24	当前-组合有功-峰 UI4
                        case 24:
                            // Offsets 22 and 23 have no case, so any registers read there are
                            // ignored. Each tariff period starts 24 registers after the previous
                            // one: 0, 24, 48, 72, 96 and 120.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEP_Totl = _fn._DWORD(bSwapW,bSwapB, regValues[i + 1], regValues[i]); 
                            break;
                        //26	当前-组合有功-峰 FL4
                        case 26:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //28	当前-正向有功电量-峰 FL4
                        case 28:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //30	当前-反向有功电量-峰 UI4
                        case 30:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //32	当前-反向有功电量-峰 FL4
                        case 32:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //34	当前-反向有功电量-峰 FL4
                        case 34:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //36	当前-两次冻结-正反向电能增量-峰 FL4
                        case 36:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //38	当前-两次冻结-反向有功电量-峰 FL4
                        case 38:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //40	当前-两次冻结-反向有功电量-峰 FL4
                        case 40:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //42	当前-阶梯结算周期内正向有功电量-峰 FL4
                        case 42:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //44	当前-阶梯结算周期内反向有功电量-峰 FL4
                        case 44:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Eg_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //48	当前-组合有功-平 UI4
                        case 48:
                           // The same 24-register layout repeats here for the next tariff period,
                           // at base 48.
                           if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //50	当前-组合有功-平 FL4
                        case 50:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //52	当前-正向有功电量-平 FL4
                        case 52:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //54	当前-反向有功电量-平 UI4
                        case 54:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //56	当前-反向有功电量-平 FL4
                        case 56:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //58	当前-反向有功电量-平 FL4
                        case 58:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //60	当前-两次冻结-正反向电能增量-平 FL4
                        case 60:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //62	当前-两次冻结-反向有功电量-平 FL4
                        case 62:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //64	当前-两次冻结-反向有功电量-平 FL4
                        case 64:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //66	当前-阶梯结算周期内正向有功电量-平 FL4
                        case 66:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //68	当前-阶梯结算周期内反向有功电量-平 FL4
                        case 68:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Nt_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;


                        //72	当前-组合有功-谷 UI4
                        case 72:
                            // This tariff period starts at base 72, following the same 24-register
                            // layout.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //74	当前-组合有功-谷 FL4
                        case 74:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //76	当前-正向有功电量-谷 FL4
                        case 76:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //78	当前-反向有功电量-谷 UI4
                        case 78:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //80	当前-反向有功电量-谷 FL4
                        case 80:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //82	当前-反向有功电量-谷 FL4
                        case 82:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //84	当前-两次冻结-正反向电能增量-谷 FL4
                        case 84:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //86	当前-两次冻结-反向有功电量-谷 FL4
                        case 86:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //88	当前-两次冻结-反向有功电量-谷 FL4
                        case 88:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //90	当前-阶梯结算周期内正向有功电量-谷 FL4
                        case 90:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //92	当前-阶梯结算周期内反向有功电量-谷 FL4
                        case 92:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Gr_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //96	当前-组合有功-深谷 UI4
                        case 96:
                            // This tariff period starts at base 96, following the same 24-register
                            // layout.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //98	当前-组合有功-深谷 FL4
                        case 98:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //100	当前-正向有功电量-深谷 FL4
                        case 100:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //102	当前-反向有功电量-深谷 UI4
                        case 102:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //104	当前-反向有功电量-深谷 FL4
                        case 104:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //106	当前-反向有功电量-深谷 FL4
                        case 106:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //108	当前-两次冻结-正反向电能增量-深谷 FL4
                        case 108:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //110	当前-两次冻结-反向有功电量-深谷 FL4
                        case 110:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //112	当前-两次冻结-反向有功电量-深谷 FL4
                        case 112:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //114	当前-阶梯结算周期内正向有功电量-深谷 FL4
                        case 114:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //116	当前-阶梯结算周期内反向有功电量-深谷 FL4
                        case 116:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_St_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //120	当前-组合有功-尾 UI4
                        case 120:
                            // This is the last tariff period of the current-day block, at base
                            // 120.
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //122	当前-组合有功-尾 FL4
                        case 122:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //124	当前-正向有功电量-尾 FL4
                        case 124:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //126	当前-反向有功电量-尾 UI4
                        case 126:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //128	当前-反向有功电量-尾 FL4
                        case 128:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //130	当前-反向有功电量-尾 FL4
                        case 130:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //132	当前-两次冻结-正反向电能增量-尾 FL4
                        case 132:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //134	当前-两次冻结-反向有功电量-尾 FL4
                        case 134:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //136	当前-两次冻结-反向有功电量-尾 FL4
                        case 136:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);

                            break;
                        //138	当前-阶梯结算周期内正向有功电量-尾 FL4
                        case 138:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //140	当前-阶梯结算周期内反向有功电量-尾 FL4
                        case 140:
                            if (Vrsn >= 1029) _TlCp_Dy_TlCv_Wt_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //144  [Pub] 当前-正向表脉冲周期数 UI4
                        case 144:
                            // The two pulse cycle counts follow the tariff periods, at offsets 144
                            // and 146. Offsets 148 and 149 have no case.
                            if (Vrsn >= 1029) _TlCp_Dy_TstP = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //146	当前-反相表脉冲周期数 UI4
                        case 146:
                            if (Vrsn >= 1029) _TlCp_Dy_TstN = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break; 

                        //150	上日-组合有功-尖 UI4
                        case 150:
                            // The previous-day block starts at offset 150. It repeats the
                            // current-day layout: the six tariff periods at 150 + 24·k, then the
                            // pulse counts at 294 and 296. Its values go into the fields named
                            // with _Mo_.
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //152	上日-组合有功-尖 FL4
                        case 152:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //154	上日-正向有功电量-尖 FL4
                        case 154:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //156	上日-反向有功电量-尖 UI4
                        case 156:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //158	上日-反向有功电量-尖 FL4
                        case 158:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //160	上日-反向有功电量-尖 FL4
                        case 160:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //162	上日-两次冻结-正反向电能增量-尖 FL4
                        case 162:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //164	上日-两次冻结-反向有功电量-尖 FL4
                        case 164:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //166	上日-两次冻结-反向有功电量-尖 FL4
                        case 166:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //168	上日-阶梯结算周期内正向有功电量-尖 FL4
                        case 168:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //170	上日-阶梯结算周期内反向有功电量-尖 FL4
                        case 170:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Ms_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;


                        //174	上日-组合有功-峰 UI4
                        case 174:
                            // This previous-day tariff period starts at base 174 (150 + 24).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //176	上日-组合有功-峰 FL4
                        case 176:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //178	上日-正向有功电量-峰 FL4
                        case 178:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //180	上日-反向有功电量-峰 UI4
                        case 180:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //182	上日-反向有功电量-峰 FL4
                        case 182:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //184	上日-反向有功电量-峰 FL4
                        case 184:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //186	上日-两次冻结-正反向电能增量-峰 FL4
                        case 186:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //188	上日-两次冻结-反向有功电量-峰 FL4
                        case 188:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //190	上日-两次冻结-反向有功电量-峰 FL4
                        case 190:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //192	上日-阶梯结算周期内正向有功电量-峰 FL4
                        case 192:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //194	上日-阶梯结算周期内反向有功电量-峰 FL4
                        case 194:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Eg_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //198	上日-组合有功-平 UI4
                        case 198:
                            // This previous-day tariff period starts at base 198 (150 + 48).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //200	上日-组合有功-平 FL4
                        case 200:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //202	上日-正向有功电量-平 FL4
                        case 202:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //204	上日-反向有功电量-平 UI4
                        case 204:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //206	上日-反向有功电量-平 FL4
                        case 206:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //208	上日-反向有功电量-平 FL4
                        case 208:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //210	上日-两次冻结-正反向电能增量-平 FL4
                        case 210:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //212	上日-两次冻结-反向有功电量-平 FL4
                        case 212:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //214	上日-两次冻结-反向有功电量-平 FL4
                        case 214:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //216	上日-阶梯结算周期内正向有功电量-平 FL4
                        case 216:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //218	上日-阶梯结算周期内反向有功电量-平 FL4
                        case 218:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Nt_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;


                        //222	上日-组合有功-谷 UI4
                        case 222:
                            // This previous-day tariff period starts at base 222 (150 + 72).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //224	上日-组合有功-谷 FL4
                        case 224:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //226	上日-正向有功电量-谷 FL4
                        case 226:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //228	上日-反向有功电量-谷 UI4
                        case 228:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //230	上日-反向有功电量-谷 FL4
                        case 230:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //232	上日-反向有功电量-谷 FL4
                        case 232:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //234	上日-两次冻结-正反向电能增量-谷 FL4
                        case 234:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //236	上日-两次冻结-反向有功电量-谷 FL4
                        case 236:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //238	上日-两次冻结-反向有功电量-谷 FL4
                        case 238:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //240	上日-阶梯结算周期内正向有功电量-谷 FL4
                        case 240:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //242	上日-阶梯结算周期内反向有功电量-谷 FL4
                        case 242:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Gr_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //246	上日-组合有功-深谷 UI4
                        case 246:
                            // This previous-day tariff period starts at base 246 (150 + 96).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //248	上日-组合有功-深谷 FL4
                        case 248:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //250	上日-正向有功电量-深谷 FL4
                        case 250:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //252	上日-反向有功电量-深谷 UI4
                        case 252:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //254	上日-反向有功电量-深谷 FL4
                        case 254:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //256	上日-反向有功电量-深谷 FL4
                        case 256:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //258	上日-两次冻结-正反向电能增量-深谷 FL4
                        case 258:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //260	上日-两次冻结-反向有功电量-深谷 FL4
                        case 260:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //262	上日-两次冻结-反向有功电量-深谷 FL4
                        case 262:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //264	上日-阶梯结算周期内正向有功电量-深谷 FL4
                        case 264:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //266	上日-阶梯结算周期内反向有功电量-深谷 FL4
                        case 266:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_St_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //270	上日-组合有功-尾 UI4
                        case 270:
                            // This previous-day tariff period starts at base 270 (150 + 120).
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEP_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //272	上日-组合有功-尾 FL4
                        case 272:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEP_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //274	上日-正向有功电量-尾 FL4
                        case 274:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEP_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //276	上日-反向有功电量-尾 UI4
                        case 276:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEN_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //278	上日-反向有功电量-尾 FL4
                        case 278:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEN_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i+1]);
                            break;
                        //280	上日-反向有功电量-尾 FL4
                        case 280:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_AcEN_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //282	上日-两次冻结-正反向电能增量-尾 FL4
                        case 282:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_DltP = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //284	上日-两次冻结-反向有功电量-尾 FL4
                        case 284:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_DltC = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //286	上日-两次冻结-反向有功电量-尾 FL4
                        case 286:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_DltN = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //288	上日-阶梯结算周期内正向有功电量-尾 FL4
                        case 288:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_StpS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;
                        //290	上日-阶梯结算周期内反向有功电量-尾 FL4
                        case 290:
                            if (Vrsn >= 1029) _TlCp_Mo_TlCv_Wt_StpR = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
                            break;

                        //294	上日-正向表脉冲周期数 UI4
                        case 294:
                            // The previous-day pulse counts sit at 294 and 296, mirroring 144 and
                            // 146 in the current-day block.
                            if (Vrsn >= 1029) _TlCp_Mo_TstP = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
                            break;
                        //296	上日-反向表脉冲周期数 UI4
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
                string errMsg = "OBRITO.Macm.Parse()";
                // The exception is logged and swallowed, so callers only see the false return.
                ExceptionLog.AddExceptionLog(ex, errMsg);
                bRet = false;
            }
            return bRet;
        }

    }
}
