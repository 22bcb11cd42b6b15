/*
 * Exposes 16-bit configuration words as nullable properties and derives named boolean flags from
 * fixed bit positions of each word, for MsCf_Metr00 through MsCf_Metr07. Each flag getter returns
 * null when its word is null. A few flags also return null when _Vrsn is below a threshold.
 * Otherwise the getter passes the word and a fixed position to Util.GetBIT. Flags are recomputed
 * on every read from the current word and _Vrsn, so a new word or version shows up in the flags at
 * once and no call order is needed. Each word reuses the same positions and version gates.
 */
using WELBERIA;
using System.Data.SqlClient;

namespace OBRITO
{
    public partial class Icfg
    {
        /// <summary>
        /// The null check has to come before the (ushort) cast, because casting a null ushort?
        /// throws InvalidOperationException. The result is three-valued: null for an absent word,
        /// otherwise whatever Util.GetBIT returns for position 2.
        /// </summary>
        public bool? MsCf_Metr00_Mrfc { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 2); } }
        public bool? MsCf_Metr00_Mopt { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 3); } }
        public bool? MsCf_Metr00_IscM { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 4); } }
        public bool? MsCf_Metr00_Cmap { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 5); } }
        /// <summary>
        /// This flag is version-gated. A present word still gives null when _Vrsn is below 0x401,
        /// so a caller cannot tell "word missing" from "version too low" by the flag alone. With
        /// _Vrsn = 0x400 this returns null. With _Vrsn = 0x401 it returns the bit at position 6.
        /// </summary>
        public bool? MsCf_Metr00_Plrv { get { if (MsCf_Metr00 == null) return null; if (_Vrsn < 0x401) { return null; } return Util.GetBIT((ushort)MsCf_Metr00, 6); } }
        public bool? MsCf_Metr00_UnCf { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 7); } }
        public bool? MsCf_Metr00_Arvr { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 8); } }
        public bool? MsCf_Metr00_PrmM { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 9); } }
        /// <summary>
        /// Position 11 follows position 9 directly. No accessor in this file reads position 10 or
        /// 13 of any word.
        /// </summary>
        public bool? MsCf_Metr00_Dmtr { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 11); } }
        /// <summary>
        /// This gate is the highest of the three (0x406). With _Vrsn = 0x403, Plrv and Misc return
        /// their bits while this flag still returns null.
        /// </summary>
        public bool? MsCf_Metr00_Masc { get { if (MsCf_Metr00 == null) return null; if (_Vrsn < 0x406) { return null; } return Util.GetBIT((ushort)MsCf_Metr00, 12); } }
        public bool? MsCf_Metr00_Eopd { get { if (MsCf_Metr00 == null) return null; return Util.GetBIT((ushort)MsCf_Metr00, 14); } }
        /// <summary>
        /// The word-null check runs before the version check. So a null word gives null whatever
        /// _Vrsn holds, and _Vrsn matters only when a word is present. The threshold here is 0x402.
        /// </summary>
        public bool? MsCf_Metr00_Misc { get { if (MsCf_Metr00 == null) return null; if (_Vrsn < 0x402) { return null; } return Util.GetBIT((ushort)MsCf_Metr00, 15); } }
        /// <summary>
        /// Plain pass-through to _MsCf_Metr01 with no validation or side effects. Every
        /// MsCf_Metr01_* flag below reads through this property, so assigning a new word, or null,
        /// changes all of them together. Assigning null makes each of them return null.
        /// </summary>
        public ushort? MsCf_Metr01 { get { return _MsCf_Metr01; } set { _MsCf_Metr01 = value; } }
        /// <summary>
        /// Position 0 is the lowest position used. Like every ungated flag, this one depends only
        /// on whether MsCf_Metr01 is present and on the Util.GetBIT result.
        /// </summary>
        public bool? MsCf_Metr01_Pvin { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 0); } }
        public bool? MsCf_Metr01_Mcls { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 1); } }
        public bool? MsCf_Metr01_Mrfc { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 2); } }
        public bool? MsCf_Metr01_Mopt { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 3); } }
        public bool? MsCf_Metr01_IscM { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 4); } }
        public bool? MsCf_Metr01_Cmap { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 5); } }
        /// <summary>
        /// Uses the same 0x401 gate as Plrv on the other words. Changing _Vrsn after the word is
        /// set changes what this returns on the next read, because nothing is cached.
        /// </summary>
        public bool? MsCf_Metr01_Plrv { get { if (MsCf_Metr01 == null) return null; if (_Vrsn < 0x401) { return null; } return Util.GetBIT((ushort)MsCf_Metr01, 6); } }
        public bool? MsCf_Metr01_UnCf { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 7); } }
        public bool? MsCf_Metr01_Arvr { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 8); } }
        public bool? MsCf_Metr01_PrmM { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 9); } }
        public bool? MsCf_Metr01_Dmtr { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 11); } }
        /// <summary>
        /// Gated at 0x406 like Masc on every word. Below that version the bit at position 12 is
        /// never consulted.
        /// </summary>
        public bool? MsCf_Metr01_Masc { get { if (MsCf_Metr01 == null) return null; if (_Vrsn < 0x406) { return null; } return Util.GetBIT((ushort)MsCf_Metr01, 12); } }
        public bool? MsCf_Metr01_Eopd { get { if (MsCf_Metr01 == null) return null; return Util.GetBIT((ushort)MsCf_Metr01, 14); } }
        /// <summary>
        /// Gated at 0x402. Position 15 is the top bit of the 16-bit word.
        /// </summary>
        public bool? MsCf_Metr01_Misc { get { if (MsCf_Metr01 == null) return null; if (_Vrsn < 0x402) { return null; } return Util.GetBIT((ushort)MsCf_Metr01, 15); } }
        /// <summary>
        /// Backing store for the third word. It has the same get/set pass-through behaviour as
        /// MsCf_Metr01, and its flags below mirror the layout used for MsCf_Metr00 and MsCf_Metr01.
        /// </summary>
        public ushort? MsCf_Metr02 { get { return _MsCf_Metr02; } set { _MsCf_Metr02 = value; } }
        public bool? MsCf_Metr02_Pvin { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 0); } }
        public bool? MsCf_Metr02_Mcls { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 1); } }
        public bool? MsCf_Metr02_Mrfc { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 2); } }
        public bool? MsCf_Metr02_Mopt { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 3); } }
        public bool? MsCf_Metr02_IscM { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 4); } }
        public bool? MsCf_Metr02_Cmap { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 5); } }
        /// <summary>
        /// Version-gated at 0x401. If MsCf_Metr02 is null this returns null before _Vrsn is
        /// examined.
        /// </summary>
        public bool? MsCf_Metr02_Plrv { get { if (MsCf_Metr02 == null) return null; if (_Vrsn < 0x401) { return null; } return Util.GetBIT((ushort)MsCf_Metr02, 6); } }
        public bool? MsCf_Metr02_UnCf { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 7); } }
        public bool? MsCf_Metr02_Arvr { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 8); } }
        public bool? MsCf_Metr02_PrmM { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 9); } }
        public bool? MsCf_Metr02_Dmtr { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 11); } }
        public bool? MsCf_Metr02_Masc { get { if (MsCf_Metr02 == null) return null; if (_Vrsn < 0x406) { return null; } return Util.GetBIT((ushort)MsCf_Metr02, 12); } }
        public bool? MsCf_Metr02_Eopd { get { if (MsCf_Metr02 == null) return null; return Util.GetBIT((ushort)MsCf_Metr02, 14); } }
        public bool? MsCf_Metr02_Misc { get { if (MsCf_Metr02 == null) return null; if (_Vrsn < 0x402) { return null; } return Util.GetBIT((ushort)MsCf_Metr02, 15); } }
        /// <summary>
        /// Backing pass-through for _MsCf_Metr03. Setting it to null turns every MsCf_Metr03_* flag
        /// into null, gated or not.
        /// </summary>
        public ushort? MsCf_Metr03 { get { return _MsCf_Metr03; } set { _MsCf_Metr03 = value; } }
        public bool? MsCf_Metr03_Pvin { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 0); } }
        public bool? MsCf_Metr03_Mcls { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 1); } }
        public bool? MsCf_Metr03_Mrfc { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 2); } }
        public bool? MsCf_Metr03_Mopt { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 3); } }
        public bool? MsCf_Metr03_IscM { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 4); } }
        public bool? MsCf_Metr03_Cmap { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 5); } }
        /// <summary>
        /// Same 0x401 gate. With _Vrsn = 0x400 and a non-null word, the result is null rather than
        /// false.
        /// </summary>
        public bool? MsCf_Metr03_Plrv { get { if (MsCf_Metr03 == null) return null; if (_Vrsn < 0x401) { return null; } return Util.GetBIT((ushort)MsCf_Metr03, 6); } }
        public bool? MsCf_Metr03_UnCf { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 7); } }
        public bool? MsCf_Metr03_Arvr { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 8); } }
        public bool? MsCf_Metr03_PrmM { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 9); } }
        public bool? MsCf_Metr03_Dmtr { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 11); } }
        /// <summary>
        /// Gated at 0x406. For _Vrsn values from 0x402 through 0x405, Misc on this word is readable
        /// but Masc is not.
        /// </summary>
        public bool? MsCf_Metr03_Masc { get { if (MsCf_Metr03 == null) return null; if (_Vrsn < 0x406) { return null; } return Util.GetBIT((ushort)MsCf_Metr03, 12); } }
        public bool? MsCf_Metr03_Eopd { get { if (MsCf_Metr03 == null) return null; return Util.GetBIT((ushort)MsCf_Metr03, 14); } }
        public bool? MsCf_Metr03_Misc { get { if (MsCf_Metr03 == null) return null; if (_Vrsn < 0x402) { return null; } return Util.GetBIT((ushort)MsCf_Metr03, 15); } }
        /// <summary>
        /// Pass-through property for the fifth word. The flags that follow use the same positions 0
        /// to 9, 11, 12, 14 and 15 as the earlier words.
        /// </summary>
        public ushort? MsCf_Metr04 { get { return _MsCf_Metr04; } set { _MsCf_Metr04 = value; } }
        public bool? MsCf_Metr04_Pvin { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 0); } }
        public bool? MsCf_Metr04_Mcls { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 1); } }
        public bool? MsCf_Metr04_Mrfc { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 2); } }
        public bool? MsCf_Metr04_Mopt { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 3); } }
        public bool? MsCf_Metr04_IscM { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 4); } }
        public bool? MsCf_Metr04_Cmap { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 5); } }
        /// <summary>
        /// Returns null below _Vrsn 0x401, otherwise the bit at position 6 of MsCf_Metr04.
        /// </summary>
        public bool? MsCf_Metr04_Plrv { get { if (MsCf_Metr04 == null) return null; if (_Vrsn < 0x401) { return null; } return Util.GetBIT((ushort)MsCf_Metr04, 6); } }
        public bool? MsCf_Metr04_UnCf { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 7); } }
        public bool? MsCf_Metr04_Arvr { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 8); } }
        public bool? MsCf_Metr04_PrmM { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 9); } }
        public bool? MsCf_Metr04_Dmtr { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 11); } }
        public bool? MsCf_Metr04_Masc { get { if (MsCf_Metr04 == null) return null; if (_Vrsn < 0x406) { return null; } return Util.GetBIT((ushort)MsCf_Metr04, 12); } }
        public bool? MsCf_Metr04_Eopd { get { if (MsCf_Metr04 == null) return null; return Util.GetBIT((ushort)MsCf_Metr04, 14); } }
        public bool? MsCf_Metr04_Misc { get { if (MsCf_Metr04 == null) return null; if (_Vrsn < 0x402) { return null; } return Util.GetBIT((ushort)MsCf_Metr04, 15); } }
        /// <summary>
        /// Pass-through property for _MsCf_Metr05. There is no range check because any ushort value
        /// is accepted and only individual positions are interpreted.
        /// </summary>
        public ushort? MsCf_Metr05 { get { return _MsCf_Metr05; } set { _MsCf_Metr05 = value; } }
        public bool? MsCf_Metr05_Pvin { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 0); } }
        public bool? MsCf_Metr05_Mcls { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 1); } }
        public bool? MsCf_Metr05_Mrfc { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 2); } }
        public bool? MsCf_Metr05_Mopt { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 3); } }
        public bool? MsCf_Metr05_IscM { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 4); } }
        public bool? MsCf_Metr05_Cmap { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 5); } }
        /// <summary>
        /// The 0x401 version gate applies here as on every Plrv flag.
        /// </summary>
        public bool? MsCf_Metr05_Plrv { get { if (MsCf_Metr05 == null) return null; if (_Vrsn < 0x401) { return null; } return Util.GetBIT((ushort)MsCf_Metr05, 6); } }
        public bool? MsCf_Metr05_UnCf { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 7); } }
        public bool? MsCf_Metr05_Arvr { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 8); } }
        public bool? MsCf_Metr05_PrmM { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 9); } }
        public bool? MsCf_Metr05_Dmtr { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 11); } }
        public bool? MsCf_Metr05_Masc { get { if (MsCf_Metr05 == null) return null; if (_Vrsn < 0x406) { return null; } return Util.GetBIT((ushort)MsCf_Metr05, 12); } }
        public bool? MsCf_Metr05_Eopd { get { if (MsCf_Metr05 == null) return null; return Util.GetBIT((ushort)MsCf_Metr05, 14); } }
        public bool? MsCf_Metr05_Misc { get { if (MsCf_Metr05 == null) return null; if (_Vrsn < 0x402) { return null; } return Util.GetBIT((ushort)MsCf_Metr05, 15); } }
        /// <summary>
        /// Pass-through property for _MsCf_Metr06. Its flags are computed on each read, like those
        /// of the other words.
        /// </summary>
        public ushort? MsCf_Metr06 { get { return _MsCf_Metr06; } set { _MsCf_Metr06 = value; } }
        public bool? MsCf_Metr06_Pvin { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 0); } }
        public bool? MsCf_Metr06_Mcls { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 1); } }
        public bool? MsCf_Metr06_Mrfc { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 2); } }
        public bool? MsCf_Metr06_Mopt { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 3); } }
        public bool? MsCf_Metr06_IscM { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 4); } }
        public bool? MsCf_Metr06_Cmap { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 5); } }
        /// <summary>
        /// Null when MsCf_Metr06 is null or when _Vrsn is below 0x401. Otherwise it returns the bit
        /// at position 6.
        /// </summary>
        public bool? MsCf_Metr06_Plrv { get { if (MsCf_Metr06 == null) return null; if (_Vrsn < 0x401) { return null; } return Util.GetBIT((ushort)MsCf_Metr06, 6); } }
        public bool? MsCf_Metr06_UnCf { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 7); } }
        public bool? MsCf_Metr06_Arvr { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 8); } }
        public bool? MsCf_Metr06_PrmM { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 9); } }
        public bool? MsCf_Metr06_Dmtr { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 11); } }
        /// <summary>
        /// Position 12 is readable only from _Vrsn 0x406 upward. Below that the result is null even
        /// if the word is present.
        /// </summary>
        public bool? MsCf_Metr06_Masc { get { if (MsCf_Metr06 == null) return null; if (_Vrsn < 0x406) { return null; } return Util.GetBIT((ushort)MsCf_Metr06, 12); } }
        public bool? MsCf_Metr06_Eopd { get { if (MsCf_Metr06 == null) return null; return Util.GetBIT((ushort)MsCf_Metr06, 14); } }
        public bool? MsCf_Metr06_Misc { get { if (MsCf_Metr06 == null) return null; if (_Vrsn < 0x402) { return null; } return Util.GetBIT((ushort)MsCf_Metr06, 15); } }
        /// <summary>
        /// Pass-through property for _MsCf_Metr07. For this word the file derives flags only at
        /// positions 0 and 1.
        /// </summary>
        public ushort? MsCf_Metr07 { get { return _MsCf_Metr07; } set { _MsCf_Metr07 = value; } }
        /// <summary>
        /// Ungated flag at position 0. It returns null only when MsCf_Metr07 is null.
        /// </summary>
        public bool? MsCf_Metr07_Pvin { get { if (MsCf_Metr07 == null) return null; return Util.GetBIT((ushort)MsCf_Metr07, 0); } }
        /// <summary>
        /// Ungated flag at position 1 of MsCf_Metr07, with the same null-before-cast order as every
        /// other flag getter.
        /// </summary>
        public bool? MsCf_Metr07_Mcls { get { if (MsCf_Metr07 == null) return null; return Util.GetBIT((ushort)MsCf_Metr07, 1); } }
    }
}
