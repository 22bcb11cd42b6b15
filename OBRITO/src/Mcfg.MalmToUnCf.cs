/*
 * Exposes decoded views of packed configuration words. Each raw word is held as a nullable
 * integer, and the dependent getters pull single bits through Util.GetBIT or bit ranges through
 * Util.GetBITS. Results are nullable, so a missing word yields null rather than false or zero.
 * Many getters also check _Vrsn and return null below 1027 (1029 for one field), so an object
 * reports only the fields its version carries. Nothing is cached: every read re-derives from the
 * backing fields, so a word written through a setter shows up at once in its flag getters.
 */
using System;
using WELBERIA;

namespace OBRITO
{
    public partial class Mcfg
    {
        /// <summary>
        /// The Malm getters test Malm for null before reading .Value, so a missing word gives null
        /// instead of throwing. A present word still gives null while _Vrsn is 1026 or lower.
        /// Otherwise each getter reads one fixed bit: 26, 29 or 30.
        /// </summary>
        public bool? Malm_StcP { get { return (Malm == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(Malm.Value, 26) : (bool?)null)); } }
        public bool? Malm_AzCz { get { return (Malm == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(Malm.Value, 29) : (bool?)null)); } }
        public bool? Malm_OrCz { get { return (Malm == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(Malm.Value, 30) : (bool?)null)); } }
        /// <summary>
        /// Returns _LgAl_PriI once _Vrsn reaches 1027, and null before that. LgAl_Frat and
        /// LgAl_Pfrq return this same field under the same condition, so the three words always
        /// hold equal values. Each of their matching flag getters therefore agrees as well.
        /// </summary>
        public UInt16? LgAl_DifP { get { return (_Vrsn >= 1027 ? (UInt16?)_LgAl_PriI : (UInt16?)null); } }
        /// <summary>
        /// Every LgAl word is decoded with the same nine bit positions: 0, 2, 3, 4, 5, 6, 7, 10 and
        /// 11. Bits 1, 8, 9 and 12–15 have no getter. The inner _Vrsn test cannot change the
        /// outcome, because the word getter already returns null below 1027 and the outer null
        /// check catches that. With index 0 as the least significant bit, a raw word of 0x0C01
        /// makes _BpTf, _ThLo and _ThHi true and the other six false.
        /// </summary>
        public bool? LgAl_DifP_BpTf { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 0) : (bool?)null)); } }
        public bool? LgAl_DifP_BpLo { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 2) : (bool?)null)); } }
        public bool? LgAl_DifP_BpHi { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 3) : (bool?)null)); } }
        public bool? LgAl_DifP_Fmat { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 4) : (bool?)null)); } }
        public bool? LgAl_DifP_Smpl { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 5) : (bool?)null)); } }
        public bool? LgAl_DifP_RgLo { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 6) : (bool?)null)); } }
        public bool? LgAl_DifP_RgHi { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 7) : (bool?)null)); } }
        public bool? LgAl_DifP_ThLo { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 10) : (bool?)null)); } }
        public bool? LgAl_DifP_ThHi { get { return (LgAl_DifP == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DifP.Value, 11) : (bool?)null)); } }
        /// <summary>
        /// Reads _LgAl_PriI like LgAl_DifP, so its nine flags follow the same bits of the same
        /// word.
        /// </summary>
        public UInt16? LgAl_Frat { get { return (_Vrsn >= 1027 ? (UInt16?)_LgAl_PriI : (UInt16?)null); } }
        public bool? LgAl_Frat_BpTf { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 0) : (bool?)null)); } }
        public bool? LgAl_Frat_BpLo { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 2) : (bool?)null)); } }
        public bool? LgAl_Frat_BpHi { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 3) : (bool?)null)); } }
        public bool? LgAl_Frat_Fmat { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 4) : (bool?)null)); } }
        public bool? LgAl_Frat_Smpl { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 5) : (bool?)null)); } }
        public bool? LgAl_Frat_RgLo { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 6) : (bool?)null)); } }
        public bool? LgAl_Frat_RgHi { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 7) : (bool?)null)); } }
        public bool? LgAl_Frat_ThLo { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 10) : (bool?)null)); } }
        public bool? LgAl_Frat_ThHi { get { return (LgAl_Frat == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Frat.Value, 11) : (bool?)null)); } }
        /// <summary>
        /// Also reads _LgAl_PriI, making this the third getter over that one field.
        /// </summary>
        public UInt16? LgAl_Pfrq { get { return (_Vrsn >= 1027 ? (UInt16?)_LgAl_PriI : (UInt16?)null); } }
        public bool? LgAl_Pfrq_BpTf { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 0) : (bool?)null)); } }
        public bool? LgAl_Pfrq_BpLo { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 2) : (bool?)null)); } }
        public bool? LgAl_Pfrq_BpHi { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 3) : (bool?)null)); } }
        public bool? LgAl_Pfrq_Fmat { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 4) : (bool?)null)); } }
        public bool? LgAl_Pfrq_Smpl { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 5) : (bool?)null)); } }
        public bool? LgAl_Pfrq_RgLo { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 6) : (bool?)null)); } }
        public bool? LgAl_Pfrq_RgHi { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 7) : (bool?)null)); } }
        public bool? LgAl_Pfrq_ThLo { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 10) : (bool?)null)); } }
        public bool? LgAl_Pfrq_ThHi { get { return (LgAl_Pfrq == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pfrq.Value, 11) : (bool?)null)); } }
        /// <summary>
        /// Has its own backing field, _LgAl_Temp, with the same 1027 gate and the same nine-flag
        /// layout. Any change to the layout has to be repeated in every LgAl block, because each
        /// block spells out its bit positions by hand.
        /// </summary>
        public UInt16? LgAl_Temp { get { return (_Vrsn >= 1027 ? (UInt16?)_LgAl_Temp : (UInt16?)null); } }
        public bool? LgAl_Temp_BpTf { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 0) : (bool?)null)); } }
        public bool? LgAl_Temp_BpLo { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 2) : (bool?)null)); } }
        public bool? LgAl_Temp_BpHi { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 3) : (bool?)null)); } }
        public bool? LgAl_Temp_Fmat { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 4) : (bool?)null)); } }
        public bool? LgAl_Temp_Smpl { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 5) : (bool?)null)); } }
        public bool? LgAl_Temp_RgLo { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 6) : (bool?)null)); } }
        public bool? LgAl_Temp_RgHi { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 7) : (bool?)null)); } }
        public bool? LgAl_Temp_ThLo { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 10) : (bool?)null)); } }
        public bool? LgAl_Temp_ThHi { get { return (LgAl_Temp == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Temp.Value, 11) : (bool?)null)); } }
        /// <summary>
        /// Backed by _LgAl_Pres, gated and decoded the same way as the other LgAl words.
        /// </summary>
        public UInt16? LgAl_Pres { get { return (_Vrsn >= 1027 ? (UInt16?)_LgAl_Pres : (UInt16?)null); } }
        public bool? LgAl_Pres_BpTf { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 0) : (bool?)null)); } }
        public bool? LgAl_Pres_BpLo { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 2) : (bool?)null)); } }
        public bool? LgAl_Pres_BpHi { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 3) : (bool?)null)); } }
        public bool? LgAl_Pres_Fmat { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 4) : (bool?)null)); } }
        public bool? LgAl_Pres_Smpl { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 5) : (bool?)null)); } }
        public bool? LgAl_Pres_RgLo { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 6) : (bool?)null)); } }
        public bool? LgAl_Pres_RgHi { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 7) : (bool?)null)); } }
        public bool? LgAl_Pres_ThLo { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 10) : (bool?)null)); } }
        public bool? LgAl_Pres_ThHi { get { return (LgAl_Pres == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Pres.Value, 11) : (bool?)null)); } }
        /// <summary>
        /// Backed by _LgAl_DnsF, with the same 1027 gate and flag layout.
        /// </summary>
        public UInt16? LgAl_DnsF { get { return (_Vrsn >= 1027 ? (UInt16?)_LgAl_DnsF : (UInt16?)null); } }
        public bool? LgAl_DnsF_BpTf { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 0) : (bool?)null)); } }
        public bool? LgAl_DnsF_BpLo { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 2) : (bool?)null)); } }
        public bool? LgAl_DnsF_BpHi { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 3) : (bool?)null)); } }
        public bool? LgAl_DnsF_Fmat { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 4) : (bool?)null)); } }
        public bool? LgAl_DnsF_Smpl { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 5) : (bool?)null)); } }
        public bool? LgAl_DnsF_RgLo { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 6) : (bool?)null)); } }
        public bool? LgAl_DnsF_RgHi { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 7) : (bool?)null)); } }
        public bool? LgAl_DnsF_ThLo { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 10) : (bool?)null)); } }
        public bool? LgAl_DnsF_ThHi { get { return (LgAl_DnsF == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_DnsF.Value, 11) : (bool?)null)); } }
        /// <summary>
        /// Backed by _LgAl_Wtrc, with the same 1027 gate and flag layout.
        /// </summary>
        public UInt16? LgAl_Wtrc { get { return (_Vrsn >= 1027 ? (UInt16?)_LgAl_Wtrc : (UInt16?)null); } }
        public bool? LgAl_Wtrc_BpTf { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 0) : (bool?)null)); } }
        public bool? LgAl_Wtrc_BpLo { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 2) : (bool?)null)); } }
        public bool? LgAl_Wtrc_BpHi { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 3) : (bool?)null)); } }
        public bool? LgAl_Wtrc_Fmat { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 4) : (bool?)null)); } }
        public bool? LgAl_Wtrc_Smpl { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 5) : (bool?)null)); } }
        public bool? LgAl_Wtrc_RgLo { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 6) : (bool?)null)); } }
        public bool? LgAl_Wtrc_RgHi { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 7) : (bool?)null)); } }
        public bool? LgAl_Wtrc_ThLo { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 10) : (bool?)null)); } }
        public bool? LgAl_Wtrc_ThHi { get { return (LgAl_Wtrc == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_Wtrc.Value, 11) : (bool?)null)); } }
        /// <summary>
        /// Backed by _LgAl_PlsC. Unlike the other LgAl words, only bits 0, 2 and 3 are decoded
        /// here.
        /// </summary>
        public UInt16? LgAl_PlsC { get { return (_Vrsn >= 1027 ? (UInt16?)_LgAl_PlsC : (UInt16?)null); } }
        public bool? LgAl_PlsC_BpTf { get { return (LgAl_PlsC == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_PlsC.Value, 0) : (bool?)null)); } }
        public bool? LgAl_PlsC_BpLo { get { return (LgAl_PlsC == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_PlsC.Value, 2) : (bool?)null)); } }
        public bool? LgAl_PlsC_BpHi { get { return (LgAl_PlsC == null ? (bool?)null : (_Vrsn >= 1027 ? Util.GetBIT(LgAl_PlsC.Value, 3) : (bool?)null)); } }
        /// <summary>
        /// Passes the string straight through, with no null check and no version gate.
        /// </summary>
        public string Mtag { get { return _Mtag; } set { _Mtag = value; } }
        /// <summary>
        /// Writing this raw word is the only way to change the Mcls_Mtyp_* values, since those
        /// getters have no setters. They re-read this property on every call.
        /// </summary>
        public UInt16? Mcls_Mtyp { get { return _Mcls_Mtyp; } set { _Mcls_Mtyp = value; } }
        /// <summary>
        /// The Mcls_Mtyp flags depend only on whether the word is null, not on _Vrsn. The one
        /// exception is Mcls_Mtyp_Mgp1.
        /// </summary>
        public bool? Mcls_Mtyp_Dvce { get { return (Mcls_Mtyp == null ? (bool?)null : Util.GetBIT(Mcls_Mtyp.Value, 0)); } }
        public bool? Mcls_Mtyp_Msys { get { return (Mcls_Mtyp == null ? (bool?)null : Util.GetBIT(Mcls_Mtyp.Value, 1)); } }
        /// <summary>
        /// Takes the arguments 2, 2 as start bit and width, which selects bits 2–3 and gives a
        /// value from 0 to 3. For a word of 0x000C this yields 3. The result is narrowed to byte,
        /// which is lossless for a two-bit field.
        /// </summary>
        public byte? Mcls_Mtyp_DnsU { get { return (Mcls_Mtyp == null ? (byte?)null : (byte)Util.GetBITS(Mcls_Mtyp.Value, 2, 2)); } }
        public bool? Mcls_Mtyp_PriI { get { return (Mcls_Mtyp == null ? (bool?)null : Util.GetBIT(Mcls_Mtyp.Value, 4)); } }
        /// <summary>
        /// Needs _Vrsn of 1029, two above the 1027 gate used elsewhere, so on versions 1027 and
        /// 1028 this is null while the other flags are readable. With start 10 and width 5 it
        /// covers bits 10–14 and gives 0 to 31. Bit 15 is read separately by Mcls_Mtyp_Mgrp, and
        /// bits 5–9 have no getter.
        /// </summary>
        public byte? Mcls_Mtyp_Mgp1 { get { return (Mcls_Mtyp == null ? (byte?)null : (_Vrsn >= 1029 ? (byte)Util.GetBITS(Mcls_Mtyp.Value, 10, 5) : (byte?)null)); } }
        /// <summary>
        /// Reads the top bit of the word. It is independent of the five-bit field just below it.
        /// </summary>
        public bool? Mcls_Mtyp_Mgrp { get { return (Mcls_Mtyp == null ? (bool?)null : Util.GetBIT(Mcls_Mtyp.Value, 15)); } }
        /// <summary>
        /// A plain nullable byte with no decoding and no version gate.
        /// </summary>
        public byte? Mcls_PrdG { get { return _Mcls_PrdG; } set { _Mcls_PrdG = value; } }
        /// <summary>
        /// The three UnCf_Pi fields below use start/width pairs of 0/6, 6/6 and 12/4, which tile
        /// all 16 bits. Writing a new word through this setter changes all three results at once.
        /// </summary>
        public UInt16? UnCf_Pi { get { return _UnCf_Pi; } set { _UnCf_Pi = value; } }
        /// <summary>
        /// Takes the low six bits, giving 0 to 63. For a word of 0x1234 (4660), this is 52, the
        /// remainder of 4660 divided by 64.
        /// </summary>
        public byte? UnCf_Pi_Mq { get { return (UnCf_Pi == null ? (byte?)null : (byte)Util.GetBITS(UnCf_Pi.Value, 0, 6)); } }
        /// <summary>
        /// Takes bits 6–11. For 0x1234 this is (4660 &gt;&gt; 6) &amp; 63, which is 8.
        /// </summary>
        public byte? UnCf_Pi_Un { get { return (UnCf_Pi == null ? (byte?)null : (byte)Util.GetBITS(UnCf_Pi.Value, 6, 6)); } }
        /// <summary>
        /// Takes the top four bits, giving 0 to 15. For 0x1234 this is 1, and 1·4096 + 8·64 + 52
        /// rebuilds 4660.
        /// </summary>
        public byte? UnCf_Pi_Pd { get { return (UnCf_Pi == null ? (byte?)null : (byte)Util.GetBITS(UnCf_Pi.Value, 12, 4)); } }
        /// <summary>
        /// Like UnCf_Pi, this word has a setter and no version gate. Its two decoded fields cover
        /// only bits 0–11, so bits 12–15 have no getter.
        /// </summary>
        public UInt16? UnCf_Ms { get { return _UnCf_Ms; } set { _UnCf_Ms = value; } }
        /// <summary>
        /// Takes bits 0–5 (range 0–63). For a word of 0x0FC1, this gives 1.
        /// </summary>
        public byte? UnCf_Ms_Ac { get { return (UnCf_Ms == null ? (byte?)null : (byte)Util.GetBITS(UnCf_Ms.Value, 0, 6)); } }
        /// <summary>
        /// Takes bits 6–11. For 0x0FC1 this is (4033 &gt;&gt; 6) &amp; 63, which is 63.
        /// </summary>
        public byte? UnCf_Ms_Fr { get { return (UnCf_Ms == null ? (byte?)null : (byte)Util.GetBITS(UnCf_Ms.Value, 6, 6)); } }
    }
}
